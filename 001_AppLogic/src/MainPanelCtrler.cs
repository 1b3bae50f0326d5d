using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Main panel of the game main view: offline it shows the server choice (offlineContent);
/// online, the newest world (pigeon) message and the newest messages of the other channels.
/// </summary>
public class MainPanelCtrler : MonoBehaviour
{
    const string kChatItemPrefabPath = "Prefab/GUI/GameMain/MainViewChatItem.prefab";
    const int kMaxChatItemCount = 5;

    public GameObject worldChannel;
    public MainViewChatWorldChannelTextItem worldChannelItem;
    public MainViewOfflinePanel offlineContent;
    public GameObject onlineContent;
    public NdScrollViewList chatScrollViewList;

    public void Init(bool bOnLine)
    {
        onlineContent.SetActive(bOnLine);
        if (bOnLine)
        {
            offlineContent.gameObject.SetActive(false);
        }
        else
        {
            // The recent servers are kept per box account and passport, and the passport may have
            // changed since the last time.
            Singleton<GameManager>.Instance.serverListData.LoadRecentListState();
            offlineContent.Init();
        }
        RefreshWorldChatChannel();
    }

    /// <summary>
    /// Shows the newest kMaxChatItemCount messages of the channel (MaxCount: every channel but
    /// the world channel), oldest at the top.
    /// </summary>
    public void RefreshChatContent(ChatLogic.ChannelType type)
    {
        DeleteAllChatItem();
        List<ChatHistoryItem> items = GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(type);
        for (int i = Mathf.Max(0, items.Count - kMaxChatItemCount); i < items.Count; i++)
        {
            RectTransform rectTrans = chatScrollViewList.GetItemObj(kChatItemPrefabPath);
            rectTrans.gameObject.SetActive(true);
            MainViewChatNormalChannelContentItem item = rectTrans.GetComponent<MainViewChatNormalChannelContentItem>();
            if (item != null)
            {
                item.SetChatHistoryItem(items[i], i);
                chatScrollViewList.AddItem(rectTrans, NdScrollViewList.DisplayPositionType.Last);
            }
        }
    }

    /// <summary>
    /// Shows the world line while online, with the newest posted world message (empty until one is
    /// posted); a click on it opens the chat dialog.
    /// </summary>
    public void RefreshWorldChatChannel()
    {
        List<ChatHistoryItem> items = GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(ChatLogic.ChannelType.World);
        worldChannel.SetActive(Singleton<GameManager>.Instance.OnLineState);
        if (Singleton<GameManager>.Instance.OnLineState && items.Count > 0)
        {
            worldChannelItem.SetChatHistoryItem(items[items.Count - 1], 0);
        }
    }

    public void DeleteAllChatItem()
    {
        chatScrollViewList.DeleteAll();
    }
}
