/*
 * Turns school-member messages into ST_MEMBERINFO records and hands each one to
 * GameManager.memberData.UpdateOnlineFlag. RegisterHandler hooks HandleStructMsg to the member
 * message id. The handler acts only when ucAmount is above zero and ucAction is 2, 3 or 4. It
 * decodes names with StringEncodingConvert.GetUniStr and narrows numeric fields with casts. After
 * each member it broadcasts WndSocialListItem with 1 and 2.
 */
using System;
using System.Collections.Generic;
using CppInterface;
using MSGSTR = System.Collections.Generic.List<byte[]>;
using CppMsg;

namespace Network.StructMsg
{
	public class MsgSchoolMember
	{
		public class MsgStruct : StructMsgBase
		{
			public byte ucAction;	
			public byte ucAmount;
			public UInt32 structMessage;
			
		};					

		/// <summary>
		/// Client-side record of one member, built fresh for each setMembers entry. Its fields
		/// mirror that entry after the casts below.
		/// </summary>
		public class ST_MEMBERINFO
		{
			public UInt32 idMember;
			public String szName;
			public String szMate;
			public byte ucLevel;
			public byte ucProfession;
			public byte ucBetrayalDays;
			public UInt16 usPkValue;
			public UInt16 usRank;
			public byte ucNobilityRank;
			public byte ucRelation;
			public byte ucStatus;
			public byte ucMemberTitle;	

			public UInt32 dwSynID_Rank;	
			public UInt32 dwLookFace;
			public UInt16 usStatus;
			public UInt16 usBattleLev;
			public Int32 nJoinDate;
			public UInt16 usChallengePos;
			public bool bBox;
		};

		public static void RegisterHandler()
		{
			MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgSchoolMember>((uint)CppInterface.CppMsgId._CppMsg_GameServer_MESSAGESCHOOLMEMBER, HandleStructMsg);
		}

        private static void HandleStructMsg(CppMsgSchoolMember protomsg)
		{
			GameManager gameMng = Singleton<GameManager>.Instance;

			// ucAmount only gates the work; the loops run over setMembers.Count. A nonzero
			// ucAmount with an empty list therefore does nothing, and the two counts need not
			// match.
			if( protomsg.ucAmount > 0 )
				{
					// Actions 2 and 4 are handled here and action 3 below, with identical copy
					// code; any other action is ignored.
					if (protomsg.ucAction == 2 || protomsg.ucAction == 4)
					{
						for (int i = 0; i < protomsg.setMembers.Count; i++)
						{
							ST_MEMBERINFO member = new ST_MEMBERINFO();
							member.idMember = protomsg.setMembers[i].idMember;
							// Both name fields go through GetUniStr, which turns the message's
							// byte buffers into strings.
							member.szName = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szName);
							member.szMate = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szMate);
							// In an unchecked context these casts keep only the low bits; for
							// example, a level of 300 becomes 44 in a byte.
							member.ucLevel = (byte)protomsg.setMembers[i].ucLevel;
							member.ucProfession = (byte)protomsg.setMembers[i].ucProfession;
							member.ucBetrayalDays = (byte)protomsg.setMembers[i].ucBetrayalDays;
							member.usPkValue = (ushort)protomsg.setMembers[i].usPkValue;
							member.usRank = (ushort)protomsg.setMembers[i].usRank;
							member.ucNobilityRank = (byte)protomsg.setMembers[i].ucNobilityRank;
							member.ucRelation = (byte)protomsg.setMembers[i].ucRelation;
							member.ucStatus = (byte)protomsg.setMembers[i].ucStatus;
							member.ucMemberTitle = (byte)protomsg.setMembers[i].ucMemberTitle;

							member.dwSynID_Rank = protomsg.setMembers[i].dwSynID_Rank;
							member.dwLookFace = protomsg.setMembers[i].dwLookFace;
							member.usStatus = (ushort)protomsg.setMembers[i].usStatus;
							member.usBattleLev = (ushort)protomsg.setMembers[i].usBattleLev;
							member.nJoinDate = protomsg.setMembers[i].nJoinDate;
							member.usChallengePos = (ushort)protomsg.setMembers[i].usChallengePos;
							// Any nonzero bBox becomes true.
							member.bBox = protomsg.setMembers[i].bBox != 0;
							// Members are passed on and broadcast one at a time, so a list of N
							// members triggers N WndSocialListItem broadcasts.
							gameMng.memberData.UpdateOnlineFlag(member);
							MessageHelper.Broadcast<int, int>(MessageName.WndSocialListItem, 1, 2);
						}
					}
					if (protomsg.ucAction == 3)
					{
						// This is the same copy as the loop above, so a change to the member
						// fields must be made in both loops.
						for (int i = 0; i < protomsg.setMembers.Count; i++)
						{
							
							ST_MEMBERINFO member = new ST_MEMBERINFO();
							member.idMember = protomsg.setMembers[i].idMember;
							member.szName = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szName);
							member.szMate = StringEncodingConvert.GetUniStr(protomsg.setMembers[i].szMate);
							member.ucLevel = (byte)protomsg.setMembers[i].ucLevel;
							member.ucProfession = (byte)protomsg.setMembers[i].ucProfession;
							member.ucBetrayalDays = (byte)protomsg.setMembers[i].ucBetrayalDays;
							member.usPkValue = (ushort)protomsg.setMembers[i].usPkValue;
							member.usRank = (ushort)protomsg.setMembers[i].usRank;
							member.ucNobilityRank = (byte)protomsg.setMembers[i].ucNobilityRank;
							member.ucRelation = (byte)protomsg.setMembers[i].ucRelation;
							member.ucStatus = (byte)protomsg.setMembers[i].ucStatus;
							member.ucMemberTitle = (byte)protomsg.setMembers[i].ucMemberTitle;

							member.dwSynID_Rank = protomsg.setMembers[i].dwSynID_Rank;
							member.dwLookFace = protomsg.setMembers[i].dwLookFace;
							member.usStatus = (ushort)protomsg.setMembers[i].usStatus;
							member.usBattleLev = (ushort)protomsg.setMembers[i].usBattleLev;
							member.nJoinDate = protomsg.setMembers[i].nJoinDate;
							member.usChallengePos = (ushort)protomsg.setMembers[i].usChallengePos;
							member.bBox = protomsg.setMembers[i].bBox != 0;
							gameMng.memberData.UpdateOnlineFlag(member);
							MessageHelper.Broadcast<int, int>(MessageName.WndSocialListItem, 1, 2);
						}
					}
				}
		}
	}
}
