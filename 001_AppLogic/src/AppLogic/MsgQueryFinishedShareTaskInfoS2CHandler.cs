/*
 * Handles the finished-share-task reply registered for message 563. Error codes 11 through 14 each
 * show their own notice. Code 0 marks every listed finished share id as finished for the task,
 * then updates the main task through TaskShareMgr.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgQueryFinishedShareTaskInfoS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回已完成的分享任务信息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgQueryFinishedShareTaskInfoS2C>(
                563, HandleStructMsg);
        }

        //需要分享任务继续分享连接，并把“分享连接”打开
        private static void HandleStructMsg(NetMsg.MsgQueryFinishedShareTaskInfoS2C msg)
        {
            if (msg.err.errcode == 11)
            {
                ND.ADD_MSG(30730);
            }
            else
                if (msg.err.errcode == 12)
                {
                    ND.ADD_MSG(30731);
                }
                else
                    if (msg.err.errcode == 13)
                    {
                        ND.ADD_MSG(30732);
                    }
                    else
                        if (msg.err.errcode == 14)
                        {
                            ND.ADD_MSG(30733);
                        }
                        else
                            if (msg.err.errcode == 0)
                            {
                                // An empty nFinishedId list skips the loop, but UpdateToMainTask
                                // is still called for the task.
                                for (int i = 0; i < msg.nFinishedId.Count; i++)
                                {
                                    Singleton<TaskShareMgr>.Instance.UpdateFinish((uint)msg.unTaskId, msg.nFinishedId[i]);
                                }
                                
                                Singleton<TaskShareMgr>.Instance.UpdateToMainTask((uint)msg.unTaskId);
                            }

            // Every reply ends with this refresh so the share list redraws. That includes error
            // codes and codes outside 0 to 14.
            MessageHelper.Broadcast<int>(MessageName.RefreshTaskShareList, 0);
        }
    }
}
