/*
 * Replaces the hero's stored syndicate attributes each time a SYNATTRINFO packet arrives.
 * HandleStructMsg, wired by RegisterHandler, first records the syndicate id on heroDataPool. It
 * then builds a new SyndicateAttrInfo from the packet fields, casting some to ushort or byte and
 * converting the leader name to Unicode, and assigns the whole object. Listeners are then told the
 * info arrived, and the player window's Play tab is refreshed.
 */
using GameLogic;
using GameLogic.LogicObj;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    public class MsgSyndicateAttributeInfo
    {

		static public void RegisterHandler()
		{
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgSyndicateAttributeInfo>((ushort)CppMsgId._CppMsg_GameServer_SYNATTRINFO,
				HandleStructMsg);
		}

		static void HandleStructMsg(CppMsgSyndicateAttributeInfo msg)
		{
			Singleton<GameManager>.Instance.heroDataPool.HeroIdSyndicate = msg.idSyndicate;
			// A new object is assigned in place of the old one rather than updated field by field.
			// MsgSyndicate's name handler compares reply ids with the idSyndicate stored here.
			Singleton<GameManager>.Instance.syndicateData.synAttrInfo = new SyndicateAttrInfo()
			{
				idSyndicate = msg.idSyndicate,
				nProffer = msg.nProffer,
				n64SyndicateFund = msg.n64SyndicateFund,
				dwGodFieldCrystal = msg.dwGodFieldCrystal,
				dwSynEmoney = msg.dwSynEmoney,
				dwSyndicatePopulation = msg.dwSyndicatePopulation,
				dwSyndicateFamer = msg.dwSyndicateFamer,
				usMantle = (ushort)msg.usMantle,
				usRank = (ushort)msg.usRank,
				ucSynRank = (byte)msg.ucSynRank,
				ucLevel = (byte)msg.ucLevel,
				ucMemberTitle = (byte)msg.ucMemberTitle,
				ucMemorialLev = (byte)msg.ucMemorialLev,
				dwEarth = msg.dwEarth,
				dwFire = msg.dwFire,
				dwWater = msg.dwWater,
				dwWind = msg.dwWind,
				dwExpSpar = msg.dwExpSpar,
				ucReqSynEudType = msg.ucReqSynEudType,
				ucSynEudExist = (byte)msg.ucSynEudExist,
				szLeader = StringEncodingConvert.GetUniStr(msg.szLeader),
				idOriginalSyn = msg.idOriginalSyn,
                nDesignation = msg.nDesignation,
                u64SacredTitleMask = msg.u64SacredTitleMask,
				idAltarEudCnnMonsterType = msg.idAltarEudCnnMonsterType,
                usAltarUnlockMask = (ushort)msg.usAltarUnlockMask,
                ucAltarLev = (byte)msg.ucAltarLev
			};
			// Both broadcasts come after the assignment, so listeners see the new values.
			MessageHelper.Broadcast(MessageName.SyndicateAttributeInfoReceived);
			MessageHelper.Broadcast<int>(MessageName.WndPlayer, (int)GameDefine_Globals.PlayerWindowTabs.Play);
		}

    }
}
