/*
 * Drives the phone-number and SMS-code login screen. Each edit re-validates both fields against
 * the lengths and patterns in commonConfig and turns the buttons on or off. A code request goes
 * out as a GUI event, and its reply arrives as message 102 in OnReqVeriCodeResult. A successful
 * reply starts a per-frame countdown that locks the request button until SMSCheckCodeMgr reports
 * no time left. AppLoginMgr holds a process-wide offline flag. LoginErrorCodeTranslate turns
 * numeric server codes into display strings.
 */
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene
{
    public class AppLoginMgr
    {
        /// <summary>
        /// Single shared instance; the private constructor means no other instance can be created,
        /// so every reader sees the same IsOffLine value.
        /// </summary>
        public static readonly AppLoginMgr instance = new AppLoginMgr();

        public bool IsOffLine
        {
            get;
            set;
        }

        private AppLoginMgr()
        {
            this.IsOffLine = false;
        }
    }

    /// <summary>
    /// Maps numeric server error codes to localized strings from strDefConfig, falling back to a
    /// generic message with the raw code appended.
    /// </summary>
    class LoginErrorCodeTranslate
    {
        /// <summary>
        /// Values count up from 11: WRONG_VERICODE is 11, RELOGIN 12 and INVALID_CODE 13.
        /// </summary>
        private enum LoginErrorCode
        {
            WRONG_VERICODE = 11,
            RELOGIN,
            INVALID_CODE
        };

        /// <summary>
        /// Values count up from 11: REQUEST_FREQUENT is 11, MORE_THAN_LIMIT 12,
        /// ErrCode_WRONG_PNONENO 13 and NOT_QUALIFIED 14; the numbering is separate from
        /// LoginErrorCode, so the same number means different errors here.
        /// </summary>
        private enum ReqVeriCodeErrorCode
        {
            REQUEST_FREQUENT = 11,
            MORE_THAN_LIMIT,
            ErrCode_WRONG_PNONENO,
            NOT_QUALIFIED
        };

        public static String TranslateLoginErrorCode(string strErrorCode)
        {
            // Int32.Parse throws on null or non-numeric text, so callers must pass a numeric
            // string.
            int n = Int32.Parse(strErrorCode);
            switch (n)
            {
                case (int)LoginErrorCode.WRONG_VERICODE:

                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_LoginErrorCode_WRONG_VERICODE);

                case (int)LoginErrorCode.RELOGIN:

                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_LoginErrorCode_RELOGIN);

                case (int)LoginErrorCode.INVALID_CODE:

                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_LoginErrorCode_INVALID_CODE);

                default:
                    LogModule.Warn("TranslateLoginErrorCode:{0}", n);
                    // An unknown code such as "99" gives the generic text followed directly by
                    // "99", so the user still sees the raw value.
                    return (GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_LoginErrorCode_OTHER) + strErrorCode);
            }
        }

        public static String TranslateReqVeriCodeErrorCode(int nErrorCode)
        {
            switch (nErrorCode)
            {
                case (int)ReqVeriCodeErrorCode.REQUEST_FREQUENT:
                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_ReqVeriCodeErrorCode_REQUEST_FREQUENT);

                case (int)ReqVeriCodeErrorCode.MORE_THAN_LIMIT:
                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_ReqVeriCodeErrorCode_MORE_THAN_LIMIT);

                case (int)ReqVeriCodeErrorCode.ErrCode_WRONG_PNONENO:
                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_ReqVeriCodeErrorCode_ErrCode_WRONG_PNONENO);

                case (int)ReqVeriCodeErrorCode.NOT_QUALIFIED:
                    return GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_ReqVeriCodeErrorCode_NOT_QUALIFIED);

                default:
                    LogModule.Warn("TranslateReqVeriCodeErrorCode:{0}", nErrorCode);
                    // Unknown codes get the default text with the number appended, matching the
                    // login translator's fallback.
                    return (GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_ReqVeriCodeErrorCode_Default) + nErrorCode);
            }
        }
    }

    /// <summary>
    /// 登入界面
    /// </summary>
    class GUIAppLoginDlg : GUIBaseWindow
    {
        #region Base
        public InputField edtPhoneNo;
        public InputField edtVeriCode;

        public Button btnGetVeriCode;
        public Text txtGetVeriCode;

        public Button btnOk;

        public Text txtMsg;

        public RectTransform rtErrPhonenoTip;
        public RectTransform rtPhoneOK;
        public RectTransform rtVericodeSendTip;

        /// <summary>
        /// Seconds of cooldown left when the countdown started; zero means no countdown is running.
        /// </summary>
        float m_fGetVeriCodeLeaveTime;
        /// <summary>
        /// Time.realtimeSinceStartup at the moment StartCountdown ran; OnUpdate measures elapsed
        /// time from here.
        /// </summary>
        float m_fCountDownBeginTime;
        protected void Awake()
        {
            // Message 102 carries the code-request result; it must be removed in OnDestroy so no
            // handler is left pointing at a destroyed window.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgIntInfo>(102, OnReqVeriCodeResult);
            if (txtMsg != null)
            {
                txtMsg.gameObject.SetActive(false);
            }
        }

        protected void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgIntInfo>(102, OnReqVeriCodeResult);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // The countdown only runs while the remaining time is non-zero; resetting it to 0
            // stops updates.
            if (Math.Abs(m_fGetVeriCodeLeaveTime) > 0.00001f)
            {
                float fPassTime = (Time.realtimeSinceStartup - m_fCountDownBeginTime);

                // Elapsed time is truncated before comparing. Example: 60 s left, 12.7 s passed
                // gives 12, so the label shows (int)47.3 = 47; at 60.2 s passed the truncated 60
                // reaches the limit and the button is re-enabled.
                if (m_fGetVeriCodeLeaveTime <= (int)fPassTime)
                {
                    m_fGetVeriCodeLeaveTime = 0;

                    if (btnGetVeriCode != null)
                    {
                        btnGetVeriCode.interactable = true;
                    }
                    if (txtGetVeriCode != null)
                    {
                        txtGetVeriCode.text = GameContents.Get().strDefConfig.GetStrById((int)EnumClientString.LoginDlg_PckVeriCode);
                    }
                }
                else
                {
                    if (txtGetVeriCode != null)
                    {
                        txtGetVeriCode.text = string.Format(GameContents.Get().strDefConfig.GetStrById((int)EnumClientString.LoginDlg_PckVeriCodeReminder), (int)(m_fGetVeriCodeLeaveTime - fPassTime));
                    }
                }
            }

            if (txtMsg != null)
            {
                //显示debug
                if (AppManager.Instance.IsDebug && !txtMsg.gameObject.activeInHierarchy)
                {
                    if (Input.GetMouseButtonUp(0)
                        || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
                    {
                        // The first tap counts when no tap has been recorded yet; later taps count
                        // only if they come within one second of the previous counted tap.
                        if (  System.Math.Abs(m_FLastTouchTime) < 0.001
                            || Time.time - m_FLastTouchTime < 1)
                        {
                            m_NTouchTime++;
                            m_FLastTouchTime = Time.time;
                            if (m_NTouchTime >= 5)
                            {
                                txtMsg.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Time.time of the last counted tap for the debug gesture.
        /// </summary>
        private float m_FLastTouchTime;
        /// <summary>
        /// Number of counted taps; the debug text appears once this reaches 5.
        /// </summary>
        private int m_NTouchTime;
        #endregion

        #region ActionBtn
        public void BtnGetVeriCodeClick()
        {
            // The request is sent only for a phone number that passes every check; otherwise
            // nothing happens.
            if (PhoneNoCheck() == 0)
            {
                // Sends the phone number as a GUI event; the reply comes back as message 102, and
                // OnReqVeriCodeResult closes the wait dialog shown next.
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_Login_GetVeriCodeBtn, EnumGuiEventType.ClickDown, edtPhoneNo.text);
                GuiCommonDlg.Instance.dlgWait.ShowMsg(GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_ReqVeriCoding), GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_Wait), null, 20.0f, 1.0f);
                if (rtVericodeSendTip != null)
                {
                    rtVericodeSendTip.gameObject.SetActive(false);
                }

            }
        }

        /// <summary>
        /// Recomputes the phone marks, the request button and the OK button after each edit of the
        /// phone field.
        /// </summary>
        public void EdtPhoneNoChange()
        {
            if (PhoneNoCheck() == 0)
            {
                this.rtPhoneOK.gameObject.SetActive(true);
                this.rtErrPhonenoTip.gameObject.SetActive(false);

                // While the SMS cooldown is still active, the countdown resumes from the manager's
                // remaining time and OK stays disabled even if the code field is valid.
                if (!CanRequst())
                {
                    StartCountdown(SMSCheckCodeMgr.Instance.GetLeaveTime(SMSCheckCodeMgr.EnumOperType.BoxLogin, ""));
                    btnOk.interactable = false;

                    
                }
                else
                {
                    if (btnGetVeriCode != null)
                    {
                        btnGetVeriCode.interactable = true;
                    }

                    if (VeriCodeCheck() == 0)
                    {
                        btnOk.interactable = true;
                    }

                    // No cooldown remains, so any running countdown is cleared and the button
                    // label goes back to its idle text.
                    m_fGetVeriCodeLeaveTime = 0;

                    if (btnGetVeriCode != null)
                    {
                        btnGetVeriCode.interactable = true;
                    }
                    if (txtGetVeriCode != null)
                    {
                        txtGetVeriCode.text = (GameContents.Get().strDefConfig.GetStrById((int)EnumClientString.LoginDlg_PckVeriCode));
                    }
                }
            }
            else
            {
                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = false;
                }

                if (btnOk != null)
                {
                    btnOk.interactable = false;
                }

                // An empty field shows neither the OK mark nor the error tip; any other invalid
                // text shows the error tip.
                if (edtPhoneNo.text == "")
                {
                    this.rtPhoneOK.gameObject.SetActive(false);
                    this.rtErrPhonenoTip.gameObject.SetActive(false);
                }
                else
                {
                    this.rtPhoneOK.gameObject.SetActive(false);
                    this.rtErrPhonenoTip.gameObject.SetActive(true);
                }
            }

            if (edtPhoneNo != null)
            {
                int nPhololength = GameContents.Get().commonConfig.GetNValue("PhoneLength");

                // Runs after the branches above so that a number still being typed, shorter than
                // PhoneLength, shows no error tip and no OK mark.
                if (edtPhoneNo.text.Length < nPhololength)
                {
                    this.rtPhoneOK.gameObject.SetActive(false);
                    this.rtErrPhonenoTip.gameObject.SetActive(false);
                }
            }
        }

        public void EdtVeriCodeChange()
        {
            if (VeriCodeCheck() == 0)
            {
                if (btnOk != null)
                {
                    // OK needs both checks to pass, so a valid code alone does not enable it.
                    btnOk.interactable = (PhoneNoCheck() == 0);
                }
            }
            else
            {
                if (btnOk != null)
                {
                    btnOk.interactable = false;
                }
            }
        }

        public void BtnOkClick()
        {
            // Both checks return an EnumClientString id on failure, so the id is shown as the
            // message text directly.
            int nErrorCode = PhoneNoCheck();
            if (0 != nErrorCode)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(GameContents.Instance.strDefConfig.GetStrById((uint)nErrorCode));
                return;
            }
            nErrorCode = VeriCodeCheck();
            if (0 != nErrorCode)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(GameContents.Instance.strDefConfig.GetStrById((uint)nErrorCode));
                return;
            }

            // Sends phone and code together as the OK-button event, then blocks the UI with a wait
            // dialog.
            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_Login_OkBtn, EnumGuiEventType.ClickDown, edtPhoneNo.text, edtVeriCode.text);
            GuiCommonDlg.Instance.dlgWait.ShowMsg(GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_InLogging), GameContents.Instance.strDefConfig.GetStrById((int)EnumClientString.LoginDlg_Wait), null, 20.0f, 1.0f);
        }

        public void BtnViewOffLineClick()
        {
            // Sets the offline-viewing flag before opening the info dialog.
            AppManager.Instance.IsShowWhenOffline = true;
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.InfoDlg, null, AppMainScene.EnumSubDlg.MaxIndex, false);
        }

        public void OnTelePhoneCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        public void OnVeriCodeCheckFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }
        #endregion

        #region OtherFunc
        /// <summary>
        /// Returns 0 when the number is valid, otherwise the string id of the message to show. The
        /// checks run in order: empty, length equal to PhoneLength, then the PhoneNoCheck pattern.
        /// A null field counts as valid.
        /// </summary>
        private int PhoneNoCheck()
        {
            if (edtPhoneNo != null)
            {
                if (edtPhoneNo.text == "")
                {
                    return (int)EnumClientString.LoginDlg_Phone_Empty;
                }
                int nPhonelength = GameContents.Get().commonConfig.GetNValue("PhoneLength");
                if (edtPhoneNo.text.Length != nPhonelength)
                {
                    return (int)EnumClientString.LoginDlg_Phone_IsWrong;
                }
                string strPhoneCheckRegular = GameContents.Get().commonConfig.GetStrValue("PhoneNoCheck");
                // Regex.IsMatch succeeds on a match anywhere in the text, so only the configured
                // pattern decides whether extra characters are rejected.
                if (!Regex.IsMatch(edtPhoneNo.text, strPhoneCheckRegular))
                {
                    return (int)EnumClientString.LoginDlg_Phone_IsWrong;
                }
            }
            return (int)0;
        }

        /// <summary>
        /// Like PhoneNoCheck, but with no length check: empty text, then the VeriCodeCheck pattern,
        /// with 0 meaning valid.
        /// </summary>
        private int VeriCodeCheck()
        {
            if (edtVeriCode != null)
            {
                if (edtVeriCode.text == "")
                {
                    return (int)EnumClientString.LoginDlg_Phone_VeriCodeEmpty;
                }
                string strVerificationCodeRegular = GameContents.Get().commonConfig.GetStrValue("VeriCodeCheck");
                if (!Regex.IsMatch(edtVeriCode.text, strVerificationCodeRegular))
                {
                    return (int)EnumClientString.LoginDlg_Phone_VeriCodeIsWrong;
                }
            }
            return 0;
        }

        /// <summary>
        /// A new code may be requested only when the BoxLogin cooldown has effectively reached zero
        /// (below 0.00001 s).
        /// </summary>
        private bool CanRequst()
        {
            return SMSCheckCodeMgr.Instance.GetLeaveTime(SMSCheckCodeMgr.EnumOperType.BoxLogin, "") < 0.00001f;
        }

        /// <summary>
        /// Records the remaining time and the start moment, disables the request button and shows
        /// the whole seconds left; OnUpdate then counts down each frame.
        /// </summary>
        private void StartCountdown(float fLeaveTime)
        {
            m_fGetVeriCodeLeaveTime = fLeaveTime;
            m_fCountDownBeginTime = Time.realtimeSinceStartup;

            if (btnGetVeriCode != null)
            {
                btnGetVeriCode.interactable = false;
            }
            if (txtGetVeriCode != null)
            {
                txtGetVeriCode.text = string.Format(GameContents.Get().strDefConfig.GetStrById((int)EnumClientString.LoginDlg_PckVeriCodeReminder), (int)m_fGetVeriCodeLeaveTime);
            }
        }

        public void OnReqVeriCodeResult(CppMsgIntInfo msg)
        {
            // The wait dialog opened by BtnGetVeriCodeClick is closed on every reply, even one
            // with no result value.
            GuiCommonDlg.Instance.dlgWait.Close();
            if (msg.infos.Count > 0)
            {
                // The first int is the result: non-zero is an error code shown through
                // TranslateReqVeriCodeErrorCode, and zero means the SMS was sent.
                if (msg.infos[0] != 0)
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(LoginErrorCodeTranslate.TranslateReqVeriCodeErrorCode(msg.infos[0]), OnReqVeriCodeFail);
                }
                else
                {
                    if (rtVericodeSendTip != null)
                    {
                        rtVericodeSendTip.gameObject.SetActive(true);
                    }

                    // The request time is saved before the remaining time is read back, so the
                    // countdown starts from the full cooldown the manager computes.
                    SMSCheckCodeMgr.Instance.SaveLastReqTime(SMSCheckCodeMgr.EnumOperType.BoxLogin, "");
                    StartCountdown(SMSCheckCodeMgr.Instance.GetLeaveTime(SMSCheckCodeMgr.EnumOperType.BoxLogin, ""));
                }
            }
        }

        public void OnReqVeriCodeFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            OnTelePhoneCheckFail(GuiCommonDlg.EnumCommonDlgResult.Ok);
        }

        #endregion

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (txtMsg != null)
            {
                if(AppManager.Instance.IsDebug)
                {
                    txtMsg.text = LogModule.GetLogPath();
                }
            }
            if (edtPhoneNo != null)
            {
                // Prefills the phone field with the current box account.
                edtPhoneNo.text = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            }

            if (edtVeriCode != null)
            {
                edtVeriCode.text = "";
            }

            if (rtVericodeSendTip != null)
            {
                rtVericodeSendTip.gameObject.SetActive(false);
            }

            if (txtGetVeriCode != null)
            {
                txtGetVeriCode.text = GameContents.Get().strDefConfig.GetStrById((int)EnumClientString.LoginDlg_PckVeriCode);
            }

            m_fGetVeriCodeLeaveTime = 0;

            // Runs both change handlers so the marks and buttons match the prefilled fields, with
            // the countdown field already reset to 0.
            EdtPhoneNoChange();
            EdtVeriCodeChange();

            if (GuiCommonDlg.Instance != null)
            {
                GuiCommonDlg.Instance.CloseAll();
            }

            // Covers a cooldown left over from an earlier request even when the prefilled number
            // is invalid, which EdtPhoneNoChange would not handle.
            if(!CanRequst())
            {
                StartCountdown(SMSCheckCodeMgr.Instance.GetLeaveTime(SMSCheckCodeMgr.EnumOperType.BoxLogin, ""));
            }
        }

        public override void Leave()
        {
        }
    }
}
