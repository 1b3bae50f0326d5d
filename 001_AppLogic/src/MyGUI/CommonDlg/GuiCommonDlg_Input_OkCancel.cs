/*
 * Shows a message with a password input box and OK and Cancel buttons, then reports the chosen
 * button and the typed text through a CommonDlgCallBackEx.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.CommonDlg
{
    public class GuiCommonDlg_Input_OkCancel : MonoBehaviour {

        public Text txtMsg;
        public RectTransform rectBtnOk;
        public RectTransform rectBtnOk_Cancel;
        public RectTransform rectBg;
        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;
        public InputField editPassword;
        GuiCommonDlg.CommonDlgCallBackEx m_DelCallBack;
        private float m_FTxtMinHeigth;

        public void Awake()
        {
            RectTransform rtTxt = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = rtTxt.sizeDelta.y;
        }

        /// <summary>
        /// Does nothing, and keeps the old callback, unless txtMsg, rectBtnOk, rectBg and
        /// rectBtnOk_Cancel are all assigned. An empty title argument leaves that label as it was,
        /// so text from an earlier call carries over.
        /// </summary>
        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBackEx dele = null, string strTitle = "", string strOkTitle = "", string strCancelTitle = "")
        {
            if (txtMsg != null && rectBtnOk != null && rectBg != null && rectBtnOk_Cancel != null)
            {
                gameObject.SetActive(true);
                m_DelCallBack = dele;
                txtMsg.text = strMsg;
                if (strTitle != "")
                {
                    txtOkCancelTitleText.text = strTitle;
                }
                if (strOkTitle != "")
                {
                    txtOkCancelbtnOkText.text = strOkTitle;
                }
                if (strCancelTitle != "")
                {
                    txtOkCancelbtnCancelText.text = strCancelTitle;
                }
                // Cleared on each show so earlier input never reaches the new callback.
                editPassword.text = "";
            }
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Closes before invoking the callback, so the callback can reopen this dialog without it
        /// being hidden again afterwards.
        /// </summary>
        public void OnBtnOkClick()
        {
            Close();

            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok,editPassword.text);
            }
        }

        public void OnBtnCancelClick()
        {
            Close();

            // Cancel still passes the current field text.
            if (m_DelCallBack != null)
            {
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel, editPassword.text);
            }
        }
    }

}
