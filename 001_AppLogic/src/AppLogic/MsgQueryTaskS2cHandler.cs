/*
 * Replaces the client's task list with the message 501 reply. taskManager is reset, every task is
 * added in reply order, and RefreshTaskList is broadcast.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgQueryTaskS2cHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回推荐任务信息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgQueryTaskS2C>(
                501, HandleStructMsg);
        }

        //服务器向客户端返回所有推荐任务信息，数据全覆盖，客户端自动排列刷新
        private static void HandleStructMsg(NetMsg.MsgQueryTaskS2C msg)
        {
            Singleton<GameManager>.Instance.taskManager.Reset();

            for (int i = 0; i < msg.infos.Count; i++)
            {
                Singleton<GameManager>.Instance.taskManager.AddTaskInfo(msg.infos[i]);
            }

            // With zero tasks the list is still cleared, but no refresh is broadcast.
            if(msg.infos.Count > 0)
                MessageHelper.Broadcast(MessageName.RefreshTaskList);
        }
    }
}
