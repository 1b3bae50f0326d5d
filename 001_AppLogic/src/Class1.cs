/*
 * Holds a character's display data and worn equipment, plus a list of COUNSELLOR_INFO records that
 * map an eudemon ID to a localized type name. Dummy owns one EquipItems and forwards equipment
 * reads and writes to it by 1-based slot position. EudemonData keeps the records added through
 * Add, and it fills its type-name list from string-table entries the first time a name is
 * requested.
 */
using System;
using System.Collections.Generic;
using DataConfig;

/// <summary>
/// 人物信息
/// </summary>
public class Dummy
{
    public EquipItems m_Equipment;          // 人物装备
    public string m_StrName;       // 人物名字
    public string MateName;// 配偶姓名

    public UInt32 m_ucProfession;  // 人物职业

    public UInt32 m_dwLookFace;    // 外观
    public UInt32 m_ucLevel;       // 人物等级
    public UInt32 m_ucGodLevel;       // 人物主宰等级
    public String m_strSysName;//国家名称（系统名）
    public UInt32 m_idSyn;           // 帮派ID
    public UInt32 m_usSynRank;       // 帮派等级
    public UInt32 m_ucMemberTitle;   // 帮派职位
    public String m_strFaimlyName;// 家族名
    public UInt32 m_idFamily;        // 家族ID
    public UInt32 m_nChawRank;       // 悟性
    public UInt32 m_BattleLev;//职业等级
    public UInt32 m_id;   // ID
    // 构造 
    public Dummy()
    {
        // Created here so that Reset, SetEquipment and GetEquipment have a target. The setter and
        // getter still check for null because the field is public and can be replaced.
        m_Equipment = new EquipItems();
    }
    // 初始化
    public void Reset()
    {
        // Empties all 26 slots but leaves the name, ID and level fields as they are.
        m_Equipment.Reset();
    }
    // 设置装备
    public void SetEquipment(UInt32 nPosition, Item pItem)
    {
        if (m_Equipment != null)
        {
            // The bool result from EquipItems is dropped, so an out-of-range position changes
            // nothing and reports nothing.
            m_Equipment.SetEquipment(nPosition, pItem);
        }
    }

    // 获取装备
    public Item GetEquipment(UInt32 nPosition)
    {
        if (m_Equipment != null)
        {
            return m_Equipment.GetEquipment(nPosition);
        }

        return null;
    }
}
public class EquipItems
{
   /// <summary>
   /// Slot count. Positions passed in are 1-based, so valid positions run from 1 to 26 and map to
   /// array indices 0 to 25.
   /// </summary>
   public const int _MAX_EQUIPMENT = 26;
    // 设置装备
    public bool SetEquipment(UInt32 nPosition, Item pItem)
    {
        // The arithmetic is unsigned. Position 0 wraps to 4294967295 and is rejected by the upper
        // bound, as is 27 (index 26), so only positions 1 to 26 reach the array.
        if ((nPosition - 1) < 0 || (nPosition - 1) >= _MAX_EQUIPMENT)
        {
            return false;
        }

        uint pos = nPosition - 1;

        m_pEquipment[pos] = pItem;
        return true;
    }

    // 获取装备
    public Item GetEquipment(UInt32 nPosition)
    {
        // Uses the same unsigned bound as SetEquipment. Out-of-range positions give null, and so
        // do empty slots.
        if ((nPosition - 1) < 0 || (nPosition - 1) >= _MAX_EQUIPMENT)
        {
            return null;
        }

        uint pos = nPosition - 1;

        return m_pEquipment[pos];
    }
    // 初始化
    public void Reset()
    {
        for (int i = 0; i < _MAX_EQUIPMENT; i++)
        {
            m_pEquipment[i] = null;
        }
    }
    private Item[] m_pEquipment = new Item[_MAX_EQUIPMENT];
    public int GetItemAmount()
    {
        // Returns the fixed slot count of 26, not the number of filled slots.
        return m_pEquipment.Length;
    }
    public Item GetItemByIndex(int nPosition)
    {
        // The index is passed straight through as a position, so it is 1-based as well. 0 gives
        // null, and so does a negative value, which casts to a large unsigned number.
        return GetEquipment((UInt32)nPosition);
    }
}
public class EudemonData
{
    /// <summary>
    /// Number of names that LoadCounsellorTypeName adds. Valid type numbers run from 1 to 13.
    /// </summary>
    const int COUNSELLOR_TYPE_AMOUNT = 13;

    public void Reset()
    {
        m_vecCandidate.Clear();
    }
    public void Add(COUNSELLOR_INFO pInfo)
    {
        // Null records are skipped. Records with a duplicate idEudemon are kept, and both lookups
        // below return the first one added.
        if (pInfo == null)
            return;
        m_vecCandidate.Add(pInfo);
    }

    public COUNSELLOR_INFO GetCounsellorByID(UInt32 id)
    {
        for (int i = 0; i < m_vecCandidate.Count; i++)
        {
            if (id == m_vecCandidate[i].idEudemon)
                return m_vecCandidate[i];
        }
        return null;
    }

    public bool IsCounsellor(UInt32 id)
    {
        for (int i = 0; i < m_vecCandidate.Count; i++)
        {
            if (id == m_vecCandidate[i].idEudemon)
                return true;
        }
        return false;
    }
    private List<COUNSELLOR_INFO> m_vecCandidate = new List<COUNSELLOR_INFO>();

    // 防止多次配表
    private List<string> m_idNameStr = new List<string>();
    private void LoadCounsellorTypeName()
    {
        m_idNameStr.Add(ND.GET_STR(30635));
        m_idNameStr.Add(ND.GET_STR(30636));
        m_idNameStr.Add(ND.GET_STR(30637));
        m_idNameStr.Add(ND.GET_STR(30638));
        m_idNameStr.Add(ND.GET_STR(30639));
        m_idNameStr.Add(ND.GET_STR(30640));
        m_idNameStr.Add(ND.GET_STR(30641));
        m_idNameStr.Add(ND.GET_STR(30642));
        m_idNameStr.Add(ND.GET_STR(30643));
        m_idNameStr.Add(ND.GET_STR(30644));
        m_idNameStr.Add(ND.GET_STR(30645));
        m_idNameStr.Add(ND.GET_STR(30646));
        m_idNameStr.Add(ND.GET_STR(30647));
    }
    /// <summary>
    /// 军师类型名称
    /// </summary>
    public string GetCounsellorTypeName(int nType)
    {
        // Loads the names on first use. Once the list holds 13 entries it is not reloaded.
        if (m_idNameStr.Count != COUNSELLOR_TYPE_AMOUNT)
        {
            LoadCounsellorTypeName();
        }
        // Types outside 1 to 13 get a separate fallback text, so the list index below never goes
        // out of range.
        if (nType <= 0 || nType > COUNSELLOR_TYPE_AMOUNT)
        {
            return ND.GET_STR(30634);
        }
        return m_idNameStr[nType - 1];
    }
    public string GetCounsellorNameByID(UInt32 id)
    {
        COUNSELLOR_INFO pInfo = GetCounsellorByID(id);
        if (pInfo != null)
        {
            // idType is divided by 10 with integer division to get the type number. For example,
            // idType 37 gives type 3 and the third loaded name, and any idType below 10 gives 0
            // and therefore the fallback text.
            return GetCounsellorTypeName(pInfo.idType / 10);
        }
        // Unknown IDs give an empty string, while known IDs with an out-of-range type get the
        // fallback text.
        return "";
    }
    public class COUNSELLOR_INFO
    {
        public int idType;
        public UInt32 idEudemon;
        public UInt32 idItemType;   //消息物品id
    }
}
