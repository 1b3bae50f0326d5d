/*
 * Shows a single-OK message box whose button can count down and then close the box by itself.
 * ShowMsg stores the callback, button text and countdown, and SetBtnTitle renders the label.
 * Update recounts the remaining seconds each frame and, once they reach zero, acts as an OK click.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyGUI.CommonDlg
{
    public class GuiCommonDlg_Integral : MonoBehaviour
    {

        public Text txtMsg;
        public Text txt;
        public Text txtTip;
        public RectTransform rectBtnOk;
        public RectTransform rectBg;
        public Text txtOkBtn;
        GuiCommonDlg.CommonDlgCallBack delCallBack;
        float m_FTxtMinHeigth;//txt最小高度，小于等于这个高度，则txt的锚点居中，否则txt的锚点居顶
        string m_StrBtnTitle; //确定按钮定时关闭前的文字
        int m_NCloseAfterSeconds;//确定按钮定时关闭时间
        int m_NSecondRemaind; //确定按钮定时关闭剩余时间
        float m_FShowBeginTime; //当前计时开始时间

        /// <summary>
        /// Fills the fixed hint labels from string ids 20032 and 20038 and makes them and the
        /// button label visible; ShowMsg never changes them.
        /// </summary>
        public void Awake()
        {
            RectTransform rtTxt = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = rtTxt.sizeDelta.y;

            txtTip.text = ND.GET_STR(20032);
            txt.text = ND.GET_STR(20038);
            txtTip.gameObject.SetActive(true);
            txt.gameObject.SetActive(true);
            txtOkBtn.gameObject.SetActive(true);
            
        }

        /// <summary>
        /// The object is activated even when a required reference is missing, in which case the old
        /// text, callback and countdown remain.
        /// </summary>
        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBack dele = null, string dlgTitle = "", string btnTitle = "", int nCloseAfterSeconds = 0)
        {
            gameObject.SetActive(true);
            if (txtMsg != null && rectBtnOk != null && rectBg != null)
            {
                delCallBack = dele;
                txtMsg.text = strMsg;
                m_StrBtnTitle = btnTitle;
                m_NCloseAfterSeconds = nCloseAfterSeconds;
                m_NSecondRemaind = m_NCloseAfterSeconds;
                // Real time is used so the countdown keeps its pace whatever Time.timeScale is.
                m_FShowBeginTime = Time.realtimeSinceStartup;
                SetBtnTitle();
            }
        }
        /// <summary>
        /// Uses the custom title, or string 10300 when none is given, and while seconds remain it
        /// adds them through format string 10302.
        /// </summary>
        private void SetBtnTitle()
        {
            if (m_StrBtnTitle == "")
            {
                if (m_NSecondRemaind <= 0)
                {
                    txtOkBtn.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10300);// "确定"
                }
                else
                {
                    string strBtnTitle = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10302), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10300), m_NSecondRemaind);//"确定(3)"
                    txtOkBtn.text = strBtnTitle;
                }
            }
            else
            {
                if (m_NSecondRemaind <= 0)
                {
                    txtOkBtn.text = m_StrBtnTitle;
                }
                else
                {
                    string strBtnTitle = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10302), m_StrBtnTitle, m_NSecondRemaind);
                    txtOkBtn.text = strBtnTitle;
                }
            }
        }

        /// <summary>
        /// Looks up the message text by id and shows it with no countdown.
        /// </summary>
        public void ShowMsg(uint uStrIndex, GuiCommonDlg.CommonDlgCallBack dele = null, string btnTitle = "")
        {
            ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(uStrIndex), dele, "", btnTitle, 0);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }
        public void OnBtnOkClick()
        {
            Close();
            if (delCallBack != null)
            {
                delCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
            }
        }

        // 计时器用于定时关闭
        void Update()
        {
            if (m_NCloseAfterSeconds > 0)
            {
                // Elapsed time is truncated to whole seconds: with 3 seconds set, 1.4 s elapsed
                // gives 3 - 1 = 2, and 3.0 s gives 0.
                m_NSecondRemaind = m_NCloseAfterSeconds - (int)(Time.realtimeSinceStartup - m_FShowBeginTime);
                SetBtnTitle();
                if (m_NSecondRemaind <= 0)
                {
                    // Zeroing the duration first keeps later frames from clicking again; Unity
                    // runs Update only on active objects, so a box closed by hand also stops
                    // counting until ShowMsg resets the countdown.
                    m_NCloseAfterSeconds = 0;
                    OnBtnOkClick();
                }
            }

        }
    }

}
