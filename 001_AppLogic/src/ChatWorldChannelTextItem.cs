using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// One world-channel (pigeon) entry: its index, its cost while unposted, and its text with
/// clickable links. The chat panel's world list uses it as is; the main view derives from it.
/// </summary>
public class ChatWorldChannelTextItem : MonoBehaviour
{
    public NdTextRich textContent;
    public Text textCost;
    public Text textIndex;

    protected RectTransform m_RectTransform;
    protected Vector2 m_InitSize;
    protected ChatHistoryItem m_ChatHistoryItem;

    private void Awake()
    {
        m_RectTransform = GetComponent<RectTransform>();
        m_InitSize = m_RectTransform.rect.size;
    }

    private void Start()
    {
        textContent.onHrefClick.AddListener(OnHrefClick);
        textContent.onNoneHrefClick.AddListener(onNoneClickLink);
    }

    /// <summary>
    /// Binds one entry; indexItem is the zero-based row, shown one-based.
    /// </summary>
    public virtual void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
        m_ChatHistoryItem = historyItem;
        textCost.gameObject.SetActive(historyItem.IsUnPost);
        textCost.text = historyItem.Cost.ToString();
        textIndex.text = (indexItem + 1).ToString();

        textContent.ClearTextInfos();
        List<ChatHistoryItem.SpecialTextIndexInfo> evsinfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        string showText = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.worldChannelItemContent, historyItem, ref evsinfo);
        ChatHistoryItem.TransToTextRich(textContent, showText, 0, textContent.fontSize, textContent.fontSize, evsinfo);
        AddLinkInfos(textContent, evsinfo);
        ResetRectSize();
    }

    /// <summary>
    /// Adds a click target for each link span, in order, so a clicked href index finds its link.
    /// </summary>
    public static void AddLinkInfos(NdTextRich text, List<ChatHistoryItem.SpecialTextIndexInfo> evsinfo)
    {
        for (int i = 0; i < evsinfo.Count; i++)
        {
            ChatHistoryItem.LinkIndexInfo link = evsinfo[i] as ChatHistoryItem.LinkIndexInfo;
            if (link == null)
            {
                continue;
            }
            NdTextRich.TextLinkIndexInfo info;
            ChatHistoryItem.LinkIndexInfo_Item item = link as ChatHistoryItem.LinkIndexInfo_Item;
            if (item != null)
            {
                info = new NdTextRich.TextLinkIndexInfo_Item()
                {
                    itemtype = (NdTextRich.PigeonMsgInfoType)item.itemtype,
                    strOwner = item.strOwner,
                    unItemId = item.unItemId,
                    strItemName = item.strItemName
                };
            }
            else
            {
                info = new NdTextRich.TextLinkIndexInfo();
            }
            info.startIndexPos = link.startIndexPos;
            info.endIndexPos = link.endIndexPos;
            info.lineType = link.lineType;
            info.longData = link.longData;
            info.stringData = link.stringData;
            text.LinkInfos.Add(info);
        }
    }

    public virtual void OnHrefClick(string linkIndex)
    {
        GUIChatArray.OnHrefClick(textContent, linkIndex);
    }

    public virtual void onNoneClickLink(Vector2 pos)
    {
    }

    /// <summary>
    /// Grows the item from its layout height to fit the text.
    /// </summary>
    protected void ResetRectSize()
    {
        m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, Mathf.Max(m_InitSize.y, textContent.preferredHeight));
    }
}
