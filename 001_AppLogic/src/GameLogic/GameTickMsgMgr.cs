/*
 * Tracks when the game server was last heard from and turns the elapsed seconds into a network
 * state. RecvTick and OnDoGameLogin both stamp the current Unity Time.time, and CheckNetWork
 * measures the gap from that stamp. The stamp starts at 0, so until login stamps it the gap equals
 * the whole game time.
 */
using Base;
using CppMsg;
using UnityEngine;

namespace GameLogic
{
    public class GameTickMsgMgr : Singleton<GameTickMsgMgr>
    {

        float m_FLastRecvTime = 0;
        /// <summary>
        /// Static entry point that stamps the singleton's receive time each time it runs.
        /// </summary>
        static void HandleStructMsg(object msg)
        {
            Singleton<GameTickMsgMgr>.Instance.RecvTick();
        }
        public enum GameNetWorkState
        {
            OK = 0,
            JAM,
            LOST,
        }

        public void RecvTick()
        {
            m_FLastRecvTime = Time.time;
        }

        public void OnDoGameLogin()
        {
            m_FLastRecvTime = Time.time;
        }

        public GameNetWorkState CheckNetWork()
        {
            if (Singleton<GameManager>.Instance.OnLineState == false)
            {
                return GameNetWorkState.OK;
            }

            // Offline play returns OK before this point. Example: last tick at 100 s and now 115 s
            // gives 15, so JAM; now 125 s gives 25, so LOST; gaps of 12 or less stay OK.
            float fHeaderLatency = Time.time - m_FLastRecvTime;
            if (fHeaderLatency > 12 && fHeaderLatency < 20)
            {
                return GameNetWorkState.JAM;
            }
            else if (fHeaderLatency > 20)
            {
                return GameNetWorkState.LOST;
            }
            return GameNetWorkState.OK;
        }
    }
}
