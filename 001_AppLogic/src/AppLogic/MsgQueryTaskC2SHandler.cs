/*
 * Requests the full recommended task list from the server as message 500; the reply arrives as
 * message 501.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgQueryTaskC2SHandler
    {
        public static void QueryTaskC2S()
        {
            NetMsg.MsgQueryTaskC2S msg = new NetMsg.MsgQueryTaskC2S();
            //发送向游戏服务器获取推荐任务数据消息
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 500);
        }
    }
}
