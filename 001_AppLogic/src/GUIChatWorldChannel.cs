/*
 * Drives the world channel window, which has three tabs selected by PostType. The posted tab shows
 * world-channel history; the unPost tab shows unposted messages fetched page by page from the
 * server; the send tab hides the list and opens panelSend. Tab buttons set the mode, recolour the
 * tab labels, toggle the underlines and rebuild. In unPost mode, scrolling the content more than
 * 10% of the viewport height past either end asks for the previous or next page. m_WaiteState
 * blocks repeated requests until a rebuild or a two-second timeout clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

/// <summary>
/// 聊天 世界频道界面 GUIChatWorldChannel
/// </summary>
public class GUIChatWorldChannel : GUIBaseWindow
{
    /// <summary>
    /// posted and unPost show lists; send hides the list, and page replies are ignored while it is
    /// selected.
    /// </summary>
    public enum PostType
    {
        unPost = 0,
        posted,
        send,
    }

    public Text txtUnPost;
    public Text txtPosted;
    public Text txtSend;
    public Transform btnUnPostLine;
    public Transform btnPostLine;
    public Transform btnSendLine;
    public NdScrollViewList contentScrollViewList;
    public WndPigeonSend panelSend;
    public Text txtUpPage;
    public Text txtDownPage;

    /// <summary>
    /// Starts on the posted tab, which OnShow and Flush also restore.
    /// </summary>
    private PostType m_PostType = PostType.posted;

    public ushort CurPage
    {
        get { return m_CurPage; }
    }
    /// <summary>
    /// 1-based page number; in unPost mode it follows the page index reported with each server
    /// reply.
    /// </summary>
    private ushort m_CurPage = 1;

    /// <summary>
    /// True after a page request, until RefreshContent runs or WaiteRequireMsg times it out; while
    /// set, no new request is sent and the page hints are not shown.
    /// </summary>
    private bool m_WaiteState = false;

    void Awake()
    {
        MessageHelper.AddListener<ushort>(MessageName.UI_RecvUnPostPigeonMsg, RecUnPostPigeonMsg);
        MessageHelper.AddListener(MessageName.UI_RefreshPostedPigeonMsg, RecPostedPigeonMsg);
        MessageHelper.AddListener(MessageName.UI_RecvPigeonMsg, RecPostedPigeonMsg);
        // Scroll callbacks are set here and cleared in OnDestroy.
        contentScrollViewList.OnScrollValueChange = ScrollRectPosChanged;
        contentScrollViewList.OnScrollEndEvent = ScrollEndEvent;
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<ushort>(MessageName.UI_RecvUnPostPigeonMsg, RecUnPostPigeonMsg);
        MessageHelper.RemoveListener(MessageName.UI_RefreshPostedPigeonMsg, RecPostedPigeonMsg);
        MessageHelper.RemoveListener(MessageName.UI_RecvPigeonMsg, RecPostedPigeonMsg);
        contentScrollViewList.OnScrollValueChange = null;
        contentScrollViewList.OnScrollEndEvent = null;
    }

    void Start()
    {
        StartCoroutine(WaiteRequireMsg());
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }

    /// <summary>
    /// Polls once per frame for the lifetime of the component; when a request is pending it waits
    /// two seconds and then clears the flag, so a reply that never arrives does not block paging.
    /// </summary>
    IEnumerator WaiteRequireMsg()
    {
        while (true)
        {
            if (m_WaiteState)
            {
                yield return new WaitForSeconds(2);
                m_WaiteState = false;
            }

            yield return null;
        }

    }


    /// <summary>
    /// Replies for unposted pages are dropped unless that tab is still selected.
    /// </summary>
    private void RecUnPostPigeonMsg(ushort pageIndex)
    {
        if (m_PostType != PostType.unPost)
            return;

        // The page index comes from the reply, not from the request, so item numbering follows
        // what the server returned.
        m_CurPage = pageIndex;
        RefreshContent();
    }

    private void RecPostedPigeonMsg()
    {
        if (m_PostType != PostType.posted)
            return;

        RefreshContent();
    }

    /// <summary>
    /// Switches to the unposted tab at page 1: it closes the send panel, shows the list, highlights
    /// the tab, empties cached unposted messages, rebuilds (showing an empty list), and requests
    /// page 1.
    /// </summary>
    public void OnBtnUnPost()
    {
        panelSend.CloseDialg();

        if (!contentScrollViewList.gameObject.activeInHierarchy)
        {
            contentScrollViewList.gameObject.SetActive(true);
        }

        m_CurPage = 1;
        m_PostType = PostType.unPost;
        txtPosted.color = Color.black;
        // The highlight colour for the selected tab; the other tabs return to black.
        txtUnPost.color = new Color(0.96862745f, 0.5137255f, 0.23137255f);
        txtSend.color = Color.black;
        btnUnPostLine.gameObject.SetActive(true);
        btnPostLine.gameObject.SetActive(false);
        btnSendLine.gameObject.SetActive(false);

        //请求
        GameDataPool.Instance.chatHistory.ClearUnPostPigeonMsg();
        RefreshContent();

        // The reply arrives later through RecUnPostPigeonMsg, which sets the page and rebuilds.
        Network.StructMsg.MsgAction.RequirePigeon(m_CurPage);

        m_WaiteState = false;
    }

    /// <summary>
    /// Switches to the posted tab and shows the locally held world history; the page hints are
    /// hidden because this tab does not page.
    /// </summary>
    public void OnBtnPosted()
    {
        panelSend.CloseDialg();
        if (!contentScrollViewList.gameObject.activeInHierarchy)
        {
            contentScrollViewList.gameObject.SetActive(true);
        }

        m_PostType = PostType.posted;
        txtUnPost.color = Color.black;
        txtPosted.color = new Color(0.96862745f, 0.5137255f, 0.23137255f);
        txtSend.color = Color.black;
        btnUnPostLine.gameObject.SetActive(false);
        btnPostLine.gameObject.SetActive(true);
        btnSendLine.gameObject.SetActive(false);

        RefreshContent();

        m_WaiteState = false;

        txtDownPage.gameObject.SetActive(false);
        txtUpPage.gameObject.SetActive(false);
    }

    /// <summary>
    /// Every time the window is shown it returns to the posted tab.
    /// </summary>
    protected override void OnShow(bool show)
    {
        base.OnShow(show);

        if (show)
        {
            OnBtnPosted();
        }
    }

    /// <summary>
    /// Clears the waiting flag and rebuilds. In posted mode it uses world history in reverse order;
    /// otherwise it uses the unposted list. Each row is added at the First display position.
    /// </summary>
    public void RefreshContent()
    {
        m_WaiteState = false;
        contentScrollViewList.DeleteAll();
        List<ChatHistoryItem> chatHistoryItems = new List<ChatHistoryItem>();

        if (m_PostType == PostType.posted)
        {
            List<ChatHistoryItem> hisItem = GameDataPool.Instance.chatHistory.GetChatHistoryByChannel(ChatLogic.ChannelType.World);

            //排序    
            for (int i = hisItem.Count - 1; i >= 0; i--)
            {
                // Copies into a new list so that reversing does not reorder the shared history.
                chatHistoryItems.Add(hisItem[i]);
            }
        }
        else
        {
            chatHistoryItems = GameDataPool.Instance.chatHistory.GetChatUnPostWorldChannel();
        }

        for (int i = 0; i < chatHistoryItems.Count; i++)
        {
            ChatHistoryItem historyItem = chatHistoryItems[i];
            // A null entry ends the rebuild at that point; rows for later entries are not added.
            if (historyItem == null)
                return;

            RectTransform rectTrans;

            rectTrans = contentScrollViewList.GetItemObj("Prefab/GUI/Chat/WorldChannelContentItem.prefab");
            rectTrans.gameObject.SetActive(true);

            ChatWorldChannelTextItem item = rectTrans.GetComponent<ChatWorldChannelTextItem>();
            if (item != null)
            {
                // Row number assumes 10 rows per page; for example, page 3 with i = 4 gives (3 -
                // 1) * 10 + 4 = 24.
                item.SetChatHistoryItem(historyItem,(m_CurPage - 1) * 10 + i);

                contentScrollViewList.AddItem(rectTrans, NdScrollViewList.DisplayPositionType.First);
            }
        }

    }

    /// <summary>
    /// Asks for the next page, or for the previous one but never below 1, then marks a request as
    /// pending.
    /// </summary>
    private void RequirePageData(bool isDownPage)
    {
        ushort pageIndex = m_CurPage;
        if(isDownPage)
        {
            pageIndex ++;
        }
        else
        {
            // m_CurPage - 1 is computed as int, so on page 1 it gives Max(1, 0) = 1 with no ushort
            // underflow, and page 1 is requested again.
            pageIndex = (ushort)Math.Max(1, m_CurPage - 1);
        }
        Network.StructMsg.MsgAction.RequirePigeon(pageIndex);
        m_WaiteState = true;
    }

    /// <summary>
    /// Called when a drag ends, and only acts in unPost mode. topPos is the content's anchored y
    /// plus half its height, and downPos is that y minus half its height. Example: with an 800-high
    /// viewport the threshold is 80, and content 1000 high at y = -600 gives topPos = -100, so the
    /// previous page is requested.
    /// </summary>
    public void ScrollEndEvent(PointerEventData eventData)
    {
        if (m_PostType == PostType.posted)
            return;

        float topPos = contentScrollViewList.scrollRect.content.anchoredPosition.y + contentScrollViewList.scrollRect.content.sizeDelta.y / 2;
        float downPos = contentScrollViewList.scrollRect.content.anchoredPosition.y - contentScrollViewList.scrollRect.content.sizeDelta.y / 2;

        // The two branches are exclusive; a request is made only if none is already pending.
        if(topPos < 0)
        {
            if (Mathf.Abs(topPos) > contentScrollViewList.scrollRect.viewport.rect.size.y * 0.1f)
            {
                if(!m_WaiteState)
                {
                    txtUpPage.gameObject.SetActive(true);
                    RequirePageData(false);
                }

            }
        }
        else if(downPos > 0)
        {
            // Symmetric case: downPos above the same 10% threshold requests the next page.
            if (Mathf.Abs(downPos) > contentScrollViewList.scrollRect.viewport.rect.size.y * 0.1f)
            {
                if (!m_WaiteState)
                {
                    RequirePageData(true);
                }
            }
        }
        
    }

    //滑动框当前位置
    public void ScrollRectPosChanged(Vector2 pos)
    {
        // Shares ScrollEndEvent's arithmetic, but only shows or hides the up and down hints. A
        // hint shows past the threshold when no request is pending, and hides again within it.
        // Neither hint changes while its own edge value stays on the other side of zero.
        if (m_PostType == PostType.posted)
            return;

        float topPos = contentScrollViewList.scrollRect.content.anchoredPosition.y + contentScrollViewList.scrollRect.content.sizeDelta.y / 2;

        if (topPos < 0)
        {
            if (Mathf.Abs(topPos) > contentScrollViewList.scrollRect.viewport.rect.size.y * 0.1f)
            {
                if(!m_WaiteState)
                    txtUpPage.gameObject.SetActive(true);
            }
            else
            {
                txtUpPage.gameObject.SetActive(false);
            }
        }

        float downPos = contentScrollViewList.scrollRect.content.anchoredPosition.y - contentScrollViewList.scrollRect.content.sizeDelta.y / 2;

        if (downPos > 0)
        {
            if (Mathf.Abs(downPos) > contentScrollViewList.scrollRect.viewport.rect.size.y * 0.1f)
            {
                if(!m_WaiteState)
                    txtDownPage.gameObject.SetActive(true);
            }
            else
            {
                txtDownPage.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opens the send panel and hides the list without rebuilding; page replies that arrive now are
    /// ignored because the mode is send.
    /// </summary>
    public void OpenSend()
    {
        panelSend.OpenDialg();
        if (contentScrollViewList.gameObject.activeInHierarchy)
        {
            contentScrollViewList.gameObject.SetActive(false);
        }

        m_PostType = PostType.send;
        txtUnPost.color = Color.black;
        txtPosted.color = Color.black;
        txtSend.color = new Color(0.96862745f, 0.5137255f, 0.23137255f);
        btnUnPostLine.gameObject.SetActive(false);
        btnPostLine.gameObject.SetActive(false);
        btnSendLine.gameObject.SetActive(true);
    }

    void OnGUI()
    {
    }

    /// <summary>
    /// A flush always returns the window to the posted tab and rebuilds it.
    /// </summary>
    public override void Flush()
    {
        base.Flush();

        OnBtnPosted();


    }

}
