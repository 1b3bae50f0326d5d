/*
 * Builds a share-task completion request holding the task id and the share-task id, and sends it
 * to the server as message 564; the reply arrives as message 565.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgCompleteShareTaskC2SHandler
    {
        public static void StartTask(uint idTask, uint nShareTaskId)
        {
            NetMsg.MsgCompleteShareTaskC2S msg = new NetMsg.MsgCompleteShareTaskC2S();

            msg.unTaskId = idTask;

            // 分享任务ID,此id 在MsgQueryShareTaskInfoS2C里的shareId非是任务ID
            msg.nShareTaskId = nShareTaskId; 

            //发送向游戏服务器完成分享任务
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 564);
        }
    }
}
