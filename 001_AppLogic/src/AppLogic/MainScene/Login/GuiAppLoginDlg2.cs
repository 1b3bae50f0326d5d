using UnityEngine;
using MyGUI;
using CppMsg;
using AppLogic;

#if UNITY_EDITOR
using UnityEditor;
#endif

namespace AppLogic.MainScene.Login
{
    class GuiAppLoginDlg2 : GUIBaseWindow
    {
        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (MyGUI.CommonDlg.GuiCommonDlg.Instance != null)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.CloseAll();
            }
        }

        public void OnBtnLoginClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.LoginDlg, null);
        }
    }
}
