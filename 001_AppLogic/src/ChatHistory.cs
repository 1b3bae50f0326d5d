using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 聊天历史记录: the chat history of this session, kept in memory. Posted messages are kept by
/// channel, unposted world (pigeon) messages apart, and private messages by conversation.
/// </summary>
public class ChatHistory : IGameData
{
    /// <summary>
    /// One private conversation of the hero userName with playerName.
    /// </summary>
    public class ChatPrivateHistory
    {
        public string userName = string.Empty;
        public string playerName = string.Empty;
        public uint lookFace;
        public int unReadAmount;
        public List<ChatHistoryItem> chatPrivateHistory = new List<ChatHistoryItem>();
    }

    private Dictionary<ChatLogic.ChannelType, List<ChatHistoryItem>> m_ChannelHistories = new Dictionary<ChatLogic.ChannelType, List<ChatHistoryItem>>();

    /// <summary>
    /// Every posted message except the world channel's, in arrival order.
    /// </summary>
    private List<ChatHistoryItem> m_NormalHistory = new List<ChatHistoryItem>();

    private List<ChatHistoryItem> m_UnPostWorldChannel = new List<ChatHistoryItem>();

    private List<ChatPrivateHistory> m_ChatPrivateHistories = new List<ChatPrivateHistory>();

    /// <summary>
    /// The conversations, the one with the newest message first.
    /// </summary>
    public List<ChatPrivateHistory> ChatPrivateHistories
    {
        get { return m_ChatPrivateHistories; }
    }

    public override void GameInit()
    {
    }

    public override void GameReset()
    {
        m_ChannelHistories.Clear();
        m_NormalHistory.Clear();
        m_UnPostWorldChannel.Clear();
        m_ChatPrivateHistories.Clear();
    }

    public void AddChatHistoryItem(ChatHistoryItem item)
    {
        if (item.IsUnPost)
        {
            m_UnPostWorldChannel.Add(item);
            return;
        }

        List<ChatHistoryItem> channelHistory;
        if (!m_ChannelHistories.TryGetValue(item.ChannelType, out channelHistory))
        {
            channelHistory = new List<ChatHistoryItem>();
            m_ChannelHistories.Add(item.ChannelType, channelHistory);
        }
        channelHistory.Add(item);

        if (item.ChannelType != ChatLogic.ChannelType.World)
        {
            m_NormalHistory.Add(item);
        }

        if (item.ChannelType == ChatLogic.ChannelType.Private)
        {
            string strPlayerName = item.IsMeSend ? item.ReceiverName : item.SenderName;
            ChatPrivateHistory privateHistory = GetPrivateHistory(strPlayerName);
            if (privateHistory == null)
            {
                privateHistory = new ChatPrivateHistory();
                privateHistory.userName = item.AccountPlayerName;
                privateHistory.playerName = strPlayerName;
            }
            else
            {
                m_ChatPrivateHistories.Remove(privateHistory);
            }
            m_ChatPrivateHistories.Insert(0, privateHistory);
            privateHistory.chatPrivateHistory.Add(item);
            if (!item.IsMeSend)
            {
                privateHistory.lookFace = item.LookFace;
                privateHistory.unReadAmount++;
            }
        }
    }

    /// <summary>
    /// The posted messages of one channel, oldest first; ChatLogic.ChannelType.MaxCount gives
    /// those of every channel but the world channel.
    /// </summary>
    public List<ChatHistoryItem> GetChatHistoryByChannel(ChatLogic.ChannelType type)
    {
        if (type == ChatLogic.ChannelType.MaxCount)
        {
            return m_NormalHistory;
        }
        List<ChatHistoryItem> channelHistory;
        if (!m_ChannelHistories.TryGetValue(type, out channelHistory))
        {
            channelHistory = new List<ChatHistoryItem>();
            m_ChannelHistories.Add(type, channelHistory);
        }
        return channelHistory;
    }

    /// <summary>
    /// The unposted world messages of the page last received, in server order.
    /// </summary>
    public List<ChatHistoryItem> GetChatUnPostWorldChannel()
    {
        return m_UnPostWorldChannel;
    }

    public void ClearUnPostPigeonMsg()
    {
        m_UnPostWorldChannel.Clear();
    }

    public void ClearUnReadAmountPrivateChannelMsg(string strPlayerName)
    {
        ChatPrivateHistory privateHistory = GetPrivateHistory(strPlayerName);
        if (privateHistory != null)
        {
            privateHistory.unReadAmount = 0;
        }
    }

    /// <summary>
    /// The hero's conversation with strPlayerName, or null if there is none.
    /// </summary>
    public List<ChatHistoryItem> GetPrivateRecordByPlayerName(string strPlayerName)
    {
        ChatPrivateHistory privateHistory = GetPrivateHistory(strPlayerName);
        return privateHistory == null ? null : privateHistory.chatPrivateHistory;
    }

    public ChatPrivateHistory GetPrivateHistory(string strPlayerName)
    {
        string strHeroName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
        for (int i = 0; i < m_ChatPrivateHistories.Count; i++)
        {
            ChatPrivateHistory privateHistory = m_ChatPrivateHistories[i];
            if (privateHistory.playerName == strPlayerName && privateHistory.userName == strHeroName)
            {
                return privateHistory;
            }
        }
        return null;
    }
}
