/*
 * Updates the hero's syndicate contribution totals from a server packet. RegisterHandler routes
 * SYNPROFFERATTRIB to HandleStructMsg. The handler ignores packets about any user other than the
 * hero. It writes each entry's value into the heroAttribute field that matches the entry's type,
 * then broadcasts SynProfferAttribReceived with the user id.
 */
using GameLogic;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    public class MsgSynProfferAttrib
    {
		static public void RegisterHandler()
		{
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgSynProfferAttrib>((ushort)CppMsgId._CppMsg_GameServer_SYNPROFFERATTRIB,
				HandleStructMsg);
		}


		static void HandleStructMsg(CppMsgSynProfferAttrib msg)
		{
			// A packet about another user is discarded and triggers no broadcast.
			if ((long)msg.idUser != Singleton<GameManager>.Instance.heroDataPool.HeroUserId)
			{
				return;
			}

			GameManager mgr = Singleton<GameManager>.Instance;
			for (int i = 0; i < msg.setProfferAttribs.Count; i++)
			{
				CppMsgST_SYNPROFFERATTRIB profferAttrib = msg.setProfferAttribs[i];
				// Each type is compared with an action enum value cast to byte. An entry whose
				// type matches none of the six is skipped, and if a type repeats, the last entry
				// wins.
				if (profferAttrib.usAttributeType == (byte)SynProfferAttribActionType.SYN_PROFFER_EXPLOIT)
				{
					mgr.heroAttribute.nProfferBattle = profferAttrib.nAttributeData;
				}
				else if (profferAttrib.usAttributeType == (byte)SynProfferAttribActionType.SYN_PROFFER_MONEY)
				{
					mgr.heroAttribute.nProfferMoney = profferAttrib.nAttributeData;
				}
				else if (profferAttrib.usAttributeType == (byte)SynProfferAttribActionType.SYN_PROFFER_TRAIN)
				{
					mgr.heroAttribute.nProfferEuduation = profferAttrib.nAttributeData;
				}
				else if (profferAttrib.usAttributeType == (byte)SynProfferAttribActionType.SYN_PROFFER_EUDEMON)
				{
					mgr.heroAttribute.nProfferEudemon = profferAttrib.nAttributeData;
				}
				else if (profferAttrib.usAttributeType == (byte)SynProfferAttribActionType.SYN_PROFFER_EMONEY)
				{
					mgr.heroAttribute.nProfferEmoney = profferAttrib.nAttributeData;
				}
				else if (profferAttrib.usAttributeType == (byte)SynProfferAttribActionType.SYN_PROFFER_BUILD)
				{
					mgr.heroAttribute.nProfferBuild = profferAttrib.nAttributeData;
				}
			}
			// The broadcast comes after every entry has been applied, so listeners read the final
			// totals.
			MessageHelper.Broadcast(MessageName.SynProfferAttribReceived, msg.idUser);
		}
	

    }
}
