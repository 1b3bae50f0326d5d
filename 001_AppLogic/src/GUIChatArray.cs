/*
 * Controls the chat window. Init reads the strings it is opened with and shows either one private
 * conversation or the channel page. ShowChatUI, ShowPrivateMainUI and ShowEmotionUI switch which
 * child views are active. Awake stores the instance in a static field, so the static OnHrefClick,
 * given a rich text and a link index, can reach the private-chat tip. Item and booth links work
 * without that field.
 */
using UnityEngine;

/// <summary>
/// 聊天面板 GUIChatArray: the chat window (GameChatDlg). It switches between the channel page,
/// a private conversation and the emotion picker, and handles clicks on links in chat text.
/// </summary>
public class GUIChatArray : GUIBaseWindow
{
    public GUIChat guiChat;
    public GUIChatPrivateMain guiChatPrivateMain;
    public GUIEmotion guiEmotion;
    public GUIPrivateChannelTip guiPrivateChannelTip;

    private static GUIChatArray s_Instance;

    void Awake()
    {
        // The newest window to wake replaces the stored instance. OnHrefClick reads it and ignores
        // player links while it is null.
        s_Instance = this;
    }

    /// <summary>
    /// initInfo holds "key value" strings: "WorldChannel" opens the world channel, "isPrivate yes
    /// NAME" the conversation with NAME, and "IsEnteredFromSocialView yes" or
    /// "IsEnteredFromMarketBoothDlg yes" say where its return button goes.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);

        string strPrivateName = null;
        bool bWorldChannel = false;
        // Both return flags are cleared before parsing, so a reused window does not keep the
        // origin set by an earlier opening.
        guiChatPrivateMain.IsEnteredFromSocialView = false;
        guiChatPrivateMain.IsEnteredFromMarketBoothDlg = false;
        if (initInfo != null)
        {
            for (int i = 0; i < initInfo.infos.Count; i++)
            {
                string strInfo = initInfo.infos[i];
                if (strInfo == "WorldChannel")
                {
                    bWorldChannel = true;
                }
                else if (strInfo.StartsWith("isPrivate yes "))
                {
                    // Everything after the prefix is the name, spaces included. If several
                    // isPrivate entries are present, the last one wins.
                    strPrivateName = strInfo.Substring("isPrivate yes ".Length);
                }
                else if (strInfo == "IsEnteredFromSocialView yes")
                {
                    guiChatPrivateMain.IsEnteredFromSocialView = true;
                }
                else if (strInfo == "IsEnteredFromMarketBoothDlg yes")
                {
                    guiChatPrivateMain.IsEnteredFromMarketBoothDlg = true;
                }
            }
        }

        // An empty name after the prefix counts as no private target, so "isPrivate yes " alone
        // opens the channel page. A private target also overrides WorldChannel.
        if (!string.IsNullOrEmpty(strPrivateName))
        {
            guiChatPrivateMain.SetData(strPrivateName, 0);
            ShowPrivateMainUI();
        }
        else
        {
            ShowChatUI();
            // The filter is set only for WorldChannel, after ShowChatUI has activated the page.
            // Its setter then refreshes the page. Without WorldChannel the page keeps the filter
            // it already had.
            if (bWorldChannel)
            {
                guiChat.ChannelFilter = ChatLogic.ChannelType.World;
            }
        }
    }

    public void ShowChatUI()
    {
        guiEmotion.gameObject.SetActive(false);
        guiChatPrivateMain.gameObject.SetActive(false);
        guiChat.gameObject.SetActive(true);
    }

    public void ShowPrivateMainUI()
    {
        guiEmotion.gameObject.SetActive(false);
        guiChat.gameObject.SetActive(false);
        guiChatPrivateMain.gameObject.SetActive(true);
    }

    public void ShowSocialPanel()
    {
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameSocialDlg, null, AppLogic.AppMainScene.EnumSubDlg.GameMainDlg, false);
    }

    /// <summary>
    /// Opens the emotion picker; the picked code ("#07") goes to onPicked.
    /// </summary>
    public void ShowEmotionUI(System.Action<string> onPicked)
    {
        // The callback is set before the picker is shown. Unlike the other two Show methods, this
        // leaves the channel page and the conversation view as they are.
        guiEmotion.delegateAction = onPicked;
        guiEmotion.gameObject.SetActive(true);
    }

    /// <summary>
    /// A click on link number linkIndex of text: a player opens the private-chat tip, an item its
    /// tip (or a query for it), a booth the market.
    /// </summary>
    public static void OnHrefClick(NdTextRich text, string linkIndex)
    {
        // linkIndex is the decimal position in text.LinkInfos. An index at or past the end is
        // ignored.
        int i = System.Convert.ToInt32(linkIndex);
        if (i >= text.LinkInfos.Count)
        {
            return;
        }
        NdTextRich.TextLinkIndexInfo indexInfo = text.LinkInfos[i];
        switch (indexInfo.lineType)
        {
            case GameGlobalDefine.LinkType.PlayerInfo:
                // Clicks on the hero's own name open nothing.
                if (s_Instance != null && indexInfo.stringData != Singleton<GameManager>.Instance.heroDataPool.HeroName)
                {
                    s_Instance.guiPrivateChannelTip.SetData(indexInfo.stringData, indexInfo.longData);
                    s_Instance.guiPrivateChannelTip.Show(Input.mousePosition);
                }
                break;
            case GameGlobalDefine.LinkType.Item:
                {
                    NdTextRich.TextLinkIndexInfo_Item item = indexInfo as NdTextRich.TextLinkIndexInfo_Item;
                    if (item == null)
                    {
                        break;
                    }
                    // The link's longData is used as the item id. An item the hero holds opens its
                    // tip at once. Otherwise the server is queried by item or monster type, and
                    // any other type does nothing.
                    Item itemcache = Singleton<GameManager>.Instance.heroDataPool.GetItem((uint)item.longData);
                    if (itemcache != null)
                    {
                        ND.OpenTip(itemcache, null);
                    }
                    else if (item.itemtype == NdTextRich.PigeonMsgInfoType.Item)
                    {
                        Network.StructMsg.MsgQueryInfo.SendMsgQueryPigeonItemInfo((uint)item.longData, item.strItemName, item.strOwner);
                    }
                    else if (item.itemtype == NdTextRich.PigeonMsgInfoType.Monster)
                    {
                        Network.StructMsg.MsgQueryInfo.SendMsgQueryPigeonMonsterInfo((uint)item.longData, item.strItemName, item.strOwner);
                    }
                }
                break;
            case GameGlobalDefine.LinkType.Booth:
                {
                    CppMsg.CppMsgStrInfo initInfo = new CppMsg.CppMsgStrInfo();
                    // For longData 123 the market dialog gets "QueryBooth 123", and its "no" entry
                    // marks it as not opened from the social view.
                    initInfo.infos.Add("QueryBooth " + indexInfo.longData);
                    initInfo.infos.Add("IsEnteredFromSocialView no");
                    AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameMarketDlg, initInfo, AppLogic.AppMainScene.EnumSubDlg.GameChatDlg, false);
                }
                break;
        }
    }
}
