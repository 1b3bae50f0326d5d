/*
 * A window for the secret tool tab. Init requests passport info and attaches the shared top and
 * bottom panels to its own RectTransform, selecting the SecretTool button. SecretLockItemClick
 * opens the secret lock dialog and names this window as the one to return to.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.SecretTool
{
    public class GuiSecretToolMainDlg : GUIBaseWindow
    {
        public Transform tfCenterPanel;

        private GuiMainTopPanel m_GuiMainTopPanel = null;
        private GuiMainBottomPanel m_GuiMainBottomPanel = null;

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Requested on every Init, including when the window is returned to.
            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo(false);

            RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                // The null checks add each panel only once per instance, even though Init runs
                // again on return. The button is selected only when the bottom panel is first
                // created.
                if (m_GuiMainTopPanel == null)
                {
                    m_GuiMainTopPanel = GuiMainTopPanel.AddTop(rectTransform);
                }

                if (m_GuiMainBottomPanel == null)
                {
                    m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(rectTransform);
                    if (m_GuiMainBottomPanel != null)
                    {
                        m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.SecretTool);
                    }
                }
            }
        }

        /// <summary>
        /// Leave does nothing.
        /// </summary>
        public override void Leave()
        {
        }

        /// <summary>
        /// 方法描述：进入密保锁定界面
        /// </summary>
        public void SecretLockItemClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, null, AppMainScene.EnumSubDlg.SecretToolMainDlg, false); //  进入密保界面
        }
    }
}
