/*
 * Runs the secret-lock screen, where the user turns the game lock and the logon lock of one bound
 * account on or off. Init resets both panels to a querying state and asks for fresh account info.
 * ReflashPassportInfo then picks the account to work on: the one passed in, the previous one, or
 * the default one. TempleChangeCurrPassportInner sends a status query for that account, and
 * ReflashGameLockStatus caches the two lock states that decide what each tap sends. Replies come
 * back through delegates registered in Awake and are filtered by passport name; they update the
 * panels, the cached state, the operation-interval records and the safety notices. Static wrappers
 * let other components reach the live dialog through FindObjectOfType.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using NetMsg;
using AppLogic.MainScene.Passport;
using MyGUI.CommonDlg;
using AppLogic.MainScene.AppSafetyCheck;

namespace AppLogic.MainScene.SecretTool
{
    class GuiSecretLockDlg : GUIBaseWindow
    {
        /// <summary>
        /// Values are compared with the integer logonLock from the status reply: UnLock is 0 and
        /// Lock is 1. MaxValue is used only as an "unknown" marker.
        /// </summary>
        enum EnumLogonLockStatu
        {
            UnLock,
            Lock,
            MaxValue,
        }

        /// <summary>
        /// Init hides this panel, and nothing in this class shows it again.
        /// </summary>
        public Transform tfNoNetworkPanel;

        public GuiSecretLockCurrPassportInfo guiCurrPassportInfo;
        /// <summary>
        /// Kept hidden by Init. AddInfoToList refills it with every bound account except the one
        /// being operated.
        /// </summary>
        public GuiSecretLockPassportList guiPassportList;

        public GuiGameLockPanel guiGameLockPanel;
        public GuiLogonLockPanel guiLogonLockPanel;

        public Transform tfSecretCodePanel;
        public Text txtErrorCodeTip;
        public InputField edtSecretCode;
        public Button btnSecretCodeOk;

        /// <summary>
        /// Starts as PassportNoExist, which no case in the game-lock switch handles, so tapping the
        /// game lock before the first status reply does nothing.
        /// </summary>
        MsgQueryLockStatusS2C.LockStatus m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
        /// <summary>
        /// Starts as MaxValue, which matches no case in either logon-lock switch, so logon-lock
        /// taps do nothing until a status reply arrives.
        /// </summary>
        int m_nLogonLock = (int)EnumLogonLockStatu.MaxValue;

        /// <summary>
        /// The account whose locks are shown. Every reply handler drops messages whose passport
        /// differs from this one, or that arrive while it is null, so replies for an earlier
        /// account are ignored.
        /// </summary>
        CppMsgPassportInfo m_CurrOperPassportInfo = null;

        /// <summary>
        /// Non-empty only when Init was given a passport to operate on. ReflashPassportInfo then
        /// works on that account alone instead of falling back to a default.
        /// </summary>
        string m_SSpecifyPassport = null;

        void Awake()
        {
            // 前台通知账号信息变更
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);

            // 监听不要放在InitWindow，可能会因为收到消息要刷新界面，但是界面还没有打开
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryLockStatusS2C>(101, ReflashGameLockStatus);
            // The number passed with each delegate must match the number used again in OnDestroy,
            // or the handler stays registered.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgSetLogonLockS2C>(41, HandleLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgClearLogonLockS2C>(43, HandleClearLockLoginResult);

            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgLockGameS2C>(103, HandlerLockResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgUnlockGameS2C>(105, HandlerUnLockResult);
        }

        void OnDestroy()
        {
            // Each removal mirrors one registration in Awake with the same number and method
            // group. Delegates built from the same instance method compare equal, so removal finds
            // them.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgQueryLockStatusS2C>(101, ReflashGameLockStatus);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgSetLogonLockS2C>(41, HandleLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgClearLogonLockS2C>(43, HandleClearLockLoginResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgLockGameS2C>(103, HandlerLockResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgUnlockGameS2C>(105, HandlerUnLockResult);

            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Reset on every Init, so a passport given on an earlier open does not carry over.
            m_SSpecifyPassport = "";
            // 指定账号操作
            if (initInfo != null && initInfo.infos.Count >= 1)
            {
                // Example: infos ["abc"] selects "abc". infos ["newbindpassport", "x"] leaves it
                // empty, so the default flow is used. infos ["abc", "isShowFromAppSafetyCheck"]
                // selects "abc" and also shows the prompt below.
                if (!((initInfo.infos.Count >= 2) && (initInfo.infos[0] == "newbindpassport")))   // 说明是返回
                {
                    m_SSpecifyPassport = initInfo.infos[0];
                }
            }
            guiPassportList.gameObject.SetActive(false);
            
            // 刷新账号信息
            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo(false);

            // Runs before any account is chosen, so both panels show querying until
            // ReflashPassportInfo selects an account and its status reply lands.
            tfNoNetworkPanel.gameObject.SetActive(false);

            tfSecretCodePanel.gameObject.SetActive(false);

            guiGameLockPanel.SetQueryingStatus();
            guiLogonLockPanel.SetQueryingStatus();

            // 当前帐号显示
            if (string.IsNullOrEmpty(m_SSpecifyPassport))
            {
                // This only fills the header. The operated account is set later, in
                // ReflashPassportInfo, which runs when PassportInfoHadReflash is posted.
                guiCurrPassportInfo.SetCurrPassportInfo(Singleton<PassportInfoMgr>.Instance.GetCurrPassport(), false);
            }
            else
            {
                guiCurrPassportInfo.SetCurrPassportInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(m_SSpecifyPassport), false);
            }

            if (initInfo != null)
            {
                // The match ignores case. The check needs at least two entries, so a single-entry
                // list never shows the prompt.
                if ((initInfo.infos.Count >= 2) && initInfo.infos[1].Equals("isShowFromAppSafetyCheck", StringComparison.OrdinalIgnoreCase))
                {
                    ND.ShowOk(20031);
                }
            }
        }

        public override void Leave()
        {
            // Clearing the account makes every reply handler ignore late replies after the screen
            // is left. On the next refresh it also sends ReflashPassportInfo to the
            // default-passport branch.
            m_CurrOperPassportInfo = null;
        }

        void ReflashPassportInfo()
        {
            // Account-change notices that arrive while the screen is inactive are ignored. Init's
            // own request covers the next open.
            if (!gameObject.activeInHierarchy)
                return;

            // 绑定了账号
            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 1)
            {
                // 如果是指定账号操作
                if (!string.IsNullOrEmpty(m_SSpecifyPassport))
                {
                    // The specified account is used only if it exists and its state is NORMAL. Any
                    // other case ends in the return prompt below, never in a fallback to another
                    // account.
                    m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_SSpecifyPassport);
                    if ((m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.NORMAL))
                    {
                        TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                        return;
                    }

                    // 如果指定的账号不存在/不是绑定状态，直接返回进入页面临时客户端
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(10181, DoReturn, "");
                    return;
                }

                // 如果有当前状态切换操作账号，但是状态不是绑定，默认使用一个绑定过的账号进行操作    
                bool bNeedChange = true;
                if (m_CurrOperPassportInfo != null)
                {
                    // Looks the account up again by name so its fresh state is checked. A removed
                    // account comes back as null here.
                    m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
                }

                // 没有当前操作账号或当前账号已经删除
                if ((m_CurrOperPassportInfo == null) || (m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID))
                {
                    // bNeedChange is false only when a replacement was picked. A still-valid
                    // current account keeps bNeedChange true, so the refreshed record is stored
                    // but no new status query is sent.
                    bNeedChange = false;
                    m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetDefaultPassport();
                }

                if ((m_CurrOperPassportInfo != null) && !bNeedChange)
                {
                    TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                    return;
                }

                // Reached only when there was no usable account and GetDefaultPassport also
                // returned null.
                if (m_CurrOperPassportInfo == null)
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn, "");
                }
            }
            else
            {
                // 全解绑则弹框并返回
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn, "");
            }
        }

        // 切换当前帐号
        public static void TempleChangeCurrPassport(CppMsgPassportInfo info)
        {
            // FindObjectOfType only finds active objects, so these static calls do nothing when
            // the dialog is not on screen.
            GuiSecretLockDlg dlg = GameObject.FindObjectOfType(typeof(GuiSecretLockDlg)) as GuiSecretLockDlg;
            if (dlg != null)
            {
                dlg.TempleChangeCurrPassportInner(info);
            }
        }

        void TempleChangeCurrPassportInner(CppMsgPassportInfo info)
        {
            m_CurrOperPassportInfo = info;

            // The second argument is true only when no passport was specified. Init always passes
            // false.
            guiCurrPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo, string.IsNullOrEmpty(m_SSpecifyPassport));
            // Rebuilds the list with the new account left out, so it cannot be picked again.
            guiPassportList.AddInfoToList(m_CurrOperPassportInfo.passportName);

            guiCurrPassportInfo.HidePassportList();

            // Always ends with a fresh status query, so the panels show querying until the reply
            // for the new account arrives.
            ReflashLockStateInner();
        }

        public static void ReflashLockState()
        {
            GuiSecretLockDlg dlg = GameObject.FindObjectOfType(typeof(GuiSecretLockDlg)) as GuiSecretLockDlg;
            if (dlg != null)
            {
                dlg.ReflashLockStateInner();
            }
        }

        void ReflashLockStateInner()
        {
            // With no current account no query is sent and the panels keep whatever state they
            // had.
            if (m_CurrOperPassportInfo != null)
            {
                MsgQueryLockStatusC2S msg = new MsgQueryLockStatusC2S();
                msg.passportName = m_CurrOperPassportInfo.passportName;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 100);

                // 请求过程界面处理
                guiGameLockPanel.SetQueryingStatus();
                guiLogonLockPanel.SetQueryingStatus();
            }
        }

        void ReflashGameLockStatus(MsgQueryLockStatusS2C msg)
        {
            // The name check drops replies for an account the user has since switched away from.
            if ((msg != null) && (m_CurrOperPassportInfo != null) && (msg.passportName == m_CurrOperPassportInfo.passportName))
            {
                m_SCurrPassportGameLockState = msg.status;
                m_nLogonLock = (int)msg.logonLock;

                // PassportNoExist and any other status match no case, so the game panel stays in
                // the querying state.
                switch (m_SCurrPassportGameLockState)
                {
                    case MsgQueryLockStatusS2C.LockStatus.Unlock:
                        guiGameLockPanel.SetUnLockStatue();
                        break;
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                        // RemainTime is narrowed to int for the panel. The same cast is used when
                        // a lock result arrives.
                        guiGameLockPanel.SetLockStatue((int)msg.RemainTime);
                        break;
                }

                // A logonLock other than 0 or 1 leaves the logon panel in the querying state, and
                // taps on it are ignored.
                switch (m_nLogonLock)
                {
                    case (int)EnumLogonLockStatu.UnLock:
                        guiLogonLockPanel.SetUnLockStatue();
                        break;
                    case (int)EnumLogonLockStatu.Lock:
                        guiLogonLockPanel.SetLockStatue();
                        break;
                }
            }
        }

        public static void SendChangeGameLockStateReq()
        {
            GuiSecretLockDlg dlg = GameObject.FindObjectOfType(typeof(GuiSecretLockDlg)) as GuiSecretLockDlg;
            if (dlg != null)
            {
                dlg.SendChangeGameLockStateReqInner();
            }
        }

        void SendChangeGameLockStateReqInner()
        {
            // 临时账户
            if ((m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID))
            {
                // An UNVALID account cannot be locked. The user is offered the passport list, and
                // choosing Ok opens it through ShowpassportList.
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10202),
                    ShowpassportList,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10203),
                    "");
            }
            else
            {
                // 请求分两步，首先请求安全锁状态，请求过程，当前状态锁定，处理状态：如果有安全码要求输入安全码，没有请求开启安全锁；当前状态开启，处理状态：请求关闭安全锁；
                switch (m_SCurrPassportGameLockState)
                {
                    // Only the Unlock case sends a lock request. Its reply, HandlerLockResult,
                    // sets the cached state, so a second tap before that reply sends another lock
                    // request.
                    case MsgQueryLockStatusS2C.LockStatus.Unlock:
                        if (m_CurrOperPassportInfo != null)
                        {
                            // 界面进度条显示更新
                            guiGameLockPanel.SetWaitingStatus();
                            MsgLockGameC2S lockMsg = new MsgLockGameC2S();
                            lockMsg.passportName = m_CurrOperPassportInfo.passportName;
                            Singleton<AppManager>.Instance.appNetwork.SendPacket(lockMsg, 102);
                        }
                        break;
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                        if (m_CurrOperPassportInfo != null)
                        {
                            // The interval check comes before the panel changes, so a refused
                            // request leaves the panel as it was. The interval is recorded only
                            // after a successful unlock, in HandlerUnLockResult.
                            if (!Singleton<SecureLockOperIntervalMgr>.Instance.CanReqCheck(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.GameLock))
                            {
                                return;
                            }
                            // 界面进度条显示更新
                            guiGameLockPanel.SetWaitingStatus();
                            MsgUnlockGameC2S unLockMsg = new MsgUnlockGameC2S();
                            unLockMsg.passportName = m_CurrOperPassportInfo.passportName;
                            Singleton<AppManager>.Instance.appNetwork.SendPacket(unLockMsg, 104);
                        }
                        break;
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                        // This case sends nothing itself. It opens the safe-code panel, and the
                        // unlock request is sent from BtnSecretCodeOkBtnClick once a code is
                        // entered.
                        if (!Singleton<SecureLockOperIntervalMgr>.Instance.CanReqCheck(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.GameLock))
                        {
                            return;
                        }
                        tfSecretCodePanel.gameObject.SetActive(true);
                        txtErrorCodeTip.gameObject.SetActive(false);
                        edtSecretCode.text = "";
                        break;
                }
            }
        }

        public void BtnSecretCodeOkBtnClick()
        {
            // 0 means the code passed. Any other value is a string id shown as the error.
            uint uiCheckRet = SecretCodeCheck();
            if (uiCheckRet == 0)
            {
                tfSecretCodePanel.gameObject.SetActive(false);
                // 界面进度条显示更新
                guiGameLockPanel.SetWaitingStatus();
                MsgUnlockGameC2S msg = new MsgUnlockGameC2S();
                msg.passportName = m_CurrOperPassportInfo.passportName;
                // The same unlock message as the no-code case, with the entered code attached. A
                // wrong code comes back as SafeCodeError.
                msg.safeCode = edtSecretCode.text;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 104);
            }
            else
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(uiCheckRet, null);
            }
        }

        public void BtnSecretCodeCancelBtnClick()
        {
            tfSecretCodePanel.gameObject.SetActive(false);
            // Re-querying replaces whatever state the game panel showed before the code panel
            // opened.
            ReflashLockStateInner();
        }

        public void EdtSecretCodeChange()
        {
            // Keeps Ok disabled while the field is empty, matching the check in
            // BtnSecretCodeOkBtnClick.
            btnSecretCodeOk.interactable = (SecretCodeCheck() == 0);
        }

        uint SecretCodeCheck()
        {
            // Only emptiness is checked. Any non-empty text, such as a single space, returns 0.
            if (edtSecretCode.text == "")
            {
                return 10158;
            }

            return 0;
        }

        /// <summary>
        /// 接收锁游戏结果
        /// </summary>
        /// <param name="msg"></param>
        void HandlerLockResult(MsgLockGameS2C msg)
        {
            if ((msg != null) && (m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.passportName == msg.passportName))
            {
                if (msg.rtCode == MsgLockGameS2C.ReturnCode.LockOk)
                {
                    // Caching which lock kind was set decides whether the next tap unlocks
                    // directly or asks for a code.
                    if (msg.HasSafeCode == true)
                    {
                        m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                    }
                    else
                    {
                        m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                    }

                    // 界面进度条显示更新
                    guiGameLockPanel.SetLockStatue((int)msg.RemainTime);

                    // 成功通知
                    int nDay = ((int)msg.RemainTime) / 86400;
                    // Whole days by integer division: a RemainTime of 200000 seconds gives 200000
                    // / 86400 = 2, so a partial day is dropped.
                    string strTipTotal = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10159), nDay);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strTipTotal);

                    // 加入安全通知
                    SafetyNotice notice = new SafetyNotice();
                    notice.State = 0;
                    notice.NotifyType = 13;
                    notice.Passport = msg.passportName;
                    notice.TimeStamp = msg.timeStamp.ToString();
                    notice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);

                    // Writes to the record held in m_CurrOperPassportInfo, so other code holding
                    // the same record sees the change.
                    m_CurrOperPassportInfo.bGameLock = true;
                }
                else
                {
                    // A failed lock puts the panel back to unlocked, since a lock is only
                    // requested from the Unlock state.
                    guiGameLockPanel.SetUnLockStatue();

                    string strErrTip = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10140), SecretToolErrorCodeTranslate.TranslateLockGameErrorCode(msg.rtCode));

                    // With NoExist the user is offered a rebind of this account instead
                    // of a plain message.
                    if (msg.rtCode == MsgLockGameS2C.ReturnCode.NoExist)
                    {
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strErrTip, DoRebind, "", ND.GET_STR(10329), ND.GET_STR(10330));
                    }
                    else
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strErrTip);
                    }
                }
            }
        }

        void DoRebind(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if ((enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) && (m_CurrOperPassportInfo != null))
            {
                CppMsgStrInfo msgInfo = new CppMsgStrInfo();
                msgInfo.infos.Add(m_CurrOperPassportInfo.passportName);
                // The rebind screen gets the passport name as infos[0]. SecretLockDlg is passed as
                // the third argument to ShowDlg.
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, msgInfo, AppMainScene.EnumSubDlg.SecretLockDlg);
            }
        }

        void HandlerUnLockResult(MsgUnlockGameS2C msg)
        {
            if ((msg != null) && (m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.passportName == msg.passportName))
            {
                if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.unlockOk)
                {
                    // Recording the time here is what later CanReqCheck calls measure against, so
                    // the interval counts from the last successful unlock, not from the last
                    // attempt.
                    Singleton<SecureLockOperIntervalMgr>.Instance.SaveLastReqTime(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.GameLock);
                    m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.Unlock;
                    guiGameLockPanel.SetUnLockStatue();

                    // 加入安全通知
                    SafetyNotice notice = new SafetyNotice();
                    notice.State = 0;
                    notice.NotifyType = 15;
                    notice.Passport = msg.passportName;
                    notice.TimeStamp = msg.timeStamp.ToString();
                    notice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
                }
                else if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.SafeCodeError)
                {
                    // The panel is reopened with the error tip visible and the field cleared, so
                    // Ok stays disabled until a new code is typed.
                    tfSecretCodePanel.gameObject.SetActive(true);
                    txtErrorCodeTip.gameObject.SetActive(true);
                    edtSecretCode.text = "";
                }
                else
                {
                    guiGameLockPanel.RestoreLockStatus();

                    string strFailReason = SecretToolErrorCodeTranslate.TranslateUnLockGameErrorCode(msg.rtCode);
                    string strTipTotal = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10150), strFailReason);
                    // When the error code has no translation, the panel is restored but no message
                    // is shown.
                    if (!string.IsNullOrEmpty(strFailReason))
                    {
                        if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.NoExist)
                        {
                            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strTipTotal, DoRebind, "", ND.GET_STR(10329), ND.GET_STR(10330));
                        }
                        else
                        {
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strTipTotal);
                        }
                    }
                }
            }
        }

        public static void SendChangeLogonLockStateReq()
        {
            GuiSecretLockDlg dlg = GameObject.FindObjectOfType(typeof(GuiSecretLockDlg)) as GuiSecretLockDlg;
            if (dlg != null)
            {
                dlg.SendChangeLogonLockStateReqInner();
            }
        }

        void SendChangeLogonLockStateReqInner()
        {
            // This early return makes the null part of the next condition always true.
            if (m_CurrOperPassportInfo == null)
                return;

            // 临时账户
            if ((m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID))
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10202),
                    ShowpassportList,
                    "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10203),
                    "");
            }
            else
            {
                switch (m_nLogonLock)
                {
                    // Lock is requested at once. Unlocking, below, first asks for confirmation
                    // through OnUserSelectCloseLogonLock.
                    case (int)EnumLogonLockStatu.UnLock:
                        // 界面进度条显示更新
                        guiLogonLockPanel.SetWaitingStatus();
                        MsgSetLogonLockC2S lockMsg = new MsgSetLogonLockC2S();
                        lockMsg.passport = m_CurrOperPassportInfo.passportName;
                        Singleton<AppManager>.Instance.appNetwork.SendPacket(lockMsg, 40);
                        break;
                    case (int)EnumLogonLockStatu.Lock:
                        // Uses the LogingLock interval, which is recorded only after a successful
                        // clear in HandleClearLockLoginResult.
                        if (!Singleton<SecureLockOperIntervalMgr>.Instance.CanReqCheck(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.LogingLock))
                        {
                            return;
                        }

                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(
                            Singleton<GameContents>.Instance.strDefConfig.GetStrById(10210),
                            OnUserSelectCloseLogonLock,
                            "",
                            Singleton<GameContents>.Instance.strDefConfig.GetStrById(10211),
                            "");
                        break;
                }
            }
        }

        void OnUserSelectCloseLogonLock(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Cancel sends nothing and leaves the panel unchanged. The account is checked again
            // because it may have been cleared while the confirmation was open.
            if ((enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) && (m_CurrOperPassportInfo != null))
            {
                // 界面进度条显示更新
                guiLogonLockPanel.SetWaitingStatus();
                MsgClearLogonLockC2S lockMsg = new MsgClearLogonLockC2S();
                lockMsg.passport = m_CurrOperPassportInfo.passportName;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(lockMsg, 42);
            }
        }

        /// <summary>
        /// 接收锁登陆结果
        /// </summary>
        /// <param name="msg"></param>
        void HandleLockLoginResult(MsgSetLogonLockS2C msg)
        {
            if ((msg != null) && (m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.passportName == msg.passport))
            {
                if (msg.returnValue.errcode == 0)
                {
                    // 操作了安全锁设置需要再次检查客户端是否允许登陆
                    Singleton<PassportExamDataManager>.Instance.SetNeedChecKAgain(m_CurrOperPassportInfo.passportName);

                    // Updated locally, so the next tap goes to the confirm-and-clear branch
                    // without waiting for a new status query.
                    m_nLogonLock = (int)EnumLogonLockStatu.Lock;

                    // 界面进度条显示更新
                    guiLogonLockPanel.SetLockStatue();

                    // 加入安全通知
                    SafetyNotice notice = new SafetyNotice();
                    notice.State = 0;
                    notice.NotifyType = 14;
                    notice.Passport = msg.passport;
                    notice.TimeStamp = msg.timestamp.ToString();
                    notice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
                }
                else
                {
                    // A failed set puts the panel back to unlocked, matching the state the request
                    // was sent from.
                    guiLogonLockPanel.SetUnLockStatue();

                    string strTip = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10208), SecretToolErrorCodeTranslate.TranslateLockLogonLockErrorcode(msg.returnValue.errcode));

                    // Handled like NoExist for the game lock, with a rebind offer.
                    if (msg.returnValue.errcode == 12)
                    {
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strTip, DoRebind, "", ND.GET_STR(10329), ND.GET_STR(10330));
                    }
                    else
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strTip);
                    }
                }
            }
        }

        /// <summary>
        /// 接收锁解除结果
        /// </summary>
        /// <param name="msg"></param>
        void HandleClearLockLoginResult(MsgClearLogonLockS2C msg)
        {
            if ((msg != null) && (m_CurrOperPassportInfo != null) && (m_CurrOperPassportInfo.passportName == msg.passport))
            {
                if (msg.returnValue.errcode == 0)
                {
                    // 操作了安全锁设置需要再次检查客户端是否允许登陆
                    Singleton<PassportExamDataManager>.Instance.SetNeedChecKAgain(m_CurrOperPassportInfo.passportName);

                    // Recorded only on a successful clear. A failed clear does not restart the
                    // interval.
                    Singleton<SecureLockOperIntervalMgr>.Instance.SaveLastReqTime(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.LogingLock);
                    m_nLogonLock = (int)EnumLogonLockStatu.UnLock;
                    guiLogonLockPanel.SetUnLockStatue();

                    // 加入安全通知
                    SafetyNotice notice = new SafetyNotice();
                    notice.State = 0;
                    notice.NotifyType = 16;
                    notice.Passport = msg.passport;
                    notice.TimeStamp = msg.timestamp.ToString();
                    notice.Param = "";
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
                }
                else
                {
                    // A failed clear puts the panel back to locked.
                    guiLogonLockPanel.SetLockStatue();

                    string strTip = SecretToolErrorCodeTranslate.TranslateUnLockLogonLockErrorcode(msg.returnValue.errcode);
                    // Codes without a translation show no message, as in the game-unlock failure
                    // path.
                    if (!string.IsNullOrEmpty(strTip))
                    {
                        strTip = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10209), strTip);
                        if (msg.returnValue.errcode == 12)
                        {
                            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strTip, DoRebind, "", ND.GET_STR(10329), ND.GET_STR(10330));
                        }
                        else
                        {
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strTip);
                        }
                    }
                }
            }
        }

        void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Only Ok leaves the screen. Any other result does nothing.
            if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                BtnReturnClick();
            }
        }

        void ShowpassportList(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                // PassportListDlg is opened with no init info and with SecretLockDlg as the third
                // argument.
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, AppMainScene.EnumSubDlg.SecretLockDlg);
            }
        }
    }
}
