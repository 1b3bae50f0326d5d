/*
 * Handles a role-resume message from the game server. It closes the wait dialog, shows an OK
 * dialog with config string 10170, then broadcasts Disconnect. RegisterHandler must run first to
 * hook the handler up.
 */
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;

namespace Network.StructMsg
{
	public class MsgResumePlayer
	{

		public static void RegisterHandler()
		{
			MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgResumePlayer>((uint)CppInterface.CppMsgId._CppMsg_GameServer_ROLE_RESUME, HandleStructMsg);
		}

		static void HandleStructMsg(CppMsgResumePlayer msgprotobuf)
		{
            GuiCommonDlg.Instance.dlgWait.Close(false);

            GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10170), null, "", 0);

            MessageHelper.Broadcast(MessageName.Disconnect);
		}
	}
}
