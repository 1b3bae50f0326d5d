/*
 * Handles the server's reply to a share-task completion, registered for message 565. On code 0 it
 * looks up the share config, shows a reward notice picked by matching the id against
 * TaskShareMgr's share kinds, then marks the share finished and updates the main task. Error codes
 * 11 to 16 each show their own notice.
 */
using UnityEngine.SocialPlatforms;
using MyGUI.CommonDlg;

namespace AppLogic
{
    public class MsgCompleteShareTaskS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回完成分享任务结果
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgCompleteShareTaskS2C>(
                565, HandleStructMsg);
        }

        //服务器向客户端变更的推荐任务，客户端要及时替换更新
        private static void HandleStructMsg(NetMsg.MsgCompleteShareTaskS2C msg)
        {
            if (msg.err.errcode == 0)
            {
                // The share-task id is cast to uint and used as the key for GetTaskInfoByTasktype;
                // the entry's award value fills every notice below.
                DataConfig.TaskImformation_Share cfg = Singleton<GameContents>.Get().taskImformationShareConfig.GetTaskInfoByTasktype((uint)msg.nShareTaskId);

                // With no config entry the reply is dropped here: no notice, no finish update and
                // no list refresh.
                if (cfg == null)
                    return;

                // informationShare and postShare get a message box with a title string, while
                // equipShare, monsterShare and integralboxShare get a short ADD_MSG notice. An id
                // that matches none of these shows nothing but still reaches the finish update.
                if (msg.nShareTaskId == TaskShareMgr.informationShare.nShareTaskId)
                {
                    string szInformation;
                    szInformation = string.Format(ND.GET_STR(30734), cfg.award);
                    PlatFormFunc.MessageBox(ND.GET_STR(30735), szInformation);
                }
                else if (msg.nShareTaskId == TaskShareMgr.postShare.nShareTaskId)
                {
                    string szInformation;
                    szInformation = string.Format(ND.GET_STR(30736), cfg.award);
                    PlatFormFunc.MessageBox(ND.GET_STR(30735), szInformation);
                }
                else if (msg.nShareTaskId == TaskShareMgr.equipShare.nShareTaskId)
                {
                    ND.ADD_MSG(30737, cfg.award);
                }
                else if (msg.nShareTaskId == TaskShareMgr.monsterShare.nShareTaskId)
                {
                    ND.ADD_MSG(30738, cfg.award);
                }
                else if (msg.nShareTaskId == TaskShareMgr.integralboxShare.nShareTaskId)
                {
                    ND.ADD_MSG(30740, cfg.award);
                }

                // 提交成功
                Singleton<TaskShareMgr>.Instance.UpdateFinish( (uint)msg.unTaskId, msg.nShareTaskId);
                Singleton<TaskShareMgr>.Instance.UpdateToMainTask((uint)msg.unTaskId);
            }
            else if (msg.err.errcode == 11)
            {
                ND.ADD_MSG(30721);
            }
            else if (msg.err.errcode == 12)
            {
                ND.ADD_MSG(30741);
            }
            else if (msg.err.errcode == 13)
            {
                ND.ADD_MSG(30742);
            }
            else if (msg.err.errcode == 14)
            {
                ND.ADD_MSG(30743);
            }
            else if (msg.err.errcode == 15)
            {
                ND.ADD_MSG(30744);
            }
            else if (msg.err.errcode == 16)
            {
                ND.ADD_MSG(30745);
            }
            // Every path except the early null-config return ends here. That includes codes other
            // than 0 and 11 to 16, which show no notice but still refresh the share list.
            MessageHelper.Broadcast<int>(MessageName.RefreshTaskShareList, 0);
        }

    }
}
