/*
 * Two chat line views for the main screen. The world-channel item shows a cost for unposted
 * messages, a 1-based line number and rich text, and copies the text's links into the text
 * component's link list. Clicking a link looks up the item, asks the server for it or opens a
 * market booth, and clicking elsewhere opens the full chat dialog. The normal-channel item shows a
 * channel icon, a relative time stamp and rich text with links, resets its rolling text, and opens
 * the chat dialog when its button is pressed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AppLogic.MainScene.Common;
using MyGUI.CommonDlg;

public class MainViewChatWorldChannelTextItem : ChatWorldChannelTextItem
{
    private void Awake()
    {
        // The rect and its starting size are taken once at wake-up, before any text is set.
        if (m_RectTransform == null)
        {
            m_RectTransform = GetComponent<RectTransform>();
        }
        m_InitSize = m_RectTransform.rect.size;
        textContent.IsEmotionAni = true;
    }
    
    private void Start()
    {
        // Link clicks and clicks outside links are routed to the overrides below.
        textContent.onHrefClick.AddListener(OnHrefClick);
        textContent.onNoneHrefClick.AddListener(onNoneClickLink);
    }

    public override void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
        if (historyItem.IsUnPost)
        {
            textCost.gameObject.SetActive(true);
            textCost.text = historyItem.Cost.ToString();
        }
        else
        {
            textCost.gameObject.SetActive(false);
        }
        // Text infos are cleared first so that a reused item keeps no links from its previous
        // message.
        textContent.ClearTextInfos();
        List<ChatHistoryItem.SpecialTextIndexInfo> evsinfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
        string showText = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.MainViewWorldChannelItemContent, historyItem, ref evsinfo);
        ChatHistoryItem.TransToTextRich(textContent, showText, 0, textContent.fontSize, textContent.fontSize, evsinfo);
        // Shown 1-based, so index 0 is displayed as 1.
        textIndex.text = ((indexItem + 1)).ToString();
        for (int i = 0; i < evsinfo.Count; i++)
        {
            var pTextIndexInfo = evsinfo[i];
            // Only link ranges become link infos. Their order in LinkInfos follows evsinfo, and
            // OnHrefClick looks them up by that position.
            if (pTextIndexInfo is ChatHistoryItem.LinkIndexInfo)
            {
                ChatHistoryItem.LinkIndexInfo tmp = pTextIndexInfo.CastTo<ChatHistoryItem.LinkIndexInfo>();
                NdTextRich.TextLinkIndexInfo info = null;
                // An item link that carries item details gets the item-specific info. Any other
                // link, or an item link without those details, gets the plain info, and both then
                // receive the shared range and data fields.
                if (tmp.lineType == GameGlobalDefine.LinkType.Item)
                {
                    var item = tmp as ChatHistoryItem.LinkIndexInfo_Item;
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
                }

                if (info == null)
                {
                    info = new NdTextRich.TextLinkIndexInfo();
                }
                info.endIndexPos = tmp.endIndexPos;
                info.longData = tmp.longData;
                info.lineType = tmp.lineType;
                info.startIndexPos = tmp.startIndexPos;
                info.stringData = tmp.stringData;
                textContent.LinkInfos.Add(info);
            }
        }
        ResetRectSize();
    }

    /// <summary>
    /// The link index string is parsed as a position in LinkInfos, so "2" picks the third link; a
    /// position at or past the count is ignored.
    /// </summary>
    public override void OnHrefClick(string linkIndex)
    {
        int i = System.Convert.ToInt32(linkIndex);
        if (i >= textContent.LinkInfos.Count)
        {
            return;
        }
        NdTextRich.TextLinkIndexInfo indexInfo = textContent.LinkInfos[i];
        GameGlobalDefine.LinkType type = indexInfo.lineType;
        switch (type)
        {
            case GameGlobalDefine.LinkType.Item:
                {
                    // With no hero data pool, or a link without item details, nothing happens.
                    // Otherwise longData is the item id: a locally known item opens its tip, and
                    // if it is not known, the server is asked for an item or a monster by type.
                    // Any other type does nothing.
                    if (Singleton<GameManager>.Instance.heroDataPool == null)
                    {
                        break;
                    }
                    var item = indexInfo as NdTextRich.TextLinkIndexInfo_Item;
                    if (item == null)
                    {
                        break;
                    }
                    Item itemcache = Singleton<GameManager>.Instance.heroDataPool.GetItem((uint)item.longData);
                    if (itemcache != null)
                    {
                        ND.OpenTip(itemcache, null);
                    }
                    else
                    {
                        if (item.itemtype == NdTextRich.PigeonMsgInfoType.Item)
                        {
                            Network.StructMsg.MsgQueryInfo.SendMsgQueryPigeonItemInfo((uint)item.longData, item.strItemName, item.strOwner);
                        }
                        else if (item.itemtype == NdTextRich.PigeonMsgInfoType.Monster)
                        {
                            Network.StructMsg.MsgQueryInfo.SendMsgQueryPigeonMonsterInfo((uint)item.longData, item.strItemName, item.strOwner);
                        }
                    }
                }
                break;
            case GameGlobalDefine.LinkType.Booth:
                {
                    CppMsg.CppMsgStrInfo initInfo = new CppMsg.CppMsgStrInfo();
                    // A booth link opens the market dialog on that booth id, marked as not entered
                    // from the social view.
                    initInfo.infos.Add("QueryBooth " + indexInfo.longData);
                    initInfo.infos.Add("IsEnteredFromSocialView no");
                    AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameMarketDlg, initInfo, AppLogic.AppMainScene.EnumSubDlg.GameChatDlg, false);
                }
                break;
            // Move-to and player-info links, like any type not listed, do nothing here.
            case GameGlobalDefine.LinkType.MoveTo:
            case GameGlobalDefine.LinkType.PlayerInfo:
                break;
        }
    }

    public override void onNoneClickLink(Vector2 pos)
    {
        // The full chat dialog is opened before the base handler runs.
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameChatDlg, null, AppLogic.AppMainScene.EnumSubDlg.GameMainDlg, false);
        base.onNoneClickLink(pos);
    }
}


//----------------------------------------------------------------------------------
public class MainViewChatNormalChannelContentItem : ChatNormalChannelContentItem
{
    public UnityEngine.UI.Button btnComponent;
    public RollingText rollingText;

    private void Start()
    {
        // A row opens the full chat dialog, as the world line does.
        btnComponent.onClick.AddListener(() => AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameChatDlg, null, AppLogic.AppMainScene.EnumSubDlg.GameMainDlg, false));
    }

    public override void SetChatHistoryItem(ChatHistoryItem historyItem, int indexItem)
    {
        // Any exception while filling the item is logged with its stack trace and leaves the item
        // as far as it got. A null history item returns at once and keeps the old content.
        try
        {
            if (historyItem == null)
                return;
            textContent.ClearTextInfos();
            if (btnChannel != null)
            {
                btnChannel.image.sprite = UIResource.GetMainViewChatChannelSprite(historyItem.ChannelType);
            }
            m_ChatHistoryItem = historyItem;
            System.DateTime tDateTime = DateTimeEx.GetTime((ulong)historyItem.TimeTick);
            string time = string.Empty;
            // Age bands: 2 or more whole days shows month and day, exactly 1 shows "昨天", and 0
            // days shows hours and minutes.
            int days = (int)(System.DateTime.Now - tDateTime).Days;
            // Days counts whole 24-hour periods, not calendar days. A message sent at 23:50 and
            // seen at 00:10 the next day gives 0 and shows "23:50", and one 30 hours old gives 1.
            // A time stamp in the future gives 0 or less and also shows hours and minutes.
            if (days > 1)
            {
                time = string.Format("{0:00}月{1:00}日", tDateTime.Month, tDateTime.Day);
            }
            else if (days > 0)
            {
                time = "昨天";
            }
            else
            {
                time = string.Format("{0:00}:{1:00}", tDateTime.Hour, tDateTime.Minute);
            }
            if (textTime != null)
            {
                textTime.text = time;
            }
            List<ChatHistoryItem.SpecialTextIndexInfo> evsinfo = new List<ChatHistoryItem.SpecialTextIndexInfo>();
            string msg = ChatHistoryItem.ParseText(ChatHistoryItem.DisplayContentStyleType.MainViewNormalChannelItemContent, historyItem, ref evsinfo);
            ChatHistoryItem.TransToTextRich(textContent, msg, 0, textContent.fontSize, 64, evsinfo, ChatHistoryItem.DisplayContentStyleType.MainViewNormalChannelItemContent);
            // Link infos here come from the history item's own SpecialTextIndexInfos list and are
            // copied the same way as for the world item.
            for (int i = 0; i < historyItem.SpecialTextIndexInfos.Count; i++)
            {
                //每句话让这个点击
                var pTextIndexInfo = historyItem.SpecialTextIndexInfos[i];
                if (pTextIndexInfo is ChatHistoryItem.LinkIndexInfo)
                {
                    ChatHistoryItem.LinkIndexInfo tmp = pTextIndexInfo.CastTo<ChatHistoryItem.LinkIndexInfo>();
                    NdTextRich.TextLinkIndexInfo info = null;
                    if (tmp.lineType == GameGlobalDefine.LinkType.Item)
                    {
                        var item = tmp as ChatHistoryItem.LinkIndexInfo_Item;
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
                    }

                    if (info == null)
                    {
                        info = new NdTextRich.TextLinkIndexInfo();
                    }
                    info.endIndexPos = tmp.endIndexPos;
                    info.longData = tmp.longData;
                    info.lineType = tmp.lineType;
                    info.startIndexPos = tmp.startIndexPos;
                    info.stringData = tmp.stringData;
                    textContent.LinkInfos.Add(info);
                }
            }
            
            // The rect is resized to the new text before the rolling text is reset.
            ResetRectSize();
            rollingText.Reset();
        }
        catch (Exception e)
        {
            LogModule.Error("MainViewChatNormalChannelContentItem SetChatHistoryItem Exception:{0}, Track:{1}", 
                                    e.Message, e.StackTrace);
        }
    }
}
