/*
 * Handlers for the native PassportLoginResult reply and the PassportInfoHadReflash broadcast are
 * registered in Awake and removed in OnDestroy, so they live exactly as long as the dialog object.
 * Init fills the fields unless the dialog is being returned to. BtnNextClick checks both fields,
 * sends them to the native layer and puts up a wait box. OnPassportLoginResult closes that box and
 * then either opens the SMS step or shows an error.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using CppMsg;

namespace AppLogic.MainScene.Passport
{
    /// <summary>
    /// First step of binding a passport: its name and password go to the native layer (NextBtn), and the reply
    /// (PassportLoginResult) carries the masked secure phone that the SMS step, AddPassportVeriCodeDlg, sends the
    /// code to. Opened with no data to add a passport, or with [passport] to bind that one again.
    /// </summary>
    class GuiAddPassportDlg : GUIBaseWindow
    {
        public InputField edtPassport = null;
        public InputField edtPassword = null;

        void Awake()
        {
            // This is registered in Awake rather than on show, so replies can arrive while the
            // dialog is hidden; OnPassportLoginResult ignores those.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)CppMsgId.PassportLoginResult, OnPassportLoginResult);
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, OnPassportInfoReflash);
        }

        void OnDestroy()
        {
            // This must remove the same delegates Awake added; otherwise the receivers keep
            // calling into a destroyed dialog.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)CppMsgId.PassportLoginResult, OnPassportLoginResult);
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, OnPassportInfoReflash);
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // 从验证码界面返回时保留输入
            if (bIsReturn)
            {
                // The passport text, the password text and the locked state stay as the user left
                // them.
                return;
            }

            // 重新绑定时通行证已定
            bool bRebind = (initInfo != null && initInfo.infos.Count >= 1);
            // On a rebind, infos[0] is the passport and the field is locked. For example, ["abc"]
            // gives the text "abc" with interactable false. Otherwise the field is emptied and
            // editable.
            edtPassport.text = bRebind ? initInfo.infos[0] : "";
            edtPassport.interactable = !bRebind;
            edtPassword.text = "";
        }

        public void BtnNextClick()
        {
            if (edtPassport.text == "")
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10061));
                return;
            }
            if (edtPassword.text == "")
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10062));
                return;
            }

            // The wait box stays up until OnPassportLoginResult or OnPassportInfoReflash closes
            // it.
            CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_AddPassportDlg_NextBtn, EnumGuiEventType.ClickDown, edtPassport.text, edtPassword.text);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10082), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012));
        }

        public void BtnForgetPasswordClick()
        {
            ND.ShowInstructionDlg((int)InstructionsPageEnum.AddPassporForgetPassword);
        }

        /// <summary>
        /// msg.infos[0] "success" and [1] the masked secure phone; or an error code and a text to show.
        /// </summary>
        void OnPassportLoginResult(CppMsgStrInfo msg)
        {
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
            // Success needs both entries. A lone "success" falls to the error branch. An empty
            // reply shows nothing, though the wait box has already been closed.
            if (msg.infos.Count >= 2 && msg.infos[0] == "success")
            {
                CppMsgStrInfo setData = new CppMsgStrInfo();
                // The passport comes from the field, so the SMS step gets [passport, masked
                // phone], with AddPassportDlg named as the dialog to go back to.
                setData.infos.Add(edtPassport.text);
                setData.infos.Add(msg.infos[1]);
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportVeriCodeDlg, setData, AppMainScene.EnumSubDlg.AddPassportDlg);
            }
            else if (msg.infos.Count >= 1)
            {
                // A non-empty infos[1] is shown as is. Otherwise infos[0] is translated as a code;
                // for example, ["11", ""] shows the translation of 11 inside string 10088.
                string strErr = (msg.infos.Count >= 2 && msg.infos[1] != string.Empty) ? msg.infos[1] : PassportErrorCodeTranslate.TranslateVeriCodeCheckErrorCode(msg.infos[0]);
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10088), strErr));
            }
        }

        // 重新绑定提示在刷新通行证信息时等待
        void OnPassportInfoReflash()
        {
            // Only an active dialog closes the wait box, so a refresh while it is hidden leaves
            // another screen's wait in place.
            if (gameObject.activeInHierarchy)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
            }
        }
    }
}
