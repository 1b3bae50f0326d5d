/*
 * Renders one bound passport in the list and turns a long press on it into a call to
 * GuiPassportListDlg.ShowOperMenu. SetPassPortInfo stores the passport and sets the name text, its
 * colour and the state icons. SetSelect swaps the background by comparing names. OnPointDown and
 * OnPointUp start and stop the press timer that Update advances.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace AppLogic.MainScene.Passport
{
    class GuiPassportListItem : MonoBehaviour
    {
        public Text txtPassPortName;

        public Transform tfUnValidTip;
        public Text txtCurrtTip;

        public Image imgHeadCurr;
        public Image imgHeadNormal;
        public Image imgHeadBgNormal;
        public Image imgHeadUnvalid;
        public Image imgHeadBgUnvalid;

        public Image imgItemBg;
        public Image imgItemBg_Select;

        public LayoutElement lePassportName;

        private bool m_BPointDown = false;
        private float m_FTimeElapse = 0.0f;
        /// <summary>
        /// Long-press threshold in seconds, loaded from the "LongTouchSpan" config on the first
        /// press; zero means not yet loaded.
        /// </summary>
        private float m_FLongTouchSpan = 0.0f;

        private CppMsg.CppMsgPassportInfo m_PassportInfo = null;
        public void SetPassPortInfo(CppMsg.CppMsgPassportInfo info, string strNewAddPassport)
        {
            m_PassportInfo = info;

            if (txtPassPortName != null)
            {
                txtPassPortName.text = PassportInfoMgr.TransForShow(info.passportName);

                // The passport just bound is drawn in opaque green, and every other name in white
                // at 80% alpha.
                if (strNewAddPassport == info.passportName)
                {
                    txtPassPortName.color = new Color(0f, 1.0f, 0f, 1f);
                }
                else
                {
                    txtPassPortName.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
                }

                // Sizes the layout element to the text, so the row fits the length of the name.
                lePassportName.preferredWidth = txtPassPortName.preferredWidth;
            }

            // Icons follow the state: UNVALID shows the invalid tip and head images, and NORMAL
            // shows the normal ones. The default passport also gets its tip and head marker.
            tfUnValidTip.gameObject.SetActive(m_PassportInfo.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID);
            imgHeadNormal.gameObject.SetActive(m_PassportInfo.state == CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            imgHeadUnvalid.gameObject.SetActive(m_PassportInfo.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID);
            imgHeadBgNormal.gameObject.SetActive(m_PassportInfo.state == CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            imgHeadBgUnvalid.gameObject.SetActive(m_PassportInfo.state == CppMsg.CppMsgPassportInfo.PassportState.UNVALID);
            txtCurrtTip.gameObject.SetActive( m_PassportInfo.bIsCurrPassport );
            imgHeadCurr.gameObject.SetActive( m_PassportInfo.bIsCurrPassport );
        }

        public void SetSelect(string strPassportName)
        {
            bool bSelect = false;
            // Selected only when this item holds a passport with exactly that name; an item never
            // filled stays unselected.
            if (m_PassportInfo != null && m_PassportInfo.passportName == strPassportName)
            {
                bSelect = true;
            }

            if (imgItemBg != null)
            {
                imgItemBg.gameObject.SetActive(!bSelect);
            }

            if (imgItemBg_Select != null)
            {
                imgItemBg_Select.gameObject.SetActive(bSelect);
            }
        }

        public void OnPointDown()
        {
            m_BPointDown = true;
            m_FTimeElapse = 0.0f;
            // Loaded once and cached; a configured value near 0 is read again on every press.
            if (Math.Abs(m_FLongTouchSpan) < 0.0001f)
            {
                m_FLongTouchSpan = Singleton<GameContents>.Instance.commonConfig.GetNValue("LongTouchSpan");
            }
        }

        public void OnPointUp()
        {
            m_BPointDown = false;
            m_FTimeElapse = 0.0f;
        }

        protected void Update()
        {
            if (m_BPointDown)
            {
                m_FTimeElapse += Time.deltaTime;
                // Example: with a span of 1, holding for just over one second opens the menu, and
                // the menu is requested again each frame until OnPointUp stops the timer.
                if (m_FTimeElapse > m_FLongTouchSpan)
                {
                    GuiPassportListDlg.ShowOperMenu(m_PassportInfo);
                }
            }
        }
    }
}
