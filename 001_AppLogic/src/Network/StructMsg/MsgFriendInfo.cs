/// <summary>
/// 好友信息消息处理
/// </summary>
using System;
using CppInterface;
using CppMsg;
using UnityEngine;
using Network.StructMsg;


namespace Network.StructMsg
{
	/// <summary>
	///好友信息消息包
	/// </summary>
	public class MsgFriendInfo
	{
		/// <summary>
		/// 好友信息消息
		/// </summary>
		public class MsgStruct : StructMsgBase
		{
			//对方角色ID
			public UInt32 idFriend;
			//造型
			public UInt32 dwLook;
			//等级
			public Byte ucLevel;
			//职业
			public Byte ucProfession;
			//pk 好友和配偶均为负值
			public Int16 sPk;
			//所在门派(高位）和在门派中的位置(低位）
			public UInt32 dwSynID_Rank;
			//夫妻名字
			public Byte[] szMate;
			//爵位
			public Byte ucNobilityRank;
			//操作 -1:正在匹配 -2:未匹配/取消匹配 -3:匹配成功
			public Byte ucAction;
			// 1:门派长老 2：门派演武堂精英 3：天下第一将 4：getin
			public Byte ucMemberTitle;
			//排名
			public UInt16 usRank;

			//以下2个为确定对方位置
			//状态
			public Int32 nStatus;             //若服务器返回，需确保要刷新此数据

			//挑战书
			public UInt16 usChallengePos;
		};

		/// <summary>
		/// 注册消息
		/// </summary>
		public static void RegisterHandler()
		{
			// Registered through the game network's handler manager with the struct itself as the
			// message type, unlike the protobuf handlers above; the handler body is empty, so id
			// 2033 is received and dropped.
			Singleton<GameManager>.Instance.gameNetwork.msgHandlerMgr.RegisterDelegate<MsgFriendInfo.MsgStruct>(
				2033,
				HandleStructMsg);
		}


		/// <summary>
		/// 处理消息
		/// </summary>
		static void HandleStructMsg(MsgStruct msg)
		{
		}
	};
}
