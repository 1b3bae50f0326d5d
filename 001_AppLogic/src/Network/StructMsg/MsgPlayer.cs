/*
 * Shows another player's details. When a player message of type PLAYERINFO_TYPE_OTHER_QUERY
 * arrives, the handler copies the name, profession, look, levels and guild fields into
 * heroDataPool.PlayerDummy. It then opens the WndPlayer dialog with a return target taken from
 * whichever chat, social or market dialog is open, and asks that dialog to refresh. Messages of
 * any other type are ignored.
 */
using AppLogic;
using CppInterface;
using CppMsg;
using UnityEngine;

namespace Network.StructMsg
{
	public class MsgPlayer
	{
        private enum action
		{
			PLAYERINFO_TYPE_SENDSHOW = 0,	
			PLAYERINFO_TYPE_OTHER_QUERY ,
		};


		public static void RegisterHandler()
		{
			MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgPlayer>((uint)CppInterface.CppMsgId._CppMsg_GameServer_PLAYER, HandleStructMsg);
		}

		static void HandleStructMsg( CppMsgPlayer msg)
		{
			GameManager gameMng = Singleton<GameManager>.Instance;
			// The name comes only from the first szBuf entry; with no entries it is the empty
			// string.
			string playerName = msg.szBuf.Count > 0 ?StringEncodingConvert.GetUniStr(msg.szBuf[0]):"" ;
			if(msg.ucType == (uint)action.PLAYERINFO_TYPE_OTHER_QUERY)
			{
				gameMng.heroDataPool.PlayerDummy.m_StrName = playerName;
				gameMng.heroDataPool.PlayerDummy.m_ucProfession = msg.ucUserProfession;
				gameMng.heroDataPool.PlayerDummy.m_dwLookFace = msg.dwLookFace;
				gameMng.heroDataPool.PlayerDummy.m_ucLevel = msg.ucUserLevel;
				gameMng.heroDataPool.PlayerDummy.m_ucGodLevel= msg.ucGodLev;

				gameMng.heroDataPool.PlayerDummy.m_idSyn = msg.idSyn;
				gameMng.heroDataPool.PlayerDummy.m_usSynRank = msg.usSynRank;
				gameMng.heroDataPool.PlayerDummy.m_ucMemberTitle = msg.ucMemberTitle;
				gameMng.heroDataPool.PlayerDummy.m_nChawRank = msg.ucNobilityRank;
                gameMng.heroDataPool.PlayerDummy.m_idFamily = msg.idFamily;

                // The checks run in order, and each later hit overwrites the earlier one. The
                // priority is therefore market, then social, then chat, then GameMainDlg. For
                // example, with chat and market both active the return target is the market
                // dialog.
                AppMainScene.EnumSubDlg returnDlg = AppMainScene.EnumSubDlg.GameMainDlg;
                GUIBaseWindow foundDlg = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameChatDlg);
                if (foundDlg != null && foundDlg.gameObject.activeSelf == true)
                {
                    returnDlg = AppMainScene.EnumSubDlg.GameChatDlg;
                }
                foundDlg = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameSocialDlg);
                if (foundDlg != null && foundDlg.gameObject.activeSelf == true)
                {
                    returnDlg = AppMainScene.EnumSubDlg.GameSocialDlg;
                }
                foundDlg = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameMarketDlg);
                if (foundDlg != null && foundDlg.gameObject.activeSelf == true)
                {
                    returnDlg = AppMainScene.EnumSubDlg.GameMarketDlg;
                }
				AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameWndPlayer,null, returnDlg,false);
                // The dialog is fetched again after ShowDlg, and FlushNetwork(0) runs only if
                // GetDlg returns it.
                WndPlayer dlg = (WndPlayer)AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameWndPlayer);
                if (dlg != null)
                {
                    dlg.FlushNetwork(0);
                }
			}
		}
	}
}
