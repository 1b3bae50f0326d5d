/*
 * Numbers the special shop types, VIP shop item types and VIP shop sort categories used by the
 * market.
 */
namespace GameLogic.Market
{
    /// <summary>
    /// Adding 22 to a value here gives the same-suffixed _VSORT_MYSTICAL_ value; for example,
    /// E_SHOP_TIMER_BUY 3 becomes _VSORT_MYSTICAL_TIMER_BUY 25.
    /// </summary>
    public enum E_SPECIAL_SHOP_TYPE
    {
        E_SHOP_ALL = 0,
        E_SHOP_SPECIAL_BUY = 1,
        E_SHOP_LIMITED_BUY = 2,
        E_SHOP_TIMER_BUY = 3,
        E_SHOP_TIMER_LIMITED_BUY = 4,
    }

    /// <summary>
    /// Apart from _VTYPE_ALL at 0, each value is a distinct power of two, so values can be OR-ed
    /// into one mask and tested with bitwise AND.
    /// </summary>
    public enum VIPSHOPEX_OTEM_TYPE
    {
        _VTYPE_ALL = 0,
        _VTYPE_OFFCIAL = 1,
        _VTYPE_XUNLEI = 2,
        _VTYPE_LIANZHONG = 4,
        _VTYPE_TOM = 8,
        _VTYPE_HAOFANG = 16,
        _VTYPE_LAIZI = 32,
        _VTYPE_QQ = 64,
    }

    /// <summary>
    /// Values run from 1 to 28 without gaps; _VSORT_EQUIP_CHILDFASHION is 28 even though it is
    /// listed among the equip entries.
    /// </summary>
    public enum VIPSHOPEX_SORT
    {
        _VSORT_EQUIP_ALL = 1,
        _VSORT_EQUIP_FASHION = 2,
        _VSORT_EQUIP_EQUIP = 3,
        _VSORT_EQUIP_CHILDFASHION = 28,
        _VSORT_GOODS_ALL = 4,
        _VSORT_GOODS_GEM = 5,
        _VSORT_GOODS_DAILY = 6,
        _VSORT_GOODS_FASHION = 7,
        _VSORT_EGGS_ALL = 8,
        _VSORT_EGGS_MOUNT = 9,
        _VSORT_EGGS_FLY = 10,
        _VSORT_EGGS_STAR = 11,
        _VSORT_EGGS_FIGHT = 12,
        _VSORT_EGGS_MAGIC = 13,
        _VSORT_EGGS_MIR = 14,
        _VSORT_EGGS_0TYPE = 15,
        _VSORT_EGGS_CARD = 16,
        _VSORT_PROMOTION = 17,
        _VSORT_NEWLY = 18,
        _VSORT_EMONEY_SPECIAL = 19,
        _VSORT_TIME_LIMIT = 20,
        _VSORT_HOT = 21,
        _VSORT_MYSTICAL_ALL = 22,
        _VSORT_MYSTICAL_SPECIAL_BUY = 23,
        _VSORT_MYSTICAL_LIMITED_BUY = 24,
        _VSORT_MYSTICAL_TIMER_BUY = 25,
        _VSORT_MYSTICAL_TIMER_LIMITED_BUY = 26,
        _VSORT_EGG_ALMIGHTY = 27,
    }
}
