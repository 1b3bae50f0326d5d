/*
 * Tracks partner online state. SendQueryMsg asks for partner data on the partner message id. Once
 * RegisterHandler has hooked up HandleStructMsg, incoming partner-data, online and offline
 * messages go to GameManager.partnerData, and the social list is told to refresh with arguments 1
 * and 3.
 */
using CppMsg;
using CppInterface;

namespace Network.StructMsg
{
	public class MsgPartner
	{
		/// <summary>
		/// Values are implicit from 0, so actionQueryPartnerData is 6, actionPartnerOnline 8 and
		/// actionPartnerOffline 9. Inserting a member would shift every later number compared with
		/// usAction.
		/// </summary>
		public enum actionType
		{
			actionPartnerNone = 0,
			actionPartnerInvite,
			actionPartnerAccept, 
			actionPartnerRefuse, 
			actionPartnerBreak, 
			actionPartnerBreakSub, 
			actionQueryPartnerData, 
			actionQueryPartnerInfo, 
			actionPartnerOnline, 
			actionPartnerOffline, 
			actionPartnerRoleDel,
		};

		public static void RegisterHandler()
		{
			MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgPartner>((uint)CppMsgId._CppMsg_GameServer_PARTNER, HandleStructMsg);
		}

		static void HandleStructMsg(CppMsgPartner protomsg)
		{
			GameManager gameMng = Singleton<GameManager>.Instance;

			if (protomsg.usAction == (ushort)(uint)actionType.actionQueryPartnerData)
			{
				gameMng.partnerData.UpdateOnlineFlag(protomsg);
				MessageHelper.Broadcast<int, int>(MessageName.WndSocialListItem, 1, 3);
			}

			if (protomsg.usAction == (ushort)(uint)actionType.actionPartnerOnline ||
				protomsg.usAction == (ushort)(uint)actionType.actionPartnerOffline)
			{
				gameMng.partnerData.UpdateOnlineFlag(protomsg);
				MessageHelper.Broadcast<int, int>(MessageName.WndSocialListItem, 1, 3);
			}
		}

		public static void SendQueryMsg()
		{
			// The outgoing type is CppMsgQueryBuiFriend, while incoming partner messages are read
			// as CppMsgPartner; both use the PARTNER id.
			CppMsgQueryBuiFriend protomsg= new CppMsgQueryBuiFriend() ;
			protomsg.usAction = (ushort)actionType.actionQueryPartnerData;
			protomsg.idTarget = 0;
			protomsg.idSubUser = 0;
			 MySingleton<CppInterface.CppMsgSender>.Instance.Send(protomsg, CppMsgId._CppMsg_GameServer_PARTNER);
		}
	}
}
