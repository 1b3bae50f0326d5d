/*
 * Sends a MsgOpenTaskPannelC2S with no fields set to the server as message 508.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgOpenTaskPannelC2SHandler
    {
        public static void QueryTaskC2S()
        {
            NetMsg.MsgOpenTaskPannelC2S msg = new NetMsg.MsgOpenTaskPannelC2S();
            //发送向游戏服务器打开任务面板消息
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 508);
        }
    }
}
