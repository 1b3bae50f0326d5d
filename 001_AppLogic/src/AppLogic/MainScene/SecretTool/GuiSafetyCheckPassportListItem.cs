using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.SecretTool
{
    class GuiSafetyCheckPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;//无法使用
        public Common.GuiPassportHead guiHead;
        public Image imgBg;

        private CppMsg.CppMsgPassportInfo m_infoPassport = null;

        /// <summary>
        /// Fills one passport row in the safety-check list. The head icon is optional here, since
        /// guiHead is null-checked before use.
        /// </summary>
        public void SetPassPortInfo(CppMsg.CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = Passport.PassportInfoMgr.TransForShow(infoPassport.passportName);
            txtUnValidTip.gameObject.SetActive(infoPassport.state != CppMsg.CppMsgPassportInfo.PassportState.NORMAL);
            if (guiHead != null)
            {
                guiHead.SetPassportInfo(infoPassport);
            }
            
            m_infoPassport = infoPassport;
        }
        /// <summary>
        /// 0 selects the top sprite, 1 the bottom sprite and any other value the centre sprite;
        /// imgBg is left unchanged if the sprite fails to load.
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
        /// <summary>
        /// Does nothing until SetPassPortInfo has stored a passport. Every state except UNVALID is
        /// passed to AppSafetyCheckDlg, including states that show the unusable tip.
        /// </summary>
        public void ItemClick()
        {
            if (m_infoPassport == null)
            {
                return;
            }

            if (m_infoPassport.state != CppMsg.CppMsgPassportInfo.PassportState.UNVALID)
            {
                AppSafetyCheckDlg.TempleChangeCurrPassport(m_infoPassport);
            }
        }
    }
}
