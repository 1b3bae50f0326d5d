/*
 * List item for one passport: SetInfo stores the info and pushes its display name and head data to
 * whichever of the two UI references is assigned. GetInfo returns the same object that was last
 * stored.
 */
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using MyGUI;
using MyGUI.CommonDlg;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using MyGUI.GUICtrl;


namespace AppLogic.MainScene.QRCodeLogin
{
    class GuiQrPassportItem : MonoBehaviour
    {
        public Text txtPassportName;       // 二维码登录的账号

        public GuiPassportHead HeadPanel;

        private CppMsgPassportInfo m_Info;
        public void SetInfo(CppMsgPassportInfo infoPassport)
        {
            m_Info = infoPassport;

            if (txtPassportName != null)
            {
                txtPassportName.text = PassportInfoMgr.TransForShow(infoPassport.passportName);
            }

            if(HeadPanel != null)
            {
                HeadPanel.SetPassportInfo(infoPassport);
            }
        }

        public CppMsgPassportInfo GetInfo()
        {
            return m_Info;
        }
    }
}
