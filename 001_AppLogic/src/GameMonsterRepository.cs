/*
 * Runs a Unity panel that moves pet items between the pet backpack container and one of several
 * storage containers, picked with tab toggles. Awake sizes the tabs and chooses the starting
 * storage. Init and InitInfo reset the selection, ask the hero data pool to open the chosen
 * storage, and then rebuild both grids. Each rebuild preselects the first filled cell into
 * m_MainPet, which CheckIn or CheckOut then sends. m_eCheckState and storageType together name the
 * storage in every call, and isChecking marks a request that FlushNetwork later settles.
 */
using Network.StructMsg;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using MyGUI;
using MyGUI.CommonDlg;

/// <summary>
/// Fields are wired in the editor. An empty toggles array switches the panel into a VIP-only
/// layout.
/// </summary>
public class GameMonsterRepository : MonoBehaviour
{
    public UnityEngine.UI.GridLayoutGroup m_Group;
    public UnityEngine.UI.GridLayoutGroup repoGroup;
    /// <summary>
    /// Numbered storage tabs. When this is null or empty, Awake selects VIP storage and Init skips
    /// all tab handling.
    /// </summary>
    public Toggle[] toggles;
    public Toggle toggleVIP;
    public Text txtToggleVip;
    public GameObject arrow;
    private GameObject petItemGridPre;
    /// <summary>
    /// Cell pools for the backpack grid and the storage grid. They only grow; surplus cells are
    /// hidden rather than destroyed.
    /// </summary>
    private List<PetItemGrid> m_ItemGridList = new List<PetItemGrid>();
    private List<PetItemGrid> m_RepoItemGridList = new List<PetItemGrid>();
    /// <summary>
    /// Item selected in either grid. CheckIn sends it to storage and CheckOut sends its m_id back;
    /// while it is null, both methods return without sending anything.
    /// </summary>
    public Item m_MainPet;
    public UnityEngine.UI.ScrollRect m_ScrollView;
    public UnityEngine.UI.ScrollRect scrollViewRepo;
    public RectTransform scrollViewRepoRectTransform;
    public WndMonsterTipMini tipMini;

    public Text storageSize;
    public Text backpackSize;
    public Button btnCheckIn;
    public Button btnCheckOut;
    public Image imgCheckIn;
    public Image imgCheckOut;

    /// <summary>
    /// Cast to uint and passed as the container id to OpenEudPackage, GetEudItemContainer and both
    /// check requests. It must match storageType before InitInfo runs.
    /// </summary>
    public eCheckState m_eCheckState = eCheckState.CHECK_1;
    GameMonsterPackageMain.eFlushState m_eFlushState;

    /// <summary>
    /// CHECK_1 to CHECK_5 all use the normal storage type; only CHECK_VIP uses the VIP type.
    /// </summary>
    public MsgEudPackage.type storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;

    void Awake()
    {
        // PetItemGrid
        petItemGridPre = ResManager.LoadAsset<GameObject>("Prefab/GUI/MonsterMerge/PetItemGrid.prefab");

        // Tab widths are a third of the usable strip. For example, a repo view 960 wide gives 960
        // - 60 = 900, so each tab, including VIP, gets a preferred width of 300 and any tab past
        // the third must be scrolled to.
        if (toggles != null && toggles.Length > 0)
        {
            toggles[0].isOn = true;
            scrollViewRepoRectWidth = scrollViewRepo.transform.GetComponent<RectTransform>().rect.size.x - 60;   // 60 = scroll view content width offset
            fixedWidth = scrollViewRepoRectWidth / 3;     // 3 = toggles ideal number

            toggles[0].gameObject.GetComponent<LayoutElement>().preferredWidth = fixedWidth;
            for (var i = 1; i < toggles.Length; i++)
            {
                toggles[i].isOn = false;
                toggles[i].gameObject.GetComponent<LayoutElement>().preferredWidth = fixedWidth;
            }
            toggleVIP.isOn = false;
            toggleVIP.gameObject.GetComponent<LayoutElement>().preferredWidth = fixedWidth;
        }
        else if (toggleVIP != null)
        {
            toggleVIP.isOn = true;
            m_eCheckState = eCheckState.CHECK_VIP;
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP;
        }
    }

    /// <summary>
    /// Hides the arrow once the content has moved left past one visible width. With a width of 900,
    /// an anchored x of -901 hides it and -899 shows it.
    /// </summary>
    public void ScrollViewRepoCallback(UnityEngine.Vector2 arg0)
    {
        if (scrollViewRepoRectTransform.anchoredPosition.x < -scrollViewRepoRectWidth)
            arrow.SetActive(false);
        else
            arrow.SetActive(true);
    }

    /// <summary>
    /// Moves the content one tab plus 30 of spacing to the left, so with fixedWidth 300 each call
    /// shifts it 330.
    /// </summary>
    public void ScrollRight()
    {
        scrollViewRepoRectTransform.anchoredPosition = new UnityEngine.Vector2(scrollViewRepoRectTransform.anchoredPosition.x - fixedWidth - 30 /* 30 is spacing between elements */, scrollViewRepoRectTransform.anchoredPosition.y);
    }

    /// <summary>
    /// Scrolls both grids to the top before reloading, so a reopened panel does not keep an old
    /// offset.
    /// </summary>
    public void Init()
    {
        m_ScrollView.verticalNormalizedPosition = 1.0f;
        scrollViewRepo.verticalNormalizedPosition = 1.0f;
        if (toggles != null && toggles.Length > 0)
        {
            toggles[0].isOn = true;
            for (var i = 1; i < toggles.Length; i++)
            {
                toggles[i].isOn = false;
            }
        }

        InitInfo();

        // InitInfo has just loaded the current tab. This call reloads only if the current tab was
        // not storage 1, so a screen with numbered tabs always opens on storage 1.
        if (toggles != null && toggles.Length > 0)
            ToggleStorage1(true);

        CloseTip();
    }

    /// <summary>
    /// Notices that arrive while the panel is inactive are dropped, so changes made while it is
    /// hidden only show after the next Init or InitInfo.
    /// </summary>
    public void FlushNetwork(GameMonsterPackageMain.NoticeInfo noticeInfo)
    {
        if(!gameObject.activeSelf)
        {
            return;
        }

        if (noticeInfo.nType == GameMonsterPackageMain.FlushType.Flush_PetPackage)
        {
            // FlushInfo runs first so a pending request is closed before the grids rebuild and
            // choose a new selection.
            FlushInfo();
            FlushPackage();
            FlushRepoPackage();
            SetButtonsInteractive();
        }
        else if (noticeInfo.nType == GameMonsterPackageMain.FlushType.FLush_Init)
        {
            InitInfo();
        }
    }

    /// <summary>
    /// Both buttons start hidden and disabled. The grid rebuilds below turn back on whichever
    /// button matches the preselected cell, and SetButtonsInteractive then enables it if the rules
    /// allow.
    /// </summary>
    public void InitInfo()
    {
        btnCheckIn.gameObject.SetActive(false);
        btnCheckIn.interactable = false;
        btnCheckOut.interactable = false;
        btnCheckOut.gameObject.SetActive(false);
        imgCheckIn.color = Color.gray;
        imgCheckOut.color = Color.gray;

        m_MainPet = null;
        m_eFlushState = GameMonsterPackageMain.eFlushState.FLUSH_GRID_NONE;
        if (lastSelected != null)
        {
            lastSelected.SetSelectState(false);
            lastSelected = null;
        }
        ClearImg();

        // The storage for m_eCheckState is opened here, before FlushRepoPackage reads it through
        // GetEudItemContainer.
        Singleton<GameManager>.Instance.heroDataPool.OpenEudPackage((uint)m_eCheckState, (uint)storageType);

        FlushInfo();
        FlushPackage();
        FlushRepoPackage();
        SetButtonsInteractive();
    }

    /// <summary>
    /// The off event from a tab being deselected is ignored. Selecting the tab that is already
    /// current only resets storageType and does not reload.
    /// </summary>
    public void ToggleStorage1(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;

            if (m_eCheckState != eCheckState.CHECK_1)
            {
                m_eCheckState = eCheckState.CHECK_1;
                InitInfo();
            }
        }
    }

    public void ToggleStorage2(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_2)
            {
                m_eCheckState = eCheckState.CHECK_2;
                InitInfo();
            }
        }
    }

    public void ToggleStorage3(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_3)
            {
                m_eCheckState = eCheckState.CHECK_3;
                InitInfo();
            }
        }
    }

    public void ToggleStorage4(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_4)
            {
                m_eCheckState = eCheckState.CHECK_4;
                InitInfo();
            }
        }
    }

    public void ToggleStorage5(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE;
            if (m_eCheckState != eCheckState.CHECK_5)
            {
                m_eCheckState = eCheckState.CHECK_5;
                InitInfo();
            }
        }
    }

    public void ToggleStorageVIP(bool flag)
    {
        if (flag)
        {
            storageType = MsgEudPackage.type.MSGPACKAGE_TYPE_EUDEMON_STORAGE_VIP;
            if (m_eCheckState != eCheckState.CHECK_VIP)
            {
                m_eCheckState = eCheckState.CHECK_VIP;
                InitInfo();
            }
        }
    }

    /// <summary>
    /// Stops before any request when the target storage is at or over capacity.
    /// </summary>
    public void CheckIn()
    {
        if (m_MainPet == null)
        {
            return;
        }

        var repoItemContainer = Singleton<GameManager>.Get().heroDataPool.GetEudItemContainer((uint)m_eCheckState);
        if(repoItemContainer.GetItemAmount() >= repoItemContainer.ContainerSize)
        {
            ND.ShowTip(ND.GET_STR(20041u));
            return;
        }

        ND.ShowWaitWithTimeoutCallback(ND.GET_STR( 10156u), checkTimeOutCallBack);
        isChecking = true;
        // A nonzero return means the request did not go out. The wait is closed and isChecking
        // cleared here; codes 2 and 3 get their own messages and other codes get none. A zero
        // return leaves the wait open until a package notice or the timeout.
        uint ret = MsgEudPackage.CheckInItem(m_MainPet, (uint)storageType, (uint)m_eCheckState);
        if (ret > 0)
        {
            isChecking = false;
            ND.CloseWait();
            switch(ret)
            {
                case 2u:
                    ND.ShowOk(20048u);
                    break;
                case 3u:
                    ND.ShowOk(20049u);
                    break;
            }
        }
    }

    /// <summary>
    /// Checks the pet backpack for room, since that is where the item will land.
    /// </summary>
    public void CheckOut()
    {
        if (m_MainPet == null)
        {
            return;
        }

        ItemContainer pack = Singleton<GameManager>.Get().heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        if (pack.GetItemAmount() >= pack.ContainerSize)
        {
            ND.ShowTip(ND.GET_STR(20040u));
            return;
        }

        ND.ShowWaitWithTimeoutCallback(ND.GET_STR(10156u), checkTimeOutCallBack);
        isChecking = true;
        // The return value is not read, so only a package notice or the timeout ends this wait.
        MsgEudPackage.CheckOutItem(m_MainPet.m_id, (uint)storageType, (uint)m_eCheckState);
    }

    /// <summary>
    /// Timeout handler. It and its parameterless overload only clear isChecking and leave the
    /// selection as it is.
    /// </summary>
    void checkTimeOutCallBack(GuiCommonDlg.EnumCommonDlgResult enumresult)
    {
        isChecking = false;
    }

    void OnScrollViewRepoDrag(PointerEventData eventdata)
    {

    }

    void checkTimeOutCallBack()
    {
        isChecking = false;
    }

    void ClearImg()
    {
        tipMini.FlushItem(null);
    }

    /// <summary>
    /// True between sending a check request and FlushInfo or a timeout handler clearing it.
    /// </summary>
    bool isChecking = false;


    /// <summary>
    /// Acts only while a request is pending. The null written to m_MainPet is overwritten by the
    /// grid rebuilds that follow whenever either container has a first item.
    /// </summary>
    void FlushInfo()
    {
        if (isChecking)
        {
            isChecking = false;
            ND.CloseWait();
            m_MainPet = null;
        }
    }

    void CloseTip()
    {
 
    }

    /// <summary>
    /// Shared by both grids, so a click in one grid deselects the cell in the other.
    /// </summary>
    PetItemGrid lastSelected;
    /// <summary>
    /// nIndex indexes both the container and m_ItemGridList. This holds because FlushPackage binds
    /// cell i to item i after sorting. Empty slots do nothing, and only a click changes the
    /// selection.
    /// </summary>
    void ChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        Item item = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET).GetItemByIndex(nIndex);

        if(item == null)
        {
            CloseTip();
            return;
        }

        switch (eType)
        {
            case PetItemGrid.ePetItemEvenType.EVENT_UP:
                {
                    CloseTip();
                }
                break;
            case PetItemGrid.ePetItemEvenType.EVENT_Click:
                {
                    if (lastSelected != null)
                        lastSelected.SetSelectState(false);

                    lastSelected = m_ItemGridList[nIndex];
                    lastSelected.SetSelectState(true);

                    tipMini.FlushItem(item);
                    m_MainPet = item;

                    ShowCheckInButton();
                    SetButtonsInteractive();
                }
                break;
        }
    }

    /// <summary>
    /// Same as ChildCallBack, but for the storage container of m_eCheckState and
    /// m_RepoItemGridList, and it shows the check-out button.
    /// </summary>
    void RepoChildCallBack(int nIndex, PetItemGrid.ePetItemEvenType eType)
    {
        Item item = Singleton<GameManager>.Instance.heroDataPool.GetEudItemContainer((uint)m_eCheckState).GetItemByIndex(nIndex);

        if (item == null)
        {
            CloseTip();
            return;
        }

        switch (eType)
        {
            case PetItemGrid.ePetItemEvenType.EVENT_UP:
                {
                    CloseTip();
                }
                break;
            case PetItemGrid.ePetItemEvenType.EVENT_Click:
                {
                    if (lastSelected != null)
                        lastSelected.SetSelectState(false);

                    lastSelected = m_RepoItemGridList[nIndex];
                    lastSelected.SetSelectState(true);

                    tipMini.FlushItem(item);
                    m_MainPet = item;

                    ShowCheckOutButton();
                    SetButtonsInteractive();
                }
                break;
        }
    }

    void FlushPackage()
    {
        isEudBackpackEmpty = true;
        var rc = m_ScrollView.transform as RectTransform;
        var screenRect = new Vector2(rc.rect.width, rc.rect.height);
        var worldPos=rc.TransformVector(screenRect);
        var scrollRectWidth = new Vector2(rc.rect.width, rc.rect.height);
        var conerPos = new Vector2(rc.rect.xMax, rc.rect.yMax);
        var tempNewPos=rc.TransformVector(conerPos);
        var cs=RectTransformUtility.WorldToScreenPoint(Camera.main, tempNewPos);
        var iConstraintCount = m_Group.constraintCount;
        // Square cells fill the row. For example, a width of 600 with padding 10 and 10, spacing
        // 10 and 4 columns gives 600 - 20 - 30 = 550, and 550 / 4 = 137.5.
        var cellwith = scrollRectWidth.x - m_Group.padding.left 
            - m_Group.padding.right 
            - m_Group.spacing.x*(iConstraintCount-1);
        cellwith /= iConstraintCount;
        RectTransform grid = this.m_Group.transform as RectTransform;
        // Sets the grid's y to 0 so the list starts at its top after each rebuild.
        grid.anchoredPosition = new Vector2(grid.anchoredPosition.x, 0f);
        this.m_Group.cellSize = new Vector2(cellwith, cellwith);

        // Hides every pooled cell; the loop below reactivates only the first nCount.
        for (int i = 0; i < m_ItemGridList.Count; i++)
        {
            m_ItemGridList[i].gameObject.SetActive(false);
        }

        ItemContainer dataPtr = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
        // Sorting happens before indexing so that cell i and item i stay paired for ChildCallBack.
        dataPtr.SortPet();
        // Shows every slot. A capacity of 20 holding 3 items gives 3 filled and 17 empty cells; 22
        // items in a capacity of 20 gives 22 cells.
        var nCount = Mathf.Max(dataPtr.ContainerSize, dataPtr.GetItemAmount());
        for (var i = 0; i < nCount; i++)
        {
            var itemPtr = dataPtr.GetItemByIndex(i);
            PetItemGrid tempGrid = null;
            if (i < m_ItemGridList.Count)
            {
                tempGrid = m_ItemGridList[i];
            }
            else
            {
                var tempObj = GameObject.Instantiate(petItemGridPre);
                tempGrid = tempObj.GetComponent<PetItemGrid>();

                tempGrid.transform.SetParent(m_Group.transform, false);
                m_ItemGridList.Add(tempGrid);
            }

            tempGrid.gameObject.SetActive(true);

            if (itemPtr != null)
            {
                tempGrid.FlushItem(itemPtr, i, ChildCallBack, m_eFlushState);
                // Preselects the first item. Both callers run FlushRepoPackage afterwards, and its
                // own preselection replaces this one when storage is not empty.
                if (i == 0)
                {
                    if (lastSelected != null)
                    {
                        lastSelected.SetSelectState(false);
                        lastSelected = null;
                    }
                    lastSelected = tempGrid;
                    lastSelected.SetSelectState(true);

                    tipMini.FlushItem(itemPtr);
                    m_MainPet = itemPtr;

                    ShowCheckInButton();
                }

                // Stays true only when every shown slot is empty, and SetButtonsInteractive then
                // keeps check-in disabled.
                isEudBackpackEmpty = false;
            }
            else
            {
                tempGrid.FlushNone();
            }
        }

        backpackSize.text = string.Format(ND.GET_STR(30161), dataPtr.GetItemAmount(), dataPtr.ContainerSize);
        // The count turns red at or above capacity. The CheckOut guard above uses the same
        // condition.
        backpackSize.color = dataPtr.GetItemAmount() >= dataPtr.ContainerSize ? Color.red : Color.white;
    }

    /// <summary>
    /// Mirrors FlushPackage for the storage container of m_eCheckState, wiring its cells to
    /// RepoChildCallBack and setting isEudStorageEmpty.
    /// </summary>
    void FlushRepoPackage()
    {
        isEudStorageEmpty = true;
        var rc = scrollViewRepo.transform as RectTransform;
        var screenRect = new Vector2(rc.rect.width, rc.rect.height);
        var worldPos = rc.TransformVector(screenRect);
        var scrollRectWidth = new Vector2(rc.rect.width, rc.rect.height);
        var conerPos = new Vector2(rc.rect.xMax, rc.rect.yMax);
        var tempNewPos = rc.TransformVector(conerPos);
        var cs = RectTransformUtility.WorldToScreenPoint(Camera.main, tempNewPos);
        var iConstraintCount = repoGroup.constraintCount;
        var cellwith = scrollRectWidth.x - repoGroup.padding.left
            - repoGroup.padding.right
            - repoGroup.spacing.x * (iConstraintCount - 1);
        cellwith /= iConstraintCount;
        RectTransform grid = this.repoGroup.transform as RectTransform;
        grid.anchoredPosition = new Vector2(grid.anchoredPosition.x, 0f);
        this.repoGroup.cellSize = new Vector2(cellwith, cellwith);

        for (int i = 0; i < m_RepoItemGridList.Count; i++)
        {
            m_RepoItemGridList[i].gameObject.SetActive(false);
        }

        var dataPtr = Singleton<GameManager>.Instance.heroDataPool.GetEudItemContainer((uint)m_eCheckState);
        dataPtr.SortPet();
        var nCount = Mathf.Max(dataPtr.ContainerSize, dataPtr.GetItemAmount());
        for (var i = 0; i < nCount; i++)
        {
            var itemPtr = dataPtr.GetItemByIndex(i);
            PetItemGrid tempGrid = null;
            if (i < m_RepoItemGridList.Count)
            {
                tempGrid = m_RepoItemGridList[i];
            }
            else
            {
                var tempObj = GameObject.Instantiate(petItemGridPre);
                tempGrid = tempObj.GetComponent<PetItemGrid>();

                tempGrid.transform.SetParent(repoGroup.transform, false);
                m_RepoItemGridList.Add(tempGrid);
            }

            tempGrid.gameObject.SetActive(true);

            if (itemPtr != null)
            {
                tempGrid.FlushItem(itemPtr, i, RepoChildCallBack, m_eFlushState);
                if (i == 0)
                {
                    if (lastSelected != null)
                    {
                        lastSelected.SetSelectState(false);
                        lastSelected = null;
                    }
                    lastSelected = tempGrid;
                    lastSelected.SetSelectState(true);

                    tipMini.FlushItem(itemPtr);
                    m_MainPet = itemPtr;

                    ShowCheckOutButton();
                }

                isEudStorageEmpty = false;
            }
            else
            {
                tempGrid.FlushNone();
            }
        }

        storageSize.text = string.Format(ND.GET_STR(30162), dataPtr.GetItemAmount(), dataPtr.ContainerSize);
        storageSize.color = dataPtr.GetItemAmount() >= dataPtr.ContainerSize ? Color.red : Color.white;
    }

    bool isEudBackpackEmpty = true;
    bool isEudStorageEmpty = true;
    /// <summary>
    /// Only one of the two buttons is visible at a time, and SetButtonsInteractive updates only the
    /// visible one.
    /// </summary>
    void ShowCheckInButton()
    {
        btnCheckOut.gameObject.SetActive(false);
        btnCheckIn.gameObject.SetActive(true);
    }

    void ShowCheckOutButton()
    {
        btnCheckIn.gameObject.SetActive(false);
        btnCheckOut.gameObject.SetActive(true);
    }

    private float scrollViewRepoRectWidth;
    private float fixedWidth;

    /// <summary>
    /// VIP storage needs dwVipLevel of at least 5; the numbered storages need any nonzero level.
    /// For example, level 3 can use storage 2 but not VIP, and level 0 can use neither. The grid
    /// the item comes from must also have an item.
    /// </summary>
    void SetButtonsInteractive()
    {
        bool isVIP = false;
        if (m_eCheckState == eCheckState.CHECK_VIP)
        {
            isVIP = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel >= 5;
        }
        else
        {
            isVIP = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel != 0;
        }

        if (btnCheckIn.gameObject.activeSelf)
        {
            btnCheckIn.interactable = isVIP && !isEudBackpackEmpty;
            imgCheckIn.color = (isVIP && !isEudBackpackEmpty) ? Color.green : Color.gray;
        }

        if (btnCheckOut.gameObject.activeSelf)
        {
            btnCheckOut.interactable = isVIP && !isEudStorageEmpty;
            imgCheckOut.color = (isVIP && !isEudStorageEmpty) ? Color.green : Color.gray;
        }

        // The VIP tab itself is only clickable from level 5, matching the rule above.
        toggleVIP.interactable = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.dwVipLevel >= 5;
        txtToggleVip.color = toggleVIP.interactable ? Color.white : Color.gray;
    }

    public void Leave()
    {
        ND.CloseTips();
    }

    /// <summary>
    /// Each value is cast to uint and sent as the storage id. The numbers themselves reach those
    /// calls, not their declaration order.
    /// </summary>
    public enum eCheckState
    {
        CHECK_1 = 1970,
        CHECK_2 = 1502,
        CHECK_3 = 1058,
        CHECK_4 = 2007,
        CHECK_5 = 3012,
        CHECK_VIP = 1830
    }
}
