/*
 * Shows a single-OK message box that sizes its text area to the message and can close itself after
 * a countdown. It can also swap one format argument for the result of an IP region lookup after
 * the box is shown. ShowMsg hides every common dialog through GuiCommonDlg.Instance, shows this
 * one, then sets the button label and the size. Update runs the countdown and acts as an OK click
 * at zero. ShowMsgAndTranslate shows the formatted text at once, and the lookup's callback
 * reformats the text only if no plain ShowMsg has come in between.
 */
using UnityEngine;
using System.Linq;
using System;
using UnityEngine.UI;
using Base;

namespace MyGUI.CommonDlg
{
    public class GuiCommonDlg_Ok : MonoBehaviour
    {

        public Text txtMsg;
        public RectTransform rectBtnOk;
        public RectTransform rectBg;
        public Text txtOkBtn;
        public LayoutElement leItem;
        public ScrollRect scrollRect;
        public enum EnumTranslateType
        {
            ip,
        }

        GuiCommonDlg.CommonDlgCallBack delCallBack;
        float m_FTxtMinHeigth;//txt最小高度，小于等于这个高度，则txt的锚点居中，否则txt的锚点居顶
        string m_StrBtnTitle; //确定按钮定时关闭前的文字
        int m_NCloseAfterSeconds;//确定按钮定时关闭时间
        int m_NSecondRemaind; //确定按钮定时关闭剩余时间
        float m_FShowBeginTime; //当前计时开始时间
        /// <summary>
        /// Preferred height of leItem from the prefab, recorded in Awake; SetSize never sizes the
        /// text area below it.
        /// </summary>
        float m_FInitItemHeight;
        bool m_BNeedTranslate;// 文本是否需要翻译(目前用于IP, 不同平台的翻译函数不同)
        int m_nTransIndex;// 翻译什么内容(目前用于几点，对应array数组的个数)
        string m_StrFormate = string.Empty;
        string[] m_StrArgs; // 参数
        public void Awake()
        {
            RectTransform rtTxt = txtMsg.gameObject.GetComponent<RectTransform>();
            m_FTxtMinHeigth = rtTxt.sizeDelta.y;
            if(leItem != null)
            {
                m_FInitItemHeight = leItem.preferredHeight;
            }
        }

        /// <summary>
        /// Shows the text with the raw argument first and only then arms the translation, because
        /// ShowMsg clears m_BNeedTranslate and would cancel a lookup armed beforehand.
        /// </summary>
        public void ShowMsgAndTranslate(string strFormat,EnumTranslateType translateTpye,int nTranslateIndex,GuiCommonDlg.CommonDlgCallBack dele, string btnTitle, int nCloseAfterSeconds,params string[] args )
        {
            var strShow = string.Format(strFormat, args);
            ShowMsg(strShow, dele, btnTitle, nCloseAfterSeconds);

            if (args != null && args.Count() > nTranslateIndex)
            {
                m_StrFormate = strFormat;
                m_nTransIndex = nTranslateIndex;
                // The array is kept, not copied, and its entry is overwritten when the result
                // arrives.
                m_StrArgs = args;
                m_BNeedTranslate = true;

                IpTranslate.GetIpRegionAsync(m_StrArgs[m_nTransIndex], OnIpTranslateFinish);
            }
        }

        /// <summary>
        /// Drops the result if a later ShowMsg cleared the flag. Otherwise it substitutes the
        /// translation for the argument, reformats the message and clears the flag so any further
        /// result is ignored.
        /// </summary>
        private void OnIpTranslateFinish(string strIp, string strTranslate)
        {
            if (m_BNeedTranslate)
            {
                if (m_StrArgs != null && m_StrArgs.Count() > m_nTransIndex)
                {
                    m_StrArgs[m_nTransIndex] = strTranslate;
                    txtMsg.text = string.Format(m_StrFormate, m_StrArgs);
                }
                m_BNeedTranslate = false;
            }
        }

        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBack dele = null, string btnTitle = "", int nCloseAfterSeconds = 0)
        {
            m_BNeedTranslate = false;
            // Hides every cached common dialog, including this one, before reactivating it, so
            // afterwards only this box is visible among them; Instance must already be set.
            GuiCommonDlg.Instance.CloseAll();
            gameObject.SetActive(true);
            if (txtMsg != null && rectBtnOk != null && rectBg != null)
            {
                delCallBack = dele;
                txtMsg.text = strMsg;
                m_StrBtnTitle = btnTitle;
                m_NCloseAfterSeconds = nCloseAfterSeconds;
                m_NSecondRemaind = m_NCloseAfterSeconds;
                m_FShowBeginTime = Time.realtimeSinceStartup;
                SetBtnTitle();
                SetSize();
            }
        }

        //文字大小适应提示框
        void SetSize()
        {
            // With an initial height of 200, a 120-high message is stretched to 200 with scrolling
            // off, while a 350-high message sets text and layout element to 350 and turns vertical
            // scrolling on.
            if (txtMsg.preferredHeight < m_FInitItemHeight)
            {
                txtMsg.rectTransform.sizeDelta = new Vector2(txtMsg.rectTransform.sizeDelta.x, m_FInitItemHeight);
                leItem.preferredHeight = m_FInitItemHeight;
                scrollRect.vertical = false;
            }
            else
            {
                txtMsg.rectTransform.sizeDelta = new Vector2(txtMsg.rectTransform.sizeDelta.x, txtMsg.preferredHeight);
                leItem.preferredHeight = txtMsg.preferredHeight;
                scrollRect.vertical = true;
            }
        }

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

        public void ShowMsg(uint uStrIndex, GuiCommonDlg.CommonDlgCallBack dele = null, string btnTitle = "")
        {
            ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(uStrIndex), dele, btnTitle, 0);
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
                // A 5-second box reads 5 for the first full second and closes once 5 whole seconds
                // have passed.
                m_NSecondRemaind = m_NCloseAfterSeconds - (int)(Time.realtimeSinceStartup - m_FShowBeginTime);
                SetBtnTitle();
                if (m_NSecondRemaind <= 0)
                {
                    // Zeroing the duration stops the countdown before the OK click runs the
                    // callback, which may reopen the box with a new one.
                    m_NCloseAfterSeconds = 0;
                    OnBtnOkClick();
                }
            }

        }
    }

}
