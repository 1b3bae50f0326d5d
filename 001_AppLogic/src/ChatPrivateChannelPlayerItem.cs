using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One conversation in the private channel list: the other player's head and name, the last
/// message, its time and the unread count. A click opens the conversation.
/// </summary>
public class ChatPrivateChannelPlayerItem : MonoBehaviour
{
    public Image imgHead;
    public Text textPlayerName;
    public Text textContent;
    public Text textTime;
    public Text textUnRead;

    /// <summary>
    /// Set by the list; a property, so that no prefab wires it.
    /// </summary>
    public GUIChatArray guiChatArray { get; set; }

    private string m_PlayerName;
    private ulong m_PlayerID;

    /// <summary>
    /// Binds the conversation through its last message; lookFace is the other player's.
    /// </summary>
    public void SetChatHistoryItem(ChatHistoryItem historyItem, uint lookFace)
    {
        m_PlayerName = historyItem.IsMeSend ? historyItem.ReceiverName : historyItem.SenderName;
        m_PlayerID = historyItem.IsMeSend ? historyItem.ReceiverGuid : historyItem.SenderGuid;
        imgHead.sprite = UIResource.GetHeadSprite(lookFace);
        textPlayerName.text = m_PlayerName;
        textContent.text = historyItem.ContentText;
        textTime.text = DateTimeEx.GetTime(historyItem.TimeTick).ToString("MM-dd HH:mm");

        ChatHistory.ChatPrivateHistory privateHistory = GameDataPool.Instance.chatHistory.GetPrivateHistory(m_PlayerName);
        int nUnRead = privateHistory == null ? 0 : privateHistory.unReadAmount;
        textUnRead.gameObject.SetActive(nUnRead > 0);
        textUnRead.text = nUnRead.ToString();
    }

    public void OnClick()
    {
        guiChatArray.guiChatPrivateMain.SetData(m_PlayerName, (long)m_PlayerID);
        guiChatArray.ShowPrivateMainUI();
    }
}
