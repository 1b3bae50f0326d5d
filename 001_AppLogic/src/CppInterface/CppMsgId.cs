/*
 * Assigns numeric IDs to messages exchanged with the C++ side. Values 1 to 8 cover scene loading,
 * GUI events, state checks and info pushes. Values 100 to 120 cover app login, passport, game lock
 * and player-prefs results. Values 160 to 163 pair queries and logins with their replies, and
 * values from 1004 up mark game-server messages.
 */
namespace CppInterface
{
    /// <summary>
    /// The underlying type is short, so every value must lie within -32768 to 32767; each listed
    /// value is distinct and the largest is 2061.
    /// </summary>
    public enum CppMsgId : short
    {
        LoadScene = 1,
        GuiEvent = 2,
        CheckState = 3,
        PushInfoToCpp = 4,
        KickOff = 5,
        ConBoxServResult = 6,
        PassportKickBind = 7,
        PushInfoToCpp2 = 8,
        AppMainSceneStart = 100,
        AppLoginResult = 101,
        AppReqVeriCodeResult = 102,
        AppLogout = 103,
        ReflashPassportInfo = 104,
        PassportLoginResult = 105,
        PassportVericodeResult = 106,
        PassportReqVericodeResult = 107,
        PassportUnbindResult = 108,
        PassportUnBindVericodeResult = 109,
        PassportUnBindReqVericodeResult = 110,
        GameLockStatusQueryResult = 111,
        GameLockResult = 112,
        GameUnLockResult = 113,
        GameLoginResult = 114,
        ChangeDefaultPassportResult = 115,
        QrCodeLoginResult = 116,
        QrCodeLoginConfirmResult = 117,
        SafetyNoticeLogResult = 118,
        SaveInfoToPlayerPrefs = 119,
        GetInfoFromPlayerPrefs = 120,
        /// <summary>
        /// Request and reply IDs come in consecutive pairs: each C2S name is followed by its S2C
        /// partner one higher, e.g. QueryMyInterflowC2S 160 and QueryMyInterflowS2C 161.
        /// </summary>
        QueryMyInterflowC2S = 160,
        QueryMyInterflowS2C = 161,
        MyInterflowLoginC2S = 162,
        MyInterflowLoginS2C = 163,        
        /*  GameServer to CppClient    */
        _CppMsg_GameServer_TALK = 1004,
        /// <summary>
        /// Game-server IDs are explicit and not in numeric order, e.g. MESSAGE_LIST 1128 sits
        /// before CONNECT 1052, so a new entry's value must be checked against the whole block for
        /// clashes.
        /// </summary>
        _CppMsg_GameServer_USERINFO = 1006,
        _CppMsg_GameServer_ITEMINFO = 1008,
        _CppMsg_GameServer_ITEM = 1009,
        _CppMsg_GameServer_ACTION = 1010,
        _CppMsg_GameServer_NAME = 1015,
        _CppMsg_GameServer_FRIEND = 1019,
        _CppMsg_GameServer_CONTACTPERSONINFO = 1037,
        _CppMsg_GameServer_MESSAGE_LIST = 1128,
        _CppMsg_GameServer_CONNECT = 1052,         //重连
        _CppMsg_GameServer_ROLE_RESUME = 1053,// 站点返回角色资料 - 角色资料
        _CppMsg_GameServer_ROLE_SELECT = 1066,   //选择了角色之后进入游戏世界
        _CppMsg_GameServer_BATTLE_LEV_ATTRIB = 2061,    // 战斗属性实时数据
        _CppMsg_GameServer_SYNATTRINFO = 1106,
        _CppMsg_GameServer_SYNDICATE = 1107,
        _CppMsg_GameServer_ITEMINFOEX = 1108,      //新-物品
        _CppMsg_GameServer_SYNMEMBERINFO = 1112,
        _CppMsg_GameServer_EUDPACKAGE = 1117,
        _CppMsg_GameServer_SYNPROFFERATTRIB = 2056,
        _CppMsg_GameServer_PARTNER = 2059,
        _CppMsg_GameServer_MESSAGESCHOOLMEMBER = 2038,
        _CppMsg_GameServer_DATAARRAY = 2036,
        _CppMsg_GameServer_EUDEMONATTRIB = 2037,
        _CppMsg_GameServer_USERATTRIB = 1017,
        _CppMsg_GameServer_PACKAGE = 1102,
        _CppMsg_GameServer_ITEMATTRIB = 2045,
        _CppMsg_GameServer_SERVERINFO = 1123,
        _CppMsg_GameServer_QUERY_INFO = 1041,
        _CppMsg_GameServer_PLAYER = 1014,
        _CppMsg_GameServer_SEPT = 2051,    //氏族
        _CppMsg_GameServer_SEPT_ATTR_INFO = 2053,      //氏族属性
        _CppMsg_GameServer_ACTION2 = 1032,
        _CppMsg_GameServer_OFFICIALEUD = 1040,           //世界守护精灵特殊服务器信息
        _CppMsg_GameServer_SUPREMEVIPINFO = 1160,
    };
}
