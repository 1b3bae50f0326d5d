using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One chat entry of the normal channels: channel badge, time and text. Subclasses bind the
/// entry.
/// </summary>
public abstract class ChatNormalChannelContentItem : MonoBehaviour
{
    public NdTextRich textContent;
    public Text textTime;
    public Button btnChannel;

    protected RectTransform m_RectTransform;
    protected Vector2 m_InitSize;
    protected ChatHistoryItem m_ChatHistoryItem;

    private void Awake()
    {
        m_RectTransform = GetComponent<RectTransform>();
        m_InitSize = m_RectTransform.rect.size;
    }

    public abstract void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem);

    /// <summary>
    /// Grows the item from its layout height to fit the text.
    /// </summary>
    protected void ResetRectSize()
    {
        m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, Mathf.Max(m_InitSize.y, textContent.preferredHeight));
    }
}
