/*
 * Applies each task in the server's message 502 push through taskManager.UpdateTaskInfo, then
 * broadcasts RefreshTaskList once after all are applied.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgUpdateTaskInfoS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回更新或添加推荐任务信息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgUpdateTaskInfoS2C>(
                502, HandleStructMsg);
        }

        //服务器向客户端分别推送已变更的推荐任务，客户端要及时替换更新
        private static void HandleStructMsg(NetMsg.MsgUpdateTaskInfoS2C msg)
        {
            // Unlike the 501 handler, nothing is reset first, so tasks absent from this push stay
            // in taskManager.
            for (int i = 0; i < msg.infos.Count; i++)
            {
                Singleton<GameManager>.Instance.taskManager.UpdateTaskInfo(msg.infos[i]);
            }

            MessageHelper.Broadcast(MessageName.RefreshTaskList);
        }
    }
}
