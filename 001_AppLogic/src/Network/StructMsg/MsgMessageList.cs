/*
 * Stores pages of unposted world-channel messages from the game server in the chat history.
 * RegisterHandler routes MESSAGE_LIST packets to HandleStructMsg. The handler clears the stored
 * unposted messages on an empty reply or on the first page, turns each entry into a
 * ChatHistoryItem, and then broadcasts the page number to the UI.
 */
using System;

using GameLogic;
using CppMsg;
using UnityEngine;
using CppInterface;
using Network;

namespace Network.StructMsg
{
    class MsgMessageList
    {
		static public void RegisterHandler()
		{
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgMessageList>((ushort)CppMsgId._CppMsg_GameServer_MESSAGE_LIST,
				HandleStructMsg);
		}

		static void HandleStructMsg(CppMsgMessageList pProtobufMsg)
		{
			Debug.Log("MsgMessageList");
			// When the amount is zero the list is cleared and no UI broadcast is sent.
			if (pProtobufMsg.usAmount == 0)
			{
                GameDataPool.Instance.chatHistory.ClearUnPostPigeonMsg();
				return;
			}
			if (pProtobufMsg.usIndex == 0)
			{
                GameDataPool.Instance.chatHistory.ClearUnPostPigeonMsg();
			}
			for (int i = 0; i < pProtobufMsg.tMessages.Count; ++i)
			{
                CppMsgMessageList_Message_t tMessage = pProtobufMsg.tMessages[i];
				string szWords = StringEncodingConvert.GetUniStr(tMessage.szWords);
				ChatHistoryItem item = new ChatHistoryItem();
				item.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
				item.ChannelType = ChatLogic.ChannelType.World;
				item.SenderName = StringEncodingConvert.GetUniStr(tMessage.szName);
				item.SenderGuid = tMessage.idUser;
                item.IsUnPost = true;
				item.Cost = tMessage.nAddition;
				// The words must start with two characters, then the sender id, then "]>". For
				// example "<[12345]>hi" gives id 12345 and text "hi", and that id replaces the
				// idUser set above. Without "]>" IndexOf returns -1 and Substring throws.
				int ifValue = szWords.IndexOf("]>");
				item.SenderGuid = Convert.ToUInt64(szWords.Substring(2, ifValue - 2));
				item.ParseText(szWords.Substring(ifValue + 2));
				GameDataPool.Instance.chatHistory.AddChatHistoryItem(item);
			}
            MessageHelper.Broadcast<ushort>(MessageName.UI_RecvUnPostPigeonMsg,(ushort)pProtobufMsg.nPageNo);
		}
    }
}
