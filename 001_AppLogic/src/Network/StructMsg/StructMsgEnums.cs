/*
 * Numbers action codes for friend info, syndicate, school member board and syndicate proffer
 * attribute messages.
 */
namespace Network.StructMsg
{
    public enum MsgFriendInfoAction
    {
        _FRIEND_INFO = 0,
        _ENEMY_INFO = 1,
        _PARTNER_INFO = 2,
    }

    /// <summary>
    /// Only 6 and 14 are named here; other integers cast to this type are still valid but have no
    /// name.
    /// </summary>
    public enum MsgSyndicateAction
    {
        QUERY_SYN_NAME = 6,
        SET_SYN = 14,
    }

    public enum SchoolMemberActionType
    {
        MESSAGEBOARD_DELMEMBER = 1,
        MESSAGEBOARD_ADDMEMBER = 2,
        MESSAGEBOARD_UPDATEMEMBER = 3,
        MESSAGEBOARD_ADDMEMBER2 = 4,
    }

    /// <summary>
    /// NONE is 0, and the proffer kinds run from 1 to 9.
    /// </summary>
    public enum SynProfferAttribActionType
    {
        SYN_PROFFER_NONE = 0,
        SYN_PROFFER_TOTAL = 1,
        SYN_PROFFER_EXPLOIT = 2,
        SYN_PROFFER_MONEY = 3,
        SYN_PROFFER_TRAIN = 4,
        SYN_PROFFER_EUDEMON = 5,
        SYN_PROFFER_EMONEY = 6,
        SYN_PROFFER_BUILD = 7,
        SYN_PROFFER_REDFLOWER = 8,
        SYN_PROFFER_WHITEFLOWER = 9,
    }
}
