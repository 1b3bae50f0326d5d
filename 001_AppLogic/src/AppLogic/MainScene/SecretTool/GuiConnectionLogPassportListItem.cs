/*
 * One passport row in the connection-log list. It shows the passport name, an unusable tip and a
 * head icon, picks a top, bottom or middle background, and on click asks AppConnectionLogDlg to
 * switch to this passport.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.SecretTool
{
    class GuiConnectionLogPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;//无法使用
        public Common.GuiPassportHead guiHead;
        public Image imgBg;

        private CppMsg.CppMsgPassportInfo m_infoPassport = null;

        public void SetPassPortInfo(CppMsg.CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = Passport.PassportInfoMgr.TransForShow(infoPassport.passportName);
            // The tip shows for any state other than NORMAL, while ItemClick blocks only UNVALID,
            // so other non-normal rows can still be clicked.
            txtUnValidTip.gameObject.SetActive(infoPassport.state != CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            guiHead.SetPassportInfo(infoPassport);
            m_infoPassport = infoPassport;
        }
        /// <summary>
        /// 0 selects the top sprite, 1 the bottom sprite and any other value the centre sprite; if
        /// loading fails, the current background is kept.
        /// </summary>
        public void SetBgPic(int nBgType)
        {
            Sprite spr = null;
            if (nBgType == 0)
            {
                spr = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemTop.png");
            }
            else if (nBgType == 1)
            {
                spr = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemBottom.png");
            }
            else
            {
                spr = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemCenter.png");
            }

            if (spr != null)
            {
                imgBg.sprite = spr;
            }
        }
        public void ItemClick()
        {
            // A click before SetPassPortInfo has run does nothing.
            if (m_infoPassport == null)
            {
                return;
            }

            if (m_infoPassport.state != CppMsg.CppMsgPassportInfo.PassportState.UNVALID)
            {
                AppConnectionLogDlg.TempleChangeCurrPassport(m_infoPassport);
            }
        }
    }
}
