/*
 * One row of the passport dropdown: it shows a passport's display name, an invalid-state tip, a
 * head image and a positional background. A click switches the edit window to this passport unless
 * the passport is UNVALID.
 */
using AppLogic.MainScene.Common;
using CppMsg;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    public class GUIScoreMallEditActorCheckPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;
        public GuiPassportHead guiHead;
        public Image imgBg;
        /// <summary>
        /// Set by SetPassPortInfo and read by ItemClick.
        /// </summary>
        CppMsgPassportInfo m_infoPassport;
        public CppMsgPassportInfo InfoPassport;

        public void SetPassPortInfo(CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = AppLogic.MainScene.Passport.PassportInfoMgr.TransForShow(infoPassport.passportName);
            // The tip shows for any state other than NORMAL.
            txtUnValidTip.gameObject.SetActive(infoPassport.state != CppMsgPassportInfo.PassportState.NORMAL);
            if (guiHead != null)
            {
                guiHead.SetPassportInfo(infoPassport);
            }
            m_infoPassport = infoPassport;
        }

        /// <summary>
        /// 0 selects the top sprite, 1 the bottom one and any other value the centre one. If
        /// loading fails, the current sprite is kept.
        /// </summary>
        public void SetBgPic(int nBgType)
        {
            Sprite sprite=null;
            if (nBgType == 0)
            {
                sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemTop.png");
            }
            else if (nBgType == 1)
            {
                sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemBottom.png");
            }
            else
            {
                sprite = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemCenter.png");
            }
            if (sprite != null)
            {
                imgBg.sprite = sprite;
            }
        }

        public void ItemClick()
        {
            if (m_infoPassport == null)
            {
                return;
            }
            // Only UNVALID passports are blocked, so other non-NORMAL states can still be picked.
            if (m_infoPassport.state != CppMsgPassportInfo.PassportState.UNVALID)
            {
                GUIScoreMallEditActor.TempleChangeCurrPassport(m_infoPassport);
            }
        }
    }
}
