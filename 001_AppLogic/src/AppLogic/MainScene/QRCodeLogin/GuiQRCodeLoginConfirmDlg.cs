/*
 * Confirms a scanned QR-code login for one locally known passport. Init looks the passport up by
 * name, fills the server and IP texts, and starts a countdown whose length comes from the common
 * config value QrLoginCountDown. Confirm raises a GUI event directly, except when the passport has
 * a security key and the QR type is "0": then it first opens the secret-token window, whose
 * callback raises the event with the token. The reply arrives as message 117 and is handled by
 * OnQrCodeLoginConfirm. That handler turns error codes into text through
 * TranslateErrorCode.TranslateQrCodeConfirmErrCode and picks follow-up dialogs by code.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using CppMsg;
using MyGUI;
using MyGUI.CommonDlg;
using GameLogic.Login;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.QRCodeLogin
{
    class GuiQRCodeLoginConfirmDlg : GUIBaseWindow
    {
        public Text txtPassportName;        // 二维码登录的账号
        public Text txtPassportState;       // 无用,之前取账号的状态
        public Text txtServerInfo;          // cs的ip和port
        public Text txtIpInfo;              // 登录方的ip
        public Text txtBtnConfirm;

        public Button btnConfirm;
        public Button btnRefuse;

        public MyGUI.GUICtrl.CtrlShowCountDown ctrlShowCountDown;                             // 倒计时显示

        /// <summary>
        /// Stays null when GetInfo finds no passport. In that case BtnLoginConfirm sends nothing
        /// and DoRebind does nothing.
        /// </summary>
        private CppMsgPassportInfo m_CurrOperPassportInfo = null;               // 当前操作的通行证信息

        void Awake()
        {
            // Registered once per component lifetime and paired with the removal in OnDestroy.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(117, OnQrCodeLoginConfirm);
        }

        void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(117, OnQrCodeLoginConfirm);
        }

        /// <summary>
        /// Expects [0] passport name, [1] server text, [2] IP and [3] QR type. When bIsReturn is
        /// set, everything is skipped, so the texts stay as they were and the countdown is not
        /// restarted.
        /// </summary>
        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (bIsReturn) return;

            if (initInfo != null && initInfo.infos.Count >= 4)
            {
                // Kept in a field so that BtnLoginConfirm can choose the token path and pass the
                // type with the confirm event.
                m_StrQrType = initInfo.infos[3];

                m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(initInfo.infos[0]);
                if (m_CurrOperPassportInfo != null)
                    txtPassportName.text = PassportInfoMgr.TransForShow(m_CurrOperPassportInfo.passportName);
                // Only "0" is treated specially: it shows string 20047, a dash and the server
                // text. Any other value shows string 20046 alone.
                txtServerInfo.text = (m_StrQrType.Equals("0") ? 
                        ND.GET_STR(20047) + "-" + initInfo.infos[1] : ND.GET_STR(20046));
                string strIp = initInfo.infos[2];
                txtIpInfo.text = strIp;
                Base.IpTranslate.GetIpRegionAsync(strIp, OnIpTranslateFinish);
            }

            // Runs even when initInfo is null or short, so the countdown can start with the texts
            // left unfilled.
            int nTotalCountdown = Singleton<GameContents>.Instance.commonConfig.GetNValue("QrLoginCountDown"); // 获取扫码登录倒计时
            // No expiry callback is given, so running out only clears IsCountdowning; the next
            // confirm click then calls BtnReturnClick.
            ctrlShowCountDown.StartCountdown(10240/*登录确认倒计时 {0} 秒*/, 10239/*点击确认登录*/, nTotalCountdown, null);
        }

        void OnIpTranslateFinish(string strIp, string strTranslate)
        {
            if (txtIpInfo.text == strIp)    // 和原始IP一样才替换，因为翻译是异步的过程中可能界面显示IP会改变
            {
                txtIpInfo.text = strTranslate;
            }
        }

        // 确定同意
        public void BtnLoginConfirm()
        {
            // After expiry, a click calls BtnReturnClick instead of sending anything.
            if (ctrlShowCountDown.IsCountdowning)
            {
                if (m_CurrOperPassportInfo != null)
                {
                    // 私密通行证-当前通行证已经绑定密保同时非web登录
                    if (m_CurrOperPassportInfo.bHadSecurityKey && m_StrQrType == "0")
                        GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack, true, ctrlShowCountDown.GetLeaveTime());
                    else
                    {
                        GuiCommonDlg.Instance.dlgWait.ShowMsg(10244/*登录中，请稍候*/, 0, null, 20.0f, 1.0f);
                        // Confirm arguments are an empty token followed by the QR type.
                        MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_ConfirmBtn, EnumGuiEventType.ClickDown, new string[] { "", m_StrQrType });
                    }
                }
            }
            else
                this.BtnReturnClick();
        }

        /// <summary>
        /// Called by the secret-token window. A null or empty token sends nothing. The argument
        /// array here holds only the token, without the QR type.
        /// </summary>
        private void SecretTokenWndCallBack(string strSecretToken)
        {
            if (!string.IsNullOrEmpty(strSecretToken))
            {
                GuiCommonDlg.Instance.dlgWait.ShowMsg(10244/*登录中，请稍候*/, 0, null, 20.0f, 1.0f);
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_ConfirmBtn, EnumGuiEventType.ClickDown, new string[] { strSecretToken });
            }
        }

        /// <summary>
        /// Reached from a "timeout" reply. Only the WaitTimeOut result shows the failure message,
        /// and closing that message leads to LoginConfirmWaitTimeOut2 and BtnReturnClick.
        /// </summary>
        void LoginConfirmWaitTimeOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut)
            {
                // 等待超时
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10245/*网络无响应，服务器维护中，请稍后再试。*/, LoginConfirmWaitTimeOut2, Singleton<GameContents>.Instance.strDefConfig.GetStrById(10239));
            }
        }
        void LoginConfirmWaitTimeOut2(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            this.BtnReturnClick();
        }

        void OnQrCodeLoginConfirm(CppMsgStrInfo msg)
        {
            // Replies that arrive while this window is inactive in the hierarchy are ignored.
            if (!base.gameObject.activeInHierarchy)
            {
                return;
            }

            GuiCommonDlg.Instance.dlgWait.Close(false);
            // infos[0] may be "success", "timeout", "13" (reopens the token window with no
            // remaining time), "20" (cancel message, then the token window), or otherwise a
            // numeric confirm error code.
            if (msg != null && msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    // 收到成功消息
                    GuiCommonDlg.Instance.dlgTip2.ShowMsg(10241, 4);//"欢迎回来"
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg);
                }
                else if (msg.infos[0] == "timeout")
                {
                    LoginConfirmWaitTimeOut(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
                }
                else if (msg.infos[0] == "13")
                {
                    GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack, false, 0);
                }
                else if (msg.infos[0] == "20")
                {
                    //用户取消登录
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(10232), OnEnterErrorCode, "", 0);
                }
                else
                {
                    // int.Parse throws on a non-numeric value, so any reply not matched above must
                    // be a number.
                    int nErrCode = int.Parse(msg.infos[0]);
                    if (nErrCode == (int)TranslateErrorCode.QrCodeConfirmErrCode.GAMELOCK_OPEN)
                    {
                        GuiCommonDlg.Instance.dlgOk.ShowMsg(TranslateErrorCode.TranslateQrCodeConfirmErrCode(msg.infos[0]), OnQrCodeLoginConfirmFail_GAMELOCK_OPEN, "", 0);
                    }
                    else if (nErrCode == (int)TranslateErrorCode.QrCodeConfirmErrCode.INVALID)
                    {
                        // If the user chooses Ok, DoRebind opens the add-passport dialog for this
                        // passport.
                        GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(TranslateErrorCode.TranslateQrCodeConfirmErrCode(msg.infos[0]), DoRebind, "", ND.GET_STR(10329), ND.GET_STR(10330));
                    }
                    else
                    {
                        // USER_CANCEL (21) translates to empty text, so it shows no message and
                        // calls nothing further.
                        string strErrShow = TranslateErrorCode.TranslateQrCodeConfirmErrCode(msg.infos[0]);
                        if (!string.IsNullOrEmpty(strErrShow))
                            GuiCommonDlg.Instance.dlgOk.ShowMsg(strErrShow, OnQrCodeLoginConfirmFail, Singleton<GameContents>.Instance.strDefConfig.GetStrById(10239), 0);
                    }
                }
            }
        }

        void OnEnterErrorCode(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack, false, 0);
        }

        void OnQrCodeLoginConfirmFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            this.BtnReturnClick();
        }

        void OnQrCodeLoginConfirmFail_GAMELOCK_OPEN(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Opens the lock dialog with this dialog as its return target.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, null, AppMainScene.EnumSubDlg.QRCodeLoginConfirmDlg, false);
        }

        // 拒绝登录
        public void BtnRefuseClick()
        {
            // Refusal only switches to the main dialog; no refuse event is raised.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppMainDlg);
        }

        private void DoRebind(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                if (m_CurrOperPassportInfo != null)
                {
                    CppMsgStrInfo initInfo = new CppMsgStrInfo();
                    initInfo.infos.Add(m_CurrOperPassportInfo.passportName);
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, initInfo, AppMainScene.EnumSubDlg.QRCodeLoginDlg, false);
                }
            }
        }

        /// <summary>
        /// Stays "0" until Init reads a fourth entry, so the token path can apply before any Init.
        /// </summary>
        private string m_StrQrType = "0";
    }
}
