/*
 * Asks the server which share tasks under one task id are already finished, as message 562; the
 * answer arrives as message 563.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgQueryFinishedShareTaskInfoC2SSHandler
    {
        public static void FinishTask(uint idTask)
        {
            NetMsg.MsgQueryFinishedShareTaskInfoC2S msg = new NetMsg.MsgQueryFinishedShareTaskInfoC2S();

            msg.unTaskId = idTask;

            //查询任务中已完成的分享任务
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 562);
        }
    }
}
