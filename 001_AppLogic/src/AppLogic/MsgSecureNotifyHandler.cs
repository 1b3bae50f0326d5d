/*
 * Receives security notifications from the server and stores them in AppManager's safety notice
 * data. RegisterHandler binds HandleStructMsg to message id 106 and needs the network object to
 * exist when called. The nested NotifyType enum lists the notification kinds by numeric code.
 */
using UnityEngine;
using Network;
using NetMsg;



namespace AppLogic
{
    public class MsgSecureNotifyHandler
    {
        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgSecureNotifyS2C>(106, HandleStructMsg);
        }

        private static void HandleStructMsg(MsgSecureNotifyS2C msg)
        {
            // Each entry is added with the flag false. Sorting and flushing the jump action then
            // happen once for the whole batch, not per entry; an empty batch still sorts and
            // flushes.
            for (int i = 0; i < msg.info.Count; ++i)
            {
                Singleton<AppManager>.Instance.safetyNoticeData.AddData(msg.info[i], false);
            }

            Singleton<AppManager>.Instance.safetyNoticeData.SortData();
            Singleton<AppManager>.Instance.safetyNoticeData.FlushJumpAction();
        }
        /// <summary>
        /// The handler in this file passes entries on without reading this enum; the values run
        /// from 1 to 27 with no gap.
        /// </summary>
        public enum NotifyType : int
        {
            NotifyType_Replay = 1, //激活账号通知
            NotifyType_SetEmail = 2, //设置密保邮箱
            NotifyType_SetQuestion = 3, //设置密保问题
            NotifyType_ChangeSecurePhoneApplay = 4, //变更密保手机申请
            NotifyType_ChangeSecurePhone = 5, //变更密保手机
            NotifyType_ChangeEmail = 6, //修改密保邮箱
            NotifyType_ChangeQuetion = 7, //修改密保问题
            NotifyType_ChangePassword = 8, //改密

            NotifyType_AutoUnlockGame = 9, //游戏自动解锁
            NotifyType_Offline = 10, //强制下线

            NotifyType_Bind = 11, //mibao bind
            NotifyType_UBind = 12, //mibao unbind
            NotifyType_lockGame = 13, //mibao lock game
            NotifyType_lockLogin = 14,  //mibao lock login
            NotifyType_UnlockGame = 15, //mibao unlock game
            NotifyType_UnlockLogin = 16,
            NotifyType_UnbindFromWeb = 17,
            NotifyType_ForgetPwdAppeal = 18, //密保找回密码申诉
            NotifyType_ResetBelongAttr = 19,//修改所属关系
            NotifyType_ResetAdultAttr = 20, //修改成人关系
            NotifyType_ResetPayPwd = 21,//修改支付密码
            NotifyType_ClearStorageLockAppeal = 22,//清除储存锁
            NotifyType_UnfreezeRole = 23, //账号冻结申诉。密保问题找回
            NotifyType_LostEquipAppeal = 24, //丢失装备
            NotifyType_GetBackEquipAppeal = 25, //取回装备
            NotifyType_BanRoleAppeal = 26, //添加禁言
            NotifyType_UnbanRoleAppeal = 27, //解禁
        }
    }
}
