/*
 * Handles the task-award reply registered for message 505. Error codes 11, 12 and 13 each show
 * their own notice. Code 0 shows the reward window with the returned integral, removes the task
 * from taskManager and broadcasts RefreshTaskList. Any other code is ignored, with no notice and
 * no refresh.
 */
using UnityEngine.SocialPlatforms;
using MyGUI.CommonDlg;

namespace AppLogic
{
    public class MsgGetTaskAwardS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回获取问卷调查积分结果
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgGetTaskAwardS2C>(
                505, HandleStructMsg);
        }

        //服务器向客户端分别推送任务结束结果，客户端要及时替换更新
        private static void HandleStructMsg(NetMsg.MsgGetTaskAwardS2C msg)
        {
            if(msg.err.errcode==11)
            {
                ND.ADD_MSG(30720);
            }
            else if (msg.err.errcode == 12)
            {
                ND.ADD_MSG(30721);
            }
            else if (msg.err.errcode == 13)
            {
                ND.ADD_MSG(30722);
            }
            else if(msg.err.errcode==0)
            {
                //领取奖励界面显示
                GuiCommonDlg.Instance.wndTaskReward.Show(msg.integral);

                Singleton<GameManager>.Instance.taskManager.RemoveTaskInfo(msg.idtask);  // 完成任务，不会再有此任务信息上报了

                MessageHelper.Broadcast(MessageName.RefreshTaskList);
            }
        }
    }
}
