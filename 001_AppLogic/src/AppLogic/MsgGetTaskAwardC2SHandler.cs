/*
 * Sends a task-award request for one task id to the server as message 504; the reply is handled
 * under message 505.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgGetTaskAwardC2SHandler
    {
        //玩家领取问答回包
        public static void GetTaskAward(uint idTask)
        {
            NetMsg.MsgGetTaskAwardC2S msg = new NetMsg.MsgGetTaskAwardC2S();

            msg.idtask = idTask;

            //发送向游戏服务器获得问卷调查消息
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 504);
        }
    }
}
