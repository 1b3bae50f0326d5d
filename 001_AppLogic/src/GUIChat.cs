using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 聊天频道页 GUIChat: the channel page of the chat window. ChannelFilter picks what it shows:
/// World the pigeon list, Private the conversations, any other channel its messages in the
/// normal view (MaxCount: every channel but the world channel).
/// </summary>
public class GUIChat : MonoBehaviour
{
    public GUIChatWorldChannel worldChannelView;
    public GUIChatNormalChannelView normalChannelView;
    public GUIChatPrivateChannelPlayerView privateChannelView;

    private ChatLogic.ChannelType m_ChannelFilter = ChatLogic.ChannelType.MaxCount;

    public ChatLogic.ChannelType ChannelFilter
    {
        get { return m_ChannelFilter; }
        set
        {
            m_ChannelFilter = value;
            Refresh();
        }
    }

    void Awake()
    {
        MessageHelper.AddListener(MessageName.UI_RecvNormalMsg, RefreshNormalChannel);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.UI_RecvNormalMsg, RefreshNormalChannel);
    }

    void OnEnable()
    {
        Refresh();
    }

    /// <summary>
    /// The channel tabs pass the ChatLogic.ChannelType number.
    /// </summary>
    public void OnBtnChannel(int nChannelType)
    {
        ChannelFilter = (ChatLogic.ChannelType)nChannelType;
    }

    void Refresh()
    {
        worldChannelView.gameObject.SetActive(m_ChannelFilter == ChatLogic.ChannelType.World);
        privateChannelView.gameObject.SetActive(m_ChannelFilter == ChatLogic.ChannelType.Private);
        normalChannelView.gameObject.SetActive(m_ChannelFilter != ChatLogic.ChannelType.World
            && m_ChannelFilter != ChatLogic.ChannelType.Private);
        RefreshNormalChannel();
    }

    /// <summary>
    /// Writes the filtered messages into the normal view, one per line after its channel name,
    /// with their links clickable.
    /// </summary>
    void RefreshNormalChannel()
    {
        if (!normalChannelView.gameObject.activeInHierarchy)
        {
            return;
        }

        NdTextRich chatText = normalChannelView.chatText;
        chatText.ClearTextInfos();
        StringBuilder sb = new StringBuilder();
        List<ChatHistoryItem.SpecialTextIndexInfo> links = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        List<ChatHistoryItem> items = GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(m_ChannelFilter);
        for (int i = 0; i < items.Count; i++)
        {
            sb.Append('[').Append(ChatLogic.GetChannelName(items[i].ChannelType)).Append(']');
            List<ChatHistoryItem.SpecialTextIndexInfo> evsinfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
            string line = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.normalChannelItemContent, items[i], ref evsinfo);
            for (int j = 0; j < evsinfo.Count; j++)
            {
                ChatHistoryItem.LinkIndexInfo link = evsinfo[j] as ChatHistoryItem.LinkIndexInfo;
                if (link != null)
                {
                    link.startIndexPos += sb.Length;
                    link.endIndexPos += sb.Length;
                    links.Add(link);
                }
            }
            sb.Append(line).Append('\n');
        }
        ChatHistoryItem.TransToTextRich(chatText, sb.ToString(), 0, chatText.fontSize, chatText.fontSize, links);
        ChatWorldChannelTextItem.AddLinkInfos(chatText, links);
    }
}
