/*
 * Runs the private chat window for a single partner, whose name is set through SetData and used as
 * the key for sending, history lookup and leave-word deletion. Typed text is checked as it
 * changes. OnBtnSendMsg sends the text and, on success, records the message locally and rebuilds
 * the list. Incoming private messages rebuild the list through a message listener. OnBtnReturn
 * uses the two entry flags to choose the view to return to.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 聊天 密聊频道 主界面 GUIChatPrivateChannelMain
/// </summary>
public class GUIChatPrivateMain : GUIBaseWindow
{
    public GUIChatArray guiChatArray;

    public UnityEngine.UI.Text textPlayerName;
    public UnityEngine.UI.InputField inputField;

    public NdScrollViewList contNdScrollViewList;

    private string m_PlayerName;

    /// <summary>
    /// Checked first by OnBtnReturn, so it takes precedence over IsEnteredFromMarketBoothDlg when
    /// both are set.
    /// </summary>
    public bool IsEnteredFromSocialView { get; set; }

    public bool IsEnteredFromMarketBoothDlg { get; set; }

    private void Awake()
    {
        MessageHelper.AddListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    private void OnDestroy()
    {
        MessageHelper.RemoveListener(MessageName.UI_RecvPrivateMsg, RefreshContent);
    }

    /// <summary>
    /// Pressing Return sends the message, exactly like the send button.
    /// </summary>
    public override void HandleInput()
    {
        if (UnityEngine.Input.GetKeyDown(KeyCode.Return))
        {
            OnBtnSendMsg();
        }
    }

    /// <summary>
    /// Hides this window and then opens one of three views: the social panel, the market-booth
    /// return, or the chat UI filtered to the private channel.
    /// </summary>
    public void OnBtnReturn()
    {
        gameObject.SetActive(false);
        if (IsEnteredFromSocialView)
        {
            guiChatArray.ShowSocialPanel();
        }
        else if (IsEnteredFromMarketBoothDlg)
        {
            guiChatArray.BtnReturnClick();
        }
        else
        {
            guiChatArray.ShowChatUI();
            // The filter is set after ShowChatUI, so the chat view opens on the private channel.
            guiChatArray.guiChat.ChannelFilter = ChatLogic.ChannelType.Private;
        }
    }

    public void OnBtnSocial()
    {
        AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.GameSocialDlg, null, AppLogic.AppMainScene.EnumSubDlg.GameMainDlg, false);
    }

   
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
    }

    public void OnBtnEmotion()
    {
        guiChatArray.ShowEmotionUI(EmotionCallBack);
    }

    public void EmotionCallBack(string text)
    {
        inputField.text += text;
    }

    /// <summary>
    /// Last input that passed the checks; rejected edits are rolled back to this value.
    /// </summary>
    string m_oldText = string.Empty;
    /// <summary>
    /// Each change is undone if the text contains emoji, or if it exceeds 100 bytes in GB2312. In
    /// GB2312 a Chinese character takes 2 bytes and ASCII takes 1, so 50 Chinese characters or 100
    /// ASCII characters are accepted but 51 Chinese characters are not.
    /// </summary>
    public void InputTextChanged()
    {
        if (ChatLogic.isContainEmojiCharacter(inputField.text))
        {
            inputField.text = m_oldText;
        }
        else
        {
            if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(inputField.text).Length > 100)
            {
                inputField.text = m_oldText;
            }
            else
            {
                m_oldText = inputField.text;
            }
        }
    }

    public void OnBtnSendMsg()
    {
        // Trimming means that input made only of whitespace counts as empty and is refused with a
        // tip.
        string strMsg = inputField.text.Trim();
        if (string.IsNullOrEmpty(strMsg))
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("发送信息不能为空", 2.0f);
            return;
        }

        if (ChatLogic.isContainEmojiCharacter(strMsg))
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("不支持自带的Emoji表情", 2.0f);
            return;
        }

        // Sends from the hero to m_PlayerName; a result not handled below shows no tip.
        Network.StructMsg.MsgTalk.SendMsgError result = Network.StructMsg.MsgTalk.SendMsg(2001, Singleton<GameManager>.Instance.heroDataPool.HeroName, m_PlayerName, strMsg);
        if (result == Network.StructMsg.MsgTalk.SendMsgError.Sucess)
        {
            // On success the message is added to local history as a private message from the hero
            // to the partner, with sender guid 0. The input is then cleared and the list redrawn
            // so the message appears at once.
            ChatHistoryItem chItem = new ChatHistoryItem();

            chItem.AccountPlayerName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
            chItem.ChannelType = ChatLogic.ChannelType.Private;
            chItem.SenderGuid = 0;
            chItem.SenderName = Singleton<GameManager>.Instance.heroDataPool.HeroName;
            chItem.ReceiverName = m_PlayerName;

            // The creation time from DateTimeEx is cast to uint for TimeTick.
            chItem.TimeTick = (uint)DateTimeEx.GetCreatetime();
            chItem.ParseText(strMsg);
            GameDataPool.Instance.chatHistory.AddChatHistoryItem(chItem);
            inputField.text = "";
            RefreshContent();
        }
        else if (result == Network.StructMsg.MsgTalk.SendMsgError.MsgLenError)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("发送消息太长", 2.0f);
        }
        else if (result == Network.StructMsg.MsgTalk.SendMsgError.invalidCharError)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("发送消息包含非法字符", 2.0f);
        }
        else if (result == Network.StructMsg.MsgTalk.SendMsgError.TalkToOneself)
        {
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip2.ShowMsg("不能对自己说话！", 2.0f);
        }

    }

   
    /// <summary>
    /// Only the name is stored; it must be set before the window is shown, because OnShow
    /// immediately refreshes and deletes leave words for m_PlayerName.
    /// </summary>
    public void SetData(string playerName, long playerID)
    {
        textPlayerName.text = playerName;
        m_PlayerName = playerName;
    }

    protected override void OnShow(bool show)
    {
        base.OnShow(show);

        if (show)
        {
            // On show, the input is cleared, the conversation is rebuilt, and then a request is
            // sent to delete the partner's leave words.
            inputField.text = string.Empty;
            RefreshContent();
            DeleteLeaveMsg();
        }
    }

    private void DeleteLeaveMsg()
    {
        Network.StructMsg.MsgName.SendMsg(Network.StructMsg.MsgName.enNameAct.NAMEACT_DeleteLeaveWord, m_PlayerName);
    }

    /// <summary>
    /// Does nothing while the window is hidden. Otherwise it resets the partner's unread count,
    /// then rebuilds every row in history order, appending each row at the Last position.
    /// </summary>
    public void RefreshContent()
    {
        if (!gameObject.activeInHierarchy)
            return;

        GameDataPool.Instance.chatHistory.ClearUnReadAmountPrivateChannelMsg(m_PlayerName);
        contNdScrollViewList.DeleteAll();
        List<ChatHistoryItem> chatHistoryItems = GameDataPool.Instance.chatHistory.GetPrivateRecordByPlayerName(m_PlayerName);
        // Without a record for this partner the list stays empty after DeleteAll.
        if (chatHistoryItems == null)
            return;

        // Each row receives the TimeTick of the row before it, or 0 for the first. For example,
        // messages at ticks 100, 160 and 300 are passed (100, 0), (160, 100) and (300, 160).
        ulong nLastSetTickTime = 0;

        for (int i = 0; i < chatHistoryItems.Count; i++)
        {
            ChatHistoryItem historyItem = chatHistoryItems[i];

            if (historyItem != null)
            {
                // itemParm ends up holding the boxed ulong tick; the lambda unboxes it with a
                // ulong cast, so it must stay a boxed ulong or that cast throws.
                object itemParm = new object();
                itemParm = nLastSetTickTime;

                //异步创建的方法
                ActionScrollView<object> itemAction = (objParm) =>
                {
                    object[] objs = objParm as object[];
                    // The parameter must be the two-element array built below: the history item
                    // and the previous tick.
                    if (objs.Length != 2)
                        return null;

                    ChatHistoryItem hisItem = objs[0] as ChatHistoryItem;

                    ulong timeTick = (ulong)objs[1];

                    Component obj = contNdScrollViewList.GetItemObj("Prefab/GUI/Chat/PrivateContentItem.prefab");
                    obj.gameObject.SetActive(true);

                    ChatPrivateContentItem item = obj.GetComponent<ChatPrivateContentItem>();
                    if (item != null)
                    {
                        item.SetChatHistoryItem(hisItem, timeTick);
                    }

                    return obj.GetComponent<RectTransform>();
                };

                // The array is built per iteration, so each deferred creation sees its own item
                // and previous tick even though nLastSetTickTime keeps changing.
                contNdScrollViewList.AddItemAsyc(itemAction, new object[] {historyItem, itemParm}, NdScrollViewList.DisplayPositionType.Last);

                // Updated only for non-null items, so a null entry does not reset the
                // previous-tick chain.
                nLastSetTickTime = historyItem.TimeTick;
            }
        }
    }

    void OnGUI()
    {
    }
}
