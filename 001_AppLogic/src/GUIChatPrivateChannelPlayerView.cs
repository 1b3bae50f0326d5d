/*
 * Lists the private conversations of the current hero as one scroll-list entry per partner.
 * RefreshContent rebuilds the whole list from the private chat history each time a private message
 * arrives and each time the window is shown. Rows are created asynchronously through the scroll
 * list, and each row is given the last message of its conversation.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 聊天 密聊频道玩家列表界面 GUIChatPrivateChannelPlayerView
/// </summary>
public class GUIChatPrivateChannelPlayerView : GUIBaseWindow
{
    public static ulong testID = 999;

    /// <summary>
    /// Passed on to every created row.
    /// </summary>
    public GUIChatArray guiChatArray;

    public NdScrollViewList contentScrollViewList;

    /// <summary>
    /// The listener is paired with the removal in OnDestroy, so a destroyed window no longer
    /// receives refresh calls.
    /// </summary>
    private void Awake()
    {
        MessageHelper.AddListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    private void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }

    public void RefreshContent()
    {
        // A hidden window skips the rebuild; OnShow calls RefreshContent again when the window
        // becomes visible, so no update is lost.
        if (!gameObject.activeInHierarchy)
            return;

        // Clears all existing rows so that each refresh shows the history's current state without
        // duplicates.
        contentScrollViewList.DeleteAll();
        List<ChatHistory.ChatPrivateHistory> chatPrivateHistories = GameDataPool.Instance.chatHistory.ChatPrivateHistories;
        // Walks the history from its last entry back to its first, adding each row at the First
        // display position.
        for (int i = chatPrivateHistories.Count - 1; i >= 0; i--)
        {
            ChatHistory.ChatPrivateHistory historyItem = chatPrivateHistories[i];
            // A null or empty conversation is skipped; the newer ones after it are still shown.
            if (historyItem == null || historyItem.chatPrivateHistory.Count == 0)
                continue;

            // Only conversations whose userName equals the logged-in hero's name are listed, so
            // history kept for other characters is hidden.
            if (historyItem.userName != Singleton<GameManager>.Instance.heroDataPool.HeroName)
                continue;

            //异步创建的方法
            ActionScrollView<object> itemAction = (objParm) =>
            {
                // historyItem is declared inside the loop body, so each queued lambda captures its
                // own conversation and not the final one.
                ChatPrivateChannelPlayerItem item;

                Component obj = contentScrollViewList.GetItemObj("Prefab/GUI/Chat/PrivateChannelPlayerItem.prefab");

                obj.gameObject.SetActive(true);
                item = obj.GetComponent<ChatPrivateChannelPlayerItem>();
                if (item != null)
                {
                    item.guiChatArray = guiChatArray;

                    // Index Count - 1 is valid here because empty conversations were skipped
                    // above.
                    item.SetChatHistoryItem(historyItem.chatPrivateHistory[historyItem.chatPrivateHistory.Count - 1], historyItem.lookFace);
                }

                return obj.GetComponent<RectTransform>();
            };

            // Creation is deferred: the scroll list runs itemAction later to build the row.
            contentScrollViewList.AddItemAsyc(itemAction, historyItem, NdScrollViewList.DisplayPositionType.First);
        }
    }

    /// <summary>
    /// Showing the window always triggers a fresh rebuild.
    /// </summary>
    protected override void OnShow(bool show)
    {
        base.OnShow(show);

        if (show)
        {
            RefreshContent();
        }
    }

    void OnGUI()
    {
    }
}
