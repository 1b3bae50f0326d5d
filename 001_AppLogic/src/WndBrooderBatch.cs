/*
 * Drives a batch incubation window with two grids: a 40-cell brood grid backed by the batch-brood
 * item container and a 6-cell egg grid backed by the egg container. Flush and FlushNetwork rebuild
 * both grids, pick a default selection, then refresh the detail panel and the buttons;
 * ChildCallBack, handed to every filled cell, changes the selection afterwards. The selected item
 * m_Item and m_PackageState are the shared state read by the time text, the preview cell and the
 * check-in and check-out buttons. The check methods change no local state and only send requests
 * through MsgEudPackage, so item placement on screen changes only when a later Flush runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using Network.StructMsg;
using ProtoBuf;
using System;
using MyGUI.CommonDlg;
public class WndBrooderBatch : GUIBaseWindow
{
    /// <summary>
    /// Brood cells, created once by LoadGrid; cell i shows the item at index i of the batch-brood
    /// container, and Update and CheckOutEudItemAll index both with the same i.
    /// </summary>
    readonly List<WndEggGrid> broodList = new List<WndEggGrid>();
    /// <summary>
    /// Egg cells, created once by LoadGrid and filled by FlushEggPackage in container order.
    /// </summary>
    readonly List<WndEggGrid> eggList = new List<WndEggGrid>();

    /// <summary>
    /// Records which grid the selected item came from; it picks the time source in FlushTime, the
    /// label in FlushSelectItem and the button FlushBtnState shows.
    /// </summary>
    public enum PACKAGE_STATE
    {
        PACKAGE_BROOD,
        PACKAGE_EGG
    };
    public GridLayoutGroup m_BroodGroup;
    public GridLayoutGroup m_EggGroup;
    public GameObject m_BroodScrollView;
    public GameObject m_EggScrollView;
    public Text m_TextName;
    public Text m_TextLable;
    public Text m_TextTime;

    public WndEggGrid m_EggGridSelect;

    public Button m_BtnCheckIn;
    public Button m_BtnCheckOut;

    public Text m_TextBroodSize;
    public Text m_TextEggSize;

    public Item m_Item;

    /// <summary>
    /// Seconds gathered since Update last refreshed; it is reset to 0 once it reaches 1, so the
    /// refresh runs about once per second and any excess over 1 is dropped.
    /// </summary>
    float lastTime = 0;


    /// <summary>
    /// Number of egg cells, and the container size FlushEggPackage requires before it fills them.
    /// </summary>
    private const int PackageMaxSize = 6;

    /// <summary>
    /// Number of brood cells and the largest capacity GetBatchPackSize returns; cells past the
    /// player's capacity are drawn locked.
    /// </summary>
    private const int PackageBroodSize = 40;
    PACKAGE_STATE m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
    private GameObject petItemGridPre;
    /// <summary>
    /// The prefab must be loaded before LoadGrid, which clones it for every cell.
    /// </summary>
    void Awake()
    {
        petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterBackpackAndRepository/WndEggGrid.prefab");
        LoadGrid();
    }

    private void LoadGrid()
    {
        // The Count checks make the repeated calls from FlushPackage harmless: cells are created
        // only the first time.
        if(broodList.Count <= 0)
        {
            for (int i = 0; i < PackageBroodSize; ++i)
            {
                WndEggGrid grid = GameObject.Instantiate(petItemGridPre).GetComponent<WndEggGrid>();
                grid.transform.SetParent(m_BroodGroup.transform, false);
                broodList.Add(grid);
            }
        }
        if (eggList.Count <= 0)
        {
            for (int i = 0; i < PackageMaxSize; ++i)
            {
                WndEggGrid grid = GameObject.Instantiate(petItemGridPre).GetComponent<WndEggGrid>();
                grid.transform.SetParent(m_EggGroup.transform, false);
                eggList.Add(grid);
            }
        }

    }
    /// <summary>
    /// Hands the open request to heroDataPool; nothing in this class changes here.
    /// </summary>
    public void OpenDialog()
    {
        Singleton<GameManager>.Instance.heroDataPool.OpenEudBatchBrood();
    }
    public override void Flush()
    {


        // Starting from brood means the state stays brood when neither container holds an item;
        // FlushPackage switches to egg only when it selects an egg.
        m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
        FlushPackage();

    }

    /// <summary>
    /// Sizes square cells so that constraintCount columns plus padding and spacing fill the scroll
    /// view's width, e.g. width 500, padding 10 and 10, spacing 5 and 4 columns give (500 - 10 - 10
    /// - 5 * 3) / 4 = 116.25 per side.
    /// </summary>
    public void AdpterSize(GameObject ScrollView, GridLayoutGroup gridLayout)
    {
        RectTransform transform = ScrollView.transform as RectTransform;

 
        Vector2 rectV2 = new Vector2(transform.rect.width, transform.rect.height);
        transform.TransformVector(rectV2);


        Vector2 rect = new Vector2(transform.rect.width, transform.rect.height);
        Debug.Log(rect);

      
        Vector2 max = new Vector2(transform.rect.xMax, transform.rect.yMax);

        Vector3 v3 = transform.TransformVector(max);
        RectTransformUtility.WorldToScreenPoint(Camera.main, v3);

        int gridCount = gridLayout.constraintCount;
 
        float width = (rect.x - gridLayout.padding.left - gridLayout.padding.right - gridLayout.spacing.x * (gridCount - 1) );
        width /= gridCount;
        
        RectTransform transformm = gridLayout.transform as RectTransform;
        // Resets the grid's vertical anchored position to 0 before the cells are resized.
        transformm.anchoredPosition = new Vector2(transformm.anchoredPosition.x, 0);

        gridLayout.cellSize = new Vector2(width, width);
    }

    void FlushPackage()
    {
        AdpterSize(m_BroodScrollView, m_BroodGroup);
        
        // The egg grid is not measured on its own; it copies the brood cell size so both grids use
        // equal cells.
        m_EggGroup.cellSize = m_BroodGroup.cellSize;
        // Clearing the selection here means every refresh drops the previous choice and falls back
        // to the default picked below.
        m_Item = null;
        LoadGrid();

        
        // Both grids are filled before any cell is highlighted, because filling a cell goes
        // through WndEggGrid.ClearImg, which hides its selection background.
        FlushBroodPackage();
        FlushEggPackage();

        GameManager g = GameManager.Instance;
        ItemContainer IC = g.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
        // The default selection is the first brood item; the egg container is tried only when the
        // brood container is empty. With both empty, m_Item stays null and the detail panel and
        // buttons are cleared.
        if (IC.GetItemAmount() > 0)
        {
            m_Item = IC.GetItemByIndex(0);
            if(broodList.Count > 0)
            {
                broodList[0].SetSelect();
                m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
            }
        }
        if (m_Item == null)
        {
            IC = g.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
            if (IC.GetItemAmount() > 0)
            {
                m_Item = IC.GetItemByIndex(0);
                if(eggList.Count > 0)
                {
                    eggList[0].SetSelect();
                    m_PackageState = PACKAGE_STATE.PACKAGE_EGG;
                }
            }
        }

        FlushSelectItem();
        FlushBtnState();
    }
    void FlushTime()
    {
        if (m_Item == null)
        {
            return;

        }
        // Brood items show their own remaining time, while egg items show m_BatchHatchMaxTime from
        // heroDataPool instead.
        int nTime = m_Item.GetEggBatchHatchTime();
        if(m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
        {
            nTime = GameManager.Instance.heroDataPool.m_BatchHatchMaxTime;
        }
        // Splits the seconds into hours, minutes and seconds, e.g. 3725 gives 1, 2 and 5.
        int nHour = nTime / 3600;
        int nMin = (nTime % 3600) / 60;
        int nSec = (nTime % 3600) % 60;
        // Above 24 hours the text is left as it was, which after FlushSelectItem is empty.
        if (nHour <= 24)
        {
            string strText = string.Format(ND.GET_STR(30400), nHour, nMin, nSec);
            m_TextTime.text = strText;
        }
        // The preview cell is redrawn on every call so its hatch flag follows the item; for egg
        // items the flag is always false.
        if(m_EggGridSelect != null)
        {
            if(m_PackageState == PACKAGE_STATE.PACKAGE_BROOD)
            {
                m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD, m_Item.IsBeenHatch());
            }
            else if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
            {
                m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD, false);
            }
        }
    }
	void Update () 
	{
        if (m_Item == null)
        {
            return;
        }
        // lastTime grows only while an item is selected, since the null check returns first.
        lastTime += Time.deltaTime;
        if(lastTime >= 1.0f)
        {
            lastTime = 0f;
            
        }
        else
        {
            return;
        }

        // Each brood cell's hatch flag follows its item's remaining time: 0 or less marks it
        // hatched, and a null item clears the flag.
        ItemContainer IC = GameManager.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
        if (IC != null)
        {
            for (int i = 0; i < IC.GetItemAmount(); ++i)
            {
                Item item = IC.GetItemByIndex(i);
                if (item != null)
                {
                    if (item.GetEggBatchHatchTime() > 0)
                    {
                        broodList[i].Hatch(false);
                    }
                    else
                    {
                        broodList[i].Hatch(true);
                    }
                }
                else
                {
                    broodList[i].Hatch(false);
                }
            }
        }
        FlushTime();
		
	}
    void FlushSelectItem()
    {
        // All three texts are cleared first so nothing from an earlier selection remains when
        // m_Item is null or the time is over 24 hours.
        m_TextName.text = "";
        m_TextLable.text = "";
        m_TextTime.text = "";
        if(m_Item != null)
        {
            m_TextName.text = m_Item.GetMonsterName();
            // Either pair of monopoly flag tests appends the same suffix string to the name; an
            // item matching neither keeps the bare name.
            if (m_Item.TestOwnMonopolyType(1L) || m_Item.TestOwnMonopolyType(16777216L))
            {
                m_TextName.text += ND.GET_STR(30139);
            } else if (m_Item.TestOwnMonopolyType(2L) || m_Item.TestOwnMonopolyType(33554432L))
            {
                m_TextName.text += ND.GET_STR(30139);
            }
            if(m_PackageState == PACKAGE_STATE.PACKAGE_BROOD)
            {
                
                // The preview's hatch flag turns true once the remaining time is 0 or less.
                m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD, m_Item.GetEggBatchHatchTime() <= 0);
                m_TextLable.text = ND.GET_STR(30401);
            }
            else if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
            {
                
                m_EggGridSelect.FlushItem(m_Item, null, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD, false);
                m_TextLable.text = ND.GET_STR(30402);
            }

            FlushTime();


           
        }
        else
        {
            // With no selection the preview cell shows its empty state.
            m_EggGridSelect.FlushNone();
        }
    }
    void FlushBtnState()
    {
        // Both buttons start hidden, so with no selection neither is shown; a brood item offers
        // check-out and an egg item check-in.
        m_BtnCheckIn.gameObject.SetActive(false);
        m_BtnCheckOut.gameObject.SetActive(false);
        if(m_Item != null)
        {
            if(m_PackageState == PACKAGE_STATE.PACKAGE_BROOD)
            {
                m_BtnCheckOut.gameObject.SetActive(true);
            }
            else if (m_PackageState == PACKAGE_STATE.PACKAGE_EGG)
            {
                m_BtnCheckIn.gameObject.SetActive(true);
            }
        }
    }
    void FlushBroodPackage()
    {
        // The grid must hold all 40 cells before it is indexed; otherwise only the size text is
        // blanked.
        if(broodList.Count != PackageBroodSize)
        {
            m_TextBroodSize.text = "";
            return;
        }
        ItemContainer IC = GameManager.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
        int nSize = GetBatchPackSize();
        uint idx;
        // Cells fill in three bands: items from 0 to amount - 1, empty slots up to capacity,
        // locked slots up to 40. With capacity 25 and 3 items, cells 0–2 show items, 3–24 are
        // empty and 25–39 locked. A null item leaves its cell as it was.
        if (PackageBroodSize >= nSize)
        {
            int i = 0;
            for(; i < IC.GetItemAmount(); ++i)
            {
                Item item = IC.GetItemByIndex(i);
                if (item != null)
                {
                    broodList[i].FlushItem(item, ChildCallBack, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD, item.GetEggBatchHatchTime() <= 0); 
                }
            }
            for(; i < nSize; ++i)
            {
                broodList[i].FlushNone();
            }
            for(; i < PackageBroodSize; ++i)
            {
                broodList[i].FlushLock();
            }
            
            
        }
        // The text switches to a second string once the amount reaches capacity, and both are
        // formatted with the amount and the capacity.
        idx = 30701;
        if(IC.GetItemAmount() >= nSize)
        {
            idx = 30702;
        }
        m_TextBroodSize.text = string.Format(ND.GET_STR(idx), IC.GetItemAmount(), (uint)(nSize));
    }
    /// <summary>
    /// Later checks override earlier ones, so their order sets the priority: level 10 with VIP 0
    /// gives 0, level 60 with VIP 0 gives 15, level 60 with VIP 2 gives 25, level 110 with VIP 2
    /// gives 30 and any VIP of 4 or more gives 40. A capacity of 0 makes both check-in methods
    /// refuse every egg.
    /// </summary>
    int GetBatchPackSize()
    {
        int nSize = 0;
        
        HeroData heroData = GameManager.Instance.heroDataPool;
        if (heroData.HeroUserInfo.ucLevel >= 50)
        {
            nSize = 15;
        }
        
        if (heroData.HeroUserInfo.dwVipLevel >= 1 && heroData.HeroUserInfo.dwVipLevel <= 3)
        {
            nSize = 25;
        }
        if (heroData.HeroUserInfo.ucLevel >= 80)
        {
            nSize = 25;
        }
        if (heroData.HeroUserInfo.ucLevel >= 100)
        {
            nSize = 30;
        }
        if (heroData.HeroUserInfo.dwVipLevel >= 4)
        {
            nSize = PackageBroodSize;
        }
        return nSize;
    }
    void FlushEggPackage()
    {
        // As with the brood grid, all 6 cells must exist before they are indexed.
        if (eggList.Count != PackageMaxSize)
        {
            m_TextEggSize.text = "";
            return;
        }
        ItemContainer IC = GameManager.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
        uint idx;
        // Cells are filled only when the egg container reports exactly 6 slots; otherwise they
        // keep their old content and only the text is updated.
        if (PackageMaxSize == IC.ContainerSize)
        {
            int i = 0;
            for (; i < IC.GetItemAmount(); ++i)
            {
                Item item = IC.GetItemByIndex(i);
                if (item != null)
                {
                    eggList[i].FlushItem(item, ChildCallBack, WndEggGrid.EGG_GRID_PARENT.EGG_GRID_PARENT_WNDBATCHBROOD, false);
                }
            }
            for (; i < IC.ContainerSize; ++i)
            {
                eggList[i].FlushNone();
            }

        }
        // The text counts as full once the egg amount reaches 6.
        idx = 30451;
        if (IC.GetItemAmount() >= PackageMaxSize)
        {
            idx = 30513;
        }
        m_TextEggSize.text = string.Format(ND.GET_STR(idx), IC.GetItemAmount(), PackageMaxSize);
    }
    
    public void FlushNetwork(GameMonsterPackageMain.NoticeInfo noticeInfo)
    {
        // A hidden window ignores notices, so its grids are only as current as its last Flush.
        if (!gameObject.activeSelf)
        {
            return;
        }
        // Any matching notice runs a full Flush, which also resets the selection to the default.
        if (noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_WndBatchBrood || noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_WndEgg)
        {
            Flush();
        }
    }
    public void ChildCallBack(Item pItem, WndEggGrid wndEggGrid, WndEggGrid.ePetItemEvenType eType)
    {
        // Empty and locked cells hold no item, so pressing them does nothing.
        if(pItem == null)
        {
            return;
        }
        // Up events are ignored; a short click and a long press both select, except that a long
        // press on a pet-type item opens its tip and keeps the current selection.
        if(eType == WndEggGrid.ePetItemEvenType.EVENT_Click || eType == WndEggGrid.ePetItemEvenType.EVENT_DOWN)
        {
            if(pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET && eType == WndEggGrid.ePetItemEvenType.EVENT_DOWN && pItem != null)
            {
                ND.OpenTip(pItem, null);
                return;
            }
            // The state defaults to brood and becomes egg only if the pressed cell is found in
            // eggList; every highlight is cleared on the way, so only the pressed cell ends up
            // selected.
            m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
            for(int i = 0; i < broodList.Count; ++i)
            {
                if (broodList[i] == wndEggGrid)
                {
                    m_PackageState = PACKAGE_STATE.PACKAGE_BROOD;
                }
                broodList[i].SetNoneSelect();
            
            } 
            for (int i = 0; i < eggList.Count; ++i)
            {
                if (eggList[i] == wndEggGrid)
                {
                    m_PackageState = PACKAGE_STATE.PACKAGE_EGG;
                }
                eggList[i].SetNoneSelect();
            
            }
            m_Item = pItem;
            if(pItem != null)
            {
                wndEggGrid.SetSelect();
            }
            FlushSelectItem();
            FlushBtnState();
        }
    }
    //放进
    public void CheckInEudItem()
    {
        if(m_Item != null)
        {
            HeroData data = GameManager.Instance.heroDataPool;
            ItemContainer IC = data.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
            // Refuses when the brood container already holds its capacity; nothing is sent then.
            if(IC.GetItemAmount() >= GetBatchPackSize())
            {
                ND.ADD_MSG(30703);
                return;
            }
            // Only sends the request; no list, cell or selection changes here.
            MsgEudPackage.CheckInEudItem(120u, (uint)(data.HeroUserId), m_Item.m_id);
        }
    }
    //拿出
    public void CheckOutEudItem()
    {
        if (m_Item != null)
        {
            // An item still counting down needs confirmation through OnCheckOut, which checks the
            // egg container for space; a finished item needs a free slot in the pet container.
            if(m_Item.GetEggBatchHatchTime() > 0)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(30404), OnCheckOut, ND.GET_STR(10077), ND.GET_STR(30066), ND.GET_STR(30067));
                return;
            }
            HeroData data = GameManager.Instance.heroDataPool;
            ItemContainer IC = data.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
            if (IC.GetItemAmount() >= IC.ContainerSize)
            {
                ND.ADD_MSG(30405);
                return;
            }
            MsgEudPackage.CheckOutEudItem(120u, (uint)(data.HeroUserId), m_Item.m_id);
        }
    }

    //放进
    public void CheckInEudItemAll()
    {
        HeroData data = GameManager.Instance.heroDataPool;
        ItemContainer IC = data.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
        // Free brood slots are capacity minus the current amount; IC is then reused for the egg
        // container, which the loop below reads.
        int nBroodSpace = GetBatchPackSize() - IC.GetItemAmount();
        IC = data.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
        int nEggNum = IC.GetItemAmount() ;
        if(nEggNum <= 0)
        {
            ND.ADD_MSG(30406);
            return;
        }
        if (nBroodSpace <= 0)
        {
            ND.ADD_MSG(30703);
            return;
        }
        // One request per egg from index 0, up to the smaller of free slots and eggs; e.g.
        // capacity 25 with 22 placed and 6 eggs sends 3 requests, for eggs 0 to 2.
        nBroodSpace = Mathf.Min(nBroodSpace, nEggNum);
        for (int i = 0; i < nBroodSpace; ++i)
        {
            MsgEudPackage.CheckInEudItem(120u, (uint)(data.HeroUserId), IC.GetItemByIndex(i).m_id);
        }
    }
    //拿出
    public void CheckOutEudItemAll()
    {
        List<Item> listCanBeenOutItem = new List<Item>();
        GameManager g = GameManager.Instance;
        ItemContainer IC = g.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EUDBATCHBROODPACKAGE);
        if(IC != null)
        {
            for(int i = 0; i < IC.GetItemAmount(); ++i)
            {
                Item item = IC.GetItemByIndex(i);
                if (item != null)
                {
                    // Items still counting down are not taken out and their cells get the hatch
                    // flag cleared; finished items are collected in container order.
                    if (item.GetEggBatchHatchTime() > 0)
                    {
                        broodList[i].Hatch(false);
                    }
                    else
                    {
                        listCanBeenOutItem.Add(item);
                    }
                }
            }
        }
        if(listCanBeenOutItem.Count <= 0)
        {
            ND.ADD_MSG(30407);
            return;
        }
        IC = g.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        if (IC.GetItemAmount() >= IC.ContainerSize)
        {
            ND.ADD_MSG(30405);
            return;
        }
        // Sends as many requests as the pet container has free slots, taking finished items in
        // order; e.g. 48 of 50 slots used and 5 finished items sends 2.
        int nSpace = IC.ContainerSize - IC.GetItemAmount();
        nSpace = Mathf.Min(nSpace, listCanBeenOutItem.Count);
        for (int i = 0; i < nSpace; ++i)
        {
            MsgEudPackage.CheckOutEudItem(120u, (uint)(g.heroDataPool.HeroUserId), listCanBeenOutItem[i].m_id);
        }
    }
    void OnCheckOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Any result other than Ok sends nothing; m_Item is read when the dialog answers, so it is
        // whatever is selected at that moment.
        if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            HeroData data = GameManager.Instance.heroDataPool;
            ItemContainer IC = data.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
            if (IC.GetItemAmount() >= IC.ContainerSize)
            {
                ND.ADD_MSG(30408);
                return;
            }
            MsgEudPackage.CheckOutEudItem(120u, (uint)(data.HeroUserId), m_Item.m_id);
        }
    }
}
