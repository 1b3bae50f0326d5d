/*
 * Runs the game-lock dialog for one passport: it chooses which passport to act on, asks the server
 * for that passport's lock status, and lets the user lock it, unlock it, or unlock it with a
 * protection code. Init clears the requested name, asks for passport data and shows the querying
 * state. The PassportInfoHadReflash message then reaches ReflashPassportInfo, which selects
 * m_CurrOperPassportInfo and sends a status query. The reply fills m_SCurrPassportGameLockState,
 * and BtnSwitchClick reads it to pick a lock request, an unlock request or the protection-code
 * panel. Server replies are ignored unless their passport name matches m_CurrOperPassportInfo.
 */
using System;
using UnityEngine;
using MyGUI.CommonDlg;
using AppLogic.MainScene.SecretTool;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;
using CppMsg;
using NetMsg;
using Network;

namespace AppLogic.MainScene.GameLock {
    class GuiGameLockDlg : GUIBaseWindow{
        public enum EnumGameLockState{
            Lock,
            Unlock,
            Locking,
            Unlocking,
        }

        private enum EnumLogonLockStatu{
            UnLock,
            Lock,
            MaxValue,
        }
        
        public Transform tfNoNetworkPanel;
        public GuiGameLockCurrPassportInfo guiGameLockPassportInfo;
        public GuiGameLockInfoPanel gameLockInfoPanel;
        public GuiGameLockStatusText gameLockStatusText;
        public GuiGameLockButton gameLockButton;
        public Transform tfSecretCodePanel;
        public Text txtErrorCodeTip;
        public InputField edtSecretCode;
        public Button btnSecretCodeOk;

        public EnumGameLockState lockState = EnumGameLockState.Lock;

        /// <summary>
        /// Passport the dialog acts on. It is null until ReflashPassportInfo selects one and is
        /// cleared again by Leave. Replies for any other passport are dropped.
        /// </summary>
        private CppMsgPassportInfo m_CurrOperPassportInfo = null;
        /// <summary>
        /// Passport name passed in through Init. Empty means none was requested, so the previously
        /// chosen or the default passport is used.
        /// </summary>
        private string m_SSpecifyPassport = "";
        /// <summary>
        /// Last lock status from a query reply or from a successful lock or unlock reply. It starts
        /// as PassportNoExist, for which BtnSwitchClick does nothing, and neither Init nor Leave
        /// resets it.
        /// </summary>
        private NetMsg.MsgQueryLockStatusS2C.LockStatus m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
        
        /// <summary>
        /// These registrations live for the whole component lifetime, so they also fire while the
        /// dialog is hidden. ReflashPassportInfo guards against this with activeInHierarchy, and
        /// the reply handlers guard by matching the passport name.
        /// </summary>
        void Awake() {
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryLockStatusS2C>(101, ReflashGameLockStatus);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgLockGameS2C>(103, HandlerLockResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgUnlockGameS2C>(105, HandlerUnLockResult);
        }

        /// <summary>
        /// Each registration from Awake is removed here with the same id and method, so the message
        /// helper and handler manager stop calling into this destroyed component.
        /// </summary>
        void OnDestroy() {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgQueryLockStatusS2C>(101, ReflashGameLockStatus);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgLockGameS2C>(103, HandlerLockResult);
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgUnlockGameS2C>(105, HandlerUnLockResult);
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn) {
            m_SSpecifyPassport = "";
            //如果有传指定登录的通行证则用传的
            if (initInfo != null && initInfo.infos.Count >= 1)
            {
                // Example: ["abc"] selects "abc". ["newbindpassport", "x"] selects nothing.
                // ["abc", "isShowFromAppSafetyCheck"] selects "abc" and also shows the message
                // below. With a single entry, the name is taken even when it equals
                // "newbindpassport".
                if (initInfo.infos.Count < 2 || !(initInfo.infos[0] == "newbindpassport")) {
                    m_SSpecifyPassport = initInfo.infos[0];
                }
            }
            
            //向服务器拿数据
            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo(false);
            tfNoNetworkPanel.gameObject.SetActive(false);
            tfSecretCodePanel.gameObject.SetActive(false);
            // The button stays disabled until a status reply for the chosen passport arrives.
            SetQueryingStatus();

            // Shows a passport at once from cached data; the passport actually acted on is chosen
            // later, when the refresh message arrives.
            if (string.IsNullOrEmpty(m_SSpecifyPassport))
            {
                guiGameLockPassportInfo.SetCurrPassportInfo(Singleton<PassportInfoMgr>.Instance.GetCurrPassport());
            }
            else {
                guiGameLockPassportInfo.SetCurrPassportInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(m_SSpecifyPassport));
            }

            // The flag in the second entry is compared ignoring case.
            if (initInfo != null && initInfo.infos.Count >= 2 && initInfo.infos[1].Equals("isShowFromAppSafetyCheck", StringComparison.OrdinalIgnoreCase))
            {
                ND.ShowOk(20031);
            }
        }

        public override void Leave() {
            // Only the acting passport is cleared; the last lock status stays until a new reply
            // overwrites it.
            m_CurrOperPassportInfo = null;
        }

        private void ReflashPassportInfo() {
            // The refresh message is also heard while the dialog is hidden. Returning here avoids
            // sending queries or popping dialogs at that time.
            if (!this.gameObject.activeInHierarchy) {
                return;
            }
            if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 1){
                // A requested passport is used only if it exists and is NORMAL. Otherwise an OK
                // dialog is shown, and its OK button leaves this dialog through DoReturn.
                if (!string.IsNullOrEmpty(m_SSpecifyPassport))
                {
                    m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_SSpecifyPassport);
                    if (m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.NORMAL) {
                        TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                    }
                    else{
                        GuiCommonDlg.Instance.dlgOk.ShowMsg((uint)10181, DoReturn, "");
                    }
                }
                else{
                    // bSpecifyInvalid is cleared only when a default passport has to be
                    // substituted. So a still-present previous passport leaves display and status
                    // untouched. A substituted default is shown and queried. A missing default
                    // shows the same dialog as having no bound passport.
                    bool bSpecifyInvalid = true;
                    if (m_CurrOperPassportInfo != null){
                        // Re-reads the previous passport by name so its state reflects the
                        // refreshed data.
                        m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
                    }
                    if (m_CurrOperPassportInfo == null || m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID){
                        bSpecifyInvalid = false;
                        m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetDefaultPassport();
                    }
                    
                    if (m_CurrOperPassportInfo != null && !bSpecifyInvalid){
                        TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                    }
                    else if (m_CurrOperPassportInfo == null){
                        GuiCommonDlg.Instance.dlgOk.ShowMsg((uint)10180, DoReturn, "");
                    }
                }
            }
            else {
                GuiCommonDlg.Instance.dlgOk.ShowMsg((uint)10180, DoReturn, "");
            }
        }

		/// <summary>
		/// Leaves the dialog only when OK was chosen; any other result keeps it open.
		/// </summary>
		void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult){
			if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok){
				BtnReturnClick();
			}
		}

        /// <summary>
        /// Shared step for every passport switch: store the passport, display it, then query its
        /// lock status.
        /// </summary>
        private void TempleChangeCurrPassportInner(CppMsgPassportInfo info){
            m_CurrOperPassportInfo = info;
            guiGameLockPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo);
            ReflashLockStateInner();
        }

        /// <summary>
        /// Lets other code trigger a status re-query without holding a reference. It finds an
        /// active GuiGameLockDlg in the scene and does nothing if there is none.
        /// </summary>
        public static void ReflashLockState() {
            GuiGameLockDlg guiGameLockDlg = GameObject.FindObjectOfType(typeof(GuiGameLockDlg)) as GuiGameLockDlg;
            if (guiGameLockDlg != null) {
                guiGameLockDlg.ReflashLockStateInner();
            }
        }

        private void ReflashLockStateInner(){
            // With no chosen passport nothing is sent, and the UI is left as it was.
            if(m_CurrOperPassportInfo != null){
                //向服务器端获得当前通行证的游戏锁状态
                MsgQueryLockStatusC2S msgData = new MsgQueryLockStatusC2S();
                msgData.passportName = m_CurrOperPassportInfo.passportName;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(msgData, 100);
                // Disables the button until the matching reply is handled, so the switch cannot
                // act on a stale status.
                SetQueryingStatus();
            }
        }

        private void ReflashGameLockStatus(MsgQueryLockStatusS2C msg){
            // Drops replies for another passport and replies that arrive before any passport is
            // chosen.
            if (msg != null && m_CurrOperPassportInfo != null && msg.passportName == m_CurrOperPassportInfo.passportName) {
                m_SCurrPassportGameLockState = msg.status;
                switch (m_SCurrPassportGameLockState)
                {
                    case MsgQueryLockStatusS2C.LockStatus.Unlock:
                        SetUnlockStatus();
                        break;

                    case MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                    case MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                        SetLockStatus(msg.RemainTime);
                        break;

                    // Any other status is still stored, but the UI stays in the querying look with
                    // the button disabled, and BtnSwitchClick ignores that status.
                    default:
                        break;
                }
            }
        }

        private void HandlerLockResult(MsgLockGameS2C msg) {
            if (msg != null && m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.passportName == msg.passportName) {
                if (msg.rtCode == MsgLockGameS2C.ReturnCode.LockOk) {
                    //这里主要是为了避免不弹出设置保护码对话框的情况，如游戏锁与应用锁的重设等
                    if (msg.HasSafeCode) {
                        // This choice decides the next BtnSwitchClick. With a safe code, the
                        // protection-code panel opens. Without one, an unlock request is sent
                        // directly.
                        m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                    }
                    else {
                        m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                    }
                    SetLockStatus(msg.RemainTime);
                    // RemainTime is divided as seconds into whole days. For example, 259200 gives
                    // 3, and 100000 gives 1 because integer division drops the remainder.
                    int nDay = msg.RemainTime / (60 * 60 * 24);
                    string strTmpMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)10159), nDay);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strTmpMsg);
                    SafetyNotice notice = new SafetyNotice(){
                        State = (int)EnumSafetyNoticeState.SafetyNoticeState_UnRead, 
                        NotifyType = (int)SafetyNoticeType.NotifyType_lockGame, 
                        Passport = msg.passportName, 
                        TimeStamp = msg.timeStamp.ToString(), 
                        Param = "" };
                    // Adds an unread local notice for the lock, stamped with the server's
                    // timestamp.
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
                    m_CurrOperPassportInfo.bGameLock = true;
                }
                else {
                    // A failed lock leaves the passport unlocked, so the UI goes back to the
                    // unlocked look.
                    SetUnlockStatus();
                    string strTmpMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)10140), SecretToolErrorCodeTranslate.TranslateLockGameErrorCode(msg.rtCode));
                    // For NoExist the user gets OK/Cancel, where OK goes to rebinding through
                    // DoRebind; every other failure gets a plain OK message.
                    if (msg.rtCode == MsgLockGameS2C.ReturnCode.NoExist) {
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strTmpMsg, DoRebind, "", ND.GET_STR((uint)10329), ND.GET_STR((uint)10330));
                    }
                    else {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(strTmpMsg);
                    }
                }
            }
        }

        private void DoRebind(GuiCommonDlg.EnumCommonDlgResult enumResult) {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                if (m_CurrOperPassportInfo != null) {
                    // Passes the passport name as the first info entry to the add-passport dialog,
                    // with SecretLockDlg named as the dialog to come back to.
                    CppMsgStrInfo initInfo = new CppMsgStrInfo();
                    initInfo.infos.Add(m_CurrOperPassportInfo.passportName);
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, initInfo, AppMainScene.EnumSubDlg.SecretLockDlg, false);
                }
            }
        }
        
        private void HandlerUnLockResult(MsgUnlockGameS2C msg) {
            if (msg != null && m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.passportName == msg.passportName) {
                if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.unlockOk)  {
                    // Saves the time of this successful unlock. BtnSwitchClick asks the same
                    // manager through CanReqCheck, for the same passport and lock type, before
                    // each later unlock attempt.
                    Singleton<SecureLockOperIntervalMgr>.Instance.SaveLastReqTime(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.GameLock);
                    m_SCurrPassportGameLockState = MsgQueryLockStatusS2C.LockStatus.Unlock;
                    SetUnlockStatus();
                    SafetyNotice notice = new SafetyNotice(){
                        State = (int)EnumSafetyNoticeState.SafetyNoticeState_UnRead, NotifyType = (int)SafetyNoticeType.NotifyType_UnlockGame, Passport = msg.passportName, TimeStamp = msg.timeStamp.ToString(), Param = "" };
                    Singleton<AppManager>.Instance.safetyNoticeData.AddData(notice);
                }
                else if(msg.rtCode == MsgUnlockGameS2C.ReturnCode.SafeCodeError) {
                    // On a wrong code, the panel reopens with the error tip shown and an empty
                    // input. The button stays disabled from the unlocking state.
                    tfSecretCodePanel.gameObject.SetActive(true);
                    txtErrorCodeTip.gameObject.SetActive(true);
                    edtSecretCode.text = "";
                }
                else {
                    // On other failures the passport is still locked, so the locked look is
                    // restored without a new remaining time.
                    RestoreLockStatus();
                    string strTmpTip = SecretToolErrorCodeTranslate.TranslateUnLockGameErrorCode(msg.rtCode);
                    string strTmpMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)10150), strTmpTip);
                    // A failure whose translated text is empty shows no message at all.
                    if (!string.IsNullOrEmpty(strTmpTip))
                    {
                        if (msg.rtCode == MsgUnlockGameS2C.ReturnCode.NoExist)
                        {
                            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strTmpMsg, DoRebind, "", ND.GET_STR((uint)10329), ND.GET_STR((uint)10330));
                        }
                        else
                        {
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strTmpMsg);
                        }
                    }
                }
            }
        }

        public void BtnSecretCodeOkBtnClick() {
            uint nErrorId = SecretCodeCheck();
            // SecretCodeCheck returns 0 on success or a string id, and that id is shown directly
            // as the error message.
            if (nErrorId == 0) {
                //验证保护码成功，去登录
                tfSecretCodePanel.gameObject.SetActive(false);
                // The unlocking state disables the button until the unlock reply arrives.
                SetUnlockingStatus();
                MsgUnlockGameC2S msg = new MsgUnlockGameC2S();
                msg.passportName = m_CurrOperPassportInfo.passportName;
                msg.safeCode = edtSecretCode.text;
                Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 104);
            }
            else {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(nErrorId);
                return;
            }
        }

        public void BtnSecretCodeCancelBtnClick() {
            tfSecretCodePanel.gameObject.SetActive(false);
            // Cancelling re-queries the status, so the dialog shows querying until the reply comes
            // back.
            ReflashLockStateInner();
        }

        private uint SecretCodeCheck() {
            // Only emptiness is checked here; a wrong code comes back from the server as
            // SafeCodeError.
            if (edtSecretCode.text == "") {
                return 10158;
            }
            else 
                return 0;
        }

        public void BtnSwitchClick() {
            SendChangeGameLockStateReqInner();
        }

        private void SendChangeGameLockStateReqInner(){
            // For an UNVALID passport no request is sent. Instead, an OK/Cancel dialog appears,
            // and OK opens the passport list.
            if(m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID){
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)10202), ShowpassportList, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)10203), "");
            }
            else{
				// Acts on the last status reported for the passport, not on what the button
				// currently shows.
				switch(m_SCurrPassportGameLockState){
					case MsgQueryLockStatusS2C.LockStatus.Unlock:
						if(m_CurrOperPassportInfo != null){
							SetLockingStatus();
							MsgLockGameC2S msg = new MsgLockGameC2S();
							msg.passportName = m_CurrOperPassportInfo.passportName;
							Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 102);
						}
						break;

					case MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
						if (m_CurrOperPassportInfo != null)  {
							// When CanReqCheck refuses, this returns without any UI change, so the
							// locked look stays.
							if (!Singleton<SecureLockOperIntervalMgr>.Instance.CanReqCheck(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.GameLock)) {
								return;
							}

							SetUnlockingStatus();
							MsgUnlockGameC2S msg = new MsgUnlockGameC2S();
							msg.passportName = m_CurrOperPassportInfo.passportName;
							Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 104);
						}
						break;

					// No request is sent yet. The panel collects the code, and
					// BtnSecretCodeOkBtnClick sends the unlock request with it.
					case MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                        if (!Singleton<SecureLockOperIntervalMgr>.Instance.CanReqCheck(m_CurrOperPassportInfo.passportName, SecureLockOperIntervalMgr.SecureLockType.GameLock)) {
                            return;
                        }
                        tfSecretCodePanel.gameObject.SetActive(true);
                        txtErrorCodeTip.gameObject.SetActive(false);
						edtSecretCode.text = "";
						break;
					default:
						break;
				}
            }
        }
        
        void ShowpassportList(GuiCommonDlg.EnumCommonDlgResult enumResult){
            if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok){
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, AppMainScene.EnumSubDlg.SecretLockDlg, false);
            }
        }
        
        void SetLockStatus(int RemainTime) {
            gameLockInfoPanel.SetLockStatus();
            gameLockStatusText.SetLockStatus(RemainTime);
            gameLockButton.SetLockStatue();
        }

        void SetUnlockStatus() {
            gameLockInfoPanel.SetUnlockStatus();
            gameLockStatusText.SetUnlockStatus();
            gameLockButton.SetUnlockStatus();
        }

        /// <summary>
        /// In-progress states update only the info panel and the button; the status text keeps what
        /// the last settled state set.
        /// </summary>
        void SetLockingStatus() {
            gameLockInfoPanel.SetLockingStatus();

            gameLockButton.LockingStatus();
        }

        void SetUnlockingStatus() {
            gameLockInfoPanel.SetUnlockingStatus();
            gameLockButton.UnlockingStatus();
        }

        /// <summary>
        /// Used after a failed unlock, when no remaining time is available, so the status text's
        /// own RestoreLockStatus is called instead of SetLockStatus.
        /// </summary>
        void RestoreLockStatus() {
            gameLockInfoPanel.SetLockStatus();
            gameLockStatusText.RestoreLockStatus();

            gameLockButton.SetLockStatue();
        }

        void SetQueryingStatus() {
            gameLockInfoPanel.SetQueryingStatus();
            gameLockButton.SetQueryingStatus();
        }
    }
}
