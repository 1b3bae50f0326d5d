/// <summary>
/// Holds the item list of one package type together with a capacity. It supports lookup by index or
/// id, add and delete, and two sorts. Items are kept unique by m_id, and capacity is only reported
/// by IsFull, never enforced when adding. SortPet also fills a static set of up to three
/// top-quality pet ids shared by all containers, and IsTopQualityPet reads that set. The set holds
/// nothing until SortPet has run on the pet package.
/// </summary>
public class ItemContainer
{
    public enum Type
    {
        PACKAGE_BAG,    //背包道具   0
        PACKAGE_PET,    //精灵背包   1
        PACKAGE_EGG,    //精灵蛋包   2
        PACKAGE_SOUL,   //功德     3
        PACKAGE_CHILD,  //子女包    4
        PACKAGE_TASK,   //任务包    5
        PACKAGE_MATERIAL,   //材料包  6
        PACKAGE_STORAGE = 10,	// 存储	
        PACKAGE_EUDPACKAGE,	// 精灵包	
        PACKAGE_EUDBROODPACKAGE,	//孵化包	
        PACKAGE_EUDBATCHBROODPACKAGE,	//群体孵化包	
    };

    /// <summary>
    /// Capacity compared by IsFull. It is set by the constructor, ContainerSize or Reset.
    /// </summary>
    private int m_ContainerSize;            //容器大小
    private Type m_ContainerType;

    /// <summary>
    /// Static, so every container shares one set. SortPet clears it on any container before its
    /// type check and fills it only for the pet package. Empty slots hold 0.
    /// </summary>
    private static uint[] m_setTopQualityPetID = new uint[_TOP_PET_AMOUNT];
    private readonly System.Collections.Generic.List<Item> m_Items = new System.Collections.Generic.List<Item>();            //存储物品
    private const int _TOP_PET_AMOUNT = 3;
    public int ContainerSize
    {
        set
        {
            this.m_ContainerSize = value;
        }
        get
        {
            return this.m_ContainerSize;
        }
    }

    public ItemContainer (int size, Type type)
    {
        this.m_ContainerSize = size;
        this.m_ContainerType = type;
        
    }

    #region 泛用property
    /// <summary>
    /// Empties the list and restores fixed capacities: bag 40, pet 12, storage 100, eudemon package
    /// 20, egg 6 and brood 6. Other types keep their current size.
    /// </summary>
    public void Reset()
    {
        m_Items.Clear();
        // 给包裹分配空间
        if ((int)m_ContainerType == 0)
        {
            this.m_ContainerSize = (int)40;
        }
        else if (this.m_ContainerType == Type.PACKAGE_PET)
        {
            this.m_ContainerSize = (int)12;
        }
        else if (m_ContainerType == Type.PACKAGE_STORAGE)
        {
            m_ContainerSize = 100;
        }
        else if (m_ContainerType == Type.PACKAGE_EUDPACKAGE)
        {
            m_ContainerSize = 20;
        }
        if (m_ContainerType == Type.PACKAGE_EGG)
        {
            m_ContainerSize = 6;
        }
        if (m_ContainerType == Type.PACKAGE_EUDBROODPACKAGE)
        {
            m_ContainerSize = 6;
        }

    }

    //物品操作接口
    public int GetItemAmount()
    {
        return this.m_Items.Count;
    }

    public Item GetItemByIndex(int index)
    {
        if (index >= 0 && index < m_Items.Count)
        {
            return this.m_Items[index];
        }
        return null;
    }
    /// <summary>
    /// Id 0 returns null, since for a uint "&lt;= 0" matches only 0. Otherwise returns the first
    /// non-null item with that m_id.
    /// </summary>
    public Item GetItemById(uint idItem)
    {
        if (idItem <= 0)
            return null;

        for (int i = 0; i < m_Items.Count; ++ i)
        {
            Item it = m_Items[i];
            if (it != null && it.m_id == idItem)
            {
                return it;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns false for null or for an m_id already present, so ids stay unique. Capacity is not
    /// checked here.
    /// </summary>
    public bool AddItem(Item item)
    {
        if (null == item)
            return false;

        for (int i=0; i<m_Items.Count; ++i)
        {
            if (m_Items[i].m_id == item.m_id)
                return false;
        }
        this.m_Items.Add(item);
        return true;
    }

    /// <summary>
    /// For the pet package, first orders pets by quality descending, then by item type descending.
    /// The first three qualifying pets become the top set. The list is then reordered: soul main
    /// pets first, children next, then the same quality and type order. With one pet or none, both
    /// sorts are skipped and the top set stays cleared.
    /// </summary>
    public void SortPet()
    {
        for (int i=0; i<_TOP_PET_AMOUNT; ++i)
        {
            m_setTopQualityPetID[i] = 0;
        }
        if (m_ContainerType == Type.PACKAGE_PET)
        {
            if (m_Items.Count <= 1)
                return;

            // The comparer returns 0 for pets with equal quality and type. List.Sort uses an unstable sort,
            // so equal pets can come out in any order from one call to the next.
            m_Items.Sort(
                delegate(Item left, Item right) {
                    if (left.QualityLev > right.QualityLev)
                    {
                        return -1;
                    }
                    else if(left.QualityLev == right.QualityLev && left.m_idItemType > right.m_idItemType)
                    {
                        return -1;
                    }
                    else if(left.QualityLev == right.QualityLev && left.m_idItemType == right.m_idItemType)
                    {
                        return 0;
                    }
                    return 1;
                }
            );
            // Walks the quality-ordered list and skips system presents and common or god-common
            // monster types. It takes pets whose QualityLev / 100 is above zero (with integer
            // levels, 150 qualifies and 99 does not) and stops once three are taken.
            int nTopPetCount = 0;
            for (int i = 0; i < m_Items.Count; ++i)
            {
                Item item = m_Items[i];
                if (item.IsSystemPresent())
                {
                    continue;
                }
                if (!item.IsMonsterCommonType() && !item.IsGodMonsterCommonType() && item.QualityLev / 100 > 0)
                {
                    if (nTopPetCount < _TOP_PET_AMOUNT)
                    {
                        m_setTopQualityPetID[nTopPetCount] = item.m_id;
                        nTopPetCount++;
                    }
                }
                if (nTopPetCount >= _TOP_PET_AMOUNT)
                {
                    break;
                }
            }
            // Flag ties fall through to quality. A soul main pet of quality 100 still sorts before
            // a non-main pet of quality 500.
            m_Items.Sort(
                delegate(Item left, Item right)
            {
                if (left.IsSouldMainPet && !right.IsSouldMainPet)
                {
                    return -1;
                }
                else if (!left.IsSouldMainPet && right.IsSouldMainPet)
                {
                    return 1;
                }
                else if (left.IsChildren() && !right.IsChildren())
                {
                    return -1;
                }
                else if (!left.IsChildren() && right.IsChildren())
                {
                    return 1;
                }
                else if (left.QualityLev > right.QualityLev)
                {
                    return -1;
                }
                else if (left.QualityLev == right.QualityLev && left.m_idItemType > right.m_idItemType)
                {
                    return -1;
                }
                else if (left.QualityLev == right.QualityLev && left.m_idItemType == right.m_idItemType)
                {
                    return 0;
                }
                return 1;
            }
                );
        }
    }
    /// <summary>
    /// Uses the same id rule as GetItemById. Removes only the first match and reports whether
    /// anything was removed.
    /// </summary>
    public bool DelItemById(uint idItem)
    {
        if (idItem <= 0)
            return false;

        for (int i = 0; i < m_Items.Count; ++i)
        {
            Item it = m_Items[i];
            if (it != null && it.m_id == idItem)
            {
                m_Items.Remove(it);
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// An out-of-range index returns false instead of throwing.
    /// </summary>
    public bool DelItemByIndex(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_Items.Count)
            return false;

        m_Items.RemoveAt(nIndex);
        return true;
    }
    /// <summary>
    /// True when the pet's id is in the top set, or when its quality exceeds that of any top pet
    /// still found in this container. With top ids 7 and 9, where pet 7 has quality 200, a pet of
    /// quality 300 counts as top. Common and god-common types never count.
    /// </summary>
    public bool IsTopQualityPet(Item pItem)
    {
        if (pItem == null || pItem.IsMonsterCommonType() || pItem.IsGodMonsterCommonType())
        {
            return false;
        }
        for (int nIndex = 0; nIndex < _TOP_PET_AMOUNT; ++nIndex)
        {
            if (pItem.m_id == m_setTopQualityPetID[nIndex])
            {
                return true;
            }
        }
        // 因为同时也可能在上阵精灵中使用了非top蛋，造成的新top蛋让官服排序不准，所以此处使用根据排序好的top来判断
        for (int nIndex = 0; nIndex < _TOP_PET_AMOUNT; ++nIndex)
        {
            if (m_setTopQualityPetID[nIndex] != 0)
            {
                Item pTopItem = GetItemById(m_setTopQualityPetID[nIndex]);
                if (pTopItem != null)
                {
                    if (pItem.QualityLev > pTopItem.QualityLev)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Full once the count reaches or passes the capacity; 40 items in a 40-slot bag is full.
    /// </summary>
    public bool IsFull()
    {
        if (m_Items.Count >= m_ContainerSize)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Orders by item type ascending, then moves exp crystals, exp balls, flowers and
    /// increment-sort items to the front in that group order. Type order is kept within each group,
    /// and the remaining items follow by type. The first matching test decides an item's group.
    /// Null entries are dropped, because the list is rebuilt from the two lists.
    /// </summary>
    public void SortItem()
    {
        if (m_Items.Count <= 1)
            return;
        m_Items.Sort(
            delegate(Item left, Item right)
            {
                if (left.m_idItemType < right.m_idItemType)
                {
                    return -1;
                }
                else if (left.m_idItemType == right.m_idItemType)
                {
                    return 0;
                }
                return 1;
            }
        );
        System.Collections.Generic.List<Item> coinItemList = new System.Collections.Generic.List<Item>();
        System.Collections.Generic.List<Item> tempItemList = new System.Collections.Generic.List<Item>();
        int nExpSort = 0;
        int nExpBallSort = 0;
        int nFlowerSort = 0;
        int nIncremnetSort = 0;
        for (int i = 0; i < m_Items.Count; ++i)
        {
            Item pItem = m_Items[i];
            if (pItem != null)
            {
                if (pItem.IsExpCrystal())
                {
                    // Each insert offset is the total size of the earlier groups, so every item
                    // lands at the end of its own group. A ball of type 4 seen before a crystal of
                    // type 9 goes in at 0; the crystal is then inserted at 0, giving crystal,
                    // ball.
                    coinItemList.Insert(nExpSort, pItem);
                    nExpSort++;
                }
                else if (pItem.IsExpBall())
                {
                    coinItemList.Insert(nExpSort + nExpBallSort, pItem);
                    nExpBallSort++;
                }
                else if (pItem.IsFlower())
                {
                    coinItemList.Insert(nExpSort + nExpBallSort + nFlowerSort, pItem);
                    nFlowerSort++;
                }
                else if (pItem.GetSort() == eItemSort.ITEMSORT_INCREMENT)
                {
                    coinItemList.Insert(nExpSort + nExpBallSort + nFlowerSort + nIncremnetSort, pItem);
                    nIncremnetSort++;
                }
                else
                {
                    tempItemList.Add(pItem);
                }
            }
        }
        if (tempItemList.Count > 1)
        {
            tempItemList.Sort(
                delegate(Item left, Item right)
                {
                    if (left.m_idItemType < right.m_idItemType)
                    {
                        return -1;
                    }
                    else if (left.m_idItemType == right.m_idItemType)
                    {
                        return 0;
                    }
                    return 1;
                }
            );
        }
        // Groups come first, then the rest. m_Items is cleared and refilled, so it stays the same
        // list object.
        coinItemList.AddRange(tempItemList);
        m_Items.Clear();
        m_Items.AddRange(coinItemList);
    }
    #endregion
}
