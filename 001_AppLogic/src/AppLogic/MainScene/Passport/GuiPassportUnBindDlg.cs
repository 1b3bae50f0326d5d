/*
 * Lets the user finish unbinding a passport by entering the SMS code, and lets them request the
 * code again after a cooldown. Awake subscribes the two native reply handlers and OnDestroy
 * removes them. Each button hands its data to CppGuiEventHandler and opens a wait dialog, which
 * the matching reply handler closes. The cooldown comes from SMSCheckCodeMgr for each passport.
 * SetBtnGetVeriCode takes a snapshot of it with a start time, and OnUpdate counts down from that
 * snapshot.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using CppMsg;

namespace AppLogic.MainScene.Passport
{
    /// <summary>
    /// Unbinding a passport: opened by the passport list with [passport, time] once the code was sent to the
    /// passport's secure phone; the code typed here is checked (OkBtn → PassportUnBindVericodeResult), and the
    /// list gets the final PassportUnbindResult. The code can be asked for again when the countdown ends.
    /// </summary>
    class GuiPassportUnBindDlg : GUIBaseWindow
    {
        public Text txtPassport = null;
        public InputField edtVeriCode = null;
        public Button btnGetVeriCode = null;
        public Text txtGetVeriCode = null;

        /// <summary>
        /// Raw passport string from Init: shown through TransForShow, sent unchanged with both
        /// requests, and used as the SMSCheckCodeMgr key.
        /// </summary>
        private string m_StrCurrPassport = "";
        /// <summary>
        /// Seconds of cooldown left at m_FCountDownBeginTime, measured in real time so time scaling
        /// does not affect it.
        /// </summary>
        private float m_fGetVeriCodeLeaveTime = 0.0f;
        private float m_FCountDownBeginTime = 0.0f;

        void Awake()
        {
            // The handlers stay registered while the dialog is hidden, so replies can reach it
            // when inactive.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindVericodeResult, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindReqVericodeResult, OnReqVeriCode);
        }

        void OnDestroy()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindVericodeResult, OnVericodeCheck);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportUnBindReqVericodeResult, OnReqVeriCode);
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Without info the previous passport is kept, but the code field is still cleared and
            // the cooldown read again.
            if (initInfo != null && initInfo.infos.Count >= 1)
            {
                m_StrCurrPassport = initInfo.infos[0];
                txtPassport.text = PassportInfoMgr.TransForShow(m_StrCurrPassport);
            }
            edtVeriCode.text = "";
            SetBtnGetVeriCode();
        }

        public void BtnOkClick()
        {
            // 验证码
            uint nCheckRet = 0;
            // An empty field gets its own message before the pattern from commonConfig is tried;
            // both numbers are StrDef ids.
            if (edtVeriCode.text == "")
            {
                nCheckRet = 10080;
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(edtVeriCode.text, GameContents.Get().commonConfig.GetStrValue("VeriCodeCheck_Passport")))
            {
                nCheckRet = 10081;
            }
            if (nCheckRet != 0)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(GameContents.Get().strDefConfig.GetStrById(nCheckRet));
                return;
            }

            // Only input that passed both checks is sent; the wait dialog stays open until
            // OnVericodeCheck closes it.
            CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_PassportUnbindDlg_OkBtn, EnumGuiEventType.ClickDown, m_StrCurrPassport, edtVeriCode.text);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(GameContents.Get().strDefConfig.GetStrById(10109), GameContents.Get().strDefConfig.GetStrById(10012));
        }

        public void BtnGetVeriCodeClick()
        {
            CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_PassportUnbindDlg_GetVeriCodeBtn, EnumGuiEventType.ClickDown, m_StrCurrPassport);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(GameContents.Get().strDefConfig.GetStrById(10090), GameContents.Get().strDefConfig.GetStrById(10012));
        }

        void OnVericodeCheck(CppMsgStrInfo msg)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);

            //msg.infos[0] 校验结果，当成功时传递success，失败时传递错误原因
            if (msg.infos.Count >= 1)
            {
                // On success the dialog switches to its return target, and the final unbind result
                // is handled there.
                if (msg.infos[0] == "success")
                {
                    // 回到通行证列表，解绑结果由列表处理
                    AppMainScene.ShowDlg(m_SubDlgReturnTo, null, AppMainScene.EnumSubDlg.MaxIndex, true);
                }
                else
                {
                    // A non-empty server text in infos[1] wins; otherwise the code in infos[0] is
                    // translated.
                    string strErr = (msg.infos.Count >= 2 && msg.infos[1] != string.Empty) ? msg.infos[1] : PassportErrorCodeTranslate.TranslateVeriCodeCheckErrorCode(msg.infos[0]);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(GameContents.Get().strDefConfig.GetStrById(10110), strErr));
                }
            }
        }

        void OnReqVeriCode(CppMsgStrInfo msg)
        {
            // The first request's reply goes to the list, which opened this dialog.
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    string strTime = (msg.infos.Count >= 2) ? msg.infos[1] : "";
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(GameContents.Get().strDefConfig.GetStrById(10066), strTime));
                    // Recording the request time starts the cooldown, so the following
                    // SetBtnGetVeriCode disables the button.
                    Singleton<SMSCheckCodeMgr>.Instance.SaveLastReqTime(SMSCheckCodeMgr.EnumOperType.PassportOper, m_StrCurrPassport);
                    SetBtnGetVeriCode();
                }
                else
                {
                    // This translation parses infos[0] with Int32.Parse, so the code must be a
                    // decimal integer string.
                    string strErr = (msg.infos.Count >= 2 && msg.infos[1] != string.Empty) ? msg.infos[1] : PassportErrorCodeTranslate.TranslateReqUnbindVericodeErrorCode(msg.infos[0]);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(GameContents.Get().strDefConfig.GetStrById(10120), strErr));
                }
            }
        }

        void SetBtnGetVeriCode()
        {
            m_fGetVeriCodeLeaveTime = Singleton<SMSCheckCodeMgr>.Instance.GetLeaveTime(SMSCheckCodeMgr.EnumOperType.PassportOper, m_StrCurrPassport);
            m_FCountDownBeginTime = Time.realtimeSinceStartup;
            // Leftovers below 0.00001 count as elapsed. With 60 left, the button is disabled and
            // shows 60.
            btnGetVeriCode.interactable = (m_fGetVeriCodeLeaveTime < 0.00001f);
            txtGetVeriCode.text = btnGetVeriCode.interactable ? GameContents.Get().strDefConfig.GetStrById(10086)
                : string.Format(GameContents.Get().strDefConfig.GetStrById(10085), (int)m_fGetVeriCodeLeaveTime);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (m_fGetVeriCodeLeaveTime > 0.00001f)
            {
                float fTimeElap = Time.realtimeSinceStartup - m_FCountDownBeginTime;
                // Elapsed time is truncated. For 60 left, 59.7 s gives 59 and the text shows 0; at
                // 60.1 s the cooldown is read again.
                if (m_fGetVeriCodeLeaveTime <= (int)(fTimeElap))
                {
                    SetBtnGetVeriCode();
                }
                else
                {
                    txtGetVeriCode.text = string.Format(GameContents.Get().strDefConfig.GetStrById(10085), (int)(m_fGetVeriCodeLeaveTime - fTimeElap));
                }
            }
        }
    }
}
