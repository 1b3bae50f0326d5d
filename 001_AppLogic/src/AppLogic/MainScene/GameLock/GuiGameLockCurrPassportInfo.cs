/*
 * Shows one passport on the lock dialog. The name, formatted by PassportInfoMgr.TransForShow, goes
 * into the text field. The full info goes to the head widget, which is skipped when unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using MyGUI.CommonDlg;
using CppMsg;
using AppLogic.MainScene.Passport;
using MyGUI.GUICtrl;
using AppLogic.MainScene.Common;

namespace AppLogic.MainScene.GameLock
{
    class GuiGameLockCurrPassportInfo : MonoBehaviour {
        public Text txtCurrPassportInfo;
        public GuiPassportHead guiHead;

        public void SetCurrPassportInfo(CppMsgPassportInfo info){
            txtCurrPassportInfo.text = PassportInfoMgr.TransForShow(info.passportName);
            if (guiHead != null){
                guiHead.SetPassportInfo(info);
            }
        }
    }
}
