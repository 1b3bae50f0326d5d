/*
 * Prompts the user to approve or refuse a pending login for a passport, filling the name, server
 * and requester IP texts from a string list given to Init and starting a countdown. When the
 * countdown expires, the confirm button is disabled and BtnReturnClick is called. Confirm and
 * refuse each store the choice in m_nOperType and raise a GUI event with an empty argument array.
 * The reply arrives as message 163 and is handled by MyInterflowLoginResult, which reads
 * m_nOperType to pick its text and then calls BtnReturnClick. The handler is registered in Awake
 * and removed in OnDestroy, so replies reach only a live instance.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using CppMsg;
using Base;
using MyGUI;
using MyGUI.CommonDlg;
using AppLogic.MainScene.Passport;


namespace AppLogic.MainScene.QRCodeLogin
{
    class GuiDallaNexAuthorizeConfirmDlg : GUIBaseWindow
    {
        public Text txtPassportName;        // 二维码登录的账号
        public Text txtPassportState;       // 无用,之前取账号的状态
        public Text txtServerInfo;          // cs的ip和port
        public Text txtIpInfo;              // 登录方的ip
        public Text txtBtnConfirm;

        public Button btnConfirm;
        public Button btnRefuse;

        /// <summary>
        /// Also gates confirmation: once IsCountdowning is false, BtnLoginConfirm does nothing.
        /// </summary>
        public MyGUI.GUICtrl.CtrlShowCountDown ctrlShowCountDown;                             // 倒计时显示

        /// <summary>
        /// Read only by DoRebind, which does nothing while this is null.
        /// </summary>
        private CppMsgPassportInfo m_CurrOperPassportInfo = null;               // 当前操作的通行证信息

        /// <summary>
        /// Set just before the confirm or refuse event is raised. The reply handler uses it to
        /// choose its success text and its SENDTOAC_SUCC branch. It keeps its last value between
        /// replies.
        /// </summary>
        private int m_nOperType;            // 0:拒绝登录 1:确认登录

        void Awake()
        {
            // Registered once per component lifetime and paired with the removal in OnDestroy. The
            // same id carries the reply to both confirm and refuse.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(163, MyInterflowLoginResult);
        }

        void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(163, MyInterflowLoginResult);
        }

        /// <summary>
        /// Expects at least five entries: [1] server text formatted into string 10395, [2]
        /// requester IP, [3] passport name, [4] remaining seconds; [0] is not read. With fewer
        /// entries the texts keep their old values and no countdown starts, but the confirm button
        /// is still re-enabled. bIsReturn is not read, so a return rebuilds the window the same
        /// way.
        /// </summary>
        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (btnConfirm != null)
            {
                // Re-enabled here because DelCountDownFinish leaves it disabled after an expired
                // countdown.
                btnConfirm.interactable = true;
            }

            if (initInfo != null && initInfo.infos.Count >= 5)
            {
                txtPassportName.text = PassportInfoMgr.TransForShow(initInfo.infos[3]);
                txtServerInfo.text = string.Format(ND.GET_STR(10395), initInfo.infos[1]);

                string strIp = initInfo.infos[2];
                txtIpInfo.text = strIp;
                IpTranslate.GetIpRegionAsync(strIp, OnIpTranslateFinish);

                uint curr_countdown = 0;
                // If the entry is not a valid unsigned number, TryParse leaves 0. For example,
                // "45" starts the countdown at 45, while "-3" or "abc" passes 0 to StartCountdown.
                uint.TryParse(initInfo.infos[4], out curr_countdown);
                // DelCountDownFinish runs when the countdown ends; FlashCountDown restarts it with
                // the same string ids and callback.
                ctrlShowCountDown.StartCountdown(10391, 10390, (int)curr_countdown, DelCountDownFinish);
            }
        }

        void OnIpTranslateFinish(string strIp, string strTranslate)
        {
            if (txtIpInfo.text == strIp)    // 和原始IP一样才替换，因为翻译是异步的过程中可能界面显示IP会改变
            {
                txtIpInfo.text = strTranslate;
            }
        }

        /// <summary>
        /// Called by the countdown control on expiry. The confirm button stays disabled until the
        /// next Init.
        /// </summary>
        private void DelCountDownFinish()
        {
            btnConfirm.interactable = false;
            BtnReturnClick();
        }

        // 确定同意
        public void BtnLoginConfirm()
        {
            // After the countdown has ended, a click here does nothing at all.
            if (ctrlShowCountDown.IsCountdowning)
            {
                // Checked before m_nOperType is set, so an offline click changes no state and
                // sends nothing.
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    ND.ShowTip(ND.GET_STR(30175));//没有网络
                    return;
                }

                m_nOperType = 1;

                // Only the event id marks this as a confirm. The answer comes back through message
                // 163 to MyInterflowLoginResult.
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_DallanexLogin, EnumGuiEventType.ClickDown, new string[0]);
                ND.ShowWait(ND.GET_STR(10394));
            }
        }

        // 拒绝登录
        public void BtnRefuseClick()
        {
            // Unlike confirm, refusal is sent without checking the countdown or the network.
            m_nOperType = 0;
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_QRCodeLoginConfirmDlg_DallanexRefuse, EnumGuiEventType.ClickDown, new string[0]);
            ND.ShowWait(ND.GET_STR(10396));
        }

        /// <summary>
        /// On an Ok result, opens the add-passport dialog prefilled with the current passport name,
        /// with the QR login dialog as the return target. With any other result, or with
        /// m_CurrOperPassportInfo null, it does nothing.
        /// </summary>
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
        /// Handles replies to both requests. infos[0] is either "success" or a numeric result code;
        /// infos[1], when present, is text shown for codes that have no fixed string.
        /// </summary>
        void MyInterflowLoginResult(CppMsgStrInfo msg)
        {
            ND.CloseWait();     // 不判断 if (!base.gameObject.activeInHierarchy) { return; }，不给服务器回包过期了

            LogModule.LogDebug("=============MyInterflowLoginResult");
            // An empty list skips all text and goes straight to the closing calls at the end.
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    LogModule.LogDebug("=============success,OperType:{0}", m_nOperType);
                    // 0 means this success answers a refusal; any other value means a
                    // confirmation.
                    if (m_nOperType == 0)
                    {
                        ND.ShowTip(ND.GET_STR(10393));//感谢您的支持
                    }
                    else
                    {
                        ND.ShowTip(ND.GET_STR(10392));//登录成功
                    }
                }
                else
                {
                    int nErrCode = 0;

                    // A value that is neither "success" nor a number falls to the else branch,
                    // which shows infos[1] if it exists.
                    if (int.TryParse(msg.infos[0], out nErrCode))
                    {
                        switch (nErrCode)
                        {
                            // This code shows nothing. Like every other path, it still reaches the
                            // closing calls after the switch.
                            case (int)EnumInterflowLoginResult.ACCESS_TOKEN_TIME_OUT:   // 登录认证秘钥超时
                                break;
                            case (int)EnumInterflowLoginResult.NOT_BIND:
                                // Each listed failure formats its own fixed string into template
                                // 10376.
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10377)));
                                break;
                            case (int)EnumInterflowLoginResult.INVALID:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10378)));
                                break;
                            case (int)EnumInterflowLoginResult.NOT_INFO:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10379)));
                                break;
                            case (int)EnumInterflowLoginResult.TIME_OUT:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10380)));
                                break;
                            case (int)EnumInterflowLoginResult.WRONG_QRCODE:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10381)));
                                break;
                            case (int)EnumInterflowLoginResult.BIND_SECURITY_TOKEN:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10382)));
                                break;
                            case (int)EnumInterflowLoginResult.GAMELOCK_OPEN:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10383)));
                                break;
                            case (int)EnumInterflowLoginResult.WRONG_SEC_TOKEN:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10384)));
                                break;
                            case (int)EnumInterflowLoginResult.USER_CANCEL:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10385)));
                                BtnReturnClick();
                                break;
                            case (int)EnumInterflowLoginResult.PC_ONLINE:
                                {
                                    // Here the inserted text is first built from string 10386 with
                                    // the passport name currently on screen, then wrapped in 10376
                                    // like the others.
                                    string strNewCode = string.Format(ND.GET_STR(10386), txtPassportName.text);
                                    ND.ShowOk(string.Format(ND.GET_STR(10376), strNewCode));
                                }
                                break;
                            case (int)EnumInterflowLoginResult.RESPONSE_TIME_OUT:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10387)));
                                break;
                            case (int)EnumInterflowLoginResult.LOGINING_WAIT_LATER:
                                ND.ShowOk(string.Format(ND.GET_STR(10376), ND.GET_STR(10388)));
                                break;
                            case (int)EnumInterflowLoginResult.SENDTOAC_SUCC:
                                {
                                    // For a refusal this only calls BtnReturnClick. For a
                                    // confirmation it first launches a fixed external app package
                                    // when PlatFormFunc reports it installed.
                                    if (m_nOperType == 0)
                                    {
                                        BtnReturnClick();
                                    }
                                    else
                                    {
                                        if (PlatFormFunc.hadAppInstall("com.example.authapp"))
                                        {
                                            PlatFormFunc.startApp("com.example.authapp", "com.example.authapp.MainActivity");
                                        }
                                        BtnReturnClick();
                                    }
                                }
                                break;
                            default:
                                {
                                    // Unknown numeric codes show infos[1] only when the reply has
                                    // a second entry; otherwise nothing is shown.
                                    if (msg.infos.Count >= 2)
                                    {
                                        ND.ShowOk(string.Format(ND.GET_STR(10376), msg.infos[1]));
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (msg.infos.Count >= 2)
                        {
                            ND.ShowOk(string.Format(ND.GET_STR(10376), msg.infos[1]));
                        }
                    }
                }
            }

            // Reached on every path, so each reply to message 163 ends with BtnReturnClick.
            ND.CloseWait();
            BtnReturnClick();
        }

        /// <summary>
        /// Restarts the countdown from nCountDown with the same strings and expiry callback that
        /// Init uses.
        /// </summary>
        public void FlashCountDown(int nCountDown)  // 刷新倒计时
        {
            ctrlShowCountDown.StartCountdown(10391, 10390, nCountDown, DelCountDownFinish);
        }

        /// <summary>
        /// Result codes expected in infos[0] of message 163: 11 to 23 and 30 have cases in
        /// MyInterflowLoginResult, and any other number goes to its default branch. Values differ
        /// from TranslateErrorCode for the same names; for example, NOT_BIND is 11 here but 14 or
        /// 12 there.
        /// </summary>
        enum EnumInterflowLoginResult
        {
            NOT_BIND = 11,                  // 平台未绑定游戏账号
            INVALID = 12,                   // 平台登录认证秘钥过期，请重新登录
            NOT_INFO = 13,                  // 获取平台账户信息失败，请重试
            TIME_OUT = 14,                  // 此游戏账号在游戏账号向导内暂未登录
            WRONG_QRCODE = 15,              // 平台二维码验证码无效

            BIND_SECURITY_TOKEN = 16,       // 请前往平台扫描绑定密保手机
            GAMELOCK_OPEN = 17,             // Game账号已设置至充值保护状态
            WRONG_SEC_TOKEN = 18,           // 您输入的验证码不正确，请重试

            ACCESS_TOKEN_TIME_OUT = 19,     // 登录认证秘钥超时
            USER_CANCEL = 20,               // 拒绝登录：用户取消

            PC_ONLINE = 21,                 // 此通行证正在登录场景服，请尝试点击发送到手机继续游戏
            RESPONSE_TIME_OUT = 22,         // 等待确认超时，请重试

            LOGINING_WAIT_LATER = 23,       // 正在登录，请稍候

            SENDTOAC_SUCC = 30,             // 已成功发送登录指令至场景服
        }
    }
}
