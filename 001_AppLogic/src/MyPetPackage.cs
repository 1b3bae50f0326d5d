/*
 * Shows a pet container as a grid of pooled PetItemGrid cells, reading either the hero's own pets
 * or another player's pets depending on PackageType. When ShowBloodSoul is set and a blood soul
 * exists, that item takes cell 0 and container items shift up by one. GetItemAmount,
 * GetContainerSize, FlushPackage and SelectCallBack all apply the same offset. Flush, while the
 * object is active, clears the selection, resizes the cells and rebuilds them. Each cell reports
 * presses through ChildCallBack, which finds the cell by index and forwards to SelectCallBack.
 * Awake only loads the prefab, so refreshes come from callers of Flush or FlushNetwork.
 */
using UnityEngine;
using System.Collections.Generic;
using GameLogic;

public class MyPetPackage : MonoBehaviour
{
    /// <summary>
    /// SELE_PACKAGE reads the hero's own pet container and OTHER_PACKAGE reads
    /// heroData.OtherPetPack, as chosen in GetItemContainer.
    /// </summary>
    public enum PACKAGE_TYPE
    {
        SELE_PACKAGE = 0,
        OTHER_PACKAGE,
    }
    public GameObject   m_ScrollView;
    public UnityEngine.UI.GridLayoutGroup m_Group;
    GameObject          petItemGridPre;
    PetItemGrid         selectChildGrid;
    Item                m_pCurrentItem = null;
    public UnityEngine.Events.UnityAction onSelectAction;

    bool m_bShowBloodSoul = false;
    /// <summary>
    /// Set this and PackageType before Flush, because FlushPackage and SelectCallBack read them to
    /// decide whether index 0 is the blood-soul item.
    /// </summary>
    public bool ShowBloodSoul
    {
        set { m_bShowBloodSoul = value; }
    }

    PACKAGE_TYPE m_PackageType = PACKAGE_TYPE.SELE_PACKAGE;
    public PACKAGE_TYPE PackageType
    {
        set { m_PackageType = value; }
    }

    public int GetItemAmount()
    {
        int nAmount = GetItemContainer().GetItemAmount();
        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        if (m_bShowBloodSoul)
        {
            Item pBloodItem = GetBloodSoul();
            if (pBloodItem != null)
            {
                nAmount++;
            }
        }
        return nAmount;
    }

    /// <summary>
    /// Counts one extra slot when a blood soul is shown. For example, capacity 30 holding 12 pets
    /// plus a blood soul gives max(30, 12) + 1 = 31.
    /// </summary>
    public int GetContainerSize()
    {
        ItemContainer c = GetItemContainer();

        int nSize = Mathf.Max(c.ContainerSize, c.GetItemAmount());

        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        if (m_bShowBloodSoul)
        {
            Item pBloodItem = GetBloodSoul();
            if (pBloodItem != null)
            {
                nSize++;
            }
        }
        return nSize;
    }

    void Awake()
    {
        string szPath = "Prefab/GUI/MonsterMerge/PetItemGrid.prefab";

        petItemGridPre = ResManager.LoadAsset<GameObject>(szPath);
    }

    /// <summary>
    /// Any value other than OTHER_PACKAGE falls back to the hero's own pet container.
    /// </summary>
    public ItemContainer GetItemContainer()
    {
        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        if (m_PackageType == PACKAGE_TYPE.SELE_PACKAGE)
        {
            return heroData.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        }
        else if (m_PackageType == PACKAGE_TYPE.OTHER_PACKAGE)
        {
            return heroData.OtherPetPack;
        }
        else
        {
            return heroData.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        }
    }

    public Item GetCurrentItem()
    {
        return m_pCurrentItem;
    }


    public void Flush()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        selectChildGrid = null;
        m_pCurrentItem = null;

        FitSize();

        FlushPackage();
    }

    public void FitSize()
    {
        RectTransform scrollTran = m_ScrollView.transform as RectTransform;
        Vector2 localPos = new Vector2(scrollTran.rect.width, scrollTran.rect.height); ;
        Vector3 loadPos = scrollTran.TransformVector(localPos);



        Vector2 localSize = new Vector2(scrollTran.rect.width, scrollTran.rect.height);
        Vector2 localMax = new Vector2(scrollTran.rect.xMax, scrollTran.rect.yMax);
        Vector3 screenMax = scrollTran.TransformVector(localMax);
        Vector2 size = RectTransformUtility.WorldToScreenPoint(Camera.main, screenMax);

        int constraintCount = m_Group.constraintCount;
        float fSpaceSize = localSize.x - m_Group.padding.left - m_Group.padding.right - (m_Group.spacing.x) * (constraintCount - 1);
        fSpaceSize /= constraintCount;
        RectTransform rTran = m_Group.transform as RectTransform;
        rTran.anchoredPosition = new Vector2(rTran.anchoredPosition.x, 0);
        m_Group.cellSize = new Vector2(fSpaceSize, fSpaceSize);
    }

    void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        // Cells report only their index, and it equals their position in m_ItemGridList because
        // FlushPackage gives index i to the i-th pooled cell.
        SelectCallBack(nIndex, m_ItemGridList[nIndex], eType);
    }

    /// <summary>
    /// Returns null for a package type that matches neither branch.
    /// </summary>
    public Item GetBloodSoul()
    {
        Item item = null;
        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        if (m_PackageType == PACKAGE_TYPE.SELE_PACKAGE)
        {
            item = heroData.GetBloodSoul();

        }
        else if (m_PackageType == PACKAGE_TYPE.OTHER_PACKAGE)
        {
            item = heroData.GetOtherPlayerBloodSoul();
        }
        return item;
    }

    public void SelectCallBack(int nSelectIndex, PetItemGrid seletWndItemGrid, PetItemGrid.ePetItemEvenType eType)
    {
        Transform containerTran = m_Group.transform;

        PetItemGrid wndItemGrid = seletWndItemGrid;
        Item item = null;
        if (wndItemGrid != null)
        {
            GameManager gameMgr = Singleton<GameManager>.Instance;
            ItemContainer itemContainer = GetItemContainer();
            if (itemContainer == null)
            {
                return;
            }
            // With a blood soul shown, cell 0 holds it and later cells shift by one, so cell 3
            // maps to container index 2. Without one, cell and container indices match.
            if (m_bShowBloodSoul)
            {
                Item pBloodItem = GetBloodSoul();
                if (pBloodItem != null)
                {
                    if (nSelectIndex == 0)
                    {
                        item = pBloodItem;
                    }
                    else
                    {
                        item = itemContainer.GetItemByIndex(nSelectIndex - 1);
                    }
                }
                else
                {
                    item = pBloodItem = itemContainer.GetItemByIndex(nSelectIndex);
                }
            }
            else
            {
                item = itemContainer.GetItemByIndex(nSelectIndex);
            }
        }
        // Unlike the bag grid, the highlight moves only on click; press-and-hold just opens the
        // tip.
        if (eType == PetItemGrid.ePetItemEvenType.EVENT_DOWN)
        {
            if (item != null)
            {
                ND.OpenTip(item, null);
            }
        }
        else if (eType == PetItemGrid.ePetItemEvenType.EVENT_Click)
        {
            if (item != null)
            {
                // Clicking an empty cell leaves the highlight alone but still clears
                // m_pCurrentItem and raises onSelectAction.
                if (selectChildGrid != null)
                {
                    selectChildGrid.SetSelectState(false);
                }
                wndItemGrid.SetSelectState(true);
                selectChildGrid = wndItemGrid;
            }
            m_pCurrentItem = item;
            if (onSelectAction != null)
                onSelectAction();
        }
    }
    void FlushPackage()
    {
        ItemContainer c = GetItemContainer();

        // Sorting happens before items are read, so cell order follows the container's sorted
        // order.
        c.SortPet();

        // Same sizing as GetContainerSize: the larger of capacity and item count, plus one when a
        // blood soul is shown.
        int nSize = Mathf.Max(c.ContainerSize, c.GetItemAmount());

        HeroData heroData = Singleton<GameManager>.Instance.heroDataPool;
        if (m_bShowBloodSoul)
        {
            Item pBloodItem = GetBloodSoul();
            if (pBloodItem != null)
            {
                nSize++;
            }
        }

        // Cells beyond the needed size are hidden and kept for reuse.
        for (int i = nSize; i < m_ItemGridList.Count; ++i)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < nSize; ++i)
        {
            Item item = null;
            // Uses the same index mapping as SelectCallBack, so a cell's index resolves to the
            // same item in both places.
            if (m_bShowBloodSoul)
            {
                Item pBloodItem = GetBloodSoul();
                if (pBloodItem != null)
                {
                    if (i == 0)
                    {
                        item = pBloodItem;
                    }
                    else
                    {
                        item = c.GetItemByIndex(i - 1);
                    }
                }
                else
                {
                    item = c.GetItemByIndex(i);
                }
            }
            else
            {
                item = c.GetItemByIndex(i);
            }
        
            PetItemGrid wndItemGrid = null;
            if (i < m_ItemGridList.Count)
                wndItemGrid = m_ItemGridList[i];
            else
            {
                wndItemGrid = (GameObject.Instantiate(petItemGridPre) as GameObject).GetComponent<PetItemGrid>();
                wndItemGrid.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(wndItemGrid);
            }
            if (!wndItemGrid.gameObject.activeSelf)
            {
                wndItemGrid.gameObject.SetActive(true);
            }
            // FlushItemNew shows an empty cell when item is null, so slots past the last pet
            // appear blank.
            wndItemGrid.FlushItemNew(item, i, ChildCallBack);
            // Only cell 0 can start selected, and only when it holds an item. Every other cell is
            // cleared so highlights from the previous flush do not remain.
            if (item != null && i == 0)
            {
                wndItemGrid.SetSelectState(true);
                selectChildGrid = wndItemGrid;
                m_pCurrentItem = item;
            }
            else
            {
                wndItemGrid.SetSelectState(false);
            }
        }
    }

    public void FlushNetwork(int nType)
    {

        if (!gameObject.activeSelf)
        {
            return;
        }
        // Only type 0 rebuilds the grid, and only while the object is active.
        if (nType == 0)
        {
            Flush();
        }
    }



    List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();
}
