/*
 * Two windows for the score mall. GUIScoreMall shows shop items in an EnhancedScroller one page at
 * a time. Init asks for page 1, and the ShopItemListRefresh message hands the page number to
 * QueryDataReceiveHandler, which reloads the scroller. Scrolling near the end of the loaded rows
 * asks for the next page, and isReceiving blocks a second request while one is outstanding.
 * Clicking a row toggles the static itemLastSelectedId, which makes that row taller and tells
 * ScoreMallItemCellView2 to open its inline detail. GUIMyScore shows the total score above a list
 * whose rows are 122 high.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using AppLogic.MainScene.ScoreMall;
using DataConfig;
using AppLogic;
using EnhancedUI.EnhancedScroller;
using Base;
using CppMsg;
using AppLogic.MainScene.Integral;

// 积分商城界面
public class GUIScoreMall : GUIBaseWindow,IEnhancedScrollerDelegate
{
    /// <summary>
    /// listPanel with titleScoreMall and detailPanel with titleItemDetail are switched as two
    /// pairs: ShowItemDetail shows the detail pair and hides the list pair, and CloseDetailPanel
    /// and BtnReturnClick do the reverse.
    /// </summary>
    public GameObject listPanel;
    public GameObject titleScoreMall;
    /// <summary>
    /// Only one of these two buttons is visible at a time, and it is the one that switches to the
    /// other filter mode.
    /// </summary>
    public Button btnAbleItems;
    public Button btnAllItems;

    public GameObject titleItemDetail;
    public GameObject detailPanel;
    public Text     itemNameText;
    public Text     txtItemDescription;
    public ImageLoading imgItem;
    public Text     scoreNumText;
    public Text     labelItemPersonalRemain;
    public Text     txtItemRemainWeelky;
    public Text     txtItemRemain;
    /// <summary>
    /// After ShowItemDetail exactly one of these two buttons is active.
    /// </summary>
    public Button   btnBuy;
    public Button   btnNotEnoughScore;

    public Text currentSelectionItemScoreText;

    public EnhancedScroller scoreMallEnhancedScroller;
    protected ScoreMallItemCellView2 itemPrefab;
    protected IntegralData integralData;
    /// <summary>
    /// iMaxPage is the highest page number received in a reply; ResetUI sets it to 0 before page 1
    /// is requested. iTotalPage is copied from integralData on each reply and ends paging once
    /// iMaxPage reaches it.
    /// </summary>
    int iMaxPage = 1;
    int iTotalPage = 1;
    /// <summary>
    /// Static so that ScoreMallItemCellView2 can read it to decide which row shows its detail; 0
    /// means no row is selected, so an item whose id is 0 can never be expanded.
    /// </summary>
    public static uint itemLastSelectedId = 0;
    /// <summary>
    /// This filter flag is passed to every integralData list lookup. It is static, and Init resets
    /// it only on a fresh entry, so the chosen filter survives a return from another dialog.
    /// </summary>
    public static bool isScoreAbleItemCheck = false;
    private static readonly Color colorRed = new Color(1.0f,0.1f,0.1f);
    private static readonly Color colorYellow = new Color(1.0f,0.61f,0.0f);
	private static readonly Color colorBlue = new Color(0.42f,0.53f,0.98f);

    /// <summary>
    /// The page size sent with every query. It also sets the load-more threshold, which is one page
    /// before the end of the loaded rows.
    /// </summary>
    public const int CountPerPage = 6;
    /// <summary>
    /// The load-more threshold uses only cellHeight, so it treats every row as collapsed even when
    /// one row is expanded to cellWithDetailHeight.
    /// </summary>
    private const float cellHeight = 238f;
    private const float cellWithDetailHeight = 588f;
    /// <summary>
    /// The furthest scroll position seen since the last ResetUI.
    /// </summary>
    private float maxPosition = 0;
    /// <summary>
    /// Set when a page is requested and cleared by the reply handler or by SetData; while it is
    /// set, scrolling sends no further request.
    /// </summary>
    private bool isReceiving = false;
    // Use this for initialization
    void Awake () {
        // Scroll events drive paging. Both message listeners are removed again in OnDestroy so
        // that the messages stop reaching a destroyed window.
        scoreMallEnhancedScroller.scrollerScrolled = ScrollerScrolled;

        MessageHelper.AddListener(MessageName.IntegralChange, RefreshScore);
        MessageHelper.AddListener<int>(MessageName.ShopItemListRefresh, QueryDataReceiveHandler);
    }

    void OnDestroy () {
        MessageHelper.RemoveListener(MessageName.IntegralChange, RefreshScore);
        MessageHelper.RemoveListener<int>(MessageName.ShopItemListRefresh, QueryDataReceiveHandler);
    }

    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
    }

    void SendQuery(int page) {
        isReceiving = true;
        MsgIntegral.SendMsgQueryIntegralShopItemC2S(page, CountPerPage);
    }

    /// <summary>
    /// Requests the next page once the scroll position gets within CountPerPage rows of the end.
    /// With 12 rows loaded and a spacing of 10, the threshold is (12 - 6) * (238 + 10) = 1488, so a
    /// position of 1488 or more sends a query for page iMaxPage + 1.
    /// </summary>
    void ScrollerScrolled(EnhancedScroller scroller, Vector2 val, float position)
    {
        // Nothing is requested when the window has no data yet, when the filtered list is empty,
        // or when every page has already arrived.
        if (integralData == null
            || integralData.GetShopItemsCount(isScoreAbleItemCheck) == 0
            || iMaxPage >= iTotalPage)
            return;

        if (maxPosition < position)
        {
            maxPosition = position;
        }
        if (!isReceiving && 
            maxPosition >= position && 
            position >= (integralData.GetShopItemsCount(isScoreAbleItemCheck) - CountPerPage) * (cellHeight + scoreMallEnhancedScroller.spacing))
        {
            isReceiving = true;
            SendQuery(iMaxPage + 1);
        }
    }

    // 查询商城道具列表成功
    void QueryDataReceiveHandler(int pageIndex)
    {
        // Runs for any page reply, including the re-queries that Init sends after a purchase, so
        // it clears the request flag first.
        isReceiving = false;

        iTotalPage = integralData.iMallTotalPage;

        // The page number only ever increases, so re-querying an earlier page does not move paging
        // backwards.
        if (iMaxPage < pageIndex)
            iMaxPage = pageIndex;

        integralData.ShopScoreAbleItemsListCleanUp();

        SetData();
    }

    // 点击item回调后刷新数据
    void OnItemSelected (ScoreMallShopItemData data)
    {
        // Clicking the selected row again clears the selection; clicking any other row moves the
        // selection to it.
        if (itemLastSelectedId == data.idItem)
        {
            itemLastSelectedId = 0;
        }
        else
        {
            itemLastSelectedId = data.idItem;
        }
        // The reload makes GetCellViewSize run again, so the newly selected row grows to 588 and
        // the previously selected row shrinks back to 238.
        scoreMallEnhancedScroller.ReloadData();
        scoreMallEnhancedScroller.ScrollRect.verticalNormalizedPosition += 0.00001f;

        // In a Unity ScrollRect a vertical normalized position of 0 is the bottom, so selecting
        // the last row scrolls all the way down to show its expanded detail.
        if(itemLastSelectedId > 0 && integralData.CheckIsLastItemInItemListByIdItem(itemLastSelectedId, isScoreAbleItemCheck))
        {
            scoreMallEnhancedScroller.ScrollRect.verticalNormalizedPosition = 0;
        }
    }

    void ShowItemDetail(ScoreMallShopItemData data)
    {
        listPanel.SetActive(false);
        titleScoreMall.SetActive(false);

        detailPanel.SetActive(true);
        titleItemDetail.SetActive(true);

        // This cached item is what BtnBuyPressed, BtnCannotBuyPressed and Init's re-queries read
        // later.
        integralData.cachedShopItemData = data;

        // Counts at or above the configured ScoreMallSufficentAmount show a fixed string in blue
        // instead of a number. With a threshold of 100, a count of 150 shows that string, 5 shows
        // "5" in yellow, and 0 or less shows the number in red.
        if (integralData.cachedShopItemData.remainCount >= GameContents.Get().commonConfig.GetNValue("ScoreMallSufficentAmount"))
        {
            txtItemRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_detail_remain_guard);
            txtItemRemain.color = colorBlue;
        }
        else
        {
            txtItemRemain.text = integralData.cachedShopItemData.remainCount.ToString();
            if(integralData.cachedShopItemData.remainCount <= 0)
            {
                txtItemRemain.color = colorRed;
            }
            else
            {
                txtItemRemain.color = colorYellow;
            }
        }

        if (integralData.cachedShopItemData.persionalRemainCount >= GameContents.Get().commonConfig.GetNValue("ScoreMallSufficentAmount"))
        {
            txtItemRemainWeelky.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_detail_remain_guard);
            txtItemRemainWeelky.color = colorBlue;
        }
        else
        {
            txtItemRemainWeelky.text = integralData.cachedShopItemData.persionalRemainCount.ToString();
            if (integralData.cachedShopItemData.persionalRemainCount <= 0)
            {
                txtItemRemainWeelky.color = colorRed;
            }
            else
            {
                txtItemRemainWeelky.color = colorYellow;
            }
        }

        // 个人限购的刷新周期
        switch(integralData.cachedShopItemData.personalResetType)
        {
            case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_DAY:
                labelItemPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeDay);
                break;
            case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_WEEK:
                labelItemPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeWeek);
                break;
            case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_MONTH:
                labelItemPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeMonth);
                break;
            case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_NONE:
                labelItemPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeNone);
                break;
            default:
                labelItemPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeNone);
                break;
        }

        // Buying needs enough score and stock left in both the overall and the personal count; if
        // any check fails, the cannot-buy button replaces the buy button.
        if ((integralData.iTotalIntegral < integralData.cachedShopItemData.integral)
            || (integralData.cachedShopItemData.remainCount <= 0)
            || (integralData.cachedShopItemData.persionalRemainCount <= 0))   // 如果已被买完了也不能购买
        {
            btnBuy.gameObject.SetActive(false);
            btnNotEnoughScore.gameObject.SetActive(true);
        }
        else
        {
            btnBuy.gameObject.SetActive(true);
            btnNotEnoughScore.gameObject.SetActive(false);
        }

        // Only the two known item types fill the name, description and image; any other type
        // leaves these fields as they were.
        if (integralData.cachedShopItemData.type == (int)ScoreMallShopItemType.TypeItem)
        {
            imgItem.SetItemImage(integralData.cachedShopItemData.idItem);
            ItemType item = ND.GetItemInfoByTypeId(integralData.cachedShopItemData.idItem);
            if(item != null)
            {
                itemNameText.text = item.szName;
                txtItemDescription.text = item.szDesc;
            }
            else
            {
                itemNameText.text = ND.GET_STR(ENG_STRING_ID.eStr_scoreMallDefaultItemName) + integralData.cachedShopItemData.idItem;
                txtItemDescription.text = string.Empty;
            }
        }
        else if (integralData.cachedShopItemData.type == (int)ScoreMallShopItemType.TypeAppItem)
        {
            AppItem item = GameContents.Get().appItemConfig.GetItemById( integralData.cachedShopItemData.idItem);
            if (item != null)
            {
                itemNameText.text =  item.name;
                txtItemDescription.text = item.desc;
                // The large image path is preferred, and the normal path is used when the large
                // one is null or empty.
                string path = item.path_big;
                if(String.IsNullOrEmpty(path))
                {
                    path = item.path;
                }

                imgItem.SetImage(path);

            }
            else
            {
                itemNameText.text = integralData.cachedShopItemData.idItem.ToString();
            }
        }
    }

    // 切换页面时，下一个刷新时，为了详细界面还在的话，重新显示一次
    void ShowCachedItemDetail()
    {
        //integralData.cachedShopItemData  已经是另外有改变了自己是不知道商品是否有刷新的
        integralData.cachedShopItemData = integralData.GetShopItemByIdItem(integralData.cachedShopItemData.idItem, isScoreAbleItemCheck);
        // The lookup above swaps the cache for the matching item in the current filtered list, so
        // the counts shown are fresh. It reads idItem from the old cache first, so the cache must
        // be set on entry. If the item is no longer in the list, the cache becomes null and the
        // detail is not redrawn.
        if (integralData.cachedShopItemData != null)
        {
            ShowItemDetail(integralData.cachedShopItemData);
        }
    }

    public override void BtnReturnClick()
    {
        // Return first closes an open detail panel and stays in the mall; only a second return,
        // from the list, leaves the window through the base class.
        if (detailPanel.activeSelf)
        {
            listPanel.SetActive(true);
            titleScoreMall.SetActive(true);

            detailPanel.SetActive(false);
            titleItemDetail.SetActive(false);

            CloseDetailPanel();

            scoreMallEnhancedScroller.ReloadData();
            scoreMallEnhancedScroller.ScrollRect.verticalNormalizedPosition += 0.001f;
        }
        else
        {
            base.BtnReturnClick();
        }
    }

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);
        integralData = AppManager.Get().integralData;

        // A fresh entry is one with no init info, or with an empty list that is not a return. It
        // resets the filter to all items, clears the cached lists and the selection, and scrolls
        // to the top. A return from another dialog keeps all of these.
        if (initInfo == null || (initInfo.infos.Count == 0 && !bIsReturn))
        {
            isScoreAbleItemCheck = false;
            btnAbleItems.gameObject.SetActive(true);
            btnAllItems.gameObject.SetActive(false);

            integralData.ClearScoreMallItemsCache();
            integralData.ShopScoreAbleItemsListCleanUp();
            itemLastSelectedId = 0;

            // 从新进来重置视图位置到最上
            scoreMallEnhancedScroller.ScrollRect.verticalNormalizedPosition = 1;
        }

        // ResetUI sets iMaxPage to 0 before page 1 is requested, so the first reply raises it to
        // 1.
        ResetUI();
        RefreshScore();

        // The delegate has to be in place before any reply arrives, because the reply handler
        // reloads the scroller through it.
        scoreMallEnhancedScroller.Delegate = this;

        SendQuery(1);

        if (initInfo != null && initInfo.infos.Count > 0)
        {
            for (int i = 0; i < initInfo.infos.Count; i++)
            {
                string info = initInfo.infos[i];
                // Both markers re-query the page that holds the cached item, so its counts are
                // refreshed after a purchase or an order. This reads
                // cachedShopItemData.iPageIndex, so the item must have been cached before this
                // window reopened.
                if (info.Contains("ShowItemDetailCallbackFromExchangeSuccess"))
                {
                    // 先刷新一次购买成功的那一个道具
                    MsgIntegral.SendMsgQueryIntegralShopItemC2S(integralData.cachedShopItemData.iPageIndex, CountPerPage);
                }
                else if (info.Contains("ReturnFromPlaceOrder"))
                {
                    MsgIntegral.SendMsgQueryIntegralShopItemC2S(integralData.cachedShopItemData.iPageIndex, CountPerPage);
                }
            }
        }

        
    }

    // 从服务器拉取数据
    public void SetData()
    {
        // Rebuilds the rows from the data integralData already holds; no request is sent from
        // here.
        scoreMallEnhancedScroller.ReloadData();
        scoreMallEnhancedScroller.ScrollRect.verticalNormalizedPosition += 0.00001f;
        isReceiving = false;
    }

    public void ResetUI()
    {
        CloseDetailPanel();
        maxPosition = 0;

        iMaxPage = 0;
    }

    /// <summary>
    /// Switching the filter only reloads what is already held and asks the server for nothing new.
    /// </summary>
    public void ButtonAbleClicked()
    {
        isScoreAbleItemCheck = true;
        btnAbleItems.gameObject.SetActive(false);
        btnAllItems.gameObject.SetActive(true);

        SetData();
    }

    public void ButtonAllItemsClicked()
    {
        isScoreAbleItemCheck = false;
        btnAbleItems.gameObject.SetActive(true);
        btnAllItems.gameObject.SetActive(false);

        SetData();
    }

    public void CloseDetailPanel()
    {
        listPanel.SetActive(true);
        titleScoreMall.SetActive(true);

        detailPanel.SetActive(false);
        titleItemDetail.SetActive(false);
    }

    /// <summary>
    /// The checks run in order: score first, then total stock, then personal stock, so only the
    /// first reason that applies is shown.
    /// </summary>
    public void BtnCannotBuyPressed()
    {
        if (integralData.cachedShopItemData == null)
            return;

        if(integralData.cachedShopItemData.integral > integralData.iTotalIntegral)
        {
            ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy));
        }
        else if(integralData.cachedShopItemData.remainCount <= 0)
        {
            ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain));
        }
        else if(integralData.cachedShopItemData.persionalRemainCount <= 0)
        {
            switch (integralData.cachedShopItemData.personalResetType)
            {
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_DAY:
                    // The tip combines the reset period's wording with the personal limit count
                    // through string.Format.
                    ND.ShowTip(string.Format(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallPersonalRemain_NoRemain), ND.GET_STR(ENG_STRING_ID.eStr_scoreMall_personal_reset_day), integralData.cachedShopItemData.personalItemCount));
                    break;
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_WEEK:
                    ND.ShowTip(string.Format(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallPersonalRemain_NoRemain), ND.GET_STR(ENG_STRING_ID.eStr_scoreMall_personal_reset_week), integralData.cachedShopItemData.personalItemCount));
                    break;
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_MONTH:
                    ND.ShowTip(string.Format(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallPersonalRemain_NoRemain), ND.GET_STR(ENG_STRING_ID.eStr_scoreMall_personal_reset_month), integralData.cachedShopItemData.personalItemCount));
                    break;
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_NONE:
                    ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain1));
                    break;
                default:
                    ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain1));
                    break;
            }
        }
        else
        {
            ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain1));
        }
    }

    /// <summary>
    /// Opens the place-order dialog with the item id as its only info string, written in decimal.
    /// </summary>
    public void BtnBuyPressed()
    {
        if (integralData.cachedShopItemData == null)
            return;

        CppMsgStrInfo initInfo = new CppMsgStrInfo();

        initInfo.infos.Add(integralData.cachedShopItemData.idItem.ToString());

        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder, initInfo, 
            AppMainScene.EnumSubDlgAppCommon.ScoreMall);
    }

    void RefreshScore()
    {
        // Reads the score through AppManager rather than the integralData field, because the
        // listener added in Awake can fire before Init has set that field.
        scoreNumText.text = AppManager.Get().integralData.iTotalIntegral.ToString();
    }

    // 获取总数
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // Reports no rows until Init has assigned integralData.
        if (integralData == null)
            return 0;

        return integralData.GetShopItemsCount(isScoreAbleItemCheck);
    }

    // 获取对应尺寸
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        // The expanded height goes only to the row whose id equals a non-zero itemLastSelectedId.
        ScoreMallShopItemData shopData = integralData.GetShopItemByIndex(dataIndex, isScoreAbleItemCheck);

        // 选中高度
        if (itemLastSelectedId > 0 && shopData.idItem == itemLastSelectedId)
        {                 
            return cellWithDetailHeight;
        }

        return cellHeight;
    }

    // 获取显示View
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The cell prefab is loaded once per window and reused for every row.
        if (itemPrefab == null)
        {
            itemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ScoreMall/ScoreMallList2.prefab").GetComponent<ScoreMallItemCellView2>();

        }

        // The scroller recycles views, so every view is filled again and gets its click delegate
        // reassigned each time it is handed out.
        ScoreMallItemCellView2 cellView = scoreMallEnhancedScroller.GetCellView(itemPrefab) as ScoreMallItemCellView2;

        cellView.SetData(integralData.GetShopItemByIndex(dataIndex, isScoreAbleItemCheck));

        cellView.onClickDele = OnItemSelected;

        return cellView;
    }
}

public class GUIMyScore : GUIBaseWindow, IEnhancedScrollerDelegate
{
    public  Text scoreNumText;

    public EnhancedScroller scroller;
    protected ScoreInfoListItemCellView itemPrefab;
    /// <summary>
    /// A null list counts as zero rows; Reset sets it back to null.
    /// </summary>
    protected SmallList<ScoreInfoListItemData> infoListItemData;

    // Use this for initialization
    void Awake () {

        MessageHelper.AddListener(MessageName.IntegralChange, RefreshScore);
    }

    void OnDestroy () {
        MessageHelper.RemoveListener(MessageName.IntegralChange, RefreshScore);
    }

    void Start () {
    }
        
    // Update is called once per frame
    void Update () {
    }

    #region GUI回调
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // Init markers are handled before the score is refreshed and before base.Init runs.
        if(initInfo != null && initInfo.infos.Count > 0)
        {
            for(int i = 0; i < initInfo.infos.Count; i++)
            {
                if (initInfo.infos[i].Contains("CallbackFromServerSelection"))
                {
                    EditActorCallbackFromServerSelection();
                }
            }
        }

        RefreshScore();

        scroller.Delegate = this;

        base.Init(initInfo, bIsReturn);
    }

    public void SetData()
    {
        Reset();
    }

    public void ShowScoreMall()
    {
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMall, null, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
    }

    public void EditActorCallbackFromServerSelection()
    {
        CppMsgStrInfo initInfo = new CppMsgStrInfo();
        initInfo.infos.Add("CallbackFromServerSelection");
        // Opens the edit-actor dialog with the same marker passed along in its init info.
        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallEditActor, initInfo, 
            AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder);
    }
    
    #endregion

    #region 查询Update刷新显示

    void RefreshScore()
    {
        scoreNumText.text = AppManager.Get().integralData.iTotalIntegral.ToString();
    }

    void Reset()
    {
        infoListItemData = null;
    }

    // 获取总数
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        if (infoListItemData == null)
            return 0;

        return infoListItemData.Count;
     }

    // 获取对应尺寸
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return 122;
    }

    // 获取显示View
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        if (itemPrefab == null)
        {
            itemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ScoreMall/MyScoreList.prefab").GetComponent<ScoreInfoListItemCellView>();

        }

        ScoreInfoListItemCellView cellView = scroller.GetCellView(itemPrefab) as ScoreInfoListItemCellView;

        cellView.SetData(infoListItemData[dataIndex]);

        return cellView;
    }

    #endregion
}
