/*
 * A list row for picking which passport the secret-lock dialog works on. It shows the name, a
 * banned tip for any non-NORMAL state, and the head through an optional GuiPassportHead. It takes
 * a top, bottom or center background by row position. A click hands the stored passport to
 * GuiSecretLockDlg.TempleChangeCurrPassport.
 */
using System;
using UnityEngine;
using CppMsg;
using UnityEngine.UI;
using AppLogic;
using NetMsg;
using AppLogic.MainScene.AppMain;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.SecretTool
{
    /// <summary>
    /// 多个帐俞选择Item
    /// </summary>
    class GuiSecretLockPassportListItem : MonoBehaviour
    {
        public Text txtPassportName;
        public Text txtUnValidTip;
        public AppLogic.MainScene.Common.GuiPassportHead guiHead;
        public Image imgBg;

        private CppMsgPassportInfo m_infoPassport = null;

        public void SetPassPortInfo(CppMsgPassportInfo infoPassport)
        {
            txtPassportName.text = PassportInfoMgr.TransForShow(infoPassport.passportName);
            txtUnValidTip.gameObject.SetActive(infoPassport.state != CppMsgPassportInfo.PassportState.NORMAL);  //被封禁了

            if (guiHead != null)
            {
                guiHead.SetPassportInfo(infoPassport);
            }

            m_infoPassport = infoPassport;
        }


        public void SetBgPic(int nBgType)
        {
            Sprite tempImage = null;

            // OS_First gets the top sprite, OS_Last the bottom one, and every other value the
            // center one.
            if (nBgType == (Int32)(AccLockDlgParam.AccountShowOrder.OS_First))
            {
                tempImage = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemTop.png");
            }
            else if (nBgType == (Int32)(AccLockDlgParam.AccountShowOrder.OS_Last))
            {
                tempImage = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemBottom.png");
            }
            else
            {
                tempImage = ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Common/ListItemCenter.png");
            }

            // If loading fails, the current sprite is kept.
            if (tempImage != null)
            {
                imgBg.sprite = tempImage;
            }
        }

        public void ItemClick()
        {
            // Clicks before SetPassPortInfo, or on UNVALID passports, are dropped. Other
            // non-NORMAL states show the tip but still pass the click on.
            if (this.m_infoPassport == null || m_infoPassport.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                return;
            }

            GuiSecretLockDlg.TempleChangeCurrPassport(this.m_infoPassport);
        }
    }
}
