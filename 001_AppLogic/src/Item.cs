/*
 * Represents one game item or pet on the client. Create stores the instance and type ids, looks
 * the type up through ND and copies its config into a private ItemType, and most getters then read
 * that copy. The numeric type id is sliced by decimal digits to derive sort, sub-type, package,
 * quality and monster family, so many checks need no config at all. Pets reuse the same ItemType
 * slots (amount limit as level, amount as fidelity, gem and magic slots as damage type and
 * talents) next to their own fields. Deadline, egg-hatch and trade checks combine stored values
 * with flag bits and with clock and table data from the GameManager singleton.
 */
using System;
using System.Text.RegularExpressions;
using Base;
using DataConfig;
using UnityEngine;

//
// 这个类的目的是统一游戏中的各种物品定义
//
public class Item
{
    #region 物品交易状态

    /// <summary>
    /// Values for ItemType.ucMonopoly. The low two bits combine independently, so 0x03 is 0x01 |
    /// 0x02. The higher values are single bits that TestMonoplyItem can test as masks.
    /// </summary>
    public const int _NOT_MONOPOLY_NOT_DISAPPEAR = 0x00; //-非交易 非销毁
    public const int _NOT_MONOPOLY_DISAPPEAR     = 0x01; //-非交易 可销毁
    public const int _MONOPOLY_NOT_DISAPPEAR     = 0x02; //-可交易 非销毁
    public const int _MONOPOLY_DISAPPEAR         = 0x03; //-可交易 可销毁
    public const int _MONOPOLY_DROPCONFIRM       = 0x04;
    public const int _MONOPOLY_SELLCONFIRM       = 0x08;
    // 这个属性意味着，穿着这件装备是不可以扔的(2013.02.19)
    public const int _MONOPOLY_NOTDROP           = 0x10;
    public const int _MONOPOLY_NOT_SELL          = 0x20;
    // 材料系之木块掉落时可采集属性(2014.12.11)
    public const int _CARRY_WOOD_DISABLE_MASK    = 0x40;

    // 坐骑重生碎片(2015.2.11)
    public const int _DIECANTUSE_CONFIRM         = 0x80;
    // 不能丢弃(2015.9.11)
    public const int _MONOPOLY_CAN_NOT_DROP      = 0x200;

    #endregion

    #region 物品交易信息(m_dwMonopolyType属性说明) 

    /// <summary>
    /// Bits of the per-instance MonopolyType, tested with TestOwnMonopolyType. Unlike the
    /// ucMonopoly values above, these come from SetOwnMonopolyType and not from config.
    /// </summary>
    public const long _NO_OWN_MONOPOLY_TYPE                    = 0;
    public const long _MONOPOLY_ITEM_SPEC                      = (1 << 0);     //绑定             
    public const long _MONOPOLY_ITEM_ESPEC                     = (1 << 1);     //锁定
    public const long _MONOPOLY_ITEM_CANBEROBBERY              = (1 << 2);     //可抢夺             
    public const long _MONOPOLY_ITEM_BROOD_TASK                = (1 << 4);     //育兽任务使用         
    public const long _MONOPOLY_ONLINE_TIME_LIMIT              = (1 << 5);     //剩余在线时间

    // 宠物
    public const long _MONOPOLY_PET_SPEC                       = (1 << 24);
    public const long _MONOPOLY_PET_ESPEC                      = (1 << 25);
    /// <summary>
    /// The pet rebuild bit sits at 16, below the other pet bits, so the item and pet bits
    /// interleave inside one word.
    /// </summary>
    public const long _MONOPOLY_PET_REBUILD                    = (1 << 16);
    public const long _MONOPOLY_PET_BROOD_TASK                 = (1 << 28);

    //2016.8 rmb
    public const long _MONOPOLY_ITEM_CREDIT                    = (1 << 6);     //可赊购
    /// <summary>
    /// Bit 30 is the highest one used here; it still fits the uint MonopolyType once
    /// TestOwnMonopolyType widens it to long.
    /// </summary>
    public const long _MONOPOLY_PET_CREDIT                     = (1 << 30);    //可赊购

    /// <summary>
    /// These info codes run 1 to 11 as plain ordinals, not bit masks, so they cannot be OR-ed
    /// together.
    /// </summary>
    private const int _MONOPOLY_ITEM_INFO_SELL = 1;	//交易物
    private const int _MONOPOLY_ITEM_INFO_PAWN = 2;//典当
    private const int _MONOPOLY_ITEM_INFO_PAIMAI = 3;//拍卖
    private const int _MONOPOLY_ITEM_INFO_DROP = 4;//可丢弃
    private const int _MONOPOLY_ITEM_INFO_TRADE = 5;//交易物
    private const int _MONOPOLY_ITEM_INFO_ITEM = 6;//师门装备
    private const int _MONOPOLY_ITEM_INFO_PET = 7;//可替换
    private const int _MONOPOLY_ITEM_INFO_CHSELL = 8;//可上架
    private const int _MONOPOLY_ITEM_INFO_SHENGSHOU = 9;//作为生兽堆砌
    private const int _MONOPOLY_ITEM_INFO_JIFEN = 10;//家族可作为贡献度的道具
    private const int _MONOPOLY_ITEM_INFO_CHEGG = 11;//可招财
    #endregion

    #region 特殊道具的type

    //银宠2周年物品
    private const int ITEMTYPE_YEARPET2_FIRST = 1071520;
    private const int ITEMTYPE_YEARPET2_SECOND = 1071521;
    private const int ITEMTYPE_YEARPET2_THIRD = 1071522;
    private const int ITEMTYPE_YEARPET2_FIRST_THUN = 1079520;
    private const int ITEMTYPE_YEARPET2_SECOND_THUN = 1079521;
    private const int ITEMTYPE_YEARPET2_THIRD_THUN = 1079522;
    private const int ITEMTYPE_YEARPET2_EGG = 1081520;
    private const int ITEMTYPE_YEARPET2_GIFT = 729061;
	
	//多答案验证 
    private const int ITEMTYPE_PW_PROTECT_AWARD = 832001;
	
	//手机绑定奖励物品
	private const int ITEMTYPE_PHONE_BINDER_AWARD = 832002;
	
	/// <summary>
	/// IsGoddessEatItem treats this range as inclusive at both ends.
	/// </summary>
	private const int ITEMTYPE_GODDESS_EAT_BEGIN = 1027000;//女神吃的物品
	private const int ITEMTYPE_GODDESS_EAT_END = 1028000;//女神吃的物品

    /// <summary>
    /// Public uint so callers can compare them directly with m_idItemType.
    /// </summary>
    public const uint ITEMTYPE_JINLIGUO = 751280;      // 金力果
    public const uint ITEMTYPE_JINGXUEJIEJING = 746006;      // 精血结晶
    public const uint ITEMTYPE_LINGLIJIEJING = 748389;      // 灵力结晶
    public const uint ITEMTYPE_LONGLIJIEJING = 749993;      // 龙力结晶

    #endregion

    #region 物品品质值

    /// <summary>
    /// GetQuality yields these values: 0 to 4 are ordinary grades and 5 to 9 god tiers.
    /// GetQualityName, GetQualityNameColor and the exp checks switch on or compare against them.
    /// </summary>
    private const int QUALITY_FANG_PIN	= 0;	// 仿品
    private const int QUALITY_LIANG_PIN	= 1;	// 良品
    private const int QUALITY_SHANG_PIN	= 2;	// 上品
    private const int QUALITY_JING_PIN	= 3;    // 精品
    private const int QUALITY_JI_PIN	= 4;	// 极品
    public  const int QUALITY_GOD_LEV_1 = 5;    // 一阶神武
    public  const int QUALITY_GOD_LEV_2 = 6;	// 二阶神武
    public  const int QUALITY_GOD_LEV_3 = 7;	// 三阶神武
    public  const int QUALITY_GOD_LEV_4 = 8;    // 四阶神武
    public  const int QUALITY_GOD_LEV_5 = 9;    // 五阶神武
    #endregion

    /// <summary>
    /// Instance id; zero marks an empty slot for IsNullItem.
    /// </summary>
    public uint m_id;                       // 物品的id
    /// <summary>
    /// The requested type id, kept even when the config lookup fails. Several checks read this
    /// field while others read m_ItemInfo.uID, which is zero after a failed lookup, so the two can
    /// disagree.
    /// </summary>
    public uint m_idItemType; // 物品的type
    public uint m_Amount;     // 物品的数量

    /// <summary>
    /// Per-instance bit set built from the _MONOPOLY_ITEM_* and _MONOPOLY_PET_* constants.
    /// </summary>
    private uint MonopolyType { get; set; }

    private long m_idOwner;//物品拥有者ID
    /// <summary>
    /// After InitDeadLineInfo this holds seconds, since minute inputs are multiplied by 60 and end
    /// dates become seconds left. GetDeadLine splits it as seconds.
    /// </summary>
    private int m_unDeadLineTimes;//物品的剩余时间。有可能是以分钟显示的
    public int m_uMaxDeadLineTime;//物品的过期时间
    /// <summary>
    /// One of NONE, INACTIVE, ACTIVE or INVALIDATE, set by InitDeadLineInfo and read by
    /// GetDeadLineText to pick format and colour.
    /// </summary>
    private ITEM_DEADLINE_STATUS m_eDeadLineStatus;//物品剩余时间类型

    //2012.09.19forge item
    public string m_strForgeName;
    public long GetOwnerID()
    {
        return m_idOwner;
    }
    public void SetOwnerID(long idOwner)
    {
        m_idOwner = idOwner;
    }
    public int GetDeadLineTimes()
    {
        return m_unDeadLineTimes;
    }
    public void SetDeadLineTimes(int unTimes)
    {
        m_unDeadLineTimes = unTimes;
    }
    public ITEM_DEADLINE_STATUS GetDeadLineStatus()
    {
        return m_eDeadLineStatus;
    }
    public void SetDeadLineStatus(ITEM_DEADLINE_STATUS state)
    {
        m_eDeadLineStatus = state;
    }

	/// <summary>
	/// This item's own config copy, filled by Copy. The pet and equipment setters write into it, so
	/// changes stay on this item and show up in every getter that reads the same slot.
	/// </summary>
	public ItemType m_ItemInfo = new ItemType();    // 物品的配置内容
    private string m_MonsterName = "";

    // 神格经验
    public const int GOD_RANK_SOUL_MODULUS     = 200;
    /// <summary>
    /// CurrentNeedGodRankSoul multiplies the rank by the soul modulus. GetStarLev and
    /// GetMonsterQualityLevName divide QualityLev by the star modulus.
    /// </summary>
    public const int GOD_RANK_SOUL_STAR_MODULUS= 100;
    public const int GOD_RANK_MAX              = 10; //怪的最大神格
    /// <summary>
    /// Equals GOD_RANK_MAX times GOD_RANK_SOUL_MODULUS, 10 × 200.
    /// </summary>
    public const int GOD_RANK_SOUL_MAX         = 2000;   //神格经验上限

    private ITEM_GOD_ADDITION m_sGodAddition;        //神格附加属性

    /// <summary>
    /// Read through IsSouldMainPet together with the flag2 soul bit.
    /// </summary>
    private bool m_bSoulMainPet;            //是否是特殊主宠物
    private bool m_bBloodSould = false;     //精血之灵
    private uint m_dwMagicAttackModify;
    /// <summary>
    /// Holds the value passed to SetMonsterMaxLife and returned by GetMonsterMaxLife.
    /// </summary>
    private uint m_dwOriginalAmountLimit;
    private uint m_ucMagic4;
    private uint m_ucMagic5;
    private uint m_dwInitPhy;
    private uint m_dwInitMagic;
    private uint m_dwInitDef;
    private uint m_nInitLife;
    private uint m_nSecKill;
    private uint m_usSagacity;                   // 悟性
    private uint m_usWisdom;                     // 慧根
    private uint m_nLNeiDanLev;                  // 内丹等级
    private uint m_nLianDanMiracleLev;           // 炼丹术等级
    /// <summary>
    /// The Org fields keep a second set of packed initial stats, decoded with the same two-digit
    /// split as the current ones.
    /// </summary>
    private uint m_dwInitPhyOrg;
    private uint m_dwInitMagicOrg;
    private uint m_dwInitDefOrg;
    private uint m_nInitLifeOrg;

    private long m_i64MonsterExp;
    private uint m_nExpType;
    private uint m_nGodExpType;

    //虫蛋系数返还
    private uint m_dwAvailabeTime;     //蛋系时间
    /// <summary>
    /// Clock reading taken when SetEggHatchTime runs. The remaining hatch time is m_dwAvailabeTime
    /// minus the time elapsed since this reading.
    /// </summary>
    private long m_dwReturnHatchTime;
    private bool m_bBeenHatch = false;           //是否是已经孵化

    private uint m_uiTrumpCurExp;             //法宝附加属性，当前经验值
    private uint m_dwMonsterGrow;              //成长值
    private uint m_dwEduAtkType4Gem;           //宝石对宠物的鼓舞属性
    private uint m_dwWarGhostExp;              //战魂经验

    /// <summary>
    /// The third gem and its progress live outside m_ItemInfo, and SetGem3Info drops the progress
    /// once a gem is set.
    /// </summary>
    private uint m_ucGem3;
    private uint m_uiCurExp3;

    private uint m_dwEudemonAttack1;
    private uint m_dwEudemonAttack2;
    private uint m_dwEudemonAttack3;
    private uint m_dwEudemonAttack4;
    private uint m_dwSpecialEffect;

	private uint m_dwLocked;

    // 摆摊相关属性///////////////////////////////////////////////
	public uint m_dwSellPrice = 0;						// 金币出售价格
	public uint m_dwSellEPrice = 0;						// 元宝出售价格
    ///////////////////////////////////////////////////

    private uint m_dwEuAttSoulValue;         //召唤兽进攻得到的灵魂值
    private uint m_dwMaxEuAttSoulValue;      //召唤兽进攻得到的灵魂值上限

    private uint m_nSpiritType;


    /////////////////////////////////////////////////////////////////////////////
    public Item()
    {
        // Resets the pet properties to zero, the normal damage type and not-god before any data
        // arrives.
        InitPet();
    }

    /// <summary>
    /// Copies config fields one by one into this item's own ItemType, so later setters change only
    /// this item and not the entry returned by ND.
    /// </summary>
    public void Copy(ItemType pItem)
    {
        m_ItemInfo.uID = pItem.uID;
        m_ItemInfo.szName = pItem.szName;
        m_ItemInfo.ucRequiredProfession = pItem.ucRequiredProfession;
        m_ItemInfo.ucRequiredWeaponSkill = pItem.ucRequiredWeaponSkill;
        m_ItemInfo.ucRequiredLevel = pItem.ucRequiredLevel;
        m_ItemInfo.ucRequiredSex = pItem.ucRequiredSex;
        m_ItemInfo.usRequiredForce = pItem.usRequiredForce;
        m_ItemInfo.usRequiredSpeed = pItem.usRequiredSpeed;
        m_ItemInfo.usRequiredHealth = pItem.usRequiredHealth;
        m_ItemInfo.usRequiredSoul = pItem.usRequiredSoul;
        m_ItemInfo.ucMonopoly = pItem.ucMonopoly;
        m_ItemInfo.usWeight = pItem.usWeight;
        m_ItemInfo.uPrice = pItem.uPrice;

        // uID has already been copied, so the sort inside GetPackageType uses the new type.
        // ucBagType is copied further down, so the bag-type test there still sees the value held
        // before this call. Pet-package types skip the attack, gem, magic, amount and status slots
        // that pets reuse for their own data.
        if (GetPackageType() != ItemContainer.Type.PACKAGE_PET)
        {
            m_ItemInfo.dwMaxAttack = pItem.dwMaxAttack;
            m_ItemInfo.dwMinAttack = pItem.dwMinAttack;
            m_ItemInfo.dwMagicAttack = pItem.dwMagicAttack;
            m_ItemInfo.dwMagicDefence = pItem.dwMagicDefence;
            m_ItemInfo.dwDefense = pItem.dwDefense;
            m_ItemInfo.uLuck = pItem.uLuck;

            m_ItemInfo.ucGem1 = pItem.ucGem1;
            m_ItemInfo.ucMagic1 = pItem.ucMagic1;
            m_ItemInfo.ucMagic2 = pItem.ucMagic2;
            m_ItemInfo.ucMagic3 = pItem.ucMagic3;
            m_ItemInfo.usAmountLimit = pItem.usAmountLimit;
            m_ItemInfo.usAmount = pItem.usAmount;
            m_ItemInfo.ucStatus = pItem.ucStatus;
        }

        // The remaining fields are copied for every package type.
        m_ItemInfo.usDexterity = pItem.usDexterity;
        m_ItemInfo.usDodge = pItem.usDodge;
        m_ItemInfo.sLife = pItem.sLife;
        m_ItemInfo.sMana = pItem.sMana;
        m_ItemInfo.ucGem2 = pItem.ucGem2;
        m_ItemInfo.usRange = pItem.usRange;
        m_ItemInfo.usAttackSpeed = pItem.usAttackSpeed;
        m_ItemInfo.nHitarte = pItem.nHitarte;
        m_ItemInfo.usTarget = pItem.usTarget;
        m_ItemInfo.uEPrice = pItem.uEPrice;
        m_ItemInfo.Official1 = pItem.Official1;
        m_ItemInfo.Official2 = pItem.Official2;
        m_ItemInfo.Official3 = pItem.Official3;
        m_ItemInfo.Official4 = pItem.Official4;
        m_ItemInfo.Official5 = pItem.Official5;
        m_ItemInfo.Official6 = pItem.Official6;
        m_ItemInfo.Official7 = pItem.Official7;
        m_ItemInfo.Official8 = pItem.Official8;
        m_ItemInfo.Official9 = pItem.Official9;
        m_ItemInfo.Official10 = pItem.Official10;
        m_ItemInfo.Official11 = pItem.Official11;
        m_ItemInfo.Official12 = pItem.Official12;
        m_ItemInfo.Official13 = pItem.Official13;
        m_ItemInfo.dwSoulValue = pItem.dwSoulValue;
        m_ItemInfo.nReqGod = pItem.nReqGod;
        m_ItemInfo.ucRequiredGodLevel = pItem.ucRequiredGodLevel;
        m_ItemInfo.dwCanBeOffer = pItem.dwCanBeOffer;
        m_ItemInfo.usDemon = pItem.usDemon;
        m_ItemInfo.dwTimePrice = pItem.dwTimePrice;
        m_ItemInfo.dwFlagBit = pItem.dwFlagBit;
        m_ItemInfo.dwGrowthSec = pItem.dwGrowthSec;
        m_ItemInfo.dwSacrificePoint = pItem.dwSacrificePoint;
        m_ItemInfo.ucEquipType = pItem.ucEquipType;
        m_ItemInfo.ucBagType = pItem.ucBagType;
        m_ItemInfo.bCanCompose = pItem.bCanCompose;
        m_ItemInfo.uCallupID = pItem.uCallupID;
        m_ItemInfo.uMagicType = pItem.uMagicType;
        m_ItemInfo.szGetDesc = pItem.szGetDesc;
        m_ItemInfo.szDesc = pItem.szDesc;
    }

    /// <summary>
    /// Returns true on every path; callers detect an unknown type afterwards through IsNullItem.
    /// </summary>
    public bool Create(uint id, uint idItemType)
    {
        // 保存物品的基本信息
        m_id = id;
        m_idItemType = idItemType;

        // 取物品的详细信息
        ItemType pItem = ND.GetItemInfoByTypeId(idItemType);
        // An unknown type keeps m_id and m_idItemType but gets placeholder name and description
        // and uID 0, which IsNullItem then reports as empty.
        if (pItem == null)
        {
            Debug.Log(string.Format("idtype {0}不存在", idItemType));

            m_ItemInfo.szName = ND.GET_STR(30179);
            m_ItemInfo.szDesc = ND.GET_STR(30180);
            m_ItemInfo.uID = 0;
        }
        else
        {
            Copy(pItem);
        }

        return true;
    }

    /// <summary>
    /// An item counts as empty when it has no config, a zero instance id, or the zero uID left by a
    /// failed type lookup.
    /// </summary>
    public bool IsNullItem()
    {
        if (m_ItemInfo == null || m_id == 0)
        {
            return true;
        }

        if (m_ItemInfo.uID == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 计算出此物品的有效时限
    /// 并计算出此物品的时限类型
    /// </summary>
    /// <param name="unTimes">那到的时长(分钟)</param>
    /// <returns>1 是激活  0 未激活</returns>
    public int InitDeadLineInfo(int unTimes)//此方法的上来是以分钟显示的
    {
        // Returns 1 when the item ends ACTIVE and 0 otherwise. Online-time items count down from
        // the given minutes; other items have no limit, an unstarted duration in minutes, or an
        // absolute end time packed into the digits of unTimes.
        int nNoAutoActive = 0;
        // With the online-time bit, any time left makes the item active at once, and zero means
        // its time has run out.
        if (TestOwnMonopolyType(_MONOPOLY_ONLINE_TIME_LIMIT))
        {
            if (unTimes == 0)
            {
                m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE;
                m_unDeadLineTimes = 0;

                return nNoAutoActive;
            }
            m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE;
            m_unDeadLineTimes = unTimes * 60;
            nNoAutoActive = 1;
        }
        else
        {
            // Without the online-time bit, zero means the item has no deadline at all.
            if (unTimes == 0)
            {
                m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_NONE;
                m_unDeadLineTimes = 0;

                return nNoAutoActive;
            }
            else if (unTimes > 0 && unTimes < 100000000)
            {
                // Values below 100000000 are minutes of lifetime not yet started; e.g. 1440
                // becomes INACTIVE with 86400 seconds.
                m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INACTIVE;
                m_unDeadLineTimes = unTimes * 60;
            }
            else if (unTimes >= 100000000)
            {
                // From 100000000 up, unTimes packs the end time as decimal digits: the year offset
                // from 2000 sits above the eighth digit, then month, day, hour and minute take two
                // digits each.
                int nYear = unTimes / 100000000 + 2000;
                int nMonth = (unTimes % 100000000) / 1000000;
                int nDay = (unTimes % 1000000) / 10000;
                int nHour = (unTimes % 10000) / 100;
                int nMinuts = unTimes % 100;

                // Rejects a zero month, day or year before building the DateTime; status and time
                // keep whatever they held before.
                if (nMonth <= 0 || nDay <= 0 || nYear <= 0 ||
                    nHour < 0 || nMinuts < 0)
                {
                    return nNoAutoActive;
                }

                try
                {
                    // Moves the current stamp onto server time by removing the stored system
                    // offset and the gap between the local UTC offset and the server zone. dtStart
                    // is then compared with dtEnd on the same clock.
                    long lNow = TimeStamp.GetUtcNowTimeStampLong();
                    // 去除本地时间与服务器时间的差距
                    lNow -= (long)Singleton<GameManager>.Instance.heroDataPool.GetSystemTimeOff(false);
                    long nDetOff = -TimeStamp.GetTimeUtcOffset() - Singleton<GameManager>.Instance.heroDataPool.ServerZone;
                    lNow += nDetOff;
                    // Throws for out-of-range parts such as month 13 or day 32, which lands in the
                    // catch below before any field is written.
                    System.DateTime dtEnd = new System.DateTime(nYear, nMonth, nDay, nHour, nMinuts, 0);
                    System.DateTime dtStart = TimeStamp.StampToDateTime(lNow.ToString());
                    // An end time already reached marks the item invalid. Otherwise the whole
                    // seconds left become the active countdown.
                    if (dtStart >= dtEnd)
                    {
                        m_unDeadLineTimes = unTimes;
                        m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE;
                    }
                    else
                    {
                        m_eDeadLineStatus = ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE;
                        m_unDeadLineTimes = (int)((dtEnd - dtStart).TotalSeconds);
                        nNoAutoActive = 1;
                    }
                }
                catch
                {
                    // Reports the raw input with both ids and returns 0.
                    Base.RemoteLog.RemoteLog.Report(
                        string.Format("item InitDeadLineInfo  error  unTimes = {0}  id ={1} idtype = {2} ", unTimes,
                                      m_id, m_idItemType));
                    return nNoAutoActive;
                }

            }
        }

        return nNoAutoActive;
    }

    /// <summary>
    /// Splits the stored seconds into days, hours, minutes and seconds; e.g. 90061 gives 1, 1, 1,
    /// 1.
    /// </summary>
    public void GetDeadLine(out int nDays, out int nHours, out int nMinutes, out int nSeconds)
    {
        nDays = m_unDeadLineTimes / (24 * 3600);
        nHours = (m_unDeadLineTimes % (24 * 3600)) / 3600;
        nMinutes = (m_unDeadLineTimes % (24 * 3600)) % 3600 / 60;
        nSeconds = (m_unDeadLineTimes % (24 * 3600)) % 3600 % 60;
    }

    /// <summary>
    /// Same split without days, so hours can exceed 23; e.g. 90061 gives 25, 1, 1.
    /// </summary>
    public void GetDeadLine(out int nHours, out int nMinutes, out int nSeconds)
    {
        nHours = m_unDeadLineTimes / 3600;
        nMinutes = m_unDeadLineTimes % 3600 / 60;
        nSeconds = m_unDeadLineTimes % 3600 % 60;
    }

    /// <summary>
    /// Builds the rich-text deadline label. NONE gives an empty string, and online-limited items
    /// use an hours/minutes/seconds form. Other items show their largest units, blue while inactive
    /// and red once active or expired.
    /// </summary>
    public string GetDeadLineText()
    {
        string txt = "";
        // Blue is the default; the active and invalid branches swap in red.
        string fmt = "<color=#0080ffff>{0}</color>";

        if (GetDeadLineStatus() != ITEM_DEADLINE_STATUS.DEADLINE_STATUS_NONE)
        {
            // Online-limited items use the three-part GetDeadLine, so hours cover the whole
            // remaining time.
            if (TestOwnMonopolyType(_MONOPOLY_ONLINE_TIME_LIMIT))
            {
                if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE == GetDeadLineStatus())
                {
                    fmt = "<color=#ff0000ff>{0}</color>";
                    txt = ND.GET_STR(30313);
                    txt = string.Format(fmt, txt);
                }
                else
                {
                    int nHours, nMinutes, nSeconds;
                    GetDeadLine(out nHours, out nMinutes, out nSeconds);

                    txt = string.Format(ND.GET_STR(30314), nHours, nMinutes, nSeconds);
                    txt = string.Format(fmt, txt);
                }
            }
            else
            {
                int nDays, nHours, nMinutes, nSeconds;
                GetDeadLine(out nDays, out nHours, out nMinutes, out nSeconds);
                // An inactive duration shows only its largest unit: days if any, else hours, else
                // minutes; e.g. 5400 seconds shows 1 hour.
                if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INACTIVE == GetDeadLineStatus())
                {
                    if (nDays > 0)
                    {
                        txt = string.Format(ND.GET_STR(30315), nDays);
                        txt = string.Format(fmt, txt);
                    }
                    else if (nHours > 0)
                    {
                        txt = string.Format(ND.GET_STR(30316), nHours);
                        txt = string.Format(fmt, txt);
                    }
                    else
                    {
                        txt = string.Format(ND.GET_STR(30317), nMinutes);
                        txt = string.Format(fmt, txt);
                    }
                }
                else if (GetDeadLineStatus() == ITEM_DEADLINE_STATUS.DEADLINE_STATUS_ACTIVE)
                {
                    // A running countdown shows two units: days and hours, hours and minutes, or
                    // minutes and seconds at the end.
                    fmt = "<color=#ff0000ff>{0}</color>";
                    if (nDays > 0)
                    {
                        txt = string.Format(ND.GET_STR(30318), nDays, nHours);
                        txt = string.Format(fmt, txt);
                    }
                    else if (nHours > 0)
                    {
                        txt = string.Format(ND.GET_STR(30319), nHours, nMinutes);
                        txt = string.Format(fmt, txt);
                    }
                    else
                    {
                        txt = string.Format(ND.GET_STR(30320), nMinutes, nSeconds);
                        txt = string.Format(fmt, txt);
                    }
                }
                else if (ITEM_DEADLINE_STATUS.DEADLINE_STATUS_INVALIDATE == GetDeadLineStatus())
                {
                    fmt = "<color=#ff0000ff>{0}</color>";
                    txt = string.Format(ND.GET_STR(30321));
                    txt = string.Format(fmt, txt);
                }
            }
        }
        else
        {
            txt = "";
        }

        return txt;
    }

    /// <summary>
    /// Chooses the container. The bag-type field wins, then OTHER-sort items are split by sub-type
    /// range, and everything else goes to the normal bag. E.g. type 771234 is category 7, sub-type
    /// 71234, range 70000, so PACKAGE_PET.
    /// </summary>
    public ItemContainer.Type GetPackageType()
    {
        if (m_ItemInfo == null)
        {
            return ItemContainer.Type.PACKAGE_BAG;
        }

        // 任务背包
        if (m_ItemInfo.ucBagType == 1)
        {
            return ItemContainer.Type.PACKAGE_TASK;
        }
        // 材料栏
        else if (m_ItemInfo.ucBagType == 2)
        {
            return ItemContainer.Type.PACKAGE_MATERIAL;
        }

        if (GetSort() == eItemSort.ITEMSORT_OTHER)
        {
            // Integer division drops the low four digits: 71234 / 10000 * 10000 is 70000.
            if (GetSubType() / 10000 * 10000 == 70000)
            {
                return ItemContainer.Type.PACKAGE_PET;
            }
            else if(GetSubType() / 10000 * 10000 == 80000)
            {
                return ItemContainer.Type.PACKAGE_EGG;
            }
            else
            {
                return ItemContainer.Type.PACKAGE_BAG;
            }
        }
        else
        {
            return ItemContainer.Type.PACKAGE_BAG;
        }
    }

    /********** 物品分类(具体分类请参考 <<物品ID规则>> 文档) **********/
    public eItemSort GetSort()
    {
        // Uses the config uID, so an item whose lookup failed has category 0 and sorts as
        // ITEMSORT_INVALID.
        if (m_ItemInfo == null)
        {
            return eItemSort.ITEMSORT_INVALID;
        }

        return ItemGetSort(m_ItemInfo.uID);
    }

    /// <summary>
    /// Classifies a type id by its category digits, idType % 10000000 / 100000, and refines some
    /// categories by lower digits. Unlisted categories such as 0 and 3, and unmatched refinements,
    /// stay ITEMSORT_INVALID.
    /// </summary>
    public static eItemSort ItemGetSort(uint idType)
    {
        eItemSort dwType = eItemSort.ITEMSORT_INVALID;

        uint nType = (uint)idType % 10000000 / 100000;
        switch (nType)
        {
            // Category 1 reads the two digits above the thousands; e.g. 113050 gives 11, a helmet,
            // while a pair such as 17 stays invalid.
            case 1: {
                nType = idType % 1000000 / 10000;
                switch (nType)
                {
                    case 11:
                        dwType = eItemSort.ITEMSORT_HELMET;
                        break;
                    case 12:
                        dwType = eItemSort.ITEMSORT_NECKLACE;
                        break;
                    case 13:
                        dwType = eItemSort.ITEMSORT_ARMOR;
                        break;
                    case 14:
                        dwType = eItemSort.ITEMSORT_TREASURE;
                        break;
                    case 15:
                        dwType = eItemSort.ITEMSORT_RING;
                        break;
                    case 16:
                        dwType = eItemSort.ITEMSORT_SHOES;
                        break;
                    case 18:
                        dwType = eItemSort.ITEMSORT_MOUNT;
                        break;
                    case 19:
                        dwType = eItemSort.ITEMSORT_MANTLE;
                        break;
                }
            }break;
            //战旗
            case 2: {
                dwType = eItemSort.ITEMSORT_CASTLEITEM;
            }
            break;
            case 4: {
                dwType = eItemSort.ITEMSORT_WEAPON_SINGLE_HAND;
            }
            break;
            case 5: {
                dwType = eItemSort.ITEMSORT_WEAPON_DOUBLE_HAND;
            }
            break;
            case 6: {
                dwType = eItemSort.ITEMSORT_MOUNT;
            }
            break;
            case 7: {
             	dwType = eItemSort.ITEMSORT_OTHER; 
            }
            break;
            case 8:
            {
             	dwType = eItemSort.ITEMSORT_INCREMENT; 
            }
            break;
            //神物
            case 9:
            {
             	dwType = eItemSort.ITEMSORT_SHIELD;
            }break;
			//消耗品
            case 10: {
     		 	dwType = eItemSort.ITEMSORT_EXPEND;
            }break;
			//法宝
            case 11:
            {
				 // Only sub-digit 1 leads to a trump sort. E.g. 1110150 has category 11, sub-digit
				 // 1 and hundreds pair 01, so ITEMSORT_TRUMP_DECR_HURT.
				 uint chType = (uint)idType % 100000 / 10000;
				 if(1 == chType)
				 {
		     		nType = idType % 10000 / 100;
					switch (nType) 
					{
						case 0:
							dwType = eItemSort.ITEMSORT_TRUMP_INCR_HURT;
							break;
						case 1:
							dwType = eItemSort.ITEMSORT_TRUMP_DECR_HURT;
							break;
						case 2:
							dwType = eItemSort.ITEMSORT_TRUMP_ADD_BATTLE;
							break;
					}
				 }
            }break;
            case 12:
            {
 		     	dwType = eItemSort.ITEMSORT_WEAPON_SINGLE_HAND;
            }
            break;
            case 13:
            case 14:
            {
                // Categories 13 and 14 read only the ten-thousands digit, where 1, 2, 3 and 6 map
                // to equipment slots.
                nType = (uint)(idType / 10000 % 10);

                switch(nType)
                {
                    case 1:
                        dwType = eItemSort.ITEMSORT_HELMET;
                        break;
                    case 2:
                        dwType = eItemSort.ITEMSORT_NECKLACE;
                        break;
                    case 3:
                        dwType = eItemSort.ITEMSORT_ARMOR;
                        break;
                    case 6:
                        dwType = eItemSort.ITEMSORT_SHOES;
                        break;
                }
            }break;
            case 15:
                dwType = eItemSort.ITEMSORT_MOUNT_NEW;
                break;
        }
        return dwType;
    }

    /// <summary>
    /// Uses the config uID rather than m_idItemType.
    /// </summary>
    public int GetSubType()
    {
        return GetSubType(m_ItemInfo.uID);
    }

    /// <summary>
    /// Returns the low five digits for categories 4, 5, 7, 8 and 10 and -1 for every other
    /// category; e.g. 812345 gives 12345.
    /// </summary>
    public static int GetSubType(uint idType)
    {
        int nType = -1;

        uint dwType = (uint)idType % 10000000 / 100000;

        switch (dwType)
        {
            case 7:
            case 8:
            case 10:
            {
                nType = (int)(idType % 100000);
            }break;
            case 4:
            case 5:
            {
                nType = (int)(idType % 100000);
            }
            break;
        }

        return nType;
    }

    /// <summary>
    /// Tests the digits above the ten-thousands of uID for 107; e.g. 1075000 % 10000000 / 10000 is
    /// 107.
    /// </summary>
    public bool IsPet()
    {
        uint nType = (uint)(m_ItemInfo.uID % 10000000 / 10000);
        if (nType == 107)
        {
            return true;
        }
        return false;
    }
    /********** 获取/设置 物品交易属性(使用以下值的时候请参考 << Item交易属性表>> 以确认是否合法) **********/
    public void SetOwnMonopolyType(uint dwType)
    {
        // Replaces the whole bit set; adding one bit means OR-ing it with GetOwnMonopolyType
        // first.
        MonopolyType = dwType;
    }

    public uint GetOwnMonopolyType()
    {
        return MonopolyType;
    }


    /// <summary>
    /// A non-empty custom name wins, then the config name. The fixed text appears only when
    /// m_ItemInfo is null.
    /// </summary>
    public string MonsterName
    {
        get
        {
            if (m_MonsterName != "")
            {
                return m_MonsterName;
            }

            if (m_ItemInfo != null)
            {
                return m_ItemInfo.szName;
            }

            return "null itemtype";
        }
        set { m_MonsterName = value; }
    }
    public void SetMonsterName(string pszName)
    {
        MonsterName = pszName;
    }
    public string GetMonsterName()
    {
        return MonsterName;
    }

    /// <summary>
    /// Amount and AmountLimit share usAmount and usAmountLimit with pet fidelity and level, so the
    /// pet setters below overwrite them.
    /// </summary>
    public uint Amount
    {
        get { return m_ItemInfo.usAmount; }
        set { m_ItemInfo.usAmount = value; }
    }
    public uint AmountLimit
    {
        get { return m_ItemInfo.usAmountLimit; }
        set { m_ItemInfo.usAmountLimit = value; }
    }

    //怪物的特有属性
    public uint Data
    {
        // Generic counter that IsFullExpBall and IsFullExpCrystal compare against their
        // thresholds.
        get;
        set;
    }

    public uint MonsterLev
    { 
        get;
        set;
    }

    public int QualityLev
    {
        get;
        set;
    }

    public EUDEMON_DAMAGE_TYPE MonsterDamageType
    {
        get;
        set;
    }

    public uint DynamicRank
    {
        get;
        set;
    }

    public uint MonsterFeedTimes
    {
        get;
        set;
    }

    public uint GodMonsterFeedTimes
    {
        get;
        set;
    }

    public uint DemonMonsterFeedTimes
    {
        get;
        set;
    }

    public uint MonsterFidelity
    {
        get;
        set;
    }

    public uint MonsterLife
    {
        get;
        set;
    }

    public uint MonsterCard
    {
        get;
        set;
    }

    public uint GodMonsterLev
    {
        get;
        set;
    }

    public bool IsGodMonster
    {
        get;
        set;
    }

    public uint GodRank
    {
        get;
        set;
    }
    public uint GodRankSoul
    {
        get;
        set;
    }

    public uint MonsterReborTimes
    {
        get;
        set;
    }

    public uint MonsterAddReborTimes
    {
        get;
        set;
    }

    public uint OrgItemType
    {
        get;
        set;
    }

    public uint MonsterAbleMask
    {
        get;
        set;
    }

    //里程碑 type5 召唤兽生物标记
    public uint MonsterStudyFlag
    {
        get;
        set;
    }

    /// <summary>
    /// Soul needed for the current rank; e.g. GodRank 3 needs 600.
    /// </summary>
    public uint CurrentNeedGodRankSoul
    {
        get 
        {
            return GodRank * GOD_RANK_SOUL_MODULUS;
        }
    }
    /// <summary>
    /// The getter also returns true when MonsterSpecialFlag2 carries the soul bit, so setting false
    /// does not clear that case.
    /// </summary>
    public bool IsSouldMainPet                     //是否是特殊主宠物
    {
        get
        {
            return m_bSoulMainPet || TestSpecialFlag2(eEudFlag2.EUDFLAG2_Soul);
        }
        set
        {
            m_bSoulMainPet = value;
        }
    }
    public bool IsBloodSould
    {
        get
        {
            return m_bBloodSould;
        }
        set
        {
            m_bBloodSould = value;
        }
    }

    public uint MonsterSpecialFlag
    {
        get;
        set;
    }


    public uint MonsterSpecialFlag2
    {
        get;
        set;
    }

    /// <summary>
    /// The pet attack and defence setters write straight into the equipment stat slots of
    /// m_ItemInfo, so GetMaxAttack and the pet getters read the same values.
    /// </summary>
    public void SetMonsterMaxAtk(uint dwData)
    {
        m_ItemInfo.dwMaxAttack = dwData;
    }

    public uint GetMonsterMaxAtk()
    {
        return m_ItemInfo.dwMaxAttack;
    }

    public void SetMonsterMinAtk(uint dwData)
    {
        m_ItemInfo.dwMinAttack = dwData;
    }

    public uint GetMonsterMinAtk()
    {
        return m_ItemInfo.dwMinAttack;
    }

    public void SetMonsterMagicMaxAtk(uint dwData)
    {
        m_ItemInfo.dwMagicAttack = dwData;
    }

    public uint GetMonsterMagicMaxAtk()
    {
        return m_ItemInfo.dwMagicAttack;
    }

    /// <summary>
    /// Unlike the other attack setters, the magic minimum goes to its own field instead of
    /// m_ItemInfo.
    /// </summary>
    public void SetMonsterMagicMinAtk(uint dwData)
    {
        m_dwMagicAttackModify = dwData;
    }

    public uint GetMonsterMagicMinAtk()
    {
        return m_dwMagicAttackModify;
    }

    public void SetMonsterDef(uint dwData)
    {
        m_ItemInfo.dwDefense = dwData;
    }

    public uint GetMonsterDef()
    {
        return m_ItemInfo.dwDefense;
    }

    public void SetMonsterMagicDef(uint dwData)
    {
        m_ItemInfo.dwMagicDefence = dwData;
    }

    public uint GetMonsterMagicDef()
    {
        return m_ItemInfo.dwMagicDefence;
    }

    public void SetMonsterLife(uint dwData) 
    {
        MonsterLife = dwData;
    }
    public uint GetMonsterLife()
    {
        return MonsterLife;
    }

    /// <summary>
    /// Maximum life is kept in m_dwOriginalAmountLimit; current life uses the MonsterLife property.
    /// </summary>
    public void SetMonsterMaxLife(uint dwData)
    {
        m_dwOriginalAmountLimit = dwData;
    }

    public uint GetMonsterMaxLife()
    {
        return m_dwOriginalAmountLimit;
    }

    /// <summary>
    /// Writes both the amount slot and MonsterFidelity. The getter reads the amount slot, so a
    /// later Amount assignment changes what it returns.
    /// </summary>
    public void SetMonsterFidelity(uint dwData)
    {
        m_ItemInfo.usAmount = dwData;
        MonsterFidelity = dwData;
    }

    public uint GetMonsterFidelity()
    {
        return m_ItemInfo.usAmount;
    }

    /// <summary>
    /// Level goes into usAmountLimit as well as MonsterLev, so AmountLimit and IsCountAble see the
    /// pet level.
    /// </summary>
    public void SetMonsterLev(uint dwData)
    {
        m_ItemInfo.usAmountLimit = dwData;
        MonsterLev = dwData;
    }

    public uint GetMonsterLev()
    {
        return m_ItemInfo.usAmountLimit;
    }

    public void SetMonsterQualityLev(int dwData)
    {
        QualityLev = dwData;
    }

    public int GetMonsterQualityLev()
    {
        return QualityLev;
    }

    public void SetIdCard(uint dwData)
    {
        MonsterCard = dwData;
    }

    public uint GetIdCard()
    {
        return MonsterCard;
    }

    public void SetMonsterRebornTimes(uint dwData)
    {
        MonsterReborTimes = dwData;
    }

    public uint GetMonsterRebornTimes()
    {
        return MonsterReborTimes;
    }

    /// <summary>
    /// Type 0 routes to SetNeiDanLev and type 1 to SetLianDanLev; any other type is ignored.
    /// </summary>
    public void SetMonsterLianDanLev(uint nLev, int nLianDanType)
    {
        if (nLianDanType == 0)
        {
            SetNeiDanLev(nLev);
        }
        else if (nLianDanType == 1)
        {
            SetLianDanLev(nLev);
        }
    }

    public void SetGodMonster(bool bGod)
    {
        IsGodMonster = bGod;
    }

    public void SetGodMonsterLevel(uint nGodLevel)
    {
        GodMonsterLev = nGodLevel;
    }

    public uint GetGodMonsterLevel()
    {
        return GodMonsterLev;
    }

    public void SetGodRank(uint uiGodRank)
    {
        GodRank = uiGodRank;
    }

    public uint GetGodRank()
    {
        return GodRank;
    }

    public void SetGodRankSoul(uint uiGodRankSoul)
    {
        GodRankSoul = uiGodRankSoul;
    }

    public uint GetGodRankSoul()
    {
        return GodRankSoul;
    }

    /// <summary>
    /// Stores the value raw in ucGem1 and also cast to EUDEMON_DAMAGE_TYPE; the getter returns the
    /// raw slot.
    /// </summary>
    public void SetMonsterDamageType(uint dwData)
    {
        m_ItemInfo.ucGem1 = dwData;
        MonsterDamageType = (EUDEMON_DAMAGE_TYPE)dwData;
    }

    public uint GetMonsterDamageType()
    {
        return m_ItemInfo.ucGem1;
    }

    public void SetMonsterLuck(uint dwData)
    {
        m_ItemInfo.uLuck = dwData;
    }

    public uint GetMonsterLuck()
    {
        return m_ItemInfo.uLuck;
    }

    //战法
    public void SetMonsterTalent1(uint dwData)
    {
        // Talents 1 to 3 share ucMagic1..3 with SetMagic1..3, and ucMagic3 is also the slot
        // GetAddition reads.
        m_ItemInfo.ucMagic1 = dwData;
    }

    public uint GetMonsterTalent1()
    {
        return m_ItemInfo.ucMagic1;
    }

    //坚固
    public void SetMonsterTalent2(uint dwData)
    {
        m_ItemInfo.ucMagic2 = dwData;
    }

    public uint GetMonsterTalent2()
    {
        return m_ItemInfo.ucMagic2;
    }

    //力量
    public void SetMonsterTalent3(uint dwData)
    {
        m_ItemInfo.ucMagic3 = dwData;
    }

    public uint GetMonsterTalent3()
    {
        return m_ItemInfo.ucMagic3;
    }

    /// <summary>
    /// Talents 4 and 5 have no config slot and live in their own fields.
    /// </summary>
    public void SetMonsterTalent4(uint dwData)
    {
        m_ucMagic4 = dwData;
    }

    public uint GetMonsterTalent4()
    {
        return m_ucMagic4;
    }

    public void SetMonsterTalent5(uint dwData)
    {
        m_ucMagic5 = dwData;
    }

    public uint GetMonsterTalent5()
    {
        return m_ucMagic5;
    }

    /// <summary>
    /// The initial stat fields pack two values as decimal digit pairs. E.g. 1234 gives
    /// GetInitMinPhy 12 and GetInitMaxPhy 34, and digits above the fourth are dropped.
    /// </summary>
    public void SetInitPhy(uint dwData)
    {
        m_dwInitPhy = dwData;
    }
    /// <summary>
    /// 怪物最小物攻
    /// </summary>
    /// <returns></returns>
    public uint GetInitMinPhy()
    {
        return ((m_dwInitPhy / 100) % 100);
    }
    /// <summary>
    /// 怪物最大物攻
    /// </summary>
    /// <returns></returns>
    public uint GetInitMaxPhy()
    {
        return (m_dwInitPhy % 100);
    }

    public void SetInitMagic(uint dwData)
    {
        m_dwInitMagic = dwData;
    }
    /// <summary>
    /// 怪物最小魔攻
    /// </summary>
    /// <returns></returns>
    public uint GetInitMinMagic()
    {
        return ((m_dwInitMagic / 100) % 100);
    }
    /// <summary>
    /// 怪物最大魔攻
    /// </summary>
    /// <returns></returns>
    public uint GetInitMaxMagic()
    {
        return (m_dwInitMagic % 100);
    }

    public void SetInitDef(uint dwData)
    {
        m_dwInitDef = dwData;
    }
    /// <summary>
    /// 怪物物尕防
    /// </summary>
    /// <returns></returns>
    public uint GetInitPhyDef()
    {
        return ((m_dwInitDef / 100) % 100);
    }
    /// <summary>
    /// 怪物魔防
    /// </summary>
    /// <returns></returns>
    public uint GetInitMangicDef()
    {
        return (m_dwInitDef % 100);
    }

    public void SetInitLife(uint dwData)
    {
        m_nInitLife = dwData;
    }
    /// <summary>
    /// 怪物最大生命值
    /// </summary>
    /// <returns></returns>
    public uint GetInitLife()
    {
        return m_nInitLife;
    }

    public void SetSecKill(uint dwData)
    {
        m_nSecKill = dwData;
    }
    public uint GetSecKill()
    {
        return m_nSecKill;
    }

    public void SetSagacity(uint dwData)
    {
        m_usSagacity = dwData;
    }

    public uint GetSagacity()
    {
        return m_usSagacity;

    }

    public void SetWisdom(uint dwData)
    {
        m_usWisdom = dwData;
    }

    public uint GetWisdom()
    {
        return m_usWisdom;
    }

    public void SetNeiDanLev(uint dwData)
    {
        m_nLNeiDanLev = dwData;
    }

    public uint GetNeiDanLev()
    {
        return m_nLNeiDanLev;
    }

    public void SetLianDanLev(uint dwData)
    {
        m_nLianDanMiracleLev = dwData;
    }

    public uint GetLianDanLev()
    {
        return m_nLianDanMiracleLev;
    }

    /// <summary>
    /// The Org setters mirror the current ones and use the same two-digit packing.
    /// </summary>
    public void SetInitPhyOrg(uint dwData)
    {
        m_dwInitPhyOrg = dwData;
    }

    public uint GetInitMinPhyOrg()
    {
        return ((m_dwInitPhyOrg / 100) % 100);
    }

    public uint GetInitMaxPhyOrg()
    {
        return (m_dwInitPhyOrg % 100);
    }

    public void SetInitMagicOrg(uint dwData)
    {
        m_dwInitMagicOrg = dwData;
    }

    public uint GetInitMinMagicOrg()
    {
        return ((m_dwInitMagicOrg / 100) % 100);
    }

    public uint GetInitMaxMagicOrg()
    {
        return (m_dwInitMagicOrg % 100);
    }

    public void SetInitDefOrg(uint dwData)
    {
        m_dwInitDefOrg = dwData;
    }

    public uint GetInitPhyDefOrg()
    {
        return ((m_dwInitDefOrg / 100) % 100);
    }

    public uint GetInitMangicDefOrg()
    {
        return (m_dwInitDefOrg % 100);
    }

    public void SetInitLifeOrg(uint dwData)
    {
        m_nInitLifeOrg = dwData;
    }

    public uint GetInitLifeOrg()
    {
        return m_nInitLifeOrg;
    }

    public void SetMonsterExp(long dwData)
    {
        m_i64MonsterExp = dwData;
    }

    public long GetMonsterExp()
    {
        return m_i64MonsterExp;
    }

    public void SetExpType(uint dwData)
    {
        m_nExpType = dwData;
    }

    public uint GetExpType()
    {
        return m_nExpType;
    }

    public void SetGodExpType(uint dwData)
    {
        m_nGodExpType = dwData;
    }

    public uint GetGodExpType()
    {
        return m_nGodExpType;
    }

    //虫蛋系时间
    public void SetEggHatchTime(uint dwAvailabeTime)
    {
        // Each call takes a fresh clock reading as the start point. Zero marks the egg hatched,
        // 3600 is stored as 3601, and any other non-zero value gets 3 added.
        m_dwReturnHatchTime = TimeStamp.SysTimeGetEx();
        m_bBeenHatch = false;
        if(dwAvailabeTime == 0)
        {
            m_dwAvailabeTime = dwAvailabeTime;
            m_bBeenHatch = true;
        }
        else if (dwAvailabeTime == 3600)
            m_dwAvailabeTime = dwAvailabeTime+1;
        else
            m_dwAvailabeTime = dwAvailabeTime+3;
    }

	public int GetEggHatchTime()
	{
		// Remaining time is the stored duration minus the time since SetEggHatchTime, clamped to
		// 0..3600. E.g. 3601 with 100 elapsed gives 3501, and 4000 elapsed gives 0.
		return Math.Min(Math.Max(0, (int)(m_dwAvailabeTime-(TimeStamp.SysTimeGetEx() - m_dwReturnHatchTime))), 3600);
	}

    /// <summary>
    /// The same remaining time, floored at 0 but capped by the hero pool's batch limit instead of
    /// 3600.
    /// </summary>
    public int GetEggBatchHatchTime()
    {
        int dura = (int)(m_dwAvailabeTime - (TimeStamp.SysTimeGetEx() - m_dwReturnHatchTime));
        int eggHatchTime = Math.Max(0, dura);
        int maxHatchTime = Singleton<GameManager>.Instance.heroDataPool.m_BatchHatchMaxTime;

        return Math.Min(eggHatchTime, maxHatchTime);
    }

    public int GetBatchHatchMaxTime()
    {
        return Singleton<GameManager>.Instance.heroDataPool.m_BatchHatchMaxTime;
    }

    public bool IsBeenHatch()
    {
        return m_bBeenHatch;
    }

	public int GetMaxRebornTimes()
	{
        // Adds the extra reborn times to the merge count for the pre-registration type, so
        // altar-registered pets are looked up by OrgItemType.
        return Singleton<GameManager>.Instance.myGameData.GetMergeInfo(GetResisterBeforeTypeID()) + (int)(MonsterAddReborTimes);
	}

    private void InitPet()
    {
        //怪物的特有属性
        MonsterLev = 0;
        QualityLev = 0;
        MonsterDamageType = EUDEMON_DAMAGE_TYPE.DAMAGE_NORMAL;
        DynamicRank = 0;
        MonsterFeedTimes = 0;
        GodMonsterFeedTimes = 0;
        DemonMonsterFeedTimes = 0;
        MonsterLife = 0;
        MonsterCard = 0;
        GodMonsterLev = 0;
        IsGodMonster = false;
        m_bSoulMainPet = false;
        MonsterReborTimes = 0;
        MonsterAddReborTimes = 0;
        OrgItemType = 0;
        MonsterAbleMask = 0;
    }

    public bool IsDemonItem()
    {
        return 1 == m_ItemInfo.usDemon;
    }

    /// <summary>
    /// The full thresholds are compared against Data: 1000000 for exp balls and 200 for crystals.
    /// </summary>
    public bool IsFullExpBall()
    {
        return IsExpBall() && Data >= 1000000;
    }

    public bool IsExpCrystal()
    {
        // The category checks look the type up by name in game data, so they need the GameManager
        // singleton's data loaded.
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("Expcrystal", m_idItemType);
    }

    public bool IsFullExpCrystal()
    {
        return IsExpCrystal() && Data >= 200;
    }

    public bool IsExpCrystalGift()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("ExpcrystalGift", m_idItemType);
    }

    public bool IsExpBallGift()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("ExpBallGift", m_idItemType);
    }

    public bool IsSpecialExpBall()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SpecialExpball", m_idItemType);
    }

    public bool IsSpecialExpBallGift()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SpecialExpBallGift", m_idItemType);
    }

    public bool IsExpBall()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("Expball", m_idItemType);
    }

    public bool IsRebuildLuckGrass()                  //是否是洗宝石技能草
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("RebuildLuckGrass", m_idItemType);
    }

    public bool IsXoMonsterCoupons()                  //沙巴克代金券 'v1.1 2015/02/6
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("XoMonsterCoupons", m_idItemType);
    }

    public bool IsFlower()                            //花
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("Flower", m_idItemType);
    }

    public bool IsSoulDrug()                          //可以给主宠喂养的物品
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SoulDrug", m_idItemType);
    }

    public bool IsNecromancerJieJieUplev()            //可以死灵术士升阶的道具
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("NecromancerJieJieUplev", m_idItemType);
    }

    public bool IsSoulAttachMark()                    //附灵符
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SoulAttachMark", m_idItemType);
    }

    /// <summary>
    /// Maps a star count to a layer: up to 20 gives 1, 21–30 gives 2, 31–40 gives 3, 41–50 gives 4
    /// and above 50 gives 5; e.g. 35 gives 3.
    /// </summary>
    private static int GetMonsterLayerRequied(int nStar)
    {
        if (nStar > 50)
            return 5;
        if (nStar > 40)
            return 4;
        if (nStar > 30)
            return 3;
        if (nStar > 20)
            return 2;
        return 1;
    }

    /// <summary>
    /// These four checks read single bits of MonsterSpecialFlag: bit 0, bit 21, bit 3 and bit 1, in
    /// that order.
    /// </summary>
    public bool IsRawEudemon()
    {
        return (MonsterSpecialFlag & 0x00000001) != 0;
    }

    public bool IsNecromancer()
    {
        return (MonsterSpecialFlag & 0x00200000) != 0;
    }

    public bool IsMonsterBindDown()
    {
        return (MonsterSpecialFlag & 0x00000008) != 0;
    }

    public bool IsMonsterLocked()
    {
        return (MonsterSpecialFlag & 0x00000002) != 0;
    }

    public bool IsChildren()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Children);
    }

    public bool IsSoulPet()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Soul_Sacrifice);
    }

    public bool IsSealItem()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Seal);
    }

    public bool IsNewBind()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_NewBind);
    }

    public bool IsTokemRank()
    {
        return TestSpecialFlag2(eEudFlag2.EUDFLAG2_Totem_Reg);
    }

    //标记类型2
    public bool TestSpecialFlag2(eEudFlag2 eFlag2)
    {
        // True when any bit of the given flag is set in MonsterSpecialFlag2.
        return (MonsterSpecialFlag2 & (uint)eFlag2) != 0;
    }

    public bool IsMonsterCommonType()
    {
        return IsMonsterCommonType(m_idItemType);
    }

    /// <summary>
    /// Takes the three digits above the last one; e.g. 1071990 / 10 % 1000 is 199. The values 198,
    /// 998 and 999 count as common too.
    /// </summary>
    public static bool IsMonsterCommonType(uint idType)
    {
        uint C_MONSTER_NORMAL_TYPE_O = 199;
        uint C_MONSTER_NORMAL_TYPE_X = 198;
        uint C_MONSTER_SUPER_TYPE_O = 999;
        uint C_MONSTER_SUPER_TYPE_X = 998;
        uint nTypeBase = idType / 10 % 1000;
        return C_MONSTER_NORMAL_TYPE_O == nTypeBase || C_MONSTER_NORMAL_TYPE_X == nTypeBase || C_MONSTER_SUPER_TYPE_O == nTypeBase || C_MONSTER_SUPER_TYPE_X == nTypeBase;
    }

    public bool IsGodMonsterCommonType()
    {
        return IsGodMonsterCommonType(m_idItemType);
    }

    public static bool IsGodMonsterCommonType(uint idType)
    {
        return IsGodOMonster(idType) || IsGodXOMonster(idType);
    }

    /// <summary>
    /// Uses the same three-digit slice as IsMonsterCommonType, with 197 and 997 for the O family
    /// and 196 and 996 for the X family.
    /// </summary>
    public static bool IsGodOMonster(uint idType)
    {
        uint C_GOD_MONSTER_NORMAL_TYPE_O = 197;
        uint C_GOD_MONSTER_SUPER_TYPE_O = 997;
        uint nTypeBase = idType / 10 % 1000;
        return C_GOD_MONSTER_NORMAL_TYPE_O == nTypeBase || C_GOD_MONSTER_SUPER_TYPE_O == nTypeBase;
    }

    public static bool IsGodXOMonster(uint idType)
    {
        uint C_GOD_MONSTER_NORMAL_TYPE_X = 196;
        uint C_GOD_MONSTER_SUPER_TYPE_X = 996;
        uint nTypeBase = idType / 10 % 1000;
        return C_GOD_MONSTER_NORMAL_TYPE_X == nTypeBase || C_GOD_MONSTER_SUPER_TYPE_X == nTypeBase;
    }

    public bool IsBeastSoulMonster()
    {
        return IsBeastSoulMonster(m_idItemType);
    }

    public static bool IsBeastSoulMonster(uint idType)
    {
        uint C_MAGIC_MONSTER_NORMAL_TYPE_O = 299;
        uint C_MAGIC_MONSTER_NORMAL_TYPE_BOSS = 699;
        uint nTypeBase = idType / 10 % 1000;
        return C_MAGIC_MONSTER_NORMAL_TYPE_O == nTypeBase || C_MAGIC_MONSTER_NORMAL_TYPE_BOSS == nTypeBase;
    }

    /// <summary>
    /// Compares normalized types without their last digit. E.g. 1078123 normalizes to 1074123, and
    /// 1074125 stays as it is; both divide to 107412, so they match.
    /// </summary>
    public static bool IsSameMonsterItemType(uint idType1, uint idType2)
    {
        return (GetMonsterItemNormalType(idType1) / 10 == GetMonsterItemNormalType(idType2) / 10);
    }

    /// <summary>
    /// Normalizes the thousands digit: 9 becomes 1, 6 to 8 drop by 4, and 0 to 5 stay. The result
    /// is 1070000 plus that digit in the thousands plus the input's last three digits.
    /// </summary>
    public static uint GetMonsterItemNormalType(uint idType)
    {
        uint nTypeBase = idType % 10000 / 1000;
        if (nTypeBase == 9)
        {
            nTypeBase = 1;
        }
        else if (nTypeBase > 5)
        {
            nTypeBase = nTypeBase - 4;
        }

        return (uint)1070000 + nTypeBase * 1000 + idType % 1000;
    }

    /// <summary>
    /// Only the exact ucMonopoly values 2 and 3 count; any extra bit such as 0x04 makes it false.
    /// </summary>
    public bool IsMonopolyItem()
    {
        if (m_ItemInfo.ucMonopoly == _MONOPOLY_NOT_DISAPPEAR ||
            m_ItemInfo.ucMonopoly == _MONOPOLY_DISAPPEAR)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Zero asks for an item with no bits at all. Any other mask needs every one of its bits
    /// present; e.g. mask 0x03 matches 0x07 but not 0x02.
    /// </summary>
    public bool TestMonoplyItem(uint uMonopoly)
    {
        if (uMonopoly == Item._NOT_MONOPOLY_NOT_DISAPPEAR)
        {
            // 为无属性(不可销毁，不可交易)
            if (m_ItemInfo.ucMonopoly == Item._NOT_MONOPOLY_NOT_DISAPPEAR)
            {
                return true;
            }

            return false;
        }

        return (m_ItemInfo.ucMonopoly & uMonopoly) == uMonopoly;
    }


    /// <summary>
    /// True when any bit of dwType overlaps MonopolyType. The uint widens to a non-negative long,
    /// so &gt; 0 holds for every bit used here.
    /// </summary>
    public bool TestOwnMonopolyType(long dwType)
    {
        if (((long)MonopolyType & dwType) > 0)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// True if any one of the listed item or pet bits is set.
    /// </summary>
    public bool IsSystemPresent()
    {
        return TestOwnMonopolyType(_MONOPOLY_ITEM_SPEC | _MONOPOLY_ITEM_ESPEC | _MONOPOLY_ITEM_BROOD_TASK | _MONOPOLY_PET_REBUILD | _MONOPOLY_PET_SPEC | _MONOPOLY_PET_ESPEC | _MONOPOLY_PET_BROOD_TASK);
    }

    public bool IsCreditBuyItem()
    {
        return TestOwnMonopolyType(_MONOPOLY_ITEM_CREDIT | _MONOPOLY_PET_CREDIT);
    }
    
    /// <summary>
    /// A zero status matches only the zero query. Otherwise any overlapping bit counts, unlike
    /// TestMonoplyItem, which needs all bits.
    /// </summary>
    public bool TestStatus(eItemStatus uStatus)
    {
        if (m_ItemInfo.ucStatus == 0 && (int)uStatus == 0)
        {
            return true;
        }
        if ((m_ItemInfo.ucStatus & (uint)uStatus) > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Pets with the altar flag report OrgItemType, the type before registration; all others report
    /// m_idItemType.
    /// </summary>
    public uint GetResisterBeforeTypeID()
    {
        if (TestSpecialFlag2(eEudFlag2.EUDFLAG2_Altar_Cnn))
        {
            return OrgItemType;
        }

        return m_idItemType;        
    }

    /// <summary>
    /// Follows the TestStatus rule: zero matches only zero, otherwise any shared bit.
    /// </summary>
    public bool TestMonsterAlbeMask(uint dwMask)
    {
        if (MonsterAbleMask == 0 && dwMask == 0)
        {
            return true;
        }

        if ((MonsterAbleMask & dwMask) > 0)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// OTHER items count as numbered, as do INCREMENT items whose sub-type has 1 or 2 in the
    /// ten-thousands. The rest fall back to IsCountAble.
    /// </summary>
    public bool IsNumberAble()
    {
        if (this.GetSort() == eItemSort.ITEMSORT_OTHER || (this.GetSort() == eItemSort.ITEMSORT_INCREMENT && (this.GetSubType() / 10000 == 1 || this.GetSubType() / 10000 == 2)))
        {
            return true;
        }
        return IsCountAble();
    }

    /// <summary>
    /// A stack limit of 1 or less is never countable, while spirit items and two listed food ids
    /// always are. Of the rest, only OTHER items outside the 70000 and 80000 ranges and INCREMENT
    /// items in the 10000 range pass.
    /// </summary>
    public bool IsCountAble()
    {
        uint type = m_idItemType;

        if (AmountLimit <= 1)
        {
            return false;
        }
        if (IsSpiritItem())
        {
            return true;
        }
        else
        {
            switch (type)
            {
                // These ids sort as ITEMSORT_INVALID (category 1 with pair 17), so only this
                // explicit case lets them pass.
                case 170001:// 蓝色消耗品宠物食物
                case 171001:// 红色消耗品宠物食物
                    {
                        return true;
                    }
            }
            // E.g. 812345 is INCREMENT with item type 10000, so true. A weapon such as 412345 is
            // not OTHER and ends up false.
            if (ItemGetSort(type) != eItemSort.ITEMSORT_OTHER ||
                (ItemGetSort(type) == eItemSort.ITEMSORT_OTHER && this.GetItemType(type) == 70000) ||
                (ItemGetSort(type) == eItemSort.ITEMSORT_OTHER && this.GetItemType(type) == 80000))
            {
                if (ItemGetSort(type) == eItemSort.ITEMSORT_INCREMENT && this.GetItemType(type) == 10000)
                {
                    return true;
                }
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Weapon, coat and invalid sorts keep the thousands; e.g. 412345 gives 12000, while 812345
    /// gives 10000.
    /// </summary>
    public uint GetItemType(uint idType)
    {
        if (eItemSort.ITEMSORT_WEAPON_SINGLE_HAND == ItemGetSort(idType) || eItemSort.ITEMSORT_WEAPON_COAT == ItemGetSort(idType) || eItemSort.ITEMSORT_INVALID == ItemGetSort(idType))
        {
            return idType % 100000 / 1000 * 1000;
        }

        return idType % 100000 / 10000 * 10000;
    }
    /********** 获取描述信息 **********/
    // 获取物品的描述信息
    public string GetItemInfo()
    {
        // Returns the description with tokens of the form [/0x...] removed and whitespace runs
        // collapsed. An empty description gets the same placeholder text Create uses for unknown
        // types.
        string strItemInfo = m_ItemInfo.szDesc;

        // 是否为空
        if (string.IsNullOrEmpty(strItemInfo))
        {
            return ND.GET_STR(30180);
        }

        // 有[/0xXXXXXX][/0xXXXXXX] 形式存在则去除
        for (int i = strItemInfo.IndexOf("[/0x"), cnt = 0; i != -1 && cnt < 10; ++cnt)
        {
            // cnt caps the loop at 10 passes, so an opening token with no closing bracket, which
            // leaves i unchanged, still ends the loop.
            int end = strItemInfo.IndexOf("]", i);
            if (end != -1)
            {
                strItemInfo = strItemInfo.Remove(i, end - i + 1);
                i = strItemInfo.IndexOf("[/0x");
            }
        }
        strItemInfo = strItemInfo.Replace("\\n", "\n");
        // Replaces every run of whitespace with one space and trims both ends.
        strItemInfo = Regex.Replace(strItemInfo, @"\s+", " ").Trim();

        return strItemInfo;
    }


    /********** 物品分类 **********/
    public bool IsEquipment()
    {
        return IsEquipment(GetSort());
    }

    /// <summary>
    /// Thirteen sorts count as equipment; ITEMSORT_MOUNT_NEW, two-handed weapons and castle items
    /// are not among them.
    /// </summary>
    public static bool IsEquipment(eItemSort dwSort)
    {
        if (dwSort == eItemSort.ITEMSORT_HELMET
            || dwSort == eItemSort.ITEMSORT_NECKLACE
            || dwSort == eItemSort.ITEMSORT_ARMOR
            || dwSort == eItemSort.ITEMSORT_TREASURE
            || dwSort == eItemSort.ITEMSORT_WEAPON_SINGLE_HAND
            || dwSort == eItemSort.ITEMSORT_SHIELD
            || dwSort == eItemSort.ITEMSORT_RING
            || dwSort == eItemSort.ITEMSORT_SHOES
            || dwSort == eItemSort.ITEMSORT_MANTLE
            || dwSort == eItemSort.ITEMSORT_TRUMP_INCR_HURT
            || dwSort == eItemSort.ITEMSORT_TRUMP_DECR_HURT
            || dwSort == eItemSort.ITEMSORT_TRUMP_ADD_BATTLE
            || dwSort == eItemSort.ITEMSORT_MOUNT)
        {
            return true;
        }

        return false;
    }

    public bool IsNewMount()
    {
        return GetSort() == eItemSort.ITEMSORT_MOUNT_NEW;
    }

    /********** 获取/设置 成长/品质等级 **********
     * 成长值可以添加一级
     * 装备属性    四位
     * 宠物属性    八位
     * 其他成长类  没有定论
     */
    public uint GetQuality()
    {
        // The quality is the billions digit times 10 plus the last digit. E.g. 1130055 gives 5,
        // the first god tier, and 1000000003 gives 13, which falls to the default colour.
        return m_idItemType / 1000000000 * 10 + m_idItemType % 10;
    }

    public string GetQualityNameColor()
    {
        return GetQualityNameColor(GetQuality());
    }

    /// <summary>
    /// Grades 0 to 4 get their own colours; every other value, including all god tiers, gets the
    /// default tag.
    /// </summary>
    public static string GetQualityNameColor(uint uiQuality)
    {
        string name = "{0}";

        switch (uiQuality)
        {
            case QUALITY_FANG_PIN:  name = "<color=#ffffffff>{0}</color>"; break;     //白色
            case QUALITY_LIANG_PIN: name = "<color=#00ff00ff>{0}</color>"; break;     //绿色
            case QUALITY_SHANG_PIN: name = "<color=#0080ffff>{0}</color>"; break;     //蓝色
            case QUALITY_JING_PIN:  name = "<color=#ff0000ff>{0}</color>"; break;     //红色
            case QUALITY_JI_PIN:    name = "<color=#ff8040ff>{0}</color>"; break;	   //橙色
            default:                name = "<color=#ffff00ff>{0}</color>"; break;     //黄色
        }

        return name;
    }

    /// <summary>
    /// Returns the same colours as RGB integers without alpha.
    /// </summary>
    public int GetQualityColoValuer(uint uiQuality)
    {
        int nQualityColorValue = 0;

        switch (uiQuality)
        {
            case QUALITY_FANG_PIN:  nQualityColorValue = 0xffffff;   break;     //白色	= "<color=#ffffffff>{0}</color>";
            case QUALITY_LIANG_PIN: nQualityColorValue = 0x00ff00;   break;     //绿色	= "<color=#00ff00ff>{0}</color>";
            case QUALITY_SHANG_PIN: nQualityColorValue = 0x0080ff;   break;     //蓝色	= "<color=#0080ffff>{0}</color>";
            case QUALITY_JING_PIN:  nQualityColorValue = 0xff0000;   break;	    //红色	= "<color=#ff0000ff>{0}</color>";
            case QUALITY_JI_PIN:    nQualityColorValue = 0xff8040;   break;	    //橙色	= "<color=#ff8040ff>{0}</color>";
            default:                nQualityColorValue = 0xffff00;   break;     //黄色	= "<color=#ffff00ff>{0}</color>";
        }

        return nQualityColorValue;
    }

    /// <summary>
    /// Non-equipment returns the plain config name and ignores all three flags. Equipment gets a
    /// grade prefix, then the optional god-addition and addition suffixes.
    /// </summary>
    public string GetQualityName(bool bGodQuality = false, bool bGodAddition = false, bool bAddition = false)
    {
        string name = "";

        if (!IsEquipment())
        {
            name = m_ItemInfo.szName;
            return name;
        }

        uint uiQuality = GetQuality();
        switch (uiQuality)
        {
            case QUALITY_FANG_PIN:	name = m_ItemInfo.szName;																break;// 仿品
            case QUALITY_LIANG_PIN:	name = string.Format("{0}{1}", ND.GET_STR(30273), m_ItemInfo.szName);	break;// 良品
            case QUALITY_SHANG_PIN:	name = string.Format("{0}{1}", ND.GET_STR(30274), m_ItemInfo.szName);	break;// 上品
            case QUALITY_JING_PIN:	name = string.Format("{0}{1}", ND.GET_STR(30275), m_ItemInfo.szName);	break;// 精品
            case QUALITY_JI_PIN:	name = string.Format("{0}{1}", ND.GET_STR(30276), m_ItemInfo.szName);	break;// 极品
            case QUALITY_GOD_LEV_1:	
            case QUALITY_GOD_LEV_2:
            case QUALITY_GOD_LEV_3:	
            case QUALITY_GOD_LEV_4:	
            case QUALITY_GOD_LEV_5: 
            {
                // God tiers 5 to 9 get a per-tier prefix when bGodQuality is true, and one shared
                // prefix otherwise.
                if (bGodQuality)
                {
                    uiQuality = GetQuality();

                    switch (uiQuality)
                    {
                        case QUALITY_GOD_LEV_1: name = string.Format("{0}{1}", ND.GET_STR(30277), m_ItemInfo.szName); break;// 一阶神武
                        case QUALITY_GOD_LEV_2: name = string.Format("{0}{1}", ND.GET_STR(30278), m_ItemInfo.szName); break;// 二阶神武
                        case QUALITY_GOD_LEV_3: name = string.Format("{0}{1}", ND.GET_STR(30279), m_ItemInfo.szName); break;// 三阶神武
                        case QUALITY_GOD_LEV_4: name = string.Format("{0}{1}", ND.GET_STR(30280), m_ItemInfo.szName); break;// 四阶神武
                        case QUALITY_GOD_LEV_5: name = string.Format("{0}{1}", ND.GET_STR(30281), m_ItemInfo.szName); break;// 五阶神武

                    }
                }
                else
                {
                    name = string.Format("{0}{1}", ND.GET_STR(30282), m_ItemInfo.szName);
                }
            } break;
            default:				name = m_ItemInfo.szName;																break;
        }

        if (bGodAddition)
        {
            name += GetGodAdditionStr();
        }
        if (bAddition)
        {
            name += GetAdditionStr();
        }

        return name;
    }

	/// <summary>
	/// True when the config equip type is non-zero.
	/// </summary>
	public bool GetEquipType()
	{
		if (m_ItemInfo.ucEquipType == 0)
		{
			return false;
		}
		return true;
	}

	public uint GetSexRequired()
	{
		return m_ItemInfo.ucRequiredSex;
	}

	public uint GetProfessionRequired()
	{
		return m_ItemInfo.ucRequiredProfession;
	}

	public uint GetLevelRequired()
	{
		return m_ItemInfo.ucRequiredLevel;
	}

    public bool IsGoddessEatItem()
    {
        // Compares m_idItemType, not the config uID, so it works even after a failed lookup.
        return m_idItemType >= ITEMTYPE_GODDESS_EAT_BEGIN && m_idItemType <= ITEMTYPE_GODDESS_EAT_END;
    }

    /// <summary>
    /// Copies only nReqGod from another type's config; an unknown id leaves the current value.
    /// </summary>
    public void SetReqGod(uint idItemType)
    {
        ItemType pkTypeItem = ND.GetItemInfoByTypeId(idItemType);
        if (null!=pkTypeItem)
        {
            m_ItemInfo.nReqGod = pkTypeItem.nReqGod;
        }
    }

    public uint GetReqGod()
    {
        return m_ItemInfo.nReqGod;
    }

    public uint GetHitarte()//命中率
    {
        return m_ItemInfo.nHitarte;
    }

	public uint GetForceRequired()
	{
        return m_ItemInfo.usRequiredForce;
	}
	public uint GetSoulValue()
	{
		return m_ItemInfo.dwSoulValue;
	}

	public uint GetMaxAttack()
	{
		return m_ItemInfo.dwMaxAttack;
	}

	public uint GetMinAttack()
	{
		return m_ItemInfo.dwMinAttack;
	}

	public uint GetDefense()
	{
		return m_ItemInfo.dwDefense;
	}

	public uint GetMaxMagicAttack()
	{
		return m_ItemInfo.dwMagicAttack;
	}

	/// <summary>
	/// The minimum magic attack comes from the usDexterity slot.
	/// </summary>
	public uint GetMinMagicAttack()
	{
		return m_ItemInfo.usDexterity;
	}

	public uint GetMagicDefence()
	{
		return m_ItemInfo.dwMagicDefence;
	}
	public uint GetLife()
	{
		return m_ItemInfo.sLife;
	}
	public uint GetMana() 
	{
		return m_ItemInfo.sMana;
	}
    public uint GetDodge()
    {
        return m_ItemInfo.usDodge;
    }
	public uint GetAtkRange()
	{
		return m_ItemInfo.usRange;
	}
	public uint GetAttackSpeed()
	{
		return m_ItemInfo.usAttackSpeed;
	}

	public uint GetAmountLimit()
	{
		return m_ItemInfo.usAmountLimit;
	}

	public uint GetAmount()
	{
		return m_ItemInfo.usAmount;
	}

    public bool IsItem(ITEM_TYPE eType)
    {
        return true;
    }

    public string GetItemForgeName()
    {
        return m_strForgeName;
    }

    public bool IsMarryRingItem()
    {
        return IsMarryMainRing() || IsMarrySubRing();
    }

    public bool IsMarryMainRing()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("MainRing", m_idItemType);
    }

    public bool IsMarrySubRing()
    {
        return Singleton<GameManager>.Instance.myGameData.IsItemCategory("SubRing", m_idItemType);
    }

    public bool IsTrump()
    {
        return (GetSort() == eItemSort.ITEMSORT_TRUMP_INCR_HURT || GetSort() == eItemSort.ITEMSORT_TRUMP_DECR_HURT || GetSort() == eItemSort.ITEMSORT_TRUMP_ADD_BATTLE);
    }

    /// <summary>
    /// ucGodAddition is the level part unpacked by SetExtraAdditionInfo; zero means no god
    /// addition.
    /// </summary>
    public bool IsGodAddition()
    {
        return m_sGodAddition.ucGodAddition != 0;
    }

    public uint GetGodAddition()
    {
        return m_sGodAddition.ucGodAddition;
    }

    /// <summary>
    /// Unpacks a combined value: the level is the part above the low four digits and the exp is the
    /// low four. E.g. 30250 gives level 3 and exp 250.
    /// </summary>
    public void SetExtraAdditionInfo(uint nExtraAddi)
    {
        m_sGodAddition.ucGodAddition = (uint)(nExtraAddi / 10000);
        m_sGodAddition.uiCurExp = (uint)(nExtraAddi % 10000);
    }
    
    /// <summary>
    /// Empty when there is no god addition; trumps and other items use different format strings.
    /// </summary>
    public string GetGodAdditionStr()
    {
        string txt = "";
        if (GetGodAddition() == 0)
        {
            return "";
        }
        
        if (IsTrump())
        {
            txt = string.Format(ND.GET_STR(30247), GetGodAddition());
        }
        else
        {
            txt = string.Format(ND.GET_STR(30248), GetGodAddition());
        }
        return txt;
    }

    /// <summary>
    /// The addition level is the ucMagic3 slot, read through GetAddition.
    /// </summary>
    public string GetAdditionStr()
    {
        if (GetAddition() == 0)
        {
            return "";
        }

        return string.Format(ND.GET_STR(30283), GetAddition());
    }

    public void SetTrumpAdditionCurExp(uint dwData)
    {
        m_uiTrumpCurExp = dwData;
    }
    /// <summary>
    /// Fails for non-trumps and when game data has no row for the next addition level. Otherwise
    /// the total comes from the trump exp table for the current level.
    /// </summary>
    public bool GetTrumpAdditionExp(out uint uiCurExp, out uint uiTotalExp)
    {
        uiCurExp = 0;
        uiTotalExp = 0;

        if (!IsTrump())
        {
            return false;
        }
        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (!Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, 0, (int)(GetAddition() + 1), out pkItemAdditionInfo))
        {
            return false;
        }

        uiCurExp = m_uiTrumpCurExp;
        uiTotalExp = Singleton<GameManager>.Instance.myGameData.GetTrumpLevExp(GetSort(), (int)(GetAddition()));
        return true;
    }

    /// <summary>
    /// Needs equipment at god tier 5 or higher and a row for the next god-addition level. The total
    /// is the maximum progress of the current level.
    /// </summary>
    public bool GetGodAdditionExp(out uint uiCurExp, out uint uiTotalExp)
    {
        uiCurExp = 0;
        uiTotalExp = 0;

        if (!IsEquipment())
        {
            return false;
        }
        if (GetQuality() < QUALITY_GOD_LEV_1)
        {
            return false;
        }

        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (!Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)(GetGodAddition() + 1), (int)GetAddition(), out pkItemAdditionInfo))
        {
            return false;
        }

        uiCurExp = m_sGodAddition.uiCurExp;
        uiTotalExp = (uint)Singleton<GameManager>.Instance.myGameData.GetGodAdditionMaxProgress((int)m_sGodAddition.ucGodAddition);
        return true;
    }

    public void SetMonsterGrow(uint dwData)
    {
        m_dwMonsterGrow = dwData;
    }
    public uint GetMonsterGrow()
    {
        return m_dwMonsterGrow;
    }

    public uint GetGemAtkType()
    {
        return m_dwEduAtkType4Gem;
    }

    public void SetGemAtkType(uint dwGemAtkType)
    {
        m_dwEduAtkType4Gem = dwGemAtkType;
    }

    public void SetWarGhostExp(uint dwWarGhostExp)
    {
        m_dwWarGhostExp = dwWarGhostExp;
    }

    public uint GetWarGhostExp()
    {
        return m_dwWarGhostExp;
    }

    public uint GetAvailabeTime()
    {
        return m_dwAvailabeTime;
    }

    public void SetAvailabeTime(uint dwAvailabeTime)
    {
        m_dwAvailabeTime = dwAvailabeTime;
    }


    public void SetStatus(uint ucStatus)
    {
        m_ItemInfo.ucStatus = ucStatus;
    }

    public uint GetStatus()
    {
        return m_ItemInfo.ucStatus;
    }

    public void SetStudyFlag(uint value)
    {
        MonsterStudyFlag = value;
    }

    public uint GetStudyFlag()
    {
        return MonsterStudyFlag;
    }

    public void SetGem1(uint ucGem)
    {
        m_ItemInfo.ucGem1 = ucGem;
    }

    public void SetGem2(uint ucGem)
    {
        m_ItemInfo.ucGem2 = ucGem;
    }

    /// <summary>
    /// Progress is kept only while the third gem slot is empty, so a non-zero gem overrides the exp
    /// passed in.
    /// </summary>
    public void SetGem3Info(uint ucGem, uint uiCurExp)
    {
        m_ucGem3 = ucGem;
        
        m_uiCurExp3 = uiCurExp;
        if (ucGem != 0)
        {
            m_uiCurExp3 = 0;//免得出现错误的值
        }
    }
    public uint GetGem1()
    {
        return m_ItemInfo.ucGem1;
    }
    public uint GetGem2()
    {
        return m_ItemInfo.ucGem2;
    }
    public uint GetGem3()
    {
        return m_ucGem3;
    }
    public void SetMagic1(uint ucMagic1)
    {
        m_ItemInfo.ucMagic1 = ucMagic1;
    }
    public void SetMagic2(uint ucMagic2)
    {
        m_ItemInfo.ucMagic2 = ucMagic2;
    }
    public void SetMagic3(uint ucMagic3)
    {
        m_ItemInfo.ucMagic3 = ucMagic3;
    }
    public uint GetMagic1()
    {
        return m_ItemInfo.ucMagic1;
    }
    /// <summary>
    /// The second magic slot doubles as luck and the third as the addition level.
    /// </summary>
    public uint GetLucky()
    {
        return m_ItemInfo.ucMagic2;
    }
    public uint GetAddition()
    {
        return m_ItemInfo.ucMagic3;
    }
    /// <summary>
    /// Progress toward the third gem applies only to god-tier equipment that has a second gem and
    /// no third. The total is a config value.
    /// </summary>
    public bool GetGem3Exp(out uint uiCurExp, out uint uiTotalExp)
    {
        uiCurExp = 0;
        uiTotalExp = 0;

        if (!IsEquipment())
        {
            return false;
        }

        if (GetQuality() < QUALITY_GOD_LEV_1)
        {
            return false;
        }

        if (GetGem2() == 0)
        {
            return false;
        }

        if (GetGem3() != 0)
        {
            return false;
        }

        uiCurExp = m_uiCurExp3;
        uiTotalExp = (uint)Singleton<GameContents>.Instance.commonConfig.GetNValue("SLQD_TOTAL");
        return true;
    }

    /// <summary>
    /// Index 1 to 3 picks a gem slot; any other index returns 0.
    /// </summary>
    public uint GetGem(int nIndex)
    {
        uint uiGem = 0;
        switch(nIndex)
        {
            case 1: uiGem = GetGem1(); break;
            case 2: uiGem = GetGem2(); break;
            case 3: uiGem = GetGem3(); break;
        }
        return uiGem;
    }



    public void SetEquipmentLockedStatus(uint dwFlag)
    {
        m_dwLocked = dwFlag;
    }

    public void SetItemEudmonAttack1(uint dwAttack)
    {
        m_dwEudemonAttack1 = dwAttack;
    }

    public void SetItemEudmonAttack2(uint dwAttack)
    {
        m_dwEudemonAttack2 = dwAttack;
    }

    public void SetItemEudmonAttack3(uint dwAttack)
    {
        m_dwEudemonAttack3 = dwAttack;
    }

    public void SetItemEudmonAttack4(uint dwAttack)
    {
        m_dwEudemonAttack4 = dwAttack;
    }

    public void SetItemSpecialEffect(uint dwSEffect)
    {
        m_dwSpecialEffect = dwSEffect;
    }

    public uint GetEquipmentLockedStatus()
    { 
        return m_dwLocked;   
    }

    public uint GetItemEudmonAttack1()
    {
        return m_dwEudemonAttack1;
    }

    public uint GetItemEudmonAttack2()
    {
        return m_dwEudemonAttack2;
    }

    public uint GetItemEudmonAttack3()
    {
        return m_dwEudemonAttack3;
    }

    public uint GetItemEudmonAttack4()
    {
        return m_dwEudemonAttack4;
    }

    public uint GetItemSpecialEffect()
    {
        return m_dwSpecialEffect;
    }

    /// <summary>
    /// Base types, with last type digit 0 and never reborn, get a fixed text. Others show a star
    /// count once QualityLev reaches 100 (e.g. 250 gives 2), and below that a quality name from
    /// game data.
    /// </summary>
    public string GetMonsterQualityLevName()
    {
        string pszName = string.Empty;
        if ((m_idItemType % 10 != 0) || MonsterReborTimes != 0)
        {
            if (QualityLev >= GOD_RANK_SOUL_STAR_MODULUS)
            {
                pszName = string.Format(ND.GET_STR(30290), QualityLev / GOD_RANK_SOUL_STAR_MODULUS);
            }
            else
            {
                return Singleton<GameManager>.Instance.myGameData.GetMonsterQuality((int)QualityLev);
            }
        }
        else
        {
            pszName = ND.GET_STR(30291);
        }

        return pszName;
    }

    /// <summary>
    /// Zero for base types; otherwise QualityLev / 100, e.g. 350 gives 3.
    /// </summary>
    public int GetStarLev()
    {
        int nLev = (int)(QualityLev / GOD_RANK_SOUL_STAR_MODULUS);
        if ((m_idItemType % 10 != 0) || MonsterReborTimes != 0)
        {
            return nLev;
        }

        return 0;
    }
    /// <summary>
    /// Each addition getter looks up the row for the current god-addition and addition levels and
    /// returns 0 when it is missing.
    /// </summary>
    public int GetAdditionPhyAttackMax()
    {
        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)GetGodAddition(), (int)GetAddition(), out pkItemAdditionInfo))
        {
            return pkItemAdditionInfo.nAttackMax;
        }

        return 0;
    }

    public int GetAdditionMgcAttackMin()
    {
        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)GetGodAddition(), (int)GetAddition(), out pkItemAdditionInfo))
        {
            return pkItemAdditionInfo.nMAttackMin;
        }

        return 0;
    }

    public int GetAdditionPhyDef()
    {
        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)GetGodAddition(), (int)GetAddition(), out pkItemAdditionInfo))
        {
            return pkItemAdditionInfo.nDefense;
        }

        return 0;
    }

    public int GetAdditionMgcAttackMax()
    {
        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)GetGodAddition(), (int)GetAddition(), out pkItemAdditionInfo))
        {
            return pkItemAdditionInfo.nMAttackMax;
        }

        return 0;
    }

    public int GetAdditionMgcDef()
    {
        MyGameData.ItemAdditionInfo pkItemAdditionInfo;
        if (Singleton<GameManager>.Instance.myGameData.GetItemAdditionInfo(m_idItemType, (int)GetGodAddition(), (int)GetAddition(), out pkItemAdditionInfo))
        {
            return pkItemAdditionInfo.nMDef;
        }

        return 0;
    }

    public void SetBoothSellPrice(uint value) 
    {
        m_dwSellPrice = value;
    }

    public uint GetBoothSellPrice()
    {
        return m_dwSellPrice;
    }

    public void SetBoothEPrice(uint value) 
    {
        m_dwSellEPrice = value;
    }

    public uint GetBoothEPrice()
    {
        return m_dwSellEPrice;
    }

    public void SetEuAttSoulValue(uint value)
    {
        m_dwEuAttSoulValue = value;
    }

    public uint GetEuAttSoulValue()
    {
        return m_dwEuAttSoulValue;
    }

    public void SetMaxEuAttSoulValue(uint value)
    {
        m_dwMaxEuAttSoulValue = value;
    }

    public uint GetMaxEuAttSoulValue()
    {
        return m_dwMaxEuAttSoulValue;
    }

    public bool IsPlunder()
    {
        return TestStatus(eItemStatus._ITEM_STATUS_PLUNDER);
    }

    //是否为精魄
    public bool IsSpiritItem()
    {
        // Reads the two digits above the hundred-thousands of uID; e.g. 1712345 / 100000 % 100 is
        // 17.
        if ((m_ItemInfo.uID / 100000) % 100 == 17)
        {
            return true;
        }
        return false;
    }

    public void SetSpiritType(uint nType)
    {
        m_nSpiritType = nType;
    }

    public uint GetSpiritType()
    {
        return m_nSpiritType;
    }

    /// <summary>
    /// Spirit items reuse config slots: level comes from the required level, position from gem 1,
    /// and percent and battle from the attack fields.
    /// </summary>
    public int GetSpiritLev()
    {
        return (int)m_ItemInfo.ucRequiredLevel;
    }

    public int GetSpiritPos()
    {
        return (int)m_ItemInfo.ucGem1;
    }

    public int GetSpiritAddPercent()
    {
        return (int)m_ItemInfo.dwMaxAttack;
    }

    public int GetSpiritAddBattle()
    {
        return (int)m_ItemInfo.dwMinAttack;
    }

    /// <summary>
    /// Levels 1–5 give 0, 6–10 give 1 and 11–15 give 2. Every other level, including 0, gives 3.
    /// </summary>
    public int GetSpiritQuality()
    {
        int baseQuality = 0;
        int baseLev = GetSpiritLev();
        if (baseLev >= 1 && baseLev <=5)
        {
            baseQuality = 0;
        }
        else if (baseLev >= 6 && baseLev <= 10)
        {
            baseQuality = 1;
        }
        else if (baseLev >= 11 && baseLev <= 15)
        {
            baseQuality = 2;
        }
        else
        {
            baseQuality = 3;
        }
        return baseQuality;
    }

    /// <summary>
    /// Reads the config for the stored spirit type and turns its max attack into a percent; e.g.
    /// 250 gives 2.5. A zero or unknown type gives 0.
    /// </summary>
    public float GetAdditionPercent()
    {
        float nPercent = 0.0f;

        uint nSpiritType = GetSpiritType();
        if (nSpiritType != 0)
        {
            ItemType pItem = ND.GetItemInfoByTypeId(nSpiritType);
            if (pItem != null)
            {
                nPercent += (float)pItem.dwMaxAttack / 100.0f;
            }
        }

        return nPercent;
    }

    /// <summary>
    /// Puts the quality's opening string before str and appends a closing colour tag.
    /// </summary>
    public string AddSpiritQualityColor(string str)
    {
        string qualityStr;
        switch (this.GetSpiritQuality())
        {
            case 0:
                qualityStr = ND.GET_STR(40049);
                break;

            case 1:
                qualityStr = ND.GET_STR(40050);
                break;

            case 2:
                qualityStr = ND.GET_STR(40051);
                break;

            case 3:
                qualityStr = ND.GET_STR(40052);
                break;

            default:
                qualityStr = ND.GET_STR(40053);
                break;
        }
        return qualityStr + str + "</color>";
    }
}//class item
