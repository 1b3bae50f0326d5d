/*
 * Shows a server-pushed message in one of the common dialogs, chosen by the message's dialog type.
 * RegisterHandler binds HandleStructMsg to message id 109 and needs AppManager's network object to
 * exist when called.
 */
using UnityEngine;
using Network;
using NetMsg;

namespace AppLogic
{
	class MsgDialogBoxHandler
	{

        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgDialogBox>(109, HandleStructMsg);
        }

        private static void HandleStructMsg(NetMsg.MsgDialogBox msg)
        {
            // CONFIRM_CANCEL and YES_NO share the OK/Cancel dialog, and any unlisted type falls
            // back to a tip. Both dialog branches close the wait dialog first and pass no
            // callback.
            switch ((NetMsg.MsgDialogBox.DialogType)msg.dlType)
            {
                case NetMsg.MsgDialogBox.DialogType.CONFIRM:
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(msg.content,null,"",0);
                    break;
                case NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
                case NetMsg.MsgDialogBox.DialogType.YES_NO:
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(msg.content, null,"", "", "");
                    break;
                default:
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg( msg.content,2);
                    break;
            }
        }

    }
}
