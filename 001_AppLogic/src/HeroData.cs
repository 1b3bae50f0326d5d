/*
 * Holds the local hero's client-side state: identity and currencies, rank fields, item containers,
 * equipment, life, mana and soul values, and talent bonuses. The item containers are the backpack,
 * pet, egg, storage and two brood packs, plus per-NPC eud storages keyed by NPC id and a separate
 * pack for viewing another player. Setters and Add methods fill this state, while the Open methods
 * send a server query only when the matching container holds no items, so emptying a container
 * through Reset makes the next Open query again. Combat stats are computed on demand by adding the
 * equipment in the six POSITION_EQUIPMENT_NORMAL slots to the stored base values. The time offset
 * depends on call order: GetSystemTimeOff(true) stores the send time that SetSystemTimeOff later
 * reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameLogic.Market;

public class HeroData
{
    

    public uint HeroAccountId { get; set; }

    public uint m_nFace;
    public uint m_nSex;

    // 角色编号
    public uint m_nTransform;

    public uint m_idSoulEud { get; set; }

    // 数值 ---------------------------------------------------
    public uint m_Money { get; set; }        //以前为金币
    public uint m_EMoney { get; set; }		// 元宝 (元宝/点卷)
    public uint m_TokenMoney { get; set; }	//代币
    public long m_dwMoney { get; set; }          // 金钱

    // 状态 ---------------------------------------------------
    public bool m_bGod;			// 是否抬过神
    public uint m_nGodLev;			// 神等级
    public uint m_nForce;			// 基础力量
    public uint m_nChawRank;		// KO排名
    public uint m_nBestBattleLev;	// 竞技排名
    public EquipItems m_Equipment;	// 装备列表
    public Dummy PlayerDummy;		// 法宝栏
    
    public PigeonSend pigeonSend;	// 飞鸽传书信息
    public EudemonData eudemonData;	// 守护契约光魂柱信息
    public BoothData boothData;

    private long m_LUserId;
    /// <summary>
    /// Every assignment, even one that repeats the current value, pushes the id as a decimal string
    /// under the key "GameUserId" through CppMsgSender. Reset does not touch this property, so
    /// resetting sends no message.
    /// </summary>
    public long HeroUserId
    {
        get { return m_LUserId; }
        set {
            m_LUserId = value;

            // 同步数据到游戏中心
            var info = new CppMsg.CppMsgKeyValuePair();
            info.strValue = string.Format("{0}", m_LUserId);
            info.strKey = "GameUserId";
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(info, CppInterface.CppMsgId.PushInfoToCpp);
        }
    }
    public string HeroName { get; set; }
    public string HeroMate { get; set; }
    public uint HeroIdSyndicate { get; set; }

    // 家族信息
    public string m_strFamilyName;	// 城名
    public uint m_idFamily;		// 家族ID
    public string m_strSysName;		// 家族称号

    // 物品信息管理 -----------------------------------
    private ItemContainer m_oBackPack;           //背包
    public uint DetoryTime { get; set; }

    private ItemContainer m_oPetPack;            //宠物
    private ItemContainer m_oEggPack;            //蛋包

    private ItemContainer m_oStoragePack;

    private ItemContainer m_oEudBroodPack;       //natural's brood
    private ItemContainer m_oEudBatchBroodPack;

    // 版本3.5 玩家信息
    public CppMsg.CppMsgUserInfo HeroUserInfo { get; set; }

    // 版本4.0 natural's brood
    public Dictionary<uint, ItemContainer> dicEudStoragePack = new Dictionary<uint, ItemContainer>();
    /// <summary>
    /// Only stored and returned by SetEudBroodPackSize and GetEudBroodPackSize. It never resizes
    /// m_oEudBroodPack, which keeps its constructor capacity of 6.
    /// </summary>
    private uint ucEudBroodPackSize;

    //版本5.0 观察他人 寄售
    private ItemContainer m_oOtherPetPack;
    /// <summary>
    /// A 12-slot pet container kept apart from the hero's own packs, so GetItem and DelItemById
    /// never find or remove another player's pets.
    /// </summary>
    public ItemContainer OtherPetPack {get { return m_oOtherPetPack; }}
    // 物品信息管理 ---------------------------------End

    public HeroData()
    {
        // Initial capacities are bag 40, pet 12, egg 6, storage 100 and 6 for each brood pack.
        // SetOpenPackageSize can later change the bag, pet and storage capacities; Reset restores
        // only the storage capacity.
        m_oBackPack = new ItemContainer(40, ItemContainer.Type.PACKAGE_BAG);
        m_oPetPack = new ItemContainer(12, ItemContainer.Type.PACKAGE_PET);
        m_oEggPack = new ItemContainer(6, ItemContainer.Type.PACKAGE_EGG);
        m_oStoragePack = new ItemContainer(100, ItemContainer.Type.PACKAGE_STORAGE);
        m_oEudBroodPack = new ItemContainer(6, ItemContainer.Type.PACKAGE_EUDBROODPACKAGE);
        m_oEudBatchBroodPack = new ItemContainer(6, ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
        m_nSystemTimeOff = 0;
        m_Equipment = new EquipItems();
        PlayerDummy = new Dummy();
        pigeonSend = new PigeonSend();
        boothData = new BoothData();
        eudemonData = new EudemonData();
        m_oOtherPetPack = new ItemContainer(12, ItemContainer.Type.PACKAGE_PET);
    }

    /// <summary>
    /// 背包
    /// </summary>
    public ItemContainer BackPack
    {
        get { return m_oBackPack; }
    }

    /// <summary>
    /// 宠物
    /// </summary>
    public ItemContainer BuyPetPack
    {
        get { return m_oPetPack; }
    }

    /// <summary>
    /// 蛋包
    /// </summary>
    public ItemContainer EggPack
    {
        get { return m_oEggPack; }
    }

    /// <summary>
    /// 仓库
    /// </summary>
    public ItemContainer StoragePack
    {
        get { return m_oStoragePack; }
    }

    /// <summary>
    /// natural's brood 培养包
    /// </summary>
    public ItemContainer EudBroodPack
    {
        get { return m_oEudBroodPack; }
    }

    //V.I.P系统版本5.0
    public uint SVipLev{get;set;}
    public uint SVipBeginTime { get; set; }
    public uint SVipEndTime { get; set; }

    /// <summary>
    /// 设置natural's brood仓库大小
    /// </summary>
    public void SetEudBroodPackSize(uint size)
    {
        ucEudBroodPackSize = size;
    }

    /// <summary>
    /// 获取natural's brood仓库大小
    /// </summary>
    public uint GetEudBroodPackSize()
    {
        return ucEudBroodPackSize;
    }

    /// <summary>
    /// 开启某个包裹的格子
    /// </summary>
    public void SetOpenPackageSize(uint uSize, ItemContainer.Type type)
    {
        // A size of zero is ignored, and types other than bag, pet, storage and eud package do
        // nothing. For eud package the size goes to every container already in dicEudStoragePack.
        // Containers created later by GetEudItemContainer or AddEudItemToStorage start at 10
        // again.
        if (ItemContainer.Type.PACKAGE_BAG == type)//扩展了包裹，开启了一个格子
        {
            if (uSize > 0)
            {
                m_oBackPack.ContainerSize = (int)uSize;
            }            
        }
        else if(ItemContainer.Type.PACKAGE_PET == type)
        {
            if (uSize > 0)
            {
                m_oPetPack.ContainerSize = (int)uSize;
            }
        }
        else if (ItemContainer.Type.PACKAGE_STORAGE == type)
        {
            if (uSize > 0)
            {
                m_oStoragePack.ContainerSize = (int)uSize;
            }
        }
        else if (ItemContainer.Type.PACKAGE_EUDPACKAGE == type)
        {
            if (uSize > 0)
            {
                foreach (KeyValuePair<uint, ItemContainer> item in dicEudStoragePack)
                {
                    item.Value.ContainerSize = (int)uSize;
                }
            }
        }
    }

    /// <summary>
    /// 某个容器的所有物品
    /// </summary>
    public ItemContainer GetItemContainer(ItemContainer.Type type)
    {
        // Returns null for PACKAGE_EUDPACKAGE and any other unlisted type, so callers must check
        // for null. Per-NPC eud storage and OtherPetPack are reached only through their own
        // members.
        switch (type)
        {
            case ItemContainer.Type.PACKAGE_BAG:
                return m_oBackPack;
            case ItemContainer.Type.PACKAGE_PET:
                return m_oPetPack;
            case ItemContainer.Type.PACKAGE_EGG:
                return m_oEggPack;
            case ItemContainer.Type.PACKAGE_STORAGE:
                return m_oStoragePack;
            case ItemContainer.Type.PACKAGE_EUDBROODPACKAGE:
                return m_oEudBroodPack;
            case ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE:
                return m_oEudBatchBroodPack;
            default:
                return null;
        }
    }

    /// <summary>
    /// 获取Eud仓库容器
    /// </summary>
    public ItemContainer GetEudItemContainer(uint npcId)
    {
        // Looks up the container for the NPC and creates it if absent. An unknown npcId gets a new
        // empty 10-slot container that is stored in the dictionary. A later OpenEudPackage for
        // that NPC therefore finds an empty entry and still queries the server. When the entry
        // already exists, the write-back stores the same object again.
        ItemContainer itemContainer = null;
        dicEudStoragePack.TryGetValue(npcId, out itemContainer);

        if (null == itemContainer)
        {
            itemContainer = new ItemContainer(10, ItemContainer.Type.PACKAGE_EUDPACKAGE);
        }
        dicEudStoragePack[npcId] = itemContainer;
        return itemContainer;
    }

    /// <summary>
    /// 任何一个容器获取物品
    /// </summary>
    public Item GetItem(uint idItem)
    {
        // Searches backpack, pet pack, egg pack and then the cached blood soul item, and returns
        // the first match. Storage, eud storages and OtherPetPack are not searched; eud storage
        // items are found through GetEudStorageItem.
        Item pItem = null;

        pItem = m_oBackPack.GetItemById(idItem);
        if (pItem != null)
        {
            return pItem;
        }

        pItem = m_oPetPack.GetItemById(idItem);
        if (pItem != null)
        {
            return pItem;
        }

        pItem = m_oEggPack.GetItemById(idItem);
        if (pItem != null)
        {
            return pItem;
        }

        // The blood soul item is found here only while its object is cached. An id set through
        // SetBloodSoulItemID alone does not make it findable.
        if (m_ItemBloodSoul != null && m_ItemBloodSoul.m_id == idItem)
        {
            return m_ItemBloodSoul;
        }

        return null;
    }

    public bool AddOtherPlayerPetItem(Item pItem)
    {
        return m_oOtherPetPack.AddItem(pItem);
    }


    public Item GetOtherPlayerPetItem(uint idItem)
    {
        Item pItem = null;

        pItem = m_oOtherPetPack.GetItemById(idItem);
        if (pItem != null)
        {
            return pItem;
        }

        return null;
    }

    // 取仓库物品

    public Item GetEudStorageItem(uint idItem)
    {
        // Scans the NPC containers in dictionary enumeration order and returns the first hit.
        // Returns null when the dictionary is empty or no container holds the id.
        foreach (KeyValuePair<uint, ItemContainer> entry in dicEudStoragePack)
        {
            Item pItem = entry.Value.GetItemById(idItem);
            if (pItem != null)
            {
                return pItem;
            }
        }

        return null;
    }

    public bool DelItemById(uint idItem)
    {
        // Checks the same three containers as GetItem, in the same order, and stops at the first
        // container that reports a deletion. The cached blood soul item and the storage pack are
        // never touched.
        bool bRet = false;
        bRet = m_oBackPack.DelItemById(idItem);
        if (bRet)
        {
            return bRet;
        }

        bRet = m_oPetPack.DelItemById(idItem);
        if (bRet)
        {
            return bRet;
        }

        bRet = m_oEggPack.DelItemById(idItem);
        if (bRet)
        {
            return bRet;
        }
        return false;
    }

    // 删除natural's brood容器里物品
    public bool DelEudStorageItemById(uint idItem)
    {
        bool bRet = false;
        // Stops after the first container that deletes the item. Returns false when the dictionary
        // is empty or no container matches.
        foreach (KeyValuePair<uint, ItemContainer> entry in dicEudStoragePack)
        {
            bRet = entry.Value.DelItemById(idItem);

            if (bRet) break;
        }
        return bRet;
    }

    // 战力榜系统
    public enum GODDESS
    {
        /// <summary>
        /// These values double as indices into m_nAllTalentAddAttr, which has GODDESS_MAX (57)
        /// entries, so the highest usable index is 56 (GODDESS_KILL_EXP).
        /// </summary>
        GODDESS_BATTLE 			= 1,
        GODDESS_PHT_ATK 		= 6,
        GODDESS_MAG_ATK 		= 11,
        GODDESS_PHY_DEF 		= 16,
        GODDESS_MAG_DEF 		= 21,
        GODDESS_LAND_ATK 		= 26,
        GODDESS_WATER_ATK 		= 31,
        GODDESS_FIRE_ATK 		= 36,
        GODDESS_WIND_ATK 		= 41,
        GODDESS_LIFE_LIMIT 		= 46,
        GODDESS_POWER_LIMIT 	= 51,
        GODDESS_KILL_EXP 		= 56,
        GODDESS_MAX 			= 57,
    }

    /// <summary>
    /// 重置所有数值
    /// </summary>
    public void Reset()
    {
        // The storage capacity is set back to 100 after its Reset, which undoes any enlargement
        // made through SetOpenPackageSize. Bag and pet capacities are not set again in this
        // method.
        m_oBackPack.Reset();
        m_oPetPack.Reset();
        m_oEggPack.Reset();
        m_oStoragePack.Reset();
        m_oStoragePack.ContainerSize = 100;

        m_oEudBroodPack.Reset();
        m_oEudBatchBroodPack.Reset();
        // Drops every per-NPC container rather than emptying it, so each one is recreated with 10
        // slots the next time it is used.
        ResetEudItemStorages();

        DetoryTime = 0;

        m_Equipment.Reset();
        PlayerDummy.Reset();
        m_strFamilyName = "";
        m_idFamily = 0;
        m_strSysName = "";

        m_nChawRank = 0;
        m_nGodLev = 0;
        m_nBestBattleLev = 0;

        RestTalen();

        pigeonSend.m_bInit = true;

        m_ItemBloodSoul = null;
        m_idItemBloodSoul = 0;
        boothData.Reset();
        eudemonData.Reset();
        m_dwMoney = 0;

        //观察其他玩家用数据
        m_oOtherPetPack.Reset();
        m_ItemOtherPlayerBloodSoul = null;

        SVipLev = 0;
        SVipBeginTime = 0;
        SVipEndTime = 0;

        // Returns the batch hatch time to the non-VIP default of 43200 (12 * 3600), the same value
        // FLushBatchHatchMaxTime starts from.
        m_BatchHatchMaxTime = 12 * 3600;
    }

    /// <summary>
    /// 请求仓库物品
    /// </summary>
    public void OpenStorage()
    {
        // Queries money and storage only while the storage pack holds no items. Once contents
        // arrive, repeat calls send nothing until Reset empties the pack.
        if (m_oStoragePack.GetItemAmount() <= 0)
        {
            Network.StructMsg.MsgItem.QueryMoney();
            Network.StructMsg.MsgPackage.QueryStoragePackage();
        }
    }

    /// <summary>
    /// 清理培养列表
    /// </summary>
    public void ClearnBudBrood()
    {
        m_oEudBroodPack.Reset();
    }

    /// <summary>
    /// 请求Eud 培养包的物品
    /// </summary>
    public void OpenEudBrood(bool bDebug = false)
    {
        ClearnBudBrood();
        if (m_oEudBroodPack.GetItemAmount() <= 0)
        {
            // The (uint) cast keeps only the low 32 bits of the 64-bit HeroUserId, because C#
            // casts are unchecked by default.
            Network.StructMsg.MsgEudPackage.QueryEudBrood(70/*CG_QUERY_NOHATCHEGG*/, (uint)HeroUserId);
        }
    }

    /// <summary>
    /// 请求批量孵化中的神兽蛋
    /// </summary>
    public void OpenEudBatchBrood()
    {
        // Unlike the other Open methods, this one has no amount check, so every call clears the
        // batch pack and sends the query.
        m_oEudBatchBroodPack.Reset();
        Network.StructMsg.MsgEudPackage.QueryEudBrood(120, (uint)HeroUserId);
    }

    /// <summary>
    /// 请求Eud容器的物品
    /// </summary>
    public void OpenEudPackage(uint npcId, uint type)
    {
        ItemContainer itemConter;
        // A query goes out when the NPC has no entry, or when its entry holds no items. An entry
        // created by GetEudItemContainer but never filled still counts as empty.
        if (dicEudStoragePack.TryGetValue(npcId, out itemConter))
        {
            if (itemConter.GetItemAmount() <= 0)
            {
                Network.StructMsg.MsgEudPackage.SendQueryList(npcId, type);
            }
        }
        else//如果本地没有数据，去服务器查
        {
            if (null == itemConter)
            Network.StructMsg.MsgEudPackage.SendQueryList(npcId, type);
        }
    }

    /// <summary>
    /// natural's brood背包
    /// </summary>
    public void OpenEudBroodPackage()
    {
        if (m_oEudBroodPack.GetItemAmount() <= 0)
        {
            // The id comes from the HeroUserId of the GameManager singleton's heroDataPool, not
            // from this instance. The query therefore targets that pool's hero even when called on
            // another HeroData.
            Network.StructMsg.MsgEudPackage.SendQueryList((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId, 40);
        }
    }

    /*------------------------系统时间-------------------------*/
    private int m_nSystemTimeOff = 0;
    /// <summary>
    /// Local timestamp taken when the time query is sent, truncated to int. SetSystemTimeOff reads
    /// it.
    /// </summary>
    private int m_dwTempTime = 0;

    /// <summary>
    /// 通知服务器发时间
    /// </summary>
    public int GetSystemTimeOff(bool bSend)
    {
        if (bSend)
        {
            // With bSend true, this records the send time, sends the server-info query and returns
            // 0 instead of an offset. With false it returns the last computed offset, which stays
            // 0 until SetSystemTimeOff runs.
            m_dwTempTime = (int)Base.TimeStamp.GetUtcNowTimeStampLong();
            Network.StructMsg.MsgServerInfo.SendMsg();
            return 0;
        }
        else
        {
            return m_nSystemTimeOff;
        }
    }
    
    /// <summary>
    /// 设置当前时间偏移
    /// </summary>
    public void SetSystemTimeOff(int dwTime)
    {
        // Example: the query is sent at local 1000, the server reports 1500, and the reply arrives
        // at local 1010. Then dwTimeDel = -500 and the half round trip is (1010 - 1000) / 2 = 5,
        // giving an offset of -495. That is the local clock minus the estimated server clock at
        // arrival, 1010 - 1505.
        var dwTimeDel = m_dwTempTime - dwTime;
        m_nSystemTimeOff = dwTimeDel + ((int)Base.TimeStamp.GetUtcNowTimeStampLong() - m_dwTempTime) / 2;
    }

    // 版本3.5
    public int ServerZone { get; set; }

    public long ServerTime { get; set; }


    public long LastCliTime { get; set; }

    // 鸽子Item Begin
    private Item m_PigeonItem;
    public Item GetPigeonItem()
    {
        return m_PigeonItem;
    }

    public void SetPigeonItem(Item pItem)
    {
        // Null is ignored, so the cached pigeon item cannot be cleared here. Reset does not clear
        // it either.
        if (null != pItem)
        {
            m_PigeonItem = pItem;
        }
    }

    // 鸽子Item End

    //血灵玉 Begin

    private Item m_ItemBloodSoul = null;
    private uint m_idItemBloodSoul;

    /// <summary>
    /// 设置血灵玉数据
    /// </summary>
    /// <param name="pItem"></param>
    public void SetBloodSoul(Item pItem)
    {
        m_ItemBloodSoul = pItem;
    }

    /// <summary>
    /// 获取血灵玉数据
    /// </summary>
    public Item GetBloodSoul()
    {
        return m_ItemBloodSoul;
    }

    public void SetBloodSoulItemID(uint idItem)
    {
        // The cached item survives only if its id matches. Example: with a cached item of id 7,
        // setting 7 keeps it and setting 8 drops it to null. With nothing cached, only the id is
        // stored. Reset clears both the item and the id.
        m_idItemBloodSoul = idItem;

        if (null != m_ItemBloodSoul)
        {
            if (idItem != m_ItemBloodSoul.m_id)
            {
                m_ItemBloodSoul = null;
            }
        }
    }

    public uint GetBloodSoulItemID()
    {
        return m_idItemBloodSoul;
    }

    private Item m_ItemOtherPlayerBloodSoul = null;
    public void SetOtherPlayerBloodSoul(Item pItem)
    {
        m_ItemOtherPlayerBloodSoul = pItem;
    }

    public Item GetOtherPlayerBloodSoul()
    {
        return m_ItemOtherPlayerBloodSoul;
    }

    
    //血灵玉 End

    // 增加仓库灵兽蛋
    // 减少 仓库灵兽蛋
    // 清空 仓库灵兽蛋

    /// <summary>
    /// add eud storage item
    /// </summary>
    public void AddEudItemToStorage(Item pItem, uint npcId)
    {
        // Creates a 10-slot container for an NPC that has no entry yet, the same default that
        // GetEudItemContainer uses.
        ItemContainer itemContainer = null;
        if (dicEudStoragePack.TryGetValue(npcId, out itemContainer))
        {
            itemContainer.AddItem(pItem);
        }
        else
        {
            itemContainer = new ItemContainer(10, ItemContainer.Type.PACKAGE_EUDPACKAGE);
            itemContainer.AddItem(pItem);
            dicEudStoragePack[npcId] = itemContainer;
        }
    }

    /// <summary>
    /// remove eud storage item
    /// </summary>
    public void RemoveEudItemFromStorage(uint idItem, uint npcId)
    {
        ItemContainer itemContainer = null;
        // Does nothing when the NPC has no container.
        if (dicEudStoragePack.TryGetValue(npcId, out itemContainer))
        {
            itemContainer.DelItemById(idItem);
        }

    }

    public void ResetEudItemStorages()
    {
        dicEudStoragePack.Clear();
    }

    #region 角色信息

    public void SetEquipment(uint nPosition, Item pItem)
    {
        // m_Equipment is a public field and can be replaced with null. In that case the setter
        // does nothing and GetEquipment returns null.
        if (null == m_Equipment)
        {
            return;
        }

        m_Equipment.SetEquipment(nPosition, pItem);
    }

    public Item GetEquipment(uint nPosition)
    {
        if (null == m_Equipment)
        {
            return null;
        }

        return m_Equipment.GetEquipment(nPosition);
    }

    public void SetLife(int dwLife)
    {
        m_dwLife = dwLife;
    }

    public int GetLife()
    {
        return m_dwLife;
    }

    public void SetMaxLife(int dwMaxLife)
    {
        m_dwMaxLife = dwMaxLife;
    }

    /// <summary>
    /// 取得玩家基础力量
    /// </summary>
    /// <returns>玩家的力量</returns>
    public int GetForce()
    {
        return (int)m_nForce;
    }

    /// <summary>
    /// 取得玩家最大攻击力
    /// </summary>
    /// <returns>玩家最大攻击力</returns>
    public int GetMaxAtk()
    {
        // Starts from base force and adds max attack plus bonus attack for each filled normal
        // slot; the result is clamped to at least 0. Example: force 100 and a weapon with 40
        // attack and a 10 bonus give 150.
        int nTemp = (int)(GetForce() + 0.5f);
        int nLen = POSITION_EQUIPMENT_NORMAL.Length;
        for (int i = 0; i < nLen; i++)
        {
            Item equipItem = GetEquipment((uint)POSITION_EQUIPMENT_NORMAL[i]);
            if (equipItem != null)
            {
                nTemp += (int)equipItem.GetMaxAttack() + equipItem.GetAdditionPhyAttackMax();
            }
        }
        return Mathf.Max(0, nTemp);
    }

    /// <summary>
    /// 取得玩家物理防御力
    /// </summary>
    /// <returns>玩家物理防御力</returns>
    public int GetDef()
    {
        // Sums in float and truncates toward zero at the end. Unlike the attack methods, the
        // result has no clamp.
        float fTemp = 0.0f;
        int nLen = POSITION_EQUIPMENT_NORMAL.Length;
        for (int i = 0; i < nLen; i++)
        {
            Item equipItem = GetEquipment((uint)POSITION_EQUIPMENT_NORMAL[i]);
            if (equipItem != null)
            {
                fTemp += (int)equipItem.GetDefense() + equipItem.GetAdditionPhyDef();
            }
        }    
        
        return (int)fTemp;
    }

    /// <summary>
    /// 取得玩家基础灵力
    /// </summary>
    /// <returns>玩家灵力</returns>
    public int GetSoul()
    {
        return m_dwSoul;
    }
    public void SetSoul(int dwSoul)
    {
        m_dwSoul = dwSoul;
    }

    /// <summary>
    /// 取得玩家最大魔法攻击力
    /// </summary>
    /// <returns>玩家最大魔法攻击力</returns>
    public int GetMaxMagicAtk()
    {
        // The base is m_dwSoul, set through SetSoul, not the current soul value held in
        // m_dwSoulValue.
        float fTemp = GetSoul();

        int nLen = POSITION_EQUIPMENT_NORMAL.Length;
        for (int i = 0; i < nLen; i++)
        {
            Item equipItem = GetEquipment((uint)POSITION_EQUIPMENT_NORMAL[i]);
            if (equipItem != null)
            {
                fTemp += (int)equipItem.GetMaxMagicAttack() + equipItem.GetAdditionMgcAttackMax();
            }
        }
        return (int)fTemp;
    }
    /// <summary>
    /// 取得玩家魔法防御力
    /// </summary>
    /// <returns>玩家魔法防御力</returns>
    public int GetMagicDef()
    {
        float fTemp = 0.0f;
        int nLen = POSITION_EQUIPMENT_NORMAL.Length;
        for (int i = 0; i < nLen; i++)
        {
            Item equipItem = GetEquipment((uint)POSITION_EQUIPMENT_NORMAL[i]);
            if (equipItem != null)
            {
                fTemp += (int)equipItem.GetMagicDefence() + equipItem.GetAdditionMgcDef();
            }
        }
        // Adding 0.5 before truncating rounds a non-negative fractional total to the nearest
        // integer. Example: 12.6 becomes 13.1 and then 13, while 12.4 becomes 12.
        fTemp += 0.5f;
        return (int)fTemp;
    }

    /// <summary>
    /// 取得玩家最大生命
    /// </summary>
    /// <returns>玩家最大生命</returns>
    public int GetMaxLife()
    {
        // The base comes from SetMaxLife, and each filled normal slot adds its GetLife. The result
        // is never below 1, so a base of 0 with no equipment returns 1.
        int nMaxLife = m_dwMaxLife;
        int nLen = POSITION_EQUIPMENT_NORMAL.Length;

        //将玩家所带装备的增加最大生命值的属性（比如生命宝石的属性）加上
        for (int i = 0; i < nLen; i++)
        {
            Item equipItem = GetEquipment((uint)POSITION_EQUIPMENT_NORMAL[i]);
            if (equipItem != null)
            {
                nMaxLife += (int)equipItem.GetLife();
            }
        }
        return Mathf.Max(1, nMaxLife);
    }

    private int m_dwLife = 0;
    private int m_dwMaxLife = 0;
    public int m_dwLastLifeSync = 0;
    public int m_dwLifeForceCast;


    int m_dwSoul = 0;
    int m_dwMana = 0;
    int m_dwMaxMana = 0;
    int m_dwSoulValue = 0;
    int m_dwMaxSoulValue = 0;
    /// <summary>
    /// 设置玩家当前的魔法值
    /// </summary>
    public void SetMana(int dwMana)
    {
        m_dwMana = dwMana;
    }
    /// <summary>
    /// 取得玩家当前魔法值
    /// </summary>
    public int GetMana()
    {
        // Negative mana reads as 0, and GetMaxMana never returns less than 1. Both soul getters
        // clamp at 0 instead, so GetMaxSoulValue can return 0.
        return Mathf.Max(0, m_dwMana);
    }

    /// <summary>
    /// 设置玩家魔法最大值
    /// </summary>
    public void SetMaxMana(int dwMaxMana)
    {
        m_dwMaxMana = dwMaxMana;
    }
    /// <summary>
    /// 取得玩家魔法最大值
    /// </summary>
    public int GetMaxMana()
    {
        return Mathf.Max(1, m_dwMaxMana);
    }

    /// <summary>
    /// 设置玩家灵力值
    /// </summary>
    public void SetSoulValue(int dwSoulValue)
    {
        m_dwSoulValue = dwSoulValue;
    }
    /// <summary>
    /// 取得玩家灵力值
    /// </summary>
    public int GetSoulValue()
    {
        return Mathf.Max(0, m_dwSoulValue);
    }

    /// <summary>
    /// 设置玩家灵力最大值
    /// </summary>
    public void SetMaxSoulValue(int dwSoulValue)
    {
        m_dwMaxSoulValue = dwSoulValue;
    }
    /// <summary>
    /// 取得玩家灵力最大值
    /// </summary>
    public int GetMaxSoulValue()
    {
        return Mathf.Max(0, m_dwMaxSoulValue);
    }

    #endregion//角色信息

    public int m_BatchHatchMaxTime;

    /// <summary>
    /// 按VIP等级刷新批量孵化最长时间
    /// </summary>
    public void FLushBatchHatchMaxTime()
    {
        // HeroUserInfo must already be set, or reading dwVipLevel throws. Level 0 keeps 12h
        // (43200), level 1 gives 6h, levels 2 and 3 give 5h, levels 4 and 5 give 4h, and anything
        // higher gives 3h (10800).
        m_BatchHatchMaxTime = 12 * 3600;
        if (HeroUserInfo.dwVipLevel <= 0)
        {
            return;
        }
        else if (HeroUserInfo.dwVipLevel == 1)
        {
            m_BatchHatchMaxTime = 6 * 3600;
        }
        else if (HeroUserInfo.dwVipLevel == 2)
        {
            m_BatchHatchMaxTime = 5 * 3600;
        }
        else if (HeroUserInfo.dwVipLevel == 3)
        {
            m_BatchHatchMaxTime = 5 * 3600;
        }
        else if (HeroUserInfo.dwVipLevel == 4)
        {
            m_BatchHatchMaxTime = 4 * 3600;
        }
        else if (HeroUserInfo.dwVipLevel == 5)
        {
            m_BatchHatchMaxTime = 4 * 3600;
        }
        else
        {
            m_BatchHatchMaxTime = 3 * 3600;
        }
    }

    /// <summary>
    /// The six slots every stat method sums over. Equipment in any other position never affects the
    /// computed attack, defence, life or element values.
    /// </summary>
    private eITEMPOSITION[] POSITION_EQUIPMENT_NORMAL = new eITEMPOSITION[]
    {
        eITEMPOSITION.ITEMPOSITION_HELMET,
        eITEMPOSITION.ITEMPOSITION_NECKLACE,
        eITEMPOSITION.ITEMPOSITION_ARMOR,
        eITEMPOSITION.ITEMPOSITION_WEAPONR,
        eITEMPOSITION.ITEMPOSITION_TREASURE,
        eITEMPOSITION.ITEMPOSITION_SHOES,
    };

    /// <summary>
    /// Sized GODDESS_MAX (57) and indexed directly by GODDESS values, so most entries between the
    /// listed values are never named.
    /// </summary>
    private int[] m_nAllTalentAddAttr = new int[(int)GODDESS.GODDESS_MAX];

    // 战神榜加属性加成
    public void SetTalenAddattr(int nType, int nValue)
    {
        // Writes outside 0..56 are ignored. GetTalenAddattr returns 0 for the same out-of-range
        // indices.
        if (nType >= 0 && nType < (int)GODDESS.GODDESS_MAX)
        {
            m_nAllTalentAddAttr[nType] = nValue;
        }
    }

    /// <summary>
    /// Zeroes every talent bonus; Reset calls this.
    /// </summary>
    public void RestTalen()
    {
        for (int i = 0; i < m_nAllTalentAddAttr.Length; i++)
        {
            m_nAllTalentAddAttr[i] = 0;
        }
    }

    public int GetTalenAddattr(int nType)
    {
        if (nType >= 0 && nType < (int)GODDESS.GODDESS_MAX)
        {
            return m_nAllTalentAddAttr[nType];
        }
        else
        {
            return 0;
        }
    }

    public void GetMaxElement(ref uint nValue, ref int nPos)
    {
        // Each element total starts from its talent bonus, cast to uint, and adds every positive
        // matching elemental attack from the normal slots.
        uint nLandEquipPer = (uint)GetTalenAddattr((int)GODDESS.GODDESS_LAND_ATK);
        uint nWaterEquipPer = (uint)GetTalenAddattr((int)GODDESS.GODDESS_WATER_ATK);
        uint nFireEquipPer = (uint)GetTalenAddattr((int)GODDESS.GODDESS_FIRE_ATK);
        uint nWindEquipPer = (uint)GetTalenAddattr((int)GODDESS.GODDESS_WIND_ATK);

        int nLen = POSITION_EQUIPMENT_NORMAL.Length;
        for (int i = 0; i < nLen; i++)
        {
            Item equipItem = GetEquipment((uint)POSITION_EQUIPMENT_NORMAL[i]);
            if (equipItem != null)
            {
                if(equipItem.GetItemEudmonAttack1() > 0)
                {
                    nLandEquipPer += equipItem.GetItemEudmonAttack1();
                }

                if (equipItem.GetItemEudmonAttack2() > 0)
                {
                    nWaterEquipPer += equipItem.GetItemEudmonAttack2();
                }

                if (equipItem.GetItemEudmonAttack3() > 0)
                {
                    nFireEquipPer += equipItem.GetItemEudmonAttack3();
                }

                if (equipItem.GetItemEudmonAttack4() > 0)
                {
                    nWindEquipPer += equipItem.GetItemEudmonAttack4();
                }
            }
        }
        // Picks the largest total, with position 0 land, 1 water, 2 fire and 3 wind. The
        // comparisons are strict, so ties go to the earlier element. Example: land 5, water 5 and
        // fire 3 give nValue 5 and nPos 0.
        nValue = nLandEquipPer;
        nPos = 0;
        if (nWaterEquipPer > nValue)
        {
            nValue = nWaterEquipPer;
            nPos = 1;
        }
        if (nFireEquipPer > nValue)
        {
            nValue = nFireEquipPer;
            nPos = 2;
        }
        if (nWindEquipPer > nValue)
        {
            nValue = nWindEquipPer;
            nPos = 3;
        }
    }

    // 职业
    public enum ProfessionalType
    {
        PROFESSIONAL_ENCHANTER 		= 10,
	    PROFESSIONAL_WARRIOR		= 20,
	    PROFESSIONAL_EVOCATOR 		= 30,
	    PROFESSIONAL_VAMPIRE		= 50,
	    PROFESSIONAL_NECROMANCER	= 60,
	    PROFESSIONAL_DARKIDER 		= 70,
    }

    // 商品购买途径
    public enum SelGoodsWareID
    {
        SELGOODS_SECRET_SHOP = 1,
    }

    /// <summary>
    /// 角色的枚举类型
    /// 资料可参考 MsgRoleAttr.cs 中 SYNCHRONIZATION_ROLE_ATTRIBUTE 类的相关操作
    /// </summary>
    public enum _PLAYER_
    {
        _PLAYER_LIFE = 1,
        _PLAYER_CURRENTLIFE = 15,
        _PLAYER_MANA = 9,
        _PLAYER_CURRENTMANA = 5,
        _PLAYER_SOUL = 17,
        _PLAYER_CURRENTSOUL = 3,
    }

    // 版本5.0 观察他人 寄售
    public class RemoteBoothInfo
    {
        public uint usNumber;				// 摊位号
        public string strName;		// 摊位名

        public void Reset()
        {
            strName = string.Empty;
            usNumber = 0;
        }

        /// <summary>
        /// Calling Reset here makes strName start as an empty string rather than null.
        /// </summary>
        public RemoteBoothInfo()
        {
            Reset();
        }
    }
}
