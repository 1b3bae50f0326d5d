/*
 * Static helpers that build asset paths for avatar and chat-channel sprites and load them through
 * ResManager.
 */
using UnityEngine;
using static ChatLogic;

public class UIResource
{
    
    public static Sprite GetHeadSprite(uint lookFace)
    {
        // Avatars are grouped by lookFace divided by 100000; for example, 123456 gives prefix 1
        // and the path Avatars_1/123456.png.
        uint prefix = lookFace / 100000;
        string currPath = "Textures/Atlas/Avatars_" + prefix.ToString() + "/" + lookFace.ToString() + ".png";
        Sprite sprite = ResManager.LoadAssetMulti<Sprite>(currPath);
        if ( sprite != null)
        {
            return sprite;
        }
        // A missing avatar falls back to 0.png in Avatars_0.
        return ResManager.LoadAssetMulti<Sprite>("Textures/Atlas/Avatars_0/0.png");
    }

    public static Sprite GetChatChannelSprite(ChatLogic.ChannelType type)
    {
        string pathStr = "Textures/Atlas/Chat/"; 
        // A channel type not listed here leaves pathStr as the bare folder path, and that path is
        // what gets loaded.
        switch (type)
        {
            case ChannelType.System :
                pathStr += "SystemChannel.png";
                break;
            case ChannelType.Faction:
                pathStr += "FactionChannel.png";
                break;
            case ChannelType.Firend:
                pathStr += "FriendChannel.png";
                break;
            case ChannelType.Private:
                pathStr += "PrivateChannel.png";
                break;
        }

        return ResManager.LoadAssetMulti<Sprite>(pathStr);
    }

    public static Sprite GetMainViewChatChannelSprite(ChatLogic.ChannelType type)
    {
        // Same mapping as GetChatChannelSprite but from the GameMain folder, where Faction uses
        // the Legion image.
        string pathStr = "Textures/Atlas/GameMain/";
        switch (type)
        {
            case ChannelType.System:
                pathStr += "SystemChannel.png";
                break;
            case ChannelType.Faction:
                pathStr += "MainViewChatLegion.png";
                break;
            case ChannelType.Firend:
                pathStr += "MainViewChatFriend.png";
                break;
            case ChannelType.Private:
                pathStr += "MainViewChatPrivate.png";
                break;
        }

        return ResManager.LoadAssetMulti<Sprite>(pathStr);
    }
}
