/*
 * Removes each task id listed in the server's message 503 push from taskManager, then broadcasts
 * RefreshTaskList once.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgRemoveTaskS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回删除任务
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgRemoveTaskS2C>(
                503, HandleStructMsg);
        }

 
        //服务器向客户端分别推送已变更的推荐任务，客户端要及时替换更新
        private static void HandleStructMsg(NetMsg.MsgRemoveTaskS2C msg)
        {
            // The broadcast sits after the loop, so an empty id list still triggers one refresh.
            for (int i = 0; i < msg.idtasks.Count; i++ )
            {
                Singleton<GameManager>.Instance.taskManager.RemoveTaskInfo(msg.idtasks[i]);
            }

            MessageHelper.Broadcast(MessageName.RefreshTaskList);
        }
    }
}
