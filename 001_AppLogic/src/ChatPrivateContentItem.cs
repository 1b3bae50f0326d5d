using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// One message of a private conversation: the hero's own on one side, the other player's (with
/// his head) on the other, and the time above it when 5 minutes passed since the message before.
/// </summary>
public class ChatPrivateContentItem : MonoBehaviour
{
    const ulong kShowTimeInterval = 300;

    public GameObject myContent;
    public NdTextRich myText;
    public GameObject otherContent;
    public NdTextRich otherText;
    public Image otherHead;
    public Text textTime;

    void Start()
    {
        myText.onHrefClick.AddListener(OnMyHrefClick);
        otherText.onHrefClick.AddListener(OnOtherHrefClick);
    }

    /// <summary>
    /// lastTimeTick is the previous message's time (0 for the first).
    /// </summary>
    public void SetChatHistoryItem(ChatHistoryItem historyItem, ulong lastTimeTick)
    {
        bool bMe = historyItem.IsMeSend;
        myContent.SetActive(bMe);
        otherContent.SetActive(!bMe);
        if (!bMe)
        {
            otherHead.sprite = UIResource.GetHeadSprite(historyItem.LookFace);
        }

        NdTextRich text = bMe ? myText : otherText;
        text.ClearTextInfos();
        List<ChatHistoryItem.SpecialTextIndexInfo> evsinfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        string showText = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.privatePlayerItemContent, historyItem, ref evsinfo);
        ChatHistoryItem.TransToTextRich(text, showText, 0, text.fontSize, text.fontSize, evsinfo);
        ChatWorldChannelTextItem.AddLinkInfos(text, evsinfo);

        bool bShowTime = historyItem.TimeTick >= lastTimeTick + kShowTimeInterval;
        textTime.gameObject.SetActive(bShowTime);
        textTime.text = DateTimeEx.GetTime(historyItem.TimeTick).ToString("MM-dd HH:mm");
    }

    void OnMyHrefClick(string linkIndex)
    {
        GUIChatArray.OnHrefClick(myText, linkIndex);
    }

    void OnOtherHrefClick(string linkIndex)
    {
        GUIChatArray.OnHrefClick(otherText, linkIndex);
    }
}
