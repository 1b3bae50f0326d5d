/*
 * Requests and receives details of one syndicate member by name. SendQuery sends a SYNMEMBERINFO
 * packet carrying the GB-encoded name. RegisterHandler routes replies with the same id to
 * HandleStructMsg. The handler copies the reply into a new SynMemberInfo, casting numbers to the
 * stored widths and converting names to Unicode, and passes it to synMemberData.
 */
using GameLogic;
using GameLogic.LogicObj;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    public class MsgSynMemberInfo
    {
		static public void RegisterHandler()
		{
			MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgSynMemberInfo>((ushort)CppMsgId._CppMsg_GameServer_SYNMEMBERINFO,
				HandleStructMsg);
		}


		static public void SendQuery(string name)
		{
            // A name of 16 or more C# string characters is dropped and nothing is sent.
            if (name.Length >= 16)
                return;

			CppMsgSynMemberInfo protomsg = new CppMsgSynMemberInfo();
			protomsg.szName = StringEncodingConvert.ConvertToGb(name);
			MySingleton<CppMsgSender>.Instance.Send(protomsg, CppMsgId._CppMsg_GameServer_SYNMEMBERINFO);

		}

		static void HandleStructMsg(CppMsgSynMemberInfo protomsg)
		{
			SynMemberInfo info = new SynMemberInfo();
			info.dwLookFace = protomsg.dwLookFace;
			info.nEudProfferSort = (byte)protomsg.nEudProfferSort;
			info.nStatus = protomsg.nStatus;
			info.nTotalProfferSort = (byte)protomsg.nTotalProfferSort;
			info.sPk = (short)protomsg.sPk;
			info.szMate = StringEncodingConvert.GetUniStr(protomsg.szMate);
			info.szName = StringEncodingConvert.GetUniStr(protomsg.szName);
			info.ucLevel = (byte)protomsg.ucLevel;
			info.ucNobilityRank = (byte)protomsg.ucNobilityRank;
			info.ucProfession = (byte)protomsg.ucProfession;
			info.usChallengePos = (ushort)protomsg.usChallengePos;
			info.usRank = (ushort)protomsg.usRank;

			// All fields are filled before the object is handed over, so the receiver gets a
			// complete record.
			Singleton<GameManager>.Instance.synMemberData.SetSynMemberInfoTo(info);
		}
    }
}
