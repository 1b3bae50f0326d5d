/*
 * Drives a re-login prompt for a passport named in a server reset-auth-token message, running each
 * credential step on worker threads owned by the ElroRiaLogin singleton. Show stores the message
 * and any open wait dialog, then starts a login initialisation. Update polls the singleton's
 * running flags each frame and calls the matching finish handler once a thread stops. A successful
 * initialisation enables Next, which checks the input and starts the passport login; success sends
 * the resulting token through PassportLoginHandler, and cancel sends a cancel message. Failures
 * branch on ResultMsg and IsException into inline errors, captcha reloads, silent
 * re-initialisation or network prompts that retry the failed step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MyGUI.GUICtrl;
using AppLogic.MainScene.Passport;


namespace MyGUI.CommonDlg {
    /// <summary>
    /// 通行证登录界面
    /// </summary>
    public class GuiPassportLoginDlg : MonoBehaviour {

        /// <summary>
        /// Values of the server message's OptType. Show gives QUERY_COOKIE its own text and shares
        /// one text between QR_AUTH and QR_LOGIN. Every other value, including BIND and the two
        /// lock types, gets the default text.
        /// </summary>
        private enum ResetAuthTokenOptype : int {
            OPT_TYPE_BIND = 1,                  //绑定
            OPT_TYPE_QUERY_COOKIE = 2,          //查询Cookie
            OPT_TYPE_QR_AUTH = 3,               //二维码登录认证
            OPT_TYPE_QR_LOGIN = 4,              //二维码登录游戏
            OPT_TYPE_CLOSE_GAME_LOCK = 5,       //关闭游戏锁定
            OPT_TYPE_CLOSE_LOGON_LOCK = 6,      //关闭游戏登陆页锁定
        };

        #region 显示元素

        public Sprite showPasswordSprite;
        public Sprite hidePassportSprite;
        public InputField edtPassWord;
        public Image imgHidePassword;
        public Button btnNext;
        public RawImage riCheckImg;
        public InputField edtCheckCode;
        public Text txtMsg;
        public LayoutElement leContentPanel;
        public RectTransform rtfTopPanel;
        public RectTransform rtfCheckCodePanel;
        public CtrlWaitLock ctrlWaitLockBtnOk;
        public CtrlWaitLock ctrlWaitLockContent;
        public CtrlWaitLock ctrlWaitLockReflashImg;
        public Text txtErrorMsg;
        public Text txtCheckCodeTip;
        public RectTransform rtfTipPanel;

        #endregion

        /// <summary>
        /// Text of a wait dialog that was open when Show ran, kept with m_WaitDel so that dialog
        /// can be reopened after a successful login. Empty means none was open, and nothing is
        /// restored.
        /// </summary>
        private string m_strWaitingStr = string.Empty;
        private Texture2D m_Tex2DCheckImg;                  //验证码Image
        private bool m_BInitLoginSuccess;                   //初始化登录是否成功
        /// <summary>
        /// Set by BtnHidePasswordClick together with m_StrTempPasswordInfo. The next Update refills
        /// the emptied password field from that copy and clears both.
        /// </summary>
        private bool m_BChangingPwContentType;              //是否正在改变密码编辑框初始化状态

        private string m_StrTempPasswordInfo;               //临时存储密码

        /// <summary>
        /// Runs only while the dialog's GameObject is active, so a thread that finishes while the
        /// dialog is hidden is handled on the first frame after it is shown again. Each flag is
        /// cleared before its handler is called, so flags the handler sets for new threads are not
        /// wiped afterwards.
        /// </summary>
        protected void Update() {
            if (this.m_BChangingPwContentType) {
                this.m_BChangingPwContentType = false;
                this.edtPassWord.text = this.m_StrTempPasswordInfo;
                this.m_StrTempPasswordInfo = "";
            }

            // A thread counts as finished when its running property on the singleton is false
            // while this class's matching flag is still set. The result is then read from the
            // singleton's result properties.
            if (this.m_BDoingLoginInit && !Singleton<Base.Elroria.ElroRiaLogin>.Instance.IsLoginInitThreadRunning) {
                this.m_BDoingLoginInit = false;
                this.OnInitLoginFinish();
            }

            if (this.m_BDoingPassportLogin99 && !Singleton<Base.Elroria.ElroRiaLogin>.Instance.IsPassportLoginThreadRunning) {
                this.m_BDoingPassportLogin99 = false;
                this.OnPassportLoginFinish99();
            }

            if (this.m_BDoingReflashCheckCode && !Singleton<Base.Elroria.ElroRiaLogin>.Instance.IsGetCheckCodeThreadRunning) {
                this.m_BDoingReflashCheckCode = false;
                this.OnReflashCheckCodeFinish();
            }
        }

        #region 显示

        /// <summary>
        /// Each of these three flags means the dialog is waiting on the matching ElroRiaLogin
        /// thread. They are set when a thread is started and are cleared only by Update.
        /// </summary>
        private bool m_BDoingLoginInit;                         //是否正在进行初始化操作
        private bool m_BDoingPassportLogin99;                   //是否在登陆通行证99
        private bool m_BDoingReflashCheckCode;                  //是否正在刷新验证码
        /// <summary>
        /// Show resets this to 0 and BtnNextClick sets it to 1. When an initialisation succeeds
        /// while it is 1, OnInitLoginFinish calls BtnNextClick again. This is how a login answered
        /// with "20005" is resubmitted after the silent re-initialisation.
        /// </summary>
        private int m_NStage;                                   //阶段，如果登陆前初始化未完成，则置为1
        /// <summary>
        /// Server message from the last Show. Its passport and OptType are sent back with both the
        /// token and the cancel message.
        /// </summary>
        private NetMsg.MsgResetAuthTokenS2C m_Msg;
        private GuiCommonDlg.CommonDlgCallBack m_WaitDel;
        public void Show(NetMsg.MsgResetAuthTokenS2C msg) {
            // SetAsFirstSibling moves the dialog to the start of its parent's child list, which in
            // Unity UI makes it draw before, and so beneath, its siblings.
            gameObject.transform.SetAsFirstSibling();
            this.m_Msg = msg;
            this.m_strWaitingStr = string.Empty;
            this.m_WaitDel = null;
            // An already visible wait dialog is backed up and closed. OnPassportLoginFinish99
            // reopens it with the saved text and callback after a successful login.
            if (GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy) {
                GuiCommonDlg.Instance.dlgWait.BackUp(out this.m_strWaitingStr, out this.m_WaitDel);
                GuiCommonDlg.Instance.dlgWait.Close(false);
            }

            if (this.ctrlWaitLockBtnOk != null) {
                this.ctrlWaitLockBtnOk.gameObject.SetActive(false);
            }
            if (this.ctrlWaitLockContent != null) {
                this.ctrlWaitLockContent.gameObject.SetActive(false);
            }
            if (this.ctrlWaitLockReflashImg != null) {
                this.ctrlWaitLockReflashImg.gameObject.SetActive(false);
            }

            // The passport goes through PassportInfoMgr.TransForShow and is then formatted into
            // one of three string-table texts chosen by OptType.
            switch (msg.OptType) {
            case (int)ResetAuthTokenOptype.OPT_TYPE_QUERY_COOKIE: {
                    this.txtMsg.text = string.Format(ND.GET_STR(10318u), PassportInfoMgr.TransForShow(msg.passport));
                }
                break;
            case (int)ResetAuthTokenOptype.OPT_TYPE_QR_AUTH:
            case (int)ResetAuthTokenOptype.OPT_TYPE_QR_LOGIN: {
                    this.txtMsg.text = string.Format(ND.GET_STR(10334u), PassportInfoMgr.TransForShow(msg.passport));
                }
                break;
            default: {
                    this.txtMsg.text = string.Format(ND.GET_STR(10335u), PassportInfoMgr.TransForShow(msg.passport));
                }
                break;
            }

            if (this.edtPassWord != null) {
                this.edtPassWord.text = "";
            }

            if (this.txtErrorMsg != null) {
                this.txtErrorMsg.gameObject.SetActive(false);
            }

            // Resetting the stage keeps a new Show from auto-submitting when its first
            // initialisation succeeds, even if the previous request had reached Next.
            this.m_NStage = 0;
            this.DoInitLogin(true);
            // The dialog is activated after the initialisation thread has started, and Update
            // picks up the result on later frames.
            this.gameObject.SetActive(true);
        }

        public void Close() {
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the captcha panel and disables Next until OnInitLoginFinish reports success. The
        /// content wait lock appears only when bShowWaitDlg is true, so the silent
        /// re-initialisations pass false and show no lock.
        /// </summary>
        private void DoInitLogin(bool bShowWaitDlg = true) {     //点确定，开启线程刷新初始化登录数据
            this.ShowCheckCodePanel(false);

            if (bShowWaitDlg && this.ctrlWaitLockContent != null) {
                // OnInitLoginFail is handed to the lock as its callback, so whatever the lock
                // triggers leads into the same network prompts as a failed initialisation.
                this.ctrlWaitLockContent.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10071u), "", this.OnInitLoginFail, 20f, 1f);
            }
            if (this.btnNext != null) {
                this.btnNext.interactable = false;
            }
            Singleton<Base.Elroria.ElroRiaLogin>.Instance.StartInitLoginThread();
            this.m_BDoingLoginInit = true;
        }

        /// <summary>
        /// On failure, Next stays disabled from DoInitLogin and m_BInitLoginSuccess stays false.
        /// BtnNextClick then refuses to log in until a later initialisation succeeds.
        /// </summary>
        private void OnInitLoginFinish() {                       //初始化登录完成
            if (this.ctrlWaitLockContent != null) {
                this.ctrlWaitLockContent.Close(false);
            }

            this.m_BInitLoginSuccess = Singleton<Base.Elroria.ElroRiaLogin>.Instance.LoginInitResult;

            if (this.m_BInitLoginSuccess == false) {
                // A thrown exception goes to the network prompts. Any other failure is shown
                // inline, and an empty or "11010" ResultMsg means a captcha is required.
                if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.IsException) {    //如果是抛出异常导致失败，进入网络窗口
                    this.OnInitLoginFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                } else {
                    // Any prompt still open in the shared Ok/Cancel dialog is dismissed before the
                    // captcha and the inline error are shown.
                    if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg.Trim() == "" || Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg == "11010") {          //11010表示需要验证码
                        GuiCommonDlg.Instance.dlgOkCancel.Close();
                        this.ReflashCheckCodeImg();
                        ShowErrorMsg(ND.GET_STR(10322u));
                    } else {
                        ShowErrorMsg(Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg);
                    }
                }
            } else {
                // On success, the captcha panel is shown only if the singleton already holds image
                // bytes (see ReflashCheckCodeImg).
                this.ReflashCheckCodeImg();
                this.btnNext.interactable = true;

                // Stage 1 means Next has been pressed since Show, so the login is resubmitted with
                // the current field values.
                if (this.m_NStage == 1) {
                    BtnNextClick();
                }
            }

        }

        /// <summary>
        /// The enumResult argument is not read. With no reachable network, the prompt's Ok goes to
        /// OnInitLoginFailWhenNetworkClose; otherwise it goes to OnInitLoginFailWhenNetworkOpen. In
        /// both cases the dialog hides itself, which also stops Update polling until it is shown
        /// again.
        /// </summary>
        private void OnInitLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult) {  //初始化登陆失败，提示网络连接失败
            if (Application.internetReachability == NetworkReachability.NotReachable) {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10252u), this.OnInitLoginFailWhenNetworkClose, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById(10253u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));
                this.gameObject.SetActive(false);
            } else {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10255u), this.OnInitLoginFailWhenNetworkOpen, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));
                this.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Ok opens the system settings through CppInfoGetter and then shows the network-open
        /// prompt, whose Ok re-runs the initialisation. Any other answer cancels the whole request
        /// through BtnCancelClick.
        /// </summary>
        private void OnInitLoginFailWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult) {    //如果在没网情况下点击网络按钮
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10255u), this.OnInitLoginFailWhenNetworkOpen, "",
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));  //如果已打开网络，继续进入初始化登陆界面
            } else {
                this.BtnCancelClick();
            }
        }

        /// <summary>
        /// Ok reactivates the hidden dialog before DoInitLogin, so the wait lock and Update polling
        /// work again. Any other answer sends the cancel message.
        /// </summary>
        private void OnInitLoginFailWhenNetworkOpen(GuiCommonDlg.EnumCommonDlgResult enumResult) {   //如果网络已打开点击网络点击继续连接
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                this.gameObject.SetActive(true);
                this.DoInitLogin(true);                                 //如果已打开网络，继续进入初始化登陆界面
            } else {
                this.BtnCancelClick();
            }
        }
        #endregion

        #region EditChanage
        /// <summary>
        /// Both edit handlers only hide the inline error, so a message shown by ShowErrorMsg
        /// disappears as soon as either field is edited.
        /// </summary>
        public void EdtPasswordChange() {
            if (this.txtErrorMsg != null) {
                this.txtErrorMsg.gameObject.SetActive(false);
            }
        }

        public void EdtCheckCodeChange() {
            if (this.txtErrorMsg != null) {
                this.txtErrorMsg.gameObject.SetActive(false);
            }
        }
        #endregion

        #region Btn
        /// <summary>
        /// Sends the cancel with the passport and OptType of the stored message, then hides the
        /// dialog. No other state is reset here; Show resets it on the next request.
        /// </summary>
        public void BtnCancelClick() {
            AppLogic.MainScene.Common.PassportLoginHandler.SendCancelMsg(this.m_Msg.passport, this.m_Msg.OptType);

            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns a string-table id for ND.GET_STR, or 0 when the input is usable. The password is
        /// checked first, so with both fields empty the password message wins. The captcha field
        /// only counts while its panel is visible.
        /// </summary>
        private uint InfoCheck() {           //先检查输入的数据格式是否正确
            if (edtPassWord.text == "") {
                return 10062u;
            }

            if (this.rtfCheckCodePanel.gameObject.activeInHierarchy && edtCheckCode.text == "") {
                return 10262u;
            }

            return 0;
        }

        public void BtnNextClick() {
            uint nMsgId;
            string strPassWord;

            // Until an initialisation has succeeded, a tip built from string id 10064 with an
            // empty argument is shown through dlgTip instead, and no login starts.
            if (this.m_BInitLoginSuccess == false) {
                string strErr = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10064u), "");
                GuiCommonDlg.Instance.dlgTip.ShowMsg(strErr, 6f);
                return;
            }

            nMsgId = this.InfoCheck();

            if (nMsgId != 0u) {
                this.ShowErrorMsg(ND.GET_STR(nMsgId));
                return;
            }

            strPassWord = edtPassWord.text;

            // The stage is set before DoLogin so that a "20005" answer, which triggers a silent
            // re-initialisation, makes OnInitLoginFinish resubmit.
            this.m_NStage = 1;
            // The captcha text is sent only while its panel is visible; otherwise an empty code is
            // passed.
            if (this.rtfCheckCodePanel.gameObject.activeInHierarchy) {
                this.DoLogin(this.m_Msg.passport, strPassWord, this.edtCheckCode.text);
            } else {
                this.DoLogin(this.m_Msg.passport, strPassWord, "");
            }
        }

        /// <summary>
        /// The flag is set before the thread starts so that Update picks up the result. The wait
        /// lock on Ok calls OnElroriaLoginFail after 20 seconds.
        /// </summary>
        private void DoLogin(string strPassportName, string strPassword, string strCheckCode) {    //点确定，开启线程进行登陆
            this.m_BDoingPassportLogin99 = true;

            if (this.ctrlWaitLockBtnOk != null) {
                this.ctrlWaitLockBtnOk.ShowMsg("", "", this.OnElroriaLoginFail, 20f, 1f);
            }

            Singleton<Base.Elroria.ElroRiaLogin>.Instance.StartPassportLoginThread(strPassportName, strPassword, strCheckCode, Base.Elroria.ElroRiaLogin.ValidityType.Day7);
        }

        /// <summary>
        /// ResultMsg carries the token on success and an error code or text on failure.
        /// </summary>
        private void OnPassportLoginFinish99() {                    //登陆线程完成
            if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.PassportLoginResult == true) {
                if (this.ctrlWaitLockBtnOk != null) {
                    this.ctrlWaitLockBtnOk.Close(false);
                }

                // Reopens the wait dialog that Show closed, with its saved callback, before the
                // token is sent.
                if (!string.IsNullOrEmpty(this.m_strWaitingStr)) {
                    GuiCommonDlg.Instance.dlgWait.ShowMsg(this.m_strWaitingStr, "", this.m_WaitDel, 20f, 1f);
                }
                AppLogic.MainScene.Common.PassportLoginHandler.SendTokenMsg(this.m_Msg.passport, this.m_Msg.OptType, Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg);
                this.gameObject.SetActive(false);
            } else {
                // Empty or "11010" means a captcha is needed. A new image is loaded and the code
                // field cleared, so a fresh code must be typed before Next is pressed again.
                if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg.Trim() == "" || Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg == "11010") {
                    if (this.ctrlWaitLockBtnOk != null) {
                        this.ctrlWaitLockBtnOk.Close(false);
                    }

                    GuiCommonDlg.Instance.dlgOkCancel.Close();
                    this.ReflashCheckCodeImg();
                    ShowErrorMsg(ND.GET_STR(10322u));
                } else if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg == "20005") {//如果未登录，信息超时
                    // The Ok wait lock is left open here. The re-initialisation runs without its
                    // own lock, and because m_NStage is 1, OnInitLoginFinish resubmits the login,
                    // whose DoLogin shows the lock again.
                    this.DoInitLogin(false);   //静默重新初始化
                } else {
                    if (this.ctrlWaitLockBtnOk != null) {
                        this.ctrlWaitLockBtnOk.Close(false);
                    }

                    // An exception leads to network prompts whose Ok retries through BtnNextClick.
                    // Any other failure shows ResultMsg formatted into string id 10065 inline and
                    // loads a fresh captcha if the singleton holds one.
                    if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.IsException) {
                        this.OnElroriaLoginFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                    } else {
                        string strErr = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10065u), Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg);
                        GuiCommonDlg.Instance.dlgOkCancel.Close();
                        this.ReflashCheckCodeImg();
                        ShowErrorMsg(strErr);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike OnInitLoginFail, this keeps the dialog visible and ignores enumResult. The prompt
        /// chosen depends only on current reachability.
        /// </summary>
        private void OnElroriaLoginFail(GuiCommonDlg.EnumCommonDlgResult enumResult) {
            if (Application.internetReachability == NetworkReachability.NotReachable) {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10257u), this.OnElroriaLoginFailWhenNetworkClose, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById(10253u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));
            } else {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10258u), this.OnElroriaLoginFailWhenNetworkOpen, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));
            }
        }

        /// <summary>
        /// Ok opens the system settings and follows up with the network-open prompt. Any other
        /// answer leaves the dialog as it is and sends no cancel message.
        /// </summary>
        private void OnElroriaLoginFailWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult) {    //如果在没网情况下点击网络按钮
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10258u), this.OnElroriaLoginFailWhenNetworkOpen, "",
                                                                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10256u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));
            }
        }

        /// <summary>
        /// Ok repeats the whole Next step, so the input checks run again with the current field
        /// values.
        /// </summary>
        private void OnElroriaLoginFailWhenNetworkOpen(GuiCommonDlg.EnumCommonDlgResult enumResult) {   //如果网络已打开点击网络点击继续连接
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                this.BtnNextClick();
            }
        }
        #endregion

        #region CheckCode
        /// <summary>
        /// Uses the image bytes last stored on the singleton, from either the initialisation or a
        /// refresh thread. Without bytes the captcha panel is hidden; with bytes the code field and
        /// the inline error are cleared.
        /// </summary>
        private void ReflashCheckCodeImg() {     //刷新验证码图片
            if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.checkCodeImageBytes != null) {
                this.ShowCheckCodePanel(true);
                this.edtCheckCode.text = "";
                this.EdtCheckCodeChange();

                // The texture is created once, sized from the RawImage's sizeDelta truncated to
                // int (120.6 by 40.9 becomes 120 by 40), and reused for every later captcha.
                if (this.m_Tex2DCheckImg == null) {
                    RectTransform Rt = this.riCheckImg.gameObject.GetComponent<RectTransform>();
                    this.m_Tex2DCheckImg = new Texture2D((int)Rt.sizeDelta.x, (int)Rt.sizeDelta.y);
                    this.riCheckImg.texture = this.m_Tex2DCheckImg;
                }

                // Texture2D.LoadImage decodes PNG or JPG data and resizes the texture to the
                // image, so the initial size only matters until the first load.
                this.m_Tex2DCheckImg.LoadImage(Singleton<Base.Elroria.ElroRiaLogin>.Instance.checkCodeImageBytes);
            } else {
                this.ShowCheckCodePanel(false);
            }
        }

        /// <summary>
        /// Requests a new captcha image. The reflash lock gets OnReflashCheckCodeFail as its
        /// callback, and the flag makes Update call OnReflashCheckCodeFinish when the thread stops.
        /// </summary>
        public void BtnReflashCheckCode() {
            if (this.ctrlWaitLockReflashImg != null) {
                this.ctrlWaitLockReflashImg.ShowMsg("", "", this.OnReflashCheckCodeFail, 20f, 1f);
            }

            Singleton<Base.Elroria.ElroRiaLogin>.Instance.StartGetCheckCodeThread();
            this.m_BDoingReflashCheckCode = true;
        }

        private void OnReflashCheckCodeFinish() {
            if (this.ctrlWaitLockReflashImg != null) {
                this.ctrlWaitLockReflashImg.Close(false);
            }

            if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.GetCheckCodeResult == true) {
                this.ReflashCheckCodeImg();
            } else if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg == "20005" || Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg.Trim() == "") {
                this.DoInitLogin(false);   //静默重新初始化
            } else {
                if (Singleton<Base.Elroria.ElroRiaLogin>.Instance.IsException) {
                    this.OnReflashCheckCodeFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
                } else {
                    // Ok on this prompt goes to OnElroriaLoginFailWhenNetworkOpen, so it
                    // resubmits the login through BtnNextClick, not another image refresh.
                    GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<Base.Elroria.ElroRiaLogin>.Instance.ResultMsg, this.OnElroriaLoginFailWhenNetworkOpen, "",
                                                                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10264u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10265u));
                }
            }
        }

        /// <summary>
        /// Mirrors the login failure prompts but uses captcha string ids. Both chains end in
        /// OnReflashCheckCodeFailWhenNetworkOpen, whose Ok requests a new image.
        /// </summary>
        private void OnReflashCheckCodeFail(GuiCommonDlg.EnumCommonDlgResult enumResult) {
            if (Application.internetReachability == NetworkReachability.NotReachable) {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10266u), this.OnReflashCheckCodeFailWhenNetworkClose, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById(10253u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10254u));
            } else {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263u), this.OnReflashCheckCodeFailWhenNetworkOpen, "", Singleton<GameContents>.Instance.strDefConfig.GetStrById(10264u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10265u));
            }
        }

        /// <summary>
        /// Ok opens the system settings and then shows the retry prompt. Other answers leave the
        /// dialog unchanged.
        /// </summary>
        private void OnReflashCheckCodeFailWhenNetworkClose(GuiCommonDlg.EnumCommonDlgResult enumResult) {    //如果在没网情况下点击网络按钮
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10263u), this.OnReflashCheckCodeFailWhenNetworkOpen, "",
                                                                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10264u), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10265u));
            }
        }

        /// <summary>
        /// Ok starts another captcha request with a new wait lock and polling flag. Other answers
        /// do nothing.
        /// </summary>
        private void OnReflashCheckCodeFailWhenNetworkOpen(GuiCommonDlg.EnumCommonDlgResult enumResult) {   //如果网络已打开点击网络点击继续连接
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok) {
                this.BtnReflashCheckCode();
            }
        }

        #endregion

        #region BtnHidePassword
        /// <summary>
        /// The toggle only runs when the field, the icon and both sprites are set. Any content type
        /// other than Standard switches to Standard, and the icon shows hidePassportSprite while
        /// the text is masked.
        /// </summary>
        public void BtnHidePasswordClick() {     //显示/隐藏 密码
            if (this.edtPassWord != null && this.imgHidePassword != null && this.showPasswordSprite != null && this.hidePassportSprite != null) {
                if (this.edtPassWord.contentType == InputField.ContentType.Standard) {
                    this.edtPassWord.contentType = InputField.ContentType.Password;
                    this.imgHidePassword.sprite = this.hidePassportSprite;
                } else {
                    this.edtPassWord.contentType = InputField.ContentType.Standard;
                    this.imgHidePassword.sprite = this.showPasswordSprite;
                }
                // The text is copied and the field emptied here. Update writes the copy back on
                // the next frame, after the new content type is in place.
                this.m_BChangingPwContentType = true;
                this.m_StrTempPasswordInfo = this.edtPassWord.text;
                this.edtPassWord.text = "";
            }
        }
        #endregion

        #region CovertMsg
        /// <summary>
        /// Sets the content panel's preferred height to the sum of its visible parts. With top 200,
        /// tip 40 and captcha 80, it becomes 320 when shown and 240 when hidden. The resize needs
        /// all four references, while the captcha tip text is toggled whenever it is set.
        /// </summary>
        private void ShowCheckCodePanel(bool bShow) {
            if (this.rtfCheckCodePanel != null && this.leContentPanel != null && this.rtfTopPanel != null && this.rtfTipPanel != null) {
                this.rtfCheckCodePanel.gameObject.SetActive(bShow);

                if (bShow) {
                    this.leContentPanel.preferredHeight = this.rtfCheckCodePanel.sizeDelta.y + this.rtfTopPanel.sizeDelta.y + this.rtfTipPanel.sizeDelta.y;
                } else {
                    this.leContentPanel.preferredHeight = this.rtfTopPanel.sizeDelta.y + this.rtfTipPanel.sizeDelta.y;
                }
            }

            if (this.txtCheckCodeTip != null) {
                this.txtCheckCodeTip.gameObject.SetActive(bShow);
            }
        }

        /// <summary>
        /// The inline error stays visible until an edit handler or Show hides it.
        /// </summary>
        private void ShowErrorMsg(string strMsg) {
            if (this.txtErrorMsg != null) {
                this.txtErrorMsg.gameObject.SetActive(true);
                this.txtErrorMsg.text = strMsg;
            }
        }
        #endregion

        //进入找回密码界面
        public void OnBtnForgetPassword() {
            // Passes 6 to ND.ShowInstructionDlg; this dialog stays open and its state is
            // unchanged.
            ND.ShowInstructionDlg(6);
        }
    }
}
