/*
 * Sends syndicate requests and handles one kind of reply, the syndicate name lookup. SendMsg sends
 * an action code with a target id. The handler, wired by RegisterHandler, acts only on
 * SYNACT_SYNIDENTITYLINEONLY replies. It takes the name from the first buffer and stores it for
 * the hero's syndicate, the dummy player's syndicate, or both, whenever the target id matches. It
 * refreshes the player window tab each time.
 */
using GameLogic;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    public class MsgSyndicate
    {
		public class ANNOUNCE_ACTION
		{
			public const ushort GetAnnounce = 20;	//查询帮派宣言
		}

		static public void RegisterHandler()
		{
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgSyndicate>((ushort)CppMsgId._CppMsg_GameServer_SYNDICATE,
				HandleStructMsg);
		}

		static void HandleStructMsg(CppMsgSyndicate protomsg)
		{
			if (protomsg.usAction == (uint)GameLogic.UsAction.SYNACT_SYNIDENTITYLINEONLY)
			{
				// An empty buffer list passes null to GetUniStr.
				string synName = StringEncodingConvert.GetUniStr(protomsg.szBufs.Count > 0 ? protomsg.szBufs[0] : null);
				// Compares against the idSyndicate that MsgSyndicateAttributeInfo stores.
				if (Singleton<GameManager>.Instance.syndicateData.synAttrInfo.idSyndicate == protomsg.idTarget)
				{
					MessageHelper.Broadcast(MessageName.SyndicateNameReceived, synName);
					Singleton<GameManager>.Instance.heroDataPool.m_strSysName = synName;
                    MessageHelper.Broadcast<int>(MessageName.WndPlayer, (int)GameDefine_Globals.PlayerWindowTabs.Play);
				}
				// This check runs independently of the one above. When the hero and the dummy
				// player share the syndicate, both names are set and the window is refreshed
				// twice.
				if (Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_idSyn == protomsg.idTarget)
				{
					Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_strSysName = synName;
                    MessageHelper.Broadcast<int>(MessageName.WndPlayer, (int)GameDefine_Globals.PlayerWindowTabs.Play);
				}
			}
			
		}

		static public void SendMsg(ushort usAction,uint idTarget)
		{
			CppMsgSyndicate protomsg = new CppMsgSyndicate();
			protomsg.usAction = usAction;
			protomsg.idTarget = idTarget;

			MySingleton<CppMsgSender>.Instance.Send(protomsg, CppMsgId._CppMsg_GameServer_SYNDICATE);
		}

    }
}
