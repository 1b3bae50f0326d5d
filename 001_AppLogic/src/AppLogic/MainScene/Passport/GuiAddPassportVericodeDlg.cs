/*
 * Drives the passport-binding step that needs an SMS verification code. Init receives the passport
 * and the masked phone. The user requests a code, types it, and Next sends both to the native side
 * through CppGuiEventHandler. Each request opens a wait dialog that the matching reply handler
 * closes, and each reply is a CppMsgStrInfo whose first entry is "success" or an error code.
 * SMSCheckCodeMgr keeps a per-passport cooldown that governs the Get Code button, and OnUpdate
 * counts it down on screen. A successful check returns to the dialog that opened the add flow and
 * tags the new passport so the list can highlight it.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using CppMsg;

namespace AppLogic.MainScene.Passport
{
    class GuiAddPassportVericodeDlg : GUIBaseWindow
    {
        public InputField edtVeriCode = null;
        public InputField edtSecretPhone = null;
        public Button btnGetVeriCode = null;
        public Text txtGetVeriCode = null;
        public MyGUI.CommonControl.DisappearAfterTime txtTip = null;
        public Button btnNext = null;
        public Text changePhoneNumberText;

        /// <summary>
        /// Passport being bound, taken from Init; it keys the SMS cooldown and is sent with every
        /// request.
        /// </summary>
        private string m_StrCurrPassport = "";
        /// <summary>
        /// Seconds of cooldown left when the countdown started; any value above zero keeps OnUpdate
        /// counting.
        /// </summary>
        private float m_fGetVeriCodeLeaveTime = 0.0f;
        /// <summary>
        /// Time.realtimeSinceStartup at the countdown start, so the timer ignores Time.timeScale.
        /// </summary>
        private float m_FCountDownBeginTime = 0.0f;

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Expects infos[0] as the passport and infos[1] as the phone text; with fewer entries
            // the previous values stay. The phone field is locked because the code is sent to that
            // number.
            if (edtSecretPhone != null && initInfo != null && initInfo.infos.Count >= 2)
            {
                m_StrCurrPassport = initInfo.infos[0];
                edtSecretPhone.text = initInfo.infos[1];
                edtSecretPhone.interactable = false;
            }

            // 清空验证码输入框
            if (edtVeriCode != null)
                edtVeriCode.text = "";
            // With the field just cleared, VeriCodeCheck returns a non-zero id, so this disables
            // Next until a valid code is typed. SetBtnGetVeriCode then restores any cooldown still
            // running for this passport.
            EdtVericodeChange();
            SetBtnGetVeriCode();
        }

        // 输入框有变化则判定验证码输入框是否有变化
        public void EdtVericodeChange()
        {
            // VeriCodeCheck returns 0 only for an acceptable code, so Next follows the field's
            // validity on every edit.
            btnNext.interactable = (VeriCodeCheck() == 0);
        }

        void Awake()
        {
            // Handlers are registered in Awake and removed in OnDestroy, so they stay registered
            // while the object is inactive, and replies can arrive whether or not the dialog is
            // shown.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(106, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(107, OnReqVeriCode); 
        }

        void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(106, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(107, OnReqVeriCode); 
        }

        void OnVericodeCheck(CppMsgStrInfo msg)
        {
            // Closes the wait dialog opened by BtnOkClick before any result is shown.
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);

            //msg.infos[0] 校验结果，当成功时传递success，失败时传递错误原因 
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    // On success a short tip is shown, and navigation happens at once rather than
                    // after a dialog button.
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10087), 1f);
                    OnVericodeCheckSuccess(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
                }
                else
                {
                    if (msg.infos.Count >= 2)
                    {
                        // A non-empty infos[1] is server text shown as is; otherwise infos[0] is
                        // an error code turned into text. A failure reply with only one entry
                        // shows nothing beyond closing the wait dialog.
                        if (msg.infos[1] != string.Empty)
                        {
                            // 特殊情况显示
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10088), msg.infos[1]);
                            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, OnVericodeCheckFail, "", (short)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
                        }
                        else
                        {
                            // 正常情况
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10088),
                                PassportErrorCodeTranslate.TranslateVeriCodeCheckErrorCode(msg.infos[0]));
                            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, OnVericodeCheckFail, "", (short)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks that the server now holds passport info, then returns to the dialog recorded as
        /// the add dialog's SubDlgReturnTo. GuiPassportListDlg.Init looks for the "newbindpassport"
        /// tag and the passport name to highlight the new entry.
        /// </summary>
        void OnVericodeCheckSuccess(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            Singleton<PassportInfoMgr>.Instance.HavePassportInfoOnServer = true;
            AppMainScene.EnumSubDlg type = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.AddPassportDlg).SubDlgReturnTo;

            //setData.
            CppMsg.CppMsgStrInfo setData = new CppMsgStrInfo();
            setData.infos.Add("newbindpassport");
            setData.infos.Add(this.m_StrCurrPassport);

            AppMainScene.ShowDlg(type, setData, AppMainScene.EnumSubDlg.MaxIndex, true); // 返回本次请求弹出前的界面
        }

        /// <summary>
        /// The failure dialog's button triggers nothing further, so the user stays here to retry.
        /// </summary>
        void OnVericodeCheckFail(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {

        }


        public void OnReqVeriCode(CppMsgStrInfo msg)
        {
            // The handler stays registered while the dialog is hidden, so an inactive dialog
            // ignores the reply entirely, including the wait dialog.
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            // msg.infos[0] 校验结果，当成功时传递success，失败时传递错误原因 
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);

            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    // infos[1], when present, is the time value inserted into the success text; if
                    // it is absent the text gets an empty string.
                    string strTime = "";
                    if (msg.infos.Count >= 2)
                    {
                        strTime = msg.infos[1];
                    }

                    string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10066), strTime);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, OnReqVeriCodeSuccess, "", (short)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
                    // The request time is saved before SetBtnGetVeriCode so that the call reads a
                    // fresh cooldown and disables the button.
                    Singleton<SMSCheckCodeMgr>.Instance.SaveLastReqTime(SMSCheckCodeMgr.EnumOperType.PassportOper, this.m_StrCurrPassport);
                    SetBtnGetVeriCode();
                    txtTip.Show();
                }
                else
                {
                    if (msg.infos.Count >= 2)
                    {
                        if (msg.infos[1] != string.Empty)
                        {
                            // 特殊情况显示
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10095), msg.infos[1]);
                            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, OnVericodeCheckFail, "", (short)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
                        }
                        else
                        {
                            // 正常情况
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10095),
                                PassportErrorCodeTranslate.TranslateReqVeriCodeErrorCode(msg.infos[0]));
                            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, OnReqVeriCodeFail, "", (short)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
                        }
                    }
                }
            }
        }

        void OnReqVeriCodeSuccess(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        void OnReqVeriCodeFail(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        /// <summary>
        /// Reads the remaining cooldown from SMSCheckCodeMgr. Under 0.00001 s counts as expired and
        /// re-enables the button. Otherwise it stores the start point for OnUpdate and shows the
        /// whole seconds left, e.g. 59.8 s shows 59.
        /// </summary>
        void SetBtnGetVeriCode()
        {
            float fTime = Singleton<SMSCheckCodeMgr>.Instance.GetLeaveTime(SMSCheckCodeMgr.EnumOperType.PassportOper, m_StrCurrPassport);
            if (fTime < 0.00001f)
            {
                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = true;
                }

                if (txtGetVeriCode != null)
                {
                    txtGetVeriCode.text = GameContents.Get().strDefConfig.GetStrById(10086);
                }
            }
            else
            {
                m_fGetVeriCodeLeaveTime = fTime;
                m_FCountDownBeginTime = Time.realtimeSinceStartup;
                if (btnGetVeriCode != null)
                {
                    btnGetVeriCode.interactable = false;
                }

                if (txtGetVeriCode != null)
                {
                    txtGetVeriCode.text = string.Format(GameContents.Get().strDefConfig.GetStrById(10085), (int)m_fGetVeriCodeLeaveTime);
                }
            }
        }

        /// <summary>
        /// Sends the passport and the typed code to the native side, and the reply is handled in
        /// OnVericodeCheck. A local failure instead shows the string whose id VeriCodeCheck
        /// returned.
        /// </summary>
        public void BtnOkClick()
        {
            int nCheckRet = VeriCodeCheck();
            if (nCheckRet == 0)
            {
                CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_AddPassportVericodeDlg_OkBtn, EnumGuiEventType.ClickDown, m_StrCurrPassport, edtVeriCode.text);
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(GameContents.Get().strDefConfig.GetStrById(10082), GameContents.Get().strDefConfig.GetStrById(10012));
                return;
            }

            // 验证码校验错误
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(GameContents.Get().strDefConfig.GetStrById((uint)nCheckRet),
                OnVeriCodeCheckFail, "", (short)MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok);
        }

        public void BtnGetVeriCodeClick()
        {
            CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_AddPassportVericodeDlg_GetVeriCodeBtn, EnumGuiEventType.ClickDown, m_StrCurrPassport);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10090), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012));
            // OnReqVeriCode shows the tip again once a code has been sent.
            txtTip.Hide();
        }

        /// <summary>
        /// Returns 0 when the code passes, else a string-table id for the error. An empty field
        /// fails first. Otherwise the text must match the configured "VeriCodeCheck_Passport"
        /// regex, and Regex.IsMatch accepts a match anywhere in the text unless the pattern is
        /// anchored. Without an input field the check passes.
        /// </summary>
        private int VeriCodeCheck()
        {
            // 验证码
            if (edtVeriCode != null)
            {
                if (edtVeriCode.text == "")
                {
                    return 10080;
                }

                string strVeriCodeCheckPattern = GameContents.Get().commonConfig.GetStrValue("VeriCodeCheck_Passport");
                if (!System.Text.RegularExpressions.Regex.IsMatch(edtVeriCode.text, strVeriCodeCheckPattern))
                {
                    return 10081;
                }
            }

            return 0;
        }

        public void OnVeriCodeCheckFail(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Ticks only while a countdown is running.
            if (m_fGetVeriCodeLeaveTime > 0.00001f)
            {
                float fTimeElap = Time.realtimeSinceStartup - m_FCountDownBeginTime;
                // Elapsed time is truncated to whole seconds. With 60 s left, at 10.4 s elapsed
                // the label shows (int)49.6 = 49. At 60.0 s elapsed, 60 <= 60 ends the countdown,
                // and SetBtnGetVeriCode re-queries the manager to set the button state.
                if (m_fGetVeriCodeLeaveTime <= (int)(fTimeElap))
                {
                    m_fGetVeriCodeLeaveTime = 0.0f;
                    SetBtnGetVeriCode();
                }
                else
                {
                    if (txtGetVeriCode != null)
                    {
                        txtGetVeriCode.text = string.Format(GameContents.Get().strDefConfig.GetStrById(10085), (int)(m_fGetVeriCodeLeaveTime - fTimeElap));
                    }
                }
            }
        }

        public void OnBtnChangePhoneNumber()
        {
            ND.ShowInstructionDlg((int)InstructionsPageEnum.AddPassportVeriCodeChangePhoneNumber);
        }
    }
}
