/// <summary>
/// Collects game-wide numeric codes: chat channel attributes, sound IDs, secure-notification kinds,
/// view types, eudemon abilities and bit flags, equipment and pack positions, item types, item
/// sorts and item status bits. Every member carries an explicit value, so listing order never
/// affects the numbers. Several enums are bit sets built from powers of two, while others are plain
/// codes with gaps.
/// </summary>
public enum ServerChatChannelType
{
	_TXTATR_NORMAL                    = 2000,      //父道/闲聊
	/// <summary>
	/// _TXTATR_NONE is 0 even though it is listed after 2000; the other channel codes lie between
	/// 2000 and 2115.
	/// </summary>
	_TXTATR_NONE                      = 0,         //不检测
    _TXTATR_WORD                      = 2017,      //世界传闻
    _TXTATR_PRIVATE                   = 2001,	   //私聊
    _TXTATR_FRIEND                    = 2009,	   //好友栏
    _TXTATR_SYSTEM                    = 2005,      //系统
	_TXTATR_SYNDICATE                 = 2004,      //组队
	_TXTATR_ENTRANCE                  = 2101,      //入场
	_TXTATR_LEAVEWORD                 = 2110,	   //留言
	_TXTATR_SYNANNOUNCEG              = 2111,      //全局氏族通知
	_TXTATR_SYNANNOUNCEL              = 2114,      //本氏族通知
    _TXTATR_LOGIN_KICK                = 2115,
    _TXTATR_MESSAGEBOX                = 2112,       //消息盒子
	_TXTATR_MSG_IMMEDIATE            = 2024,		//即时系统消息
};

internal enum SoundIDDefine
{
    SoundID_MAN_SHOUT = 2003,
    SoundID_CHARGE_FULL = 2012,
    /// <summary>
    /// FRAC_WALL, FRAC_WALL1 and FRAC_WALL2 all equal 2005, so they compare equal and converting
    /// 2005 to a name yields only one of them.
    /// </summary>
    SoundID_FRAC_WALL = 2005,
    SoundID_FRAC_WALL1 = 2005,
    SoundID_FRAC_WALL2 = 2005,
    SoundID_GAME_WIN = 2008,
    SoundID_GAME_LOSE = 2009,
    SoundID_SWEEP = 2013,
};

/// <summary>
/// Internal to this assembly; values 0 to 13 are contiguous, then numbering resumes at 18, leaving
/// 14 to 17 unnamed.
/// </summary>
internal enum UmengSecureNotify
{
    UmengSecureNotify_ERROR = 0,
    UmengSecureNotify_KickBox = 1,
    UmengSecureNotify_Replay = 2,
    UmengSecureNotify_SetEmail = 3,
    UmengSecureNotify_SetQuestion = 4,
    UmengSecureNotify_ChangeSecurePhoneApplay = 5,
    UmengSecureNotify_ChangeSecurePhone = 6,
    UmengSecureNotify_ChangeEmail = 7,
    UmengSecureNotify_ChangeQuestion = 8,
    UmengSecureNotify_ChangePassword = 9,
    UmengSecureNotify_AutoUnlockGame = 10,
    UmengSecureNotify_UnbindFromWeb = 11,
    UmengSecureNotify_ExcetionIpLogin = 12,
    UmengSecureNotify_HTMLInfo = 13,
    UmengSecureNotify_ForgetPwdAppeal = 18,
    UmengSecureNotify_ResetBelongAttr = 19,
    UmengSecureNotify_ResetAdultAttr = 20,
    UmengSecureNotify_ResetPayPwd = 21,
    UmengSecureNotify_ClearStorageLockAppeal = 22,
    UmengSecureNotify_UnfreezeRole = 23,
    UmengSecureNotify_LostEquipAppeal = 24,
    UmengSecureNotify_GetBackEquipAppeal = 25,
    UmengSecureNotify_BanRoleAppeal = 26,
    UmengSecureNotify_UnbanRoleAppeal = 27,
    UmengSecureNotify_StopChangeSecurePhoneApply = 28,
};

public enum ViewType
{
    /// <summary>
    /// NONE is 0, which is the default value of an uninitialised ViewType field.
    /// </summary>
    NONE = 0,
    VERSION = 1,
    SECTION = 2,
    SERVER = 3,
};

public enum eEudAble
{
    EUDABLE_NONE = 0,
    EUDABLE_COMBINE = 1,
    EUDABLE_REBUILD_WITHGENERAL = 2,
};

/// <summary>
/// Each value is a single bit, from 1 &lt;&lt; 0 through 1 &lt;&lt; 14, then NECROMANCER at 1
/// &lt;&lt; 21 (2097152), so several flags can be OR-ed into one int and tested with AND.
/// </summary>
public enum eEudFlag
{
    EUDFLAG_RawEudemon = 1,
    EUDFLAG_Lock = 2,
    EUDFLAG_StarError = 4,
    EUDFLAG_GhostContract = 8,
    EUDFLAG_CounsellorAddEXP = 16,
    EUDFLAG_CounsellorJump = 32,
    EUDFLAG_CounsellorLowBattlelev = 64,
    EUDFLAG_CounsellorMidbattlelev = 128,
    EUDFLAG_CounsellorHigBattlelev = 256,
    EUDFLAG_CounsellorDecInjure = 512,
    EUDFLAG_CounsellorAddInjure = 1024,
    EUDFLAG_CounsellorAddSP = 2048,
    EUDFLAG_CounsellorAddLife = 4096,
    EUDFLAG_CounsellorBright = 8192,
    EUDFLAG_CounsellorDark = 16384,
    EUDFLAG_NECROMANCER = 2097152,
};

public enum eEudFlag2
{
    /// <summary>
    /// These are also single bits, but value 2 is skipped: Children is 1 and Altar_Reg starts at 4.
    /// </summary>
    EUDFLAG2_Children = 1,
    EUDFLAG2_Altar_Reg = 4,
    EUDFLAG2_Altar_Cnn = 8,
    EUDFLAG2_Totem_Reg = 16,
    EUDFLAG2_Seal = 32,
    EUDFLAG2_Soul_Sacrifice = 64,
    EUDFLAG2_Soul = 128,
    EUDFLAG2_NewBind = 256,
};

public enum eITEMPOSITION
{
    ITEMPOSITION_HELMET = 1,
    ITEMPOSITION_NECKLACE = 2,
    ITEMPOSITION_ARMOR = 3,
    ITEMPOSITION_WEAPONR = 4,
    ITEMPOSITION_WEAPONL = 5,
    ITEMPOSITION_RINGR = 6,
    ITEMPOSITION_TREASURE = 7,
    ITEMPOSITION_SHOES = 8,
    ITEMPOSITION_MOUNT = 9,
    ITEMPOSITION_SPRITE = 10,
    /// <summary>
    /// MANTLE and EXPBALL both equal 12, so they cannot be told apart at run time and a switch can
    /// hold a case for only one of them; no member has the value 11.
    /// </summary>
    ITEMPOSITION_MANTLE = 12,
    ITEMPOSITION_EXPBALL = 12,
    ITEMPOSITION_INCR_HURT = 13,
    ITEMPOSITION_DECR_HURT = 14,
    ITEMPOSITION_ADD_BATTLE = 15,
    ITEMPOSITION_DEMON_HELMET = 16,
    ITEMPOSITION_DEMON_NECKLACE = 17,
    ITEMPOSITION_DEMON_ARMOR = 18,
    ITEMPOSITION_DEMON_TREASURE = 19,
    ITEMPOSITION_DEMON_SHOES = 20,
    ITEMPOSITION_DEMON_WEAPONR = 21,
    ITEMPOSITION_DEMON_WEAPONL = 22,
    ITEMPOSITION_DEMON_INCR_HURT = 23,
    ITEMPOSITION_DEMON_DECR_HURT = 24,
    ITEMPOSITION_DEMON_ADD_BATTLE = 25,
    ITEMPOSITION_WEAPON_COAT = 26,
    /// <summary>
    /// Positions jump from 26 to pack slots 44 through 53, then continue at 60 and 224.
    /// </summary>
    ITEMPOSITION_COAT_PACK = 44,
    ITEMPOSITION_MOUNT_PACK = 45,
    ITEMPOSITION_TASK_PACK = 46,
    ITEMPOSITION_MATERIAL_PACK = 47,
    ITEMPOSITION_CHILDREN_WARDROBE = 48,
    ITEMPOSITION_BG_WEAPON_COAT = 49,
    ITEMPOSITION_BACKPACK = 50,
    ITEMPOSITION_GHOSTGEM_PACK = 51,
    ITEMPOSITION_EUDEMONEGG_PACK = 52,
    ITEMPOSITION_EUDEMON_PACK = 53,
    ITEMPOSITION_BLOODSOUL = 60,
    ITEMPOSITION_SEAL_EUDEMON = 224,
};

public enum eITEMTYPE
{
    ITEMTYPE_EUDEMON = 70000,
    ITEMTYPE_EUDEMONEGG = 80000,
};

public enum eItemSort
{
    /// <summary>
    /// ITEMSORT_INVALID is -1, so an unset field, which defaults to 0, reads as ITEMSORT_EXPEND
    /// rather than as invalid.
    /// </summary>
    ITEMSORT_INVALID = -1,
    ITEMSORT_EXPEND = 0,
    ITEMSORT_HELMET = 1,
    ITEMSORT_NECKLACE = 2,
    ITEMSORT_ARMOR = 3,
    ITEMSORT_WEAPON_SINGLE_HAND = 4,
    ITEMSORT_WEAPON_DOUBLE_HAND = 5,
    ITEMSORT_SHIELD = 6,
    ITEMSORT_RING = 7,
    ITEMSORT_SHOES = 8,
    ITEMSORT_OTHER = 9,
    ITEMSORT_MOUNT = 10,
    ITEMSORT_SPRITE = 11,
    ITEMSORT_TREASURE = 12,
    ITEMSORT_INCREMENT = 13,
    ITEMSORT_MANTLE = 14,
    ITEMSORT_CASTLEITEM = 15,
    ITEMSORT_TRUMP_INCR_HURT = 16,
    ITEMSORT_TRUMP_DECR_HURT = 17,
    ITEMSORT_TRUMP_ADD_BATTLE = 18,
    ITEMSORT_WEAPON_COAT = 19,
    ITEMSORT_MOUNT_NEW = 20,
};

public enum eItemStatus
{
    /// <summary>
    /// _ITEM_STATUS_NONE is 0 and each other value is one bit, 1 through 64, so statuses combine by
    /// OR and an item with no status holds 0.
    /// </summary>
    _ITEM_STATUS_NONE = 0,
    _ITEM_STATUS_NOT_IDENT = 1,
    _ITEM_STATUS_CANNOT_REPAIR = 2,
    _ITEM_STATUS_NEVER_DAMAGE = 4,
    _ITEM_STATUS_SOONDISAPPEAR = 8,
    _ITEM_STATUS_MAGIC_ADD = 16,
    _ITEM_STATUS_MUSTREPLY = 32,
    _ITEM_STATUS_PLUNDER = 64,
};
