/*
 * Asks the server which share tasks belong to one task id, as message 560; the reply is handled
 * under message 561.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgQueryShareTaskInfoC2SHandler
    {
        public static void QueryShareTaskInfoC2S( uint idTask)
        {
            NetMsg.MsgQueryShareTaskInfoC2S msg = new NetMsg.MsgQueryShareTaskInfoC2S();

            msg.unTaskId = idTask;

            //发送查询任务是哪些分享任务
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 560);
        }
    }
}
