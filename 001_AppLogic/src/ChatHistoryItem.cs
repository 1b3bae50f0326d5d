/*
 * Holds one chat message and turns its raw text into display text plus a list of positioned
 * markers. The static ParseText builds a sender and receiver prefix, then finds bracketed link
 * tags, three-number item tags and /rank tokens with regexes. It replaces each tag with display
 * text and records where that text starts and ends in the output string. TransToTextRich then
 * walks those markers in order and wraps each link range in numbered anchor and color tags,
 * shifting later offsets by the length of the tags already inserted. The instance ParseText stores
 * the parsed text in ChatInfo and the markers in SpecialTextIndexInfos, which the instance
 * TransToTextRich reads back.
 */
using MyGUI.Chat;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 历史聊天数据项
/// </summary>
public class ChatHistoryItem
{
    /// <summary>
    /// Chooses the layout in ParseText: whether a name prefix is built, whether extra data leads
    /// it, and whether a line break follows it. In one TransToTextRich overload it also chooses the
    /// color of player links.
    /// </summary>
    public enum DisplayContentStyleType
    {
        worldChannelItemContent = 0,
        normalChannelItemContent = 1,
        privatePlayerItemContent = 2,
        MainViewNormalChannelItemContent = 3,
        MainViewWorldChannelItemContent = 4
    }

    /// <summary>
    /// Base marker for a special run of text; startIndexPos is an offset into the string ParseText
    /// returns, not into the raw content.
    /// </summary>
    public class SpecialTextIndexInfo
    {
        public int startIndexPos;
    }

    /// <summary>
    /// Clickable range [startIndexPos, endIndexPos) in the parsed text. longData holds a player
    /// guid for PlayerInfo links and the number taken from the tag for item links. isPreFlagLink is
    /// set only on the sender and receiver name links of the prefix.
    /// </summary>
    public class LinkIndexInfo : SpecialTextIndexInfo
    {
        public string stringData = string.Empty;
        public int endIndexPos;
        public GameGlobalDefine.LinkType lineType;
        public long longData;
        public bool isPreFlagLink = false;
    }

    /// <summary>
    /// Link built from a three-number tag: keeps the first number as itemtype, the second as
    /// unItemId, the bracketed text as the name and the sender as owner.
    /// </summary>
    public class LinkIndexInfo_Item : LinkIndexInfo
    {
        public short itemtype;
        public string strOwner;
        public uint unItemId;
        public string strItemName;
    }

    /// <summary>
    /// Records a position and a name but no length; the emotion branch of ParseText adds no text
    /// for it.
    /// </summary>
    public class EmotionIndexInfo : SpecialTextIndexInfo
    {
        public string emotionName;
    }

    /// <summary>
    /// Range covering a title resolved from a /rank token; it is not a LinkIndexInfo, so
    /// TransToTextRich leaves it untagged.
    /// </summary>
    public class SynrankTitleInfo : SpecialTextIndexInfo
    {
        public int endIndexPos;
        public string synrankTitleName;
    }

    private ChatLogic.ChannelType m_ChannelType;                    //频道类型
    private ulong m_SenderGuid;                       //发送人guid
    private ulong m_ReceiverGuid;                     //接受人guid
    private string m_AccountPlayerName = string.Empty;      //帐号
    private string m_SenderName = string.Empty;              //发送人姓名
    private string m_ReceiverName = string.Empty;           //接收人姓名
    private string m_ChatInfo;                   //聊天内容（经过处理）
    public string contentSource;                    //聊天源始内容（可能包含超链接以及表情）
    private string m_ContentText;               //聊天显示内容
    private uint m_TimeTick;                   //发送时间
    private int m_Cost;                      //金币（钻石）消耗
    private bool m_IsUnPost;	            //是否未发送成功
    private bool m_IsOffLineMsg;	            //是否离线消息
    private uint m_LookFace;                //发送者look face
    /// <summary>
    /// Set by the SenderName setter: true only when the last non-null name assigned was exactly
    /// SYSTEM.
    /// </summary>
    private bool m_isSystemMsg;

    /// <summary>
    /// Only ever set to true, by SetAsSynHistoryMsg.
    /// </summary>
    private bool m_isSynHistoryMsg;
    private List<SpecialTextIndexInfo> m_SpecialTextIndexInfos = new List<SpecialTextIndexInfo>();
    //特殊文字索引列表（表情和超链接等）<0:超链 1:表情 >

    static readonly System.Text.RegularExpressions.Regex s_pigeonRegex = new System.Text.RegularExpressions.Regex(@"\$\[([-]?\d+) ([-]?\d+) ([-]?\d+) ([\w\s\S]+?)\]\$");
    /// <summary>
    /// Matches [/a/b=text]: groups 1 and 2 are digit runs, and group 3 is the text lazily matched
    /// up to the first closing bracket. ParseText reads groups 2 and 3.
    /// </summary>
    static readonly System.Text.RegularExpressions.Regex s_linkRegex = new System.Text.RegularExpressions.Regex(@"\[/(\d+)/(\d+)=([\w\s\S]+?)\]");
    static readonly System.Text.RegularExpressions.Regex s_emotionRegex = new System.Text.RegularExpressions.Regex(@"#\d\d");
    /// <summary>
    /// Group 1 is the literal /rank and group 2 the digit run, so /rank12 yields 12.
    /// </summary>
    static readonly System.Text.RegularExpressions.Regex s_synrankRegex = new System.Text.RegularExpressions.Regex(@"(/rank)(\d+)");

    /// <summary>
    /// Pairs a regex match with its kind so that matches from different regexes can be merged into
    /// one list. An instance also serves as the comparer that orders that list by position in the
    /// content.
    /// </summary>
    public class MatchCompare : IComparer<MatchCompare>
    {
        public enum MacthType
        {
            link,
            pigeon,
            emotion,
            synrank
        }

        public MacthType type;
        public Match match;
        /// <summary>
        /// Orders by Match.Index only; matches at the same position keep no defined order because
        /// List.Sort is unstable.
        /// </summary>
        public int Compare(MatchCompare a, MatchCompare b)
        {
            return a.match.Index.CompareTo(b.match.Index);
        }
    }


    public ChatLogic.ChannelType ChannelType
    {
        set
        {
            m_ChannelType = value;
        }
        get
        {
            return m_ChannelType;
        }
    }

    public ulong SenderGuid
    {
        set
        {
            m_SenderGuid = value;
        }
        get
        {
            return m_SenderGuid;
        }
    }

    public string SenderName
    {
        set
        {
            // Null stores an empty string and leaves m_isSystemMsg as it was; any other value goes
            // through TranslateSenderName, which also sets that flag.
            if (value == null)
            {
                m_SenderName = string.Empty;
                return;
            }

            m_SenderName = TranslateSenderName(value);
        }
        get
        {
            return m_SenderName;
        }
    }

    public ulong ReceiverGuid
    {
        set
        {
            m_ReceiverGuid = value;
        }
        get
        {
            return m_ReceiverGuid;
        }
    }

    public string ReceiverName
    {
        set
        {
            // Null becomes empty and ALLUSERS is replaced by TranslateRecvName, so after any set
            // ReceiverName is never null.
            if (value == null)
            {
                m_ReceiverName = string.Empty;
                return;
            }
            m_ReceiverName = TranslateRecvName(value);
        }
        get
        {
            return m_ReceiverName;
        }
    }

    /// <summary>
    /// Parsed display text; the offsets in SpecialTextIndexInfos refer to this string.
    /// </summary>
    public string ChatInfo
    {
        set
        {
            m_ChatInfo = value;
        }
        get
        {
            return m_ChatInfo;
        }
    }

    /// <summary>
    /// Raw content that ParseText scans for tags.
    /// </summary>
    public string ContentText
    {
        set
        {
            m_ContentText = value;
        }
        get
        {
            return m_ContentText;
        }
    }

    public uint TimeTick
    {
        set
        {
            m_TimeTick = value;
        }
        get
        {
            return m_TimeTick;
        }
    }

    public int Cost
    {
        set
        {
            m_Cost = value;
        }
        get
        {
            return m_Cost;
        }
    }

    public bool IsUnPost
    {
        set
        {
            m_IsUnPost = value;
        }
        get
        {
            return m_IsUnPost;
        }
    }

    public string AccountPlayerName
    {
        get { return m_AccountPlayerName; }
        set { m_AccountPlayerName = value; }
    }

    public bool IsMeSend
    {
        get
        {
            // Compares the stored, already translated sender name with the hero's name, so a
            // message sent under the name SYSTEM is compared as 系统.
            if (Singleton<GameManager>.Instance.heroDataPool.HeroName == m_SenderName)
            {
                return true;
            }
            return false;
        }
    }

    public bool IsOffLineMsg
    {
        get
        {
            return m_IsOffLineMsg;
        }

        set
        {
            m_IsOffLineMsg = value;
        }
    }

    /// <summary>
    /// Setting this replaces the list reference; Clear and the instance ParseText act on whichever
    /// list is current.
    /// </summary>
    public List<SpecialTextIndexInfo> SpecialTextIndexInfos
    {
        set
        {
            m_SpecialTextIndexInfos = value;
        }
        get
        {
            return m_SpecialTextIndexInfos;
        }
    }

    public uint LookFace
    {
        get { return m_LookFace; }
        set { m_LookFace = value; }
    }

    public bool IsSystemMessage { get { return m_isSystemMsg;} }

    public bool IsSynHistoryMessage { get { return m_isSynHistoryMsg; } }

    /// <summary>
    /// Empties the current list in place, so any other holder of the same list reference sees it
    /// emptied too.
    /// </summary>
    public void Clear()
    {
        m_SpecialTextIndexInfos.Clear();
    }

    public void SetAsSynHistoryMsg()
    {
        m_isSynHistoryMsg = true;
    }

    /// <summary>
    /// Wraps each link marker of this item in &lt;a href=n&gt; and color tags and assigns the
    /// result to ctrlText.text. n starts at linkStartIndex and rises by one per link, so a clicked
    /// href can be mapped back to its place in the link list. Emotion and title markers are passed
    /// over.
    /// </summary>
    public void TransToTextRich(NdTextRich ctrlText, int linkStartIndex, int fontSize, int nEmotionSize)
    {
        nEmotionSize = 32;
        string resultText = this.ChatInfo;
        // Total length of the tags inserted so far. Marker offsets refer to the untagged text, so
        // each insert must add this value. This requires markers in ascending, non-overlapping
        // order, which is how ParseText produces them.
        int addIndex = 0;
        string strPlaceholdChar = GetPlaceholdString(fontSize, nEmotionSize);
        for (int i = 0; i < m_SpecialTextIndexInfos.Count; i++)
        {
            SpecialTextIndexInfo item = m_SpecialTextIndexInfos[i];
            //超链接
            if (item is LinkIndexInfo)
            {
                LinkIndexInfo link = item as LinkIndexInfo;

                //超链显示格式:<a href=0>某个超链接</a>
                string linkBeginString = "<a href=" + linkStartIndex + ">";
                if (link.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    linkBeginString += "<color=#3399FF>";
                }
                else
                {
                    linkBeginString += "<color=#0099FF>";
                }
                // Example: with ChatInfo Tom说:hi, a link 0..3 and linkStartIndex 5, the
                // 25-character begin tag goes in at 0 and addIndex becomes 25. The close tag then
                // goes in at 25 + 3 = 28, giving <a href=5><color=...>Tom</color></a>说:hi.
                resultText = resultText.Insert(addIndex + link.startIndexPos, linkBeginString);

                addIndex = addIndex + linkBeginString.Length;

                string linkCloseString = string.Empty;
                if (link.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    linkCloseString += "</color>";
                }
                else
                {
                    linkCloseString += "</color>";
                }
                linkCloseString += "</a>";
                // endIndexPos is also an offset into the untagged text; addIndex already includes
                // the begin tag, so the close tag lands right after the link text.
                resultText = resultText.Insert(addIndex + link.endIndexPos, linkCloseString);

                addIndex = addIndex + linkCloseString.Length;

                // Only links use up an href number; other markers do not.
                linkStartIndex++;
            }
        }

        ctrlText.text = resultText;
    }

    /// <summary>
    /// Inserts a placeholder at the emotion's shifted offset and registers that offset, the emotion
    /// name and the size on the control so it can draw an image there. addIndex and resultText are
    /// passed by ref so the call can sit in the same loop as link insertion and keep later offsets
    /// correct.
    /// </summary>
    private static void InsertEmotionPlacehold(NdTextRich ctrlText, ChatHistoryItem.EmotionIndexInfo emotionIndexInfo, string strHoldplace, int nEmotionSize, ref int addIndex, ref string resultText)
    {
        string strPlaceholdChar = strHoldplace;

        resultText = resultText.Insert(addIndex + emotionIndexInfo.startIndexPos, strPlaceholdChar);

        NdTextRich.TextEmotionIndexInfo2 textEmotionIndexInfo = new NdTextRich.TextEmotionIndexInfo2();
        textEmotionIndexInfo.placeholdIndex = addIndex + emotionIndexInfo.startIndexPos;
        textEmotionIndexInfo.emotionName = emotionIndexInfo.emotionName;
        textEmotionIndexInfo.emotionSize = nEmotionSize;
        ctrlText.EmotionInfos2.Add(textEmotionIndexInfo);

        ctrlText.AddEmotionImg();

        addIndex = addIndex + strPlaceholdChar.Length;
    }

    /// <summary>
    /// Returns a fixed pair of full-width spaces when TextStandard.Instance is null, otherwise
    /// whatever GetSbcCase supplies.
    /// </summary>
    private static string GetPlaceholdString(int fontSize, int nEmotionSize)
    {
        //占位符规则

        if (TextStandard.Instance == null)
        {
            return "　　";
        }

        return TextStandard.Instance.GetSbcCase();
    }

    /// <summary>
    /// Same link tagging as the instance overload, but it works on any text and marker list, such
    /// as those ParseText filled for a style other than the one stored on the item.
    /// </summary>
    public static void TransToTextRich(NdTextRich ctrlText, string text, int linkStartIndex, int fontSize, int nEmotionSize, List<ChatHistoryItem.SpecialTextIndexInfo> specialTextIndexInfos)
    {
        nEmotionSize = 32;
        string resultText = text;
        int addIndex = 0;

        string strPlaceholdChar = GetPlaceholdString(fontSize, nEmotionSize);

        for (int i = 0; i < specialTextIndexInfos.Count; i++)
        {
            SpecialTextIndexInfo item = specialTextIndexInfos[i];

            if (item is LinkIndexInfo)
            {
                LinkIndexInfo link = item as LinkIndexInfo;

                //超链显示格式:<a href=0>某个超链接</a>
                string linkBeginString = "<a href=" + linkStartIndex + ">";
                if (link.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    linkBeginString += "<color=#3399FF>";
                }
                else
                {
                    linkBeginString += "<color=#0099FF>";
                }
                resultText = resultText.Insert(addIndex + link.startIndexPos, linkBeginString);

                addIndex = addIndex + linkBeginString.Length;

                string linkCloseString = string.Empty;
                if (link.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    linkCloseString += "</color>";
                }
                else
                {
                    linkCloseString += "</color>";
                }
                linkCloseString += "</a>";
                resultText = resultText.Insert(addIndex + link.endIndexPos, linkCloseString);

                addIndex = addIndex + linkCloseString.Length;

                linkStartIndex++;
            }
        }

        ctrlText.text = resultText;
    }

    /// <summary>
    /// Like the overload above, except that player links in the two MainView styles get their own
    /// color tag; other link types get the same color in every style.
    /// </summary>
    public static void TransToTextRich(NdTextRich ctrlText, string text, int linkStartIndex, int fontSize, int nEmotionSize, List<ChatHistoryItem.SpecialTextIndexInfo> specialTextIndexInfos, DisplayContentStyleType styleType)
    {
        nEmotionSize = 32;
        string resultText = text;
        int addIndex = 0;

        string strPlaceholdChar = GetPlaceholdString(fontSize, nEmotionSize);

        for (int i = 0; i < specialTextIndexInfos.Count; i++)
        {
            SpecialTextIndexInfo item = specialTextIndexInfos[i];

            if (item is LinkIndexInfo)
            {
                LinkIndexInfo link = item as LinkIndexInfo;

                //超链显示格式:<a href=0>某个超链接</a>
                string linkBeginString = "<a href=" + linkStartIndex + ">";
                if (link.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    if (styleType == DisplayContentStyleType.MainViewNormalChannelItemContent ||
                        styleType == DisplayContentStyleType.MainViewWorldChannelItemContent)
                    {
                        linkBeginString += "<color=#4EFF00>";
                    }
                    else
                    {
                        linkBeginString += "<color=#3399FF>";
                    }
                }
                else
                {
                    linkBeginString += "<color=#0099FF>";
                }
                resultText = resultText.Insert(addIndex + link.startIndexPos, linkBeginString);

                addIndex = addIndex + linkBeginString.Length;

                string linkCloseString = string.Empty;
                if (link.lineType == GameGlobalDefine.LinkType.PlayerInfo)
                {
                    linkCloseString += "</color>";
                }
                else
                {
                    linkCloseString += "</color>";
                }
                linkCloseString += "</a>";
                resultText = resultText.Insert(addIndex + link.endIndexPos, linkCloseString);

                addIndex = addIndex + linkCloseString.Length;

                linkStartIndex++;
            }
        }

        ctrlText.text = resultText;
    }

    /// <summary>
    /// 将聊天文本解析成带有超链、宠物的聊天信息
    /// </summary>
    /// <param name="historyItem"></param>
    /// <returns></returns>
    public static string ParseText(DisplayContentStyleType styleType, ChatHistoryItem historyItem, ref List<SpecialTextIndexInfo> specialTextIndex, string data = "")
    {
        // Builds display text from historyItem.ContentText and appends one marker for each name,
        // link, item tag and title to specialTextIndex, with offsets into the returned string. The
        // list is appended to, not cleared, so it should be passed in empty. A null item gives an
        // empty string. Any exception is logged and reported, and the text and markers built up to
        // that point are returned.
        if (historyItem == null)
        {
            return string.Empty;
        }

        string content = historyItem.ContentText;
        string value = "";

        try
        {
            // System channel messages get no name prefix, and privatePlayerItemContent never does.
            // For the other four styles the prefix is [data]name[对receiver]说:.
            if (historyItem.ChannelType != ChatLogic.ChannelType.System)
            {
                if (styleType == DisplayContentStyleType.worldChannelItemContent ||
                    styleType == DisplayContentStyleType.normalChannelItemContent ||
                    styleType == DisplayContentStyleType.MainViewNormalChannelItemContent ||
                    styleType == DisplayContentStyleType.MainViewWorldChannelItemContent)
            {
                    //显示发送人等身份信息
                    if (styleType == DisplayContentStyleType.worldChannelItemContent)
                    {
                        // Only the world list style prepends data, which shifts the start of the
                        // sender link by data.Length.
                        value += data;
                    }

                    LinkIndexInfo linkInfo = new LinkIndexInfo();
                    linkInfo.isPreFlagLink = true;
                    linkInfo.startIndexPos = value.Length;
                    string displayName = historyItem.SenderName;
                    // When the local hero sent the message the link shows 我, but stringData and
                    // longData still carry the real name and guid.
                    if (historyItem.IsMeSend)
                    {
                        displayName = "我";
                    }
                    // Example: MainViewNormalChannelItemContent, sender Tom and no receiver give a
                    // link 0..3, and value becomes Tom说: with no line break.
                    linkInfo.endIndexPos = value.Length + displayName.Length;
                    linkInfo.lineType = GameGlobalDefine.LinkType.PlayerInfo;
                    linkInfo.longData = (long)historyItem.SenderGuid;
                    linkInfo.stringData = historyItem.SenderName;
                    specialTextIndex.Add(linkInfo);
                    value += displayName;
                    // World messages never show a receiver. Private ones show it only when the
                    // local hero sent them, so an incoming private message shows just the sender.
                    if (!string.IsNullOrEmpty(historyItem.ReceiverName) &&
                        historyItem.ChannelType != ChatLogic.ChannelType.World)
                    {
                        if (historyItem.ChannelType != ChatLogic.ChannelType.Private ||
                            historyItem.IsMeSend)
                        {
                            value += "对";
                            LinkIndexInfo toLinkInfo = new LinkIndexInfo();
                            toLinkInfo.isPreFlagLink = true;
                            toLinkInfo.startIndexPos = value.Length;
                            toLinkInfo.endIndexPos = value.Length + historyItem.ReceiverName.Length;
                            toLinkInfo.lineType = GameGlobalDefine.LinkType.PlayerInfo;
                            toLinkInfo.longData = (long)historyItem.ReceiverGuid;
                            toLinkInfo.stringData = historyItem.ReceiverName;
                            specialTextIndex.Add(toLinkInfo);
                            value += historyItem.ReceiverName;
                        }
                    }
                    value += "说:";

                    // The two MainView styles stay on one line; the list styles put the content
                    // below the prefix.
                    if (styleType == DisplayContentStyleType.worldChannelItemContent ||
                        styleType == DisplayContentStyleType.normalChannelItemContent)
                    {
                        value += Environment.NewLine;
                    }
                }
            }

            // Matches from all regexes are merged and sorted by position so the content can be
            // copied left to right in a single pass.
            List<MatchCompare> match = new List<MatchCompare>();

            MatchCollection pigeonMatch = s_pigeonRegex.Matches(content);
            for (int i = 0; i < pigeonMatch.Count; ++i)
            {
                MatchCompare temp = new MatchCompare();
                temp.match = pigeonMatch[i];
                temp.type = MatchCompare.MacthType.pigeon;
                match.Add(temp);
            }

            MatchCollection linkMatch = s_linkRegex.Matches(content);
            for (int i = 0; i < linkMatch.Count; ++i)
            {
                MatchCompare temp = new MatchCompare();
                temp.match = linkMatch[i];
                temp.type = MatchCompare.MacthType.link;
                match.Add(temp);
            }

            MatchCollection synrankMatch = s_synrankRegex.Matches(content);
            for (int i = 0; i < synrankMatch.Count; ++i)
            {
                MatchCompare temp = new MatchCompare();
                temp.match = synrankMatch[i];
                temp.type = MatchCompare.MacthType.synrank;
                match.Add(temp);
            }

            match.Sort(new MatchCompare());

            // Offset in content just past the last consumed match; text between this point and the
            // next match is copied unchanged.
            int matchStartIndex = 0;

            for (int i = 0; i < match.Count; ++i)
            {
                MatchCompare temp = match[i];
                if (temp != null)
                {
                    string replaceValue = string.Empty;
                    Match item = temp.match;
                    // A match that starts inside an already consumed match is skipped, so of two
                    // overlapping tags only the one that starts first is used.
                    if (item.Index >= matchStartIndex)
                    {
                        //链接
                        if (temp.type == MatchCompare.MacthType.link)
                        {

                            if (item.Groups.Count > 3)
                            {
                                //前面的字符串
                                value += content.Substring(matchStartIndex, item.Index - matchStartIndex);
                                // Example: the content hi [/1/25=Sword] after a prefix of length P
                                // appends hi, then [Sword] as a link P+3..P+10 with longData 25.
                                // matchStartIndex becomes 16, the end of the content.
                                replaceValue = "[" + item.Groups[3] + "]";
                                LinkIndexInfo linkInfo = new LinkIndexInfo();

                                linkInfo.startIndexPos = value.Length;
                                linkInfo.endIndexPos = value.Length + replaceValue.Length;
                                linkInfo.lineType = GameGlobalDefine.LinkType.Item;
                                // Convert.ToInt32 throws on a number too large for int; the outer
                                // catch then ends parsing, and the text built so far is returned.
                                linkInfo.longData = Convert.ToInt32(item.Groups[2].Value);
                                specialTextIndex.Add(linkInfo);
                                value += replaceValue;
                                matchStartIndex = item.Index + item.Length;
                            }
                            else
                            {
                                LogModule.Warn("MatchCompare.MacthType.link Except:{0}", content);
                            }
                        }
                        //传太鹅
                        if (temp.type == MatchCompare.MacthType.pigeon)
                        {
                            if (item.Groups.Count > 4)
                            {
                                //前面的字符串
                                value += content.Substring(matchStartIndex, item.Index - matchStartIndex);
                                // Example: $[2 1001 0 Shop]$ becomes [Shop], itemtype 2 selects
                                // Booth, and longData and unItemId are both 1001.
                                replaceValue = "[" + item.Groups[4] + "]";
                                short itemtype = 0;
                                short.TryParse(item.Groups[1].ToString(), out itemtype);
                                uint tempitemid = 0;
                                LinkIndexInfo_Item linkInfo = new LinkIndexInfo_Item();
                                linkInfo.startIndexPos = value.Length;
                                linkInfo.endIndexPos = value.Length + replaceValue.Length;
                                linkInfo.longData = Convert.ToInt32(item.Groups[2].Value);
                                linkInfo.itemtype = itemtype;
                                linkInfo.lineType = itemtype == 2 ? GameGlobalDefine.LinkType.Booth : GameGlobalDefine.LinkType.Item;
                                linkInfo.strOwner = historyItem.SenderName;
                                // A negative second number is accepted by the regex and by ToInt32
                                // but fails uint.TryParse, which leaves unItemId at 0.
                                linkInfo.unItemId = uint.TryParse(item.Groups[2].ToString(), out tempitemid) ? tempitemid : 0;
                                linkInfo.strItemName = item.Groups[4].ToString();
                                specialTextIndex.Add(linkInfo);
                                value += replaceValue;
                                matchStartIndex = item.Index + item.Length;
                            }
                            else
                            {
                                LogModule.Warn("MatchCompare.MacthType.pigeon Except:{0}", content);
                            }
                        }
                        //表情
                        if (temp.type == MatchCompare.MacthType.emotion)
                        {
                            if (item.Groups.Count > 0)
                            {
                                //前面的字符串
                                value += content.Substring(matchStartIndex, item.Index - matchStartIndex);
                                // No text is added here, so the emotion code is dropped from value
                                // and only its position remains.
                                EmotionIndexInfo emotionInfo = new EmotionIndexInfo();
                                emotionInfo.startIndexPos = value.Length;
                                emotionInfo.emotionName = item.Groups[0].Value;
                                specialTextIndex.Add(emotionInfo);
                                matchStartIndex = item.Index + item.Length;
                            }
                            else
                            {
                                LogModule.Warn("MatchCompare.MacthType.pigeon emotion:{0}", content);
                            }
                        }

                        //军团头衔
                        if (temp.type == MatchCompare.MacthType.synrank)
                        {
                            if (item.Groups.Count > 2)
                            {
                                //前面的字符串
                                value += content.Substring(matchStartIndex, item.Index - matchStartIndex);
                                int index = 0;
                                // The viewer's own member title, or 0 when syndicate data is
                                // missing, selects the title table, and the number after /rank
                                // selects the entry. For example, /rank3 becomes GetTitle(synpos,
                                // 3), and a number too long for int gives unknown.
                                int synpos = Singleton<GameManager>.Instance.syndicateData == null ? 0 : (Singleton<GameManager>.Instance.syndicateData.synAttrInfo == null ? 0 : Singleton<GameManager>.Instance.syndicateData.synAttrInfo.ucMemberTitle);
                                replaceValue = int.TryParse(item.Groups[2].ToString(), out index) ? SynMemberTitleResource.GetInstance().GetTitle(synpos, index) : "unknown";
                                SynrankTitleInfo titleInfo = new SynrankTitleInfo();
                                titleInfo.startIndexPos = value.Length;
                                titleInfo.endIndexPos = titleInfo.startIndexPos + replaceValue.Length;
                                specialTextIndex.Add(titleInfo);
                                value += replaceValue;
                                matchStartIndex = item.Index + item.Length;
                            }
                            else
                            {
                                LogModule.Warn("MatchCompare.MacthType.pigeon synrank:{0}", content);
                            }
                        }
                    }
                }
            }
            // Copies whatever follows the last consumed match; with no matches this is the whole
            // content.
            value += content.Substring(matchStartIndex);
        }
        catch (Exception ex)
        {
            // Both the exception and its stack trace are logged and sent to the remote log; value
            // keeps what was built before the failure.
            string error = string.Format("ChatHistoryItem.ParseText Exception:{0}, StackTrace:{1}", ex.ToString(), ex.StackTrace);
            LogModule.Warn(error);
            Base.RemoteLog.RemoteLog.Report(error);
        }
        return value;
    }

    /// <summary>
    /// 解析宠物、超链信息
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    public void ParseText(string content)
    {
        // Parses with the normalChannelItemContent style, so the stored text has the name prefix
        // and a line break unless the channel is System. Clear empties the old list before the new
        // one replaces it.
        m_ContentText = content;
        Clear();
        List<SpecialTextIndexInfo> specialTextIndex = new List<SpecialTextIndexInfo>();
        ChatInfo = ParseText(DisplayContentStyleType.normalChannelItemContent, this, ref specialTextIndex);
        m_SpecialTextIndexInfos = specialTextIndex;
    }

    /// <summary>
    /// 纠正发送者名称，原始的为： SYSTEM  -->  系统
    /// </summary>
    /// <param name="strSendName"></param>
    /// <returns></returns>
    private string TranslateSenderName(string strSendName)
    {
        // Exact, case-sensitive match; it also records whether this is a system message, which
        // IsSystemMessage reports.
        if (strSendName == "SYSTEM")
        {
            m_isSystemMsg = true;
            return "系统";
        }

        m_isSystemMsg = false;
        return strSendName;
    }

    /// <summary>
    /// 纠正接收者名称  原始的为：  ALLUSERS  --> 所有人
    /// </summary>
    /// <param name="strRecvName"></param>
    /// <returns></returns>
    private string TranslateRecvName(string strRecvName)
    {
        // Exact match only; every other name is kept as given.
        if (strRecvName == "ALLUSERS")
        {
            return "所有人";
        }

        return strRecvName;
    }
}
