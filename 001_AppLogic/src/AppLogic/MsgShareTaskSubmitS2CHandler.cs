/*
 * On the server's message 566 push, removes the given task from taskManager and broadcasts
 * RefreshTaskShareList.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgShareTaskSubmitS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回已提交的分享任务
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgShareTaskSubmitS2C>(
                566, HandleStructMsg);
        }

        //服务器将玩家任务列表中的分享任务id发来，让客户端将任务从列表中剔除
        private static void HandleStructMsg(NetMsg.MsgShareTaskSubmitS2C msg)
        {
            // unTaskId is cast to uint for RemoveTaskInfo. The broadcast that follows is
            // RefreshTaskShareList, not the RefreshTaskList sent by the other removal handlers.
            Singleton<GameManager>.Instance.taskManager.RemoveTaskInfo((uint)msg.unTaskId);

            MessageHelper.Broadcast<int>(MessageName.RefreshTaskShareList, 0);
        }
    }
}
