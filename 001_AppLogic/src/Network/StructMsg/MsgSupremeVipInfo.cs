/*
 * Keeps the hero's supreme VIP level and dates in step with the server. HandleStructMsg, wired by
 * RegisterHandler, stores the three values. For a positive level it clears the level when the
 * adjusted current date falls outside the range decoded by GetTime, or when decoding fails. The
 * panels are refreshed either way.
 */
using System;
using GameLogic;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    public class MsgSupremeVipInfo
    {
        static public void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgSupremeVipInfo>((ushort)CppMsgId._CppMsg_GameServer_SUPREMEVIPINFO,
                HandleStructMsg);
        }


        static void HandleStructMsg(CppMsgSupremeVipInfo msg)
        {
            GameManager gameMgr = Singleton<GameManager>.Instance;
            gameMgr.heroDataPool.SVipLev = msg.nVipLevel;
            gameMgr.heroDataPool.SVipBeginTime = msg.dwBeginTime;
            gameMgr.heroDataPool.SVipEndTime = msg.dwEndTime;

            if(gameMgr.heroDataPool.SVipLev > 0)
            {
				long systemTime = Base.TimeStamp.GetUtcNowTimeStampLong();
				systemTime -= Singleton<GameManager>.Instance.heroDataPool.GetSystemTimeOff(false);
		        long curZoneOffLocal = -Base.TimeStamp.GetTimeUtcOffset() - Singleton<GameManager>.Instance.heroDataPool.ServerZone;
		        systemTime += curZoneOffLocal;

				DateTime curtime = Base.TimeStamp.StampToDateTime(systemTime.ToString());				

                try
                {
                    DateTime timeBegin,timeEnd;

                    GetTime((int)gameMgr.heroDataPool.SVipBeginTime, out timeBegin);
                    GetTime((int)gameMgr.heroDataPool.SVipEndTime, out timeEnd);

                    // TimeSpan.Days truncates toward zero. At 12:00 the day after the end date the
                    // difference is 1.5 days, so Days is 1 and the level is cleared. At 12:00 on
                    // the end date Days is 0 and the level is kept.
                    if ((curtime - timeEnd).Days > 0
                       || (curtime - timeBegin).Days < 0)
                    {
                        gameMgr.heroDataPool.SVipLev = 0;
                    }
                }
                catch (System.Exception ext)                
                {
                    LogModule.Warn("HandleStructMsg Except:{0}", ext.ToString());
                    LogModule.Warn("MsgSupremeVipInfo Time error");
                    LogModule.Warn("Begin time " + (int)gameMgr.heroDataPool.SVipBeginTime);
                    LogModule.Warn("End time " + (int)gameMgr.heroDataPool.SVipEndTime);
                    gameMgr.heroDataPool.SVipLev = 0;
                }
            }
            MessageHelper.Broadcast(MessageName.RefreshSVipMainPanel);
            MessageHelper.Broadcast<int>(MessageName.WndPlayer, 7);
        }

        /// <summary>
        /// Decodes an integer whose top digits count years from 2000, followed by two month digits
        /// and two day digits. For example 50607 gives year 5+2000=2005, month 6 and day 7.
        /// </summary>
        public static void GetTime(int unTimes,out DateTime time)
        {
			int year = unTimes / 10000 + 2000;
			int month = unTimes %  10000 / 100;
			int day =  unTimes %  10000 % 100;

            time = new DateTime(year,month,day);
        }
    }
}
