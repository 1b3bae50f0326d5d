/*
 * Shows one passport row in the account list, switching between the normal and the banned head and
 * background images by the passport's state. It keeps the info for the click handler. Clicking an
 * UNVALID entry opens an OK dialog whose callback, DoRebind, opens the add-passport dialog
 * prefilled with that name. Clicking an entry in any other state shows a wait dialog and sends a
 * "ChangeDefaultPassport" command with the name to the C++ GUI event handler. Until
 * SetPassPortInfo has run, the stored info is null and a click does nothing.
 */
using UnityEngine;
using CppMsg;
using UnityEngine.UI;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.AppMain
{
    /// <summary>
    /// 多个帐俞选择Item
    /// </summary>
    class GuiAppMainPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;

        public Image imgHeadNormal;
        public Image imgHeadBgNormal;

        public Image imgHeadUnvalid;
        public Image imgHeadBgUnvalid;

        private CppMsgPassportInfo m_infoPassport = null;

        public void SetPassPortInfo(CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = PassportInfoMgr.TransForShow(infoPassport.passportName);
            // Only NORMAL counts as valid, so every other state shows the tip and the unvalid head
            // and background pair.
            bool bValid=(infoPassport.state == CppMsgPassportInfo.PassportState.NORMAL);
            txtUnValidTip.gameObject.SetActive(!bValid);  //被封禁了

            imgHeadNormal.gameObject.SetActive(bValid);
            imgHeadUnvalid.gameObject.SetActive(!bValid);

            imgHeadBgNormal.gameObject.SetActive(bValid);
            imgHeadBgUnvalid.gameObject.SetActive(!bValid);

            // Stored after the UI is updated; both ItemClick and DoRebind read this field.
            m_infoPassport = infoPassport;
        }

        public void ItemClick()
        {
            if (this.m_infoPassport == null)
            {
                return;
            }

            if (m_infoPassport.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                 // 点击已封禁
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10083U), DoRebind);
                 return;
            }

            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10200U), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012U));
            // The wait dialog is raised before the command is sent, and the passport name is the
            // command's only argument.
            MySingleton<CppInterface.CppGuiEventHandler>.Instance.Handle(CppInterface.CrtlIdDef.AppMain_PassportListDlg, CppInterface.EnumGuiEventType.Command, "ChangeDefaultPassport", m_infoPassport.passportName);
        }

        /// <summary>
        /// 方法描述：检查回调
        /// </summary>
        private void DoRebind(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Any result other than Ok leaves everything as it is. On Ok, the name becomes the
            // single entry of initInfo so the add-passport dialog opens with it, and AppMainDlg is
            // named as the dialog to go back to.
            if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                CppMsgStrInfo initInfo = new CppMsgStrInfo();
                initInfo.infos.Add(m_infoPassport.passportName);
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, initInfo, AppMainScene.EnumSubDlg.AppMainDlg, false);
            }
        }
    }
}
