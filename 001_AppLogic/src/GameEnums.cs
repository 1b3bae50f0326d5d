/// <summary>
/// Plain enums and one struct shared across game code: damage elements, state-machine ids, item
/// cost, deadline, flag and type values, instruction pages, login dialog outcomes, pigeon message
/// kinds and safety notice kinds. The values are explicit, and some enums use powers of two so they
/// can be combined as bits.
/// </summary>
public enum EUDEMON_DAMAGE_TYPE
{
    DAMAGE_NORMAL = 0,
    DAMAGE_EARTH = 1,
    DAMAGE_WATER = 2,
    DAMAGE_FIRE = 3,
    DAMAGE_WIND = 4,
    DAMAGE_THUNDER = 5,
}

/// <summary>
/// Each state id is a fixed number, so a state can be found by its number.
/// </summary>
public enum FSMStateId
{
    None = 0,
    RoleStand = 1,
    RoleMove = 2,
    RolePatrolStraightForward = 3,
    RoleDead = 4,
    RoleSkill = 5,
    RoleSkillAttackIdle = 6,
    RoleBorn = 7,
    HeroPatrol = 8,
    GuardUnitWait = 9,
    CameraRpg = 10,
    CameraLookAt = 11,
    CameraShowAround = 12,
    CameraFollowRun = 13,
    CmaeraSkillEffect = 14,
    BattleConversation = 15,
    BattleFighting = 16,
    BattleFightingOver = 17,
    MergeMerging = 18,
}

/// <summary>
/// Powers of two, so costs can be combined, for example EMONEY with MONEY gives 5. With no Flags
/// attribute, a combined value's ToString prints the number.
/// </summary>
public enum ITEM_COST_TYPE
{
    EMONEY = 1,
    TOKEN = 2,
    MONEY = 4,
    TIME_POINT = 8,
    CREDIT = 16,
    SACRIFICE = 32,
    EXPLOIT = 64,
}

public enum ITEM_DEADLINE_STATUS
{
    DEADLINE_STATUS_NONE = 0,
    DEADLINE_STATUS_INACTIVE = 1,
    DEADLINE_STATUS_ACTIVE = 2,
    DEADLINE_STATUS_INVALIDATE = 3,
}

/// <summary>
/// Bits are powers of two except _FLAGBIT_OPER_ITEM, which is 124, the sum of the bits for 4, 8,
/// 16, 32 and 64. Testing a value against 124 is therefore nonzero when any of those five bits is
/// set.
/// </summary>
public enum ITEM_FLAGBIT
{
    _FLAGBIT_ADD_TIME = 1,
    _FLAGBIT_WEAPON_COAT = 2,
    _FLAGBIT_OPER_MYSELF = 4,
    _FLAGBIT_OPER_OTHER_PLAYER = 8,
    _FLAGBIT_OPER_MY_PET = 16,
    _FLAGBIT_OPER_OTHER_PET = 32,
    _FLAGBIT_OPER_MONSTER = 64,
    _FLAGBIT_OPER_ITEM = 124,
    _FLAGBIT_SYN_BATTLE_PET = 256,
    _FLAGBIT_SYN_BATTLE_PET_CALL = 512,
    _FLAGBIT_SYN_BATTLE_PET_SMALL = 1024,
    _FLAGBIT_AUTO_LIFE_PET = 2048,
    _FLAGBIT_ATTACH_EFFECT_PET = 4096,
}

/// <summary>
/// Two unsigned fields that both start at zero in a default struct.
/// </summary>
public struct ITEM_GOD_ADDITION
{
    public uint ucGodAddition;
    public uint uiCurExp;
}

public enum ITEM_TYPE
{
    ADDITION_MATERIAL = 0,
    ADDITION_MATERIAL_LOW = 1,
    ADDITION_MATERIAL_MID = 2,
    ADDITION_MATERIAL_HIGH = 3,
    ITEM_GOD_RANK_ITEM = 4,
    ITEM_SHOW_FORGE_NAME = 5,
    ITEM_LUCK_DRAW = 6,
    ITEM_ADD_PET_LUCK = 7,
    ITEM_PET_VAMPIRE_PK_MATCH_PROFESSIONAL = 8,
    ITEM_OFFICIAL_ADD = 9,
}

/// <summary>
/// Values 1 to 5 cover the safety check pages, and 6 and 7 the add-passport pages.
/// </summary>
public enum InstructionsPageEnum
{
    AboutIntegral = 0,
    SafetyCheckSecEmail = 1,
    SafetyCheckSecQuestion = 2,
    SafetyCheckSecPhone = 3,
    SafetyCheckIdCardStatus = 4,
    SafetyCheckSecKey = 5,
    AddPassporForgetPassword = 6,
    AddPassportVeriCodeChangePhoneNumber = 7,
}

/// <summary>
/// Close is zero, so a default value reads as Close.
/// </summary>
public enum LoginDlgOperate
{
    Close = 0,
    Prestep = 1,
    Ok = 2,
}

public enum PIGEON_MSG_INFO_TYPE
{
    PIGEON_ITEM_INFO = 0,
    PIGEON_MONSTER_INFO = 1,
    PIGEON_BOOTH_INFO = 2,
    PIGEON_ENEMY_INFO = 3,
    PIGEON_BEGFLOWER_INFO = 4,
    PIGEON_SYN_INFO = 5,
}

/// <summary>
/// NotifyType_Max, 29, sits one past the last real kind, 28, and equals the count of kinds from 0
/// to 28.
/// </summary>
public enum SafetyNoticeType
{
    NotifyType_None = 0,
    NotifyType_Replay = 1,
    NotifyType_SetEmail = 2,
    NotifyType_SetQuestion = 3,
    NotifyType_ChangeSecurePhoneApplay = 4,
    NotifyType_ChangeSecurePhone = 5,
    NotifyType_ChangeEmail = 6,
    NotifyType_ChangeQuetion = 7,
    NotifyType_ChangePassword = 8,
    NotifyType_AutoUnlockGame = 9,
    NotifyType_Offline = 10,
    NotifyType_Bind = 11,
    NotifyType_UBind = 12,
    NotifyType_lockGame = 13,
    NotifyType_lockLogin = 14,
    NotifyType_UnlockGame = 15,
    NotifyType_UnlockLogin = 16,
    NotifyType_UnbindFromWeb = 17,
    NotifyType_ForgetPwdAppeal = 18,
    NotifyType_ResetBelongAttr = 19,
    NotifyType_ResetAdultAttr = 20,
    NotifyType_ResetPayPwd = 21,
    NotifyType_ClearStorageLockAppeal = 22,
    NotifyType_UnfreezeRole = 23,
    NotifyType_LostEquipAppeal = 24,
    NotifyType_GetBackEquipAppeal = 25,
    NotifyType_BanRoleAppeal = 26,
    NotifyType_UnbanRoleAppeal = 27,
    NotifyType_StopChangeSecurePhoneApply = 28,
    NotifyType_Max = 29,
}
