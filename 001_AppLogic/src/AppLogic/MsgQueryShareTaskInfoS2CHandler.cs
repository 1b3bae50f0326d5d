/*
 * Adds each share-task entry from the message 561 reply to TaskShareMgr under the reply's task id,
 * then broadcasts RefreshTaskShareList.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgQueryShareTaskInfoS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回分享任务信息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgQueryShareTaskInfoS2C>(
                561, HandleStructMsg);
        }

        //需要分享任务继续分享连接，并把“分享连接”打开
        private static void HandleStructMsg(NetMsg.MsgQueryShareTaskInfoS2C msg)
        {
            // Nothing is cleared before adding, so how a repeated reply is treated rests on
            // AddTaskInfo.
            for (int i = 0; i < msg.taskInfo.Count; i++)
            {
                Singleton<TaskShareMgr>.Instance.AddTaskInfo((uint)msg.unTaskId,msg.taskInfo[i]);
            }

            MessageHelper.Broadcast<int>(MessageName.RefreshTaskShareList, 0);
        }
    }
}
