/*
 * Shows the hero's bag or storage container as a grid of item cells, with a detail panel, a money
 * panel and action buttons for using, storing, retrieving and stacking the selected item.
 * m_PackageState picks the container through GetItemContainer, and every redraw reads from that
 * container. Flush sizes the cells, writes the capacity text and the money, then FlushPackage
 * sorts the container, fills pooled WndItemGrid cells and selects the first item. Clicking a cell
 * calls SelectCallBack, which sets m_pCurrentItem and then FlushBtnState, and the action methods
 * send requests for that item. Network and money messages trigger redraws through listeners that
 * Awake adds and OnDestroy removes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CppMsg;
using Network.StructMsg;

public class BackPackage : GUIBaseWindow
{
    public ScrollRect m_ScrollRect;
    public ItemMenu m_ItemMenu;
    public ItemInfo m_ItemInfo;
    public Image m_btnPackage;
    public Image m_btnStorgePackage;

    public Text m_TxtPackage;
    public Text m_TxtStorgePackage;

    public GridLayoutGroup m_Group;

    public Text m_TxtPackageSize;
    public Text m_TxtMoney;
    public Text m_TxtEmoney;
    public Text m_TxtTokenmoney;
    public GameObject m_PanelMoney;
    public GameObject m_PanelEMoney;
    public GameObject m_PanelTokenMoney;
    public GameObject m_ScrollView;

    public Button m_BtnStorage;
    public Button m_BtnUseItem;
    public Button m_BtnCheckOut;
    public Button m_BtnComItem;


    /// <summary>
    /// Item shown in the detail panel and acted on by the buttons; Flush sets it to null, and then
    /// FlushPackage or SelectCallBack fills it in again.
    /// </summary>
    Item m_pCurrentItem;
    GameObject petItemGridPre;
    /// <summary>
    /// Chooses the container used by every redraw and action; Init and OnBtnBgPackage set it to
    /// PACKAGE_BG, and OnBtnStorgePackage sets it to PACKAGE_STORGE.
    /// </summary>
    PACKAGE_STATE m_PackageState;
    /// <summary>
    /// Pool of cells reused across redraws; it only grows, and cells past the current count are
    /// deactivated instead of destroyed.
    /// </summary>
    List<WndItemGrid> m_ItemGridList = new List<WndItemGrid>();
    /// <summary>
    /// Cell that has its highlight on now, so the next selection can turn that highlight off.
    /// </summary>
    WndItemGrid selectChildGrid;



    public enum PACKAGE_STATE
    {
        PACKAGE_BG = 0,
        PACKAGE_STORGE,
    }

    /// <summary>
    /// Returns null when m_PackageState matches neither value; SelectCallBack treats that as
    /// nothing to select.
    /// </summary>
    public ItemContainer GetItemContainer()
    {
        GameManager gameMgr = GameManager.Instance;
        ItemContainer pItemContainer = null;
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            pItemContainer = gameMgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
        }
        else if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
        {
            pItemContainer = gameMgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
        }
        return pItemContainer;
    }

    /// <summary>
    /// The state and tab labels are set before Flush so that it reads the bag container;
    /// OpenStorage is called here and when the storage tab is opened, each time before the redraw.
    /// </summary>
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (m_ItemMenu != null)
        {
            m_ItemMenu.gameObject.SetActive(false);
        }
        m_PackageState = PACKAGE_STATE.PACKAGE_BG;
        FlushTop();
        GameManager.Instance.heroDataPool.OpenStorage();
        Flush();
    }

    /// <summary>
    /// Swaps which tab image is enabled and loads a different pair of label strings for each state,
    /// so the active tab is shown by both image and text.
    /// </summary>
    void FlushTop()
    {
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            m_btnPackage.enabled = true;
            m_btnStorgePackage.enabled = false;
            m_TxtPackage.text = ND.GET_STR((uint)STRING_ENTRY._BackPackage_TabText_0);
            m_TxtStorgePackage.text = ND.GET_STR((uint)STRING_ENTRY._BackPackage_TabText_1);
        }
        else if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
        {
            m_btnPackage.enabled = false;
            m_btnStorgePackage.enabled = true;
            m_TxtPackage.text = ND.GET_STR((uint)STRING_ENTRY._BackPackage_TabText_2);
            m_TxtStorgePackage.text = ND.GET_STR((uint)STRING_ENTRY._BackPackage_TabText_3);
        }
    }

    /// <summary>
    /// The cell prefab is loaded once here and cloned by FlushPackage whenever the pool is too
    /// small.
    /// </summary>
    void Awake()
    {
        MessageHelper.AddListener<int>(MessageName.BGPACKAGEEx, FlushNetwork);
        MessageHelper.AddListener(MessageName.HeroAttrChange_Money, FlushMoney);
        string strPetItemGridUrl = "Prefab/GUI/Package/WndItemGrid.prefab";
        petItemGridPre = ResManager.LoadAsset<GameObject>(strPetItemGridUrl);
        if (m_ItemMenu != null)
        {
            m_ItemMenu.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.BGPACKAGEEx, FlushNetwork);
        MessageHelper.RemoveListener(MessageName.HeroAttrChange_Money, FlushMoney);
    }

    /// <summary>
    /// Sends nothing when no item is selected or when either check fails; each failed check only
    /// shows a message.
    /// </summary>
    public void UseItem()
    {
        if (m_pCurrentItem != null)
        {
            if (m_pCurrentItem.IsPlunder())
            {
                ND.ADD_MSG((uint)STRING_ENTRY._Plunder_Desc5, m_pCurrentItem.m_ItemInfo.ucRequiredLevel);
                return;
            }
            // A required level of 0 means there is no limit; for example, required 30 with the
            // hero at 25 shows the level message and returns.
            if (m_pCurrentItem.m_ItemInfo.ucRequiredLevel != 0 && GameManager.Instance.heroDataPool.HeroUserInfo.ucLevel < m_pCurrentItem.m_ItemInfo.ucRequiredLevel)
            {
                ND.ADD_MSG((uint)STRING_ENTRY._BackPackage_RequireLevel, m_pCurrentItem.m_ItemInfo.ucRequiredLevel);
                return;
            }

            MsgItem.CreateForUseItem(m_pCurrentItem.m_id, (int)0, (uint)4, (int)0, (int)0);
        }
    }

    /// <summary>
    /// Moves the selected bag item into storage, but only after checking that storage has room and
    /// that the item passes the TestMonoplyItem(2) test.
    /// </summary>
    public void CheckIn()
    {
        if (m_pCurrentItem != null)
        {
            ItemContainer pStoragePackage = GameManager.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
            // The count is compared with the capacity, so 40 items in a storage of size 40 blocks
            // the move.
            if (pStoragePackage.GetItemAmount() >= pStoragePackage.ContainerSize)
            {
                ND.ADD_MSG((uint)STRING_ENTRY._BackPackage_CheckIn_1);
                return;
            }
            else
            {
                if (m_pCurrentItem.TestMonoplyItem(2))
                {
                    ND.ADD_MSG((uint)STRING_ENTRY._BackPackage_NoCheckIn_1);
                    return;
                }
            }
            MsgPackage.CheckInItem(m_pCurrentItem.m_id);
        }
    }

    /// <summary>
    /// Checks the bag's capacity rather than storage's, because the item comes out of storage into
    /// the bag.
    /// </summary>
    public void CheckOut()
    {
        if (m_pCurrentItem != null)
        {
            ItemContainer pStoragePackage = GameManager.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
            if (pStoragePackage.GetItemAmount() >= pStoragePackage.ContainerSize)
            {
                ND.ADD_MSG((uint)STRING_ENTRY._BackPackage_CheckOut);
                return;
            }
            //背包
            MsgPackage.CheckoutItem(m_pCurrentItem.m_id);
        }
    }


    void FlushBtnState()
    {
        // All four buttons are hidden first, so with no selected item none of them stays visible.
        m_BtnStorage.gameObject.SetActive(false);
        m_BtnUseItem.gameObject.SetActive(false);
        m_BtnCheckOut.gameObject.SetActive(false);
        m_BtnComItem.gameObject.SetActive(false);

        if (m_pCurrentItem == null)
        {
            return;
        }

        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            m_BtnStorage.gameObject.SetActive(true);
            m_BtnUseItem.gameObject.SetActive(true);
            m_BtnComItem.gameObject.SetActive(true);

            // Use is enabled only for item types that IsUseItem accepts; store is disabled for
            // items that fail TestMonoplyItem(2) and for null items; in storage only the check-out
            // button is shown.
            if (GameManager.Instance.myGameData.IsUseItem((uint)m_pCurrentItem.m_idItemType))
            {
                if (m_pCurrentItem.TestMonoplyItem(2))
                {
                    m_BtnUseItem.interactable = true;
                    m_BtnStorage.interactable = false;
                }
                else
                {
                    m_BtnStorage.interactable = true;
                    m_BtnUseItem.interactable = true;
                }
            }
            else
            {
                if (m_pCurrentItem.TestMonoplyItem(2) || m_pCurrentItem.IsNullItem())
                {
                    m_BtnUseItem.interactable = false;
                    m_BtnStorage.interactable = false;
                }
                else
                {
                    m_BtnUseItem.interactable = false;
                    m_BtnStorage.interactable = true;
                }
            }
        }
        else
        {
            m_BtnCheckOut.gameObject.SetActive(true);
            m_BtnCheckOut.interactable = true;
        }
    }

    /// <summary>
    /// The old highlight is cleared before the new cell is checked, so at most one cell is
    /// highlighted.
    /// </summary>
    public void SelectCallBack(int nSelectIndex, WndItemGrid seletWndItemGrid)
    {
        Transform sTransForm = m_Group.transform;
        if (selectChildGrid != null)
        {
            selectChildGrid.SetSelect(false);
        }
        WndItemGrid pSelect = seletWndItemGrid;
        if (pSelect != null)
        {
            GameManager gameMgr = GameManager.Instance;
            ItemContainer pItemContainer = GetItemContainer();
            if (pItemContainer == null)
            {
                return;
            }
            // An empty cell gives a null item: no highlight is set, the detail panel and
            // m_pCurrentItem keep their old values, and yet the cell is still remembered as
            // selected.
            Item pItem = pItemContainer.GetItemByIndex(nSelectIndex);
            if (pItem != null)
            {
                pSelect.SetSelect(true);
                m_ItemInfo.Flush(pItem);
                m_pCurrentItem = pItem;
                FlushBtnState();
            }
            selectChildGrid = pSelect;
        }
    }

    /// <summary>
    /// The bag view shows three currencies; the storage view shows only the money panel, filled
    /// from m_dwMoney instead of m_Money.
    /// </summary>
    void FlushMoney()
    {
        GameManager gameMgr = GameManager.Instance;
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            m_PanelMoney.SetActive(true);
            m_PanelEMoney.SetActive(true);
            m_PanelTokenMoney.SetActive(true);
            m_TxtMoney.text = gameMgr.heroDataPool.m_Money.ToString();
            m_TxtEmoney.text = gameMgr.heroDataPool.m_EMoney.ToString();
            m_TxtTokenmoney.text = gameMgr.heroDataPool.m_TokenMoney.ToString();
        }
        else
        {
            m_PanelMoney.SetActive(true);
            m_PanelEMoney.SetActive(false);
            m_PanelTokenMoney.SetActive(false);
            m_TxtMoney.text = gameMgr.heroDataPool.m_dwMoney.ToString();
        }
    }

    /// <summary>
    /// Clears the detail panel, sizes the cells to the scroll view's width, writes the capacity
    /// text and the money, then rebuilds the cells, in that order.
    /// </summary>
    public override void Flush()
    {
        m_ItemInfo.Flush(null);
        GameManager gameMgr = GameManager.Instance;

        RectTransform rect = m_ScrollView.transform as RectTransform;
        var selfSize = new Vector2(rect.rect.width, rect.rect.height);
        rect.TransformVector(selfSize);

        Vector2 size = new Vector2(rect.rect.width, rect.rect.height);
        Debug.Log(size);

        //求出该UI在世界坐标中的点
        Vector2 startPoint = new Vector2(rect.rect.xMax ,rect.rect.yMax);
        Vector3 worldPoint = rect.TransformVector(startPoint);
        //根据上一步的坐标点，变换到屏幕上的点
        Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, worldPoint);

        // Splits the width into square cells; for example, width 500, padding 10 and 10, spacing 5
        // and 4 columns give (500 - 20 - 15) / 4 = 116.25.
        int nConstCount = m_Group.constraintCount;
        float itemSize = size.x - m_Group.padding.left - m_Group.padding.right - (m_Group.spacing.x * (nConstCount - 1));
        itemSize = itemSize / nConstCount;

        RectTransform myTransform = m_Group.transform as RectTransform;
        // Setting y to 0 scrolls the grid back to the top each time it is redrawn.
        myTransform.anchoredPosition = new Vector2(myTransform.anchoredPosition.x, 0);
        m_Group.cellSize = new Vector2(itemSize, itemSize);

        ItemContainer pItemContainer = GetItemContainer();

        // Selection is reset here so that FlushPackage can pick the first item again, or leave
        // nothing selected.
        selectChildGrid = null;
        m_pCurrentItem = null;

        // Picks one of four format strings by view and fullness, each given the item count and the
        // capacity.
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            if (pItemContainer.IsFull())
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_NumFull), pItemContainer.GetItemAmount(), pItemContainer.ContainerSize);
            }
            else
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_NumNoFull), pItemContainer.GetItemAmount(), pItemContainer.ContainerSize);
            }
        }
        else
        {
            if (pItemContainer.IsFull())
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_StrogNumFull), pItemContainer.GetItemAmount(), pItemContainer.ContainerSize);
            }
            else
            {
                m_TxtPackageSize.text = string.Format(ND.GET_STR((uint)STRING_ENTRY._BackPackage_StrogNumNoFull), pItemContainer.GetItemAmount(), pItemContainer.ContainerSize);
            }
        }
        FlushMoney();
        FlushPackage();
    }

    public void OnBtnBgPackage()
    {
        m_PackageState = PACKAGE_STATE.PACKAGE_BG;
        FlushTop();
        Flush();
    }

    public void OnBtnStorgePackage()
    {
        m_PackageState = PACKAGE_STATE.PACKAGE_STORGE;
        FlushTop();
        GameManager.Instance.heroDataPool.OpenStorage();
        Flush();
    }

    /// <summary>
    /// 0 redraws either view; 1 redraws only when storage is showing; 2 refreshes only the money,
    /// and only in storage; any other value does nothing.
    /// </summary>
    public void FlushNetwork(int nType)
    {
        if (nType == 0)//刷新整个包裹
        {
            Flush();
        }
        else if (nType == 1)//刷新 仓库
        {
            if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
            {
                Flush();
            }
        }
        else if (nType == 2)//刷新 交易仓库 金钱
        {
            if (m_PackageState == PACKAGE_STATE.PACKAGE_STORGE)
            {
                FlushMoney();
            }
        }
    }
    /// <summary>
    /// Reuses the pooled cells in order, makes more when needed, and hides the extras, so cell i
    /// always shows container index i.
    /// </summary>
    void FlushPackage()
    {
        ItemContainer pContainer = GetItemContainer();
        // Sorted before indexing, so the cells follow the sorted order.
        pContainer.SortItem();
        // Takes the larger value so that items above capacity still get cells; size 40 with 42
        // items gives 42 cells, and a 50-cell pool hides cells 42 to 49.
        int nMaxNum = Mathf.Max(pContainer.ContainerSize, pContainer.GetItemAmount());
        //隐藏多余的格子
        for (int i = nMaxNum; i < m_ItemGridList.Count; i++)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < nMaxNum; i++)
        {
            Item pItem = pContainer.GetItemByIndex(i);
            WndItemGrid pWndGrid = null;
            if (i < m_ItemGridList.Count)
            {
                pWndGrid = m_ItemGridList[i];
            }
            else
            {
                // Passing false to SetParent keeps the prefab's local layout, so the grid group
                // can place the new cell.
                pWndGrid = GameObject.Instantiate(petItemGridPre).GetComponent<WndItemGrid>();
                pWndGrid.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(pWndGrid);
            }
            if (!pWndGrid.gameObject.activeSelf)
            {
                pWndGrid.gameObject.SetActive(true);
            }
            pWndGrid.FlushItem(pItem, i, SelectCallBack);

            // Only index 0 starts selected, and only if it holds an item; an empty first cell
            // leaves nothing selected, which hides all the action buttons.
            if (pItem != null && i == 0)
            {
                pWndGrid.SetSelect(true);
                selectChildGrid = pWndGrid;
                m_ItemInfo.Flush(pItem);
                m_pCurrentItem = pItem;
            }
            else
            {
                pWndGrid.SetSelect(false);
            }
        }
        FlushBtnState();
    }

    public void OpenTips()
    {
        if (m_pCurrentItem == null)
        {
            ND.ADD_MSG("没有物品");
            return;
        }
        ND.OpenTip(m_pCurrentItem, null);
    }

    public override void Leave()
    {
        ND.CloseTips();
    }

    /// <summary>
    /// Only in the bag view, and only for a countable item below its stack limit: it finds the
    /// first other stack that can be merged with it and sends one combine request.
    /// </summary>
    public void BtnComItem()//叠加物品
    {
        GameManager gameMgr = GameManager.Instance;
        ItemContainer pItemContainer = null;
        bool mBCheck = false;
        if (m_PackageState == PACKAGE_STATE.PACKAGE_BG)
        {
            if (m_pCurrentItem != null)
            {
                pItemContainer = gameMgr.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
                if (m_pCurrentItem.IsCountAble() && m_pCurrentItem.GetAmount() < m_pCurrentItem.GetAmountLimit())
                {
                    for (int i = 0; i < pItemContainer.GetItemAmount(); i++)
                    {
                        Item itemD;
                        itemD = pItemContainer.GetItemByIndex(i);
                        // A match needs the same type, room left in that stack, and the same
                        // monopoly type, lock status, deadline and status; for example, a 5/20
                        // stack pairs with an 18/20 stack of the same type.
                        if (m_pCurrentItem != itemD && m_pCurrentItem.m_idItemType == itemD.m_idItemType &&
                            itemD.GetAmount() < itemD.GetAmountLimit() &&
                            (m_pCurrentItem.GetOwnMonopolyType() == itemD.GetOwnMonopolyType()) &&
                            (m_pCurrentItem.GetEquipmentLockedStatus() == itemD.GetEquipmentLockedStatus()) &&
                            (m_pCurrentItem.GetDeadLineTimes() == itemD.GetDeadLineTimes()) &&
                            (m_pCurrentItem.GetStatus() == itemD.GetStatus())
                            )
                        {
                            if (m_pCurrentItem != null && itemD != null)
                            {
                                mBCheck = true;
                                MsgItem.CombinItem(m_pCurrentItem.m_id, itemD.m_id);
                            }
                            break;
                        }
                    }
                }
            }
        }
        // When no request was sent, the view is redrawn; when a request was sent, the redraw is
        // left to the network refresh.
        if (!mBCheck)
        {
            Flush();
        }
    }
}
