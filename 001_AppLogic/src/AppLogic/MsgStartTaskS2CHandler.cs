/*
 * Handles the start-task reply registered for message 507. On code 0 it finds the task locally and
 * opens the dialog for its task type, passing the task id as the first string of a CppMsgStrInfo.
 * Codes 11 and 12 show a notice, switch to MeDlg, reset taskManager, request a fresh list and
 * broadcast RefreshTaskList. Code 13 opens TaskInfoDlg only while taskManager.State is 0.
 */
using UnityEngine.SocialPlatforms;
using MyGUI.CommonDlg;

namespace AppLogic
{
    public class MsgStartTaskS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回开始任务结果
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgStartTaskS2C>(
                507, HandleStructMsg);
        }

        //服务器向客户端变更的推荐任务，客户端要及时替换更新
        private static void HandleStructMsg(NetMsg.MsgStartTaskS2C msg)
        {
            if (msg.err.errcode == 0)
            {
                NetMsg.MsgTaskInfo taskInfo = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByID(msg.idtask);
                // A task missing from taskManager ends handling with no dialog opened.
                if (taskInfo == null)
                    return;
                CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
                // The id is written as decimal text, so task 42 becomes "42", and it is the only
                // entry added to infos.
                info.infos.Add(string.Format("{0}", taskInfo.idtask));
                switch (taskInfo.tasktype)
                {
                    case (uint)TaskManager.EnumTaskType.Survey:
                        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.TaskSurvey, info, AppMainScene.CurrShowDlg);
                        break;
                    case (uint)TaskManager.EnumTaskType.AandQ:
                        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.TaskAandQ, info, AppMainScene.CurrShowDlg);
                        break;
                    case (uint)TaskManager.EnumTaskType.SocialShare:
                        AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.TaskShareMain, info, AppMainScene.CurrShowDlg);
                        break;
                    // Task types other than Survey, AandQ and SocialShare open nothing.
                    default:
                        break;
                }
            }
            else if(msg.err.errcode==11)
            {
                ND.ADD_MSG(30723);

                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.MeDlg);
                // The local list is cleared and then requested again. Its contents come back later
                // in the message 501 reply, which refills taskManager.
                Singleton<GameManager>.Instance.taskManager.Reset();
                MsgQueryTaskC2SHandler.QueryTaskC2S();
                MessageHelper.Broadcast(MessageName.RefreshTaskList);
            }
            else if (msg.err.errcode == 12)
            {
                ND.ADD_MSG(30724);

                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.MeDlg);
                Singleton<GameManager>.Instance.taskManager.Reset();
                MsgQueryTaskC2SHandler.QueryTaskC2S();
                MessageHelper.Broadcast(MessageName.RefreshTaskList);
            }
            else if ((msg.err.errcode == 13)&&(Singleton<GameManager>.Instance.taskManager.State == 0))
            {
                CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
                info.infos.Add(string.Format("{0}", msg.idtask));
                // Here the id comes from the reply itself, with no local lookup. MeDlg is passed
                // as the third argument where the success path passes CurrShowDlg.
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.TaskInfoDlg, info, AppMainScene.EnumSubDlg.MeDlg);
            }
        }

    }
}
