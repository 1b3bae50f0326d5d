/// <summary>
/// Equipment slots shown by the player window, as eITEMPOSITION values. WndEquipGrid names an
/// empty slot by these.
/// </summary>
public class ItemConst
{
    /// <summary>
    /// Some names do not follow the slot they hold; for example, EQUIP_RNECKLET is the treasure
    /// slot and EQUIP_HAND the mantle. Go by the eITEMPOSITION value on the right.
    /// </summary>
    public const uint EQUIP_HEAD = (uint)eITEMPOSITION.ITEMPOSITION_HELMET;            //头盔
    public const uint EQUIP_LNECKLET = (uint)eITEMPOSITION.ITEMPOSITION_NECKLACE;      //项链
    public const uint EQUIP_BODY = (uint)eITEMPOSITION.ITEMPOSITION_ARMOR;             //铠甲
    public const uint EQUIP_WEAPON = (uint)eITEMPOSITION.ITEMPOSITION_WEAPONR;         //武器
    public const uint EQUIP_RNECKLET = (uint)eITEMPOSITION.ITEMPOSITION_TREASURE;      //宝物
    public const uint EQUIP_FEET = (uint)eITEMPOSITION.ITEMPOSITION_SHOES;             //鞋子
    public const uint EQUIP_WACROSS = (uint)eITEMPOSITION.ITEMPOSITION_MOUNT;          //坐骑
    public const uint EQUIP_HAND = (uint)eITEMPOSITION.ITEMPOSITION_MANTLE;            //披风
    public const uint EQUIP_LCROSS = (uint)eITEMPOSITION.ITEMPOSITION_INCR_HURT;       //增伤法宝
    public const uint EQUIP_RCROSS = (uint)eITEMPOSITION.ITEMPOSITION_DECR_HURT;       //减伤法宝
    public const uint EQUIP_LRING = (uint)eITEMPOSITION.ITEMPOSITION_ADD_BATTLE;       //战力法宝
    public const uint EQUIP_RRING = (uint)eITEMPOSITION.ITEMPOSITION_WEAPON_COAT;      //武器外装
}
