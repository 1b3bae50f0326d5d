/*
 * Defines the client chat channels and static helpers for them: display names and color tags per
 * channel, a two-way mapping to server channel types, and a character check for text input. The
 * instance is created on first access to Instance. It remembers the last talk target and message,
 * and it turns item, position and incoming-message events into UI broadcasts through
 * MessageHelper.
 */
using UnityEngine;
using System;
using MyGUI;


public class ChatLogic : MonoBehaviour
{
    /// <summary>
    /// The declaration order gives the int values; MaxCount doubles as the result for server types
    /// that have no client channel.
    /// </summary>
    public enum ChannelType : int
    {
        Normal,     // 普通
        System,     // 系统
        Team,       // 团队
        World,      // 世界
        Firend,     // 好友
        Private,    // 私聊
        Faction,    // 军团
        MaxCount,
    }

    private string m_LastTalkTarget = string.Empty;

    private string m_LasttTalkMsg = string.Empty;
    public string LastTalkTarget
    {
        get { return m_LastTalkTarget; }
        set { m_LastTalkTarget = value; }
    }

    public string LasttTalkMsg
    {
        get { return m_LasttTalkMsg; }
        set { m_LasttTalkMsg = value; }
    }

    public static ChatLogic s_instance;
    public static ChatLogic Instance
    {
        get {
            // Creates the GameObject and component on first use; s_instance is assigned nowhere
            // else in this class.
            if (s_instance == null)
            {
                s_instance = new GameObject("ChatLogic").AddComponent<ChatLogic>();
            }
            return s_instance;
        }
    }

    public void InsertItem(uint itemId)
    {
        MessageHelper.Broadcast<uint>(MessageName.UI_InsertItemToChatInfo, itemId);
    }

    /// <summary>
    /// 插入位置信息
    /// </summary>
    /// <param name="posInfo"></param>
    public void InsertPos(string posInfo)
    {
        MessageHelper.Broadcast<string>(MessageName.UI_InsertPositionToChatInfo, posInfo);
    }

    public static bool IsContainChatLink(string text)
    {
        // Looks for the literal substrings <a> and </a> anywhere and in any order; a null text
        // throws.
        return text.Contains("<a>") && text.Contains("</a>");
    }


    /// <summary>
    /// 获得超链标志
    /// </summary>
    /// <param name="history"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public static string GetLinkColor(ChatHistoryItem history, int index)
    {
        // Returns the same tag whatever history or index is passed.
        return "[FFE401]";
    }

    /// <summary>
    /// 频道类型名称
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string GetChannelName(ChannelType type)
    {
        switch (type)
        {
            case ChannelType.Normal:
                return "公聊";
            case ChannelType.Firend:
                return "好友";
            case ChannelType.Team:
                return "队伍";
            case ChannelType.World:
                return "世界";
            case ChannelType.Private:
                return "私聊";
            case ChannelType.System:
                return "系统";
            case ChannelType.Faction:
                return "军团";
        }
        // MaxCount and any value not listed give an empty string.
        return "";
    }

    /// <summary>
    /// 频道标志
    /// </summary>
    /// <param name="history"></param>
    /// <returns></returns>
    public static string GetChannelColor(ChatHistoryItem history)
    {
        // Only World, Team, Normal and System have a tag; other channels give an empty string, and
        // a null history throws.
        switch (history.ChannelType)
        {
            case ChannelType.World:
                return "[FFFFFF]";
            case ChannelType.Team:
                return "[FB5FF9]";
            case ChannelType.Normal:
                return "[00CCFF]";
            case ChannelType.System:
                return "[6FF944]";
        }
        return string.Empty;
    }

    public void RecChatMsg(ChatHistoryItem historyItem)
    {
        //根据信息类型分发
        if (historyItem.ChannelType == ChannelType.Private)
        {
            MessageHelper.Broadcast(MessageName.UI_RecvPrivateMsg);
        }

        MessageHelper.Broadcast(MessageName.UI_RecvNormalMsg);
    }


    public static ServerChatChannelType GetSvrChannelByClientChannel(ChatLogic.ChannelType type)
    {
        // Normal, Team and World have no server type here and map to _TXTATR_NONE.
        switch (type)
        {
            case ChatLogic.ChannelType.Firend:
                return ServerChatChannelType._TXTATR_FRIEND;

            case ChatLogic.ChannelType.Faction:
                return ServerChatChannelType._TXTATR_SYNDICATE;

            case ChatLogic.ChannelType.Private:
                return ServerChatChannelType._TXTATR_PRIVATE;

            case ChatLogic.ChannelType.System:
                return ServerChatChannelType._TXTATR_SYSTEM;
        }
        return ServerChatChannelType._TXTATR_NONE;
    }

    public static ChatLogic.ChannelType GetClientChannelBySvrChannel(ServerChatChannelType type)
    {
        switch (type)
        {
            case ServerChatChannelType._TXTATR_FRIEND:
                return ChatLogic.ChannelType.Firend;
            case ServerChatChannelType._TXTATR_SYNDICATE:
                return ChatLogic.ChannelType.Faction;
            case ServerChatChannelType._TXTATR_PRIVATE:
            // Leave-word messages are folded into Private, so mapping back gives _TXTATR_PRIVATE
            // rather than the original type.
            case ServerChatChannelType._TXTATR_LEAVEWORD:
                return ChatLogic.ChannelType.Private;
            case ServerChatChannelType._TXTATR_SYSTEM:
                return ChatLogic.ChannelType.System;
        }
        return ChatLogic.ChannelType.MaxCount;
    }

    public static bool isContainEmojiCharacter(string text)
    {
        // Returns true as soon as one character is rejected by isEmojiCharacter, for example
        // either half of a surrogate pair used for characters above U+FFFF. Empty text gives
        // false, and null throws.
        if (text.Length == 0)
        {
            return false;
        }

        int len = text.Length;
        char[] chars = text.ToCharArray(0, len);

        for (int i = 0; i < len; i++)
        {
            if (!isEmojiCharacter(chars[i]))
            {
                return true;
            }
        }

        return false;
    }

    public static bool isEmojiCharacter(char codePoint)
    {
        // Accepts 0x0, tab, LF, CR, 0x20 to 0xD7FF and 0xE000 to 0xFFFD; surrogates, other control
        // codes, 0xFFFE and 0xFFFF are rejected.
        return
        (
            (codePoint == 0x0) ||
            (codePoint == 0x9) ||
            (codePoint == 0xA) ||
            (codePoint == 0xD) ||
            ((codePoint >= 0x20) && (codePoint <= 0xD7FF)) ||
            ((codePoint >= 0xE000) && (codePoint <= 0xFFFD))
        );
    }
}
