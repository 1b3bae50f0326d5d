/*
 * Fills one expandable score mall row. SetData clears the recycled view, writes the name, image,
 * description, price, both stock counts and the personal reset period, and decides whether the buy
 * button or the cannot-buy button shows. The detail panel opens only when the row's item id equals
 * GUIScoreMall.itemLastSelectedId, so the selection is kept by the window, not by the cell. The
 * buy button caches the item in integralData and opens the place-order dialog, and the cannot-buy
 * button shows the reason in a tip.
 */
using UnityEngine;
using Base;
using DataConfig;
using CppMsg;
using AppLogic;
using AppLogic.MainScene.ScoreMall;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;
using AppLogic.MainScene.Integral;

public class ScoreMallItemCellView2 : EnhancedScrollerCellView
{
    public delegate void OnClickDelegate(ScoreMallShopItemData data);

    public OnClickDelegate onClickDele;
    public Text itemNameText;
    public Text itemScorePriceText;
    public Text itemRemainNumberText;

    public ImageLoading imgItem;
    public Image imgBg;
    public Image imgBgSelected;

    public GameObject detailPanel;
    public Text txtItemDescription;
    public Text txtItemPersonalRemaining;
    public Text txtMyScore;

    public Button btnBuy;
    public Button btnCannotBuy;
    public Text txtBtnCannotBuyNoEnoughScore;
    public Text txtBtnCannotBuyNoRemain;

    /// <summary>
    /// Shows the reset period of the personal limit.
    /// </summary>
    public Text lblPersonalRemain;

    private ScoreMallShopItemData data;
    private AppItem smItem;

    private static readonly Color colorRed = new Color(1.0f, 0.094f, 0.094f);
    private static readonly Color colorYellow = new Color(1.0f, 0.61f, 0.0f);
    private static readonly Color colorBlue = new Color(0.42f, 0.53f, 0.98f);
    private static readonly Color colorGreen = new Color(0f, 1f, 0.2353f);

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public ScoreMallShopItemData ShopItemData
    {
        get
        {
            return data;
        }
    }

    public void SetData(ScoreMallShopItemData itemData)
    {
        Reset();

        data = itemData;

        // Buying stays allowed unless one of three checks below clears this flag: no overall
        // stock, no personal stock, or not enough score.
        bool isShowBtnBuy = true;

        switch (itemData.type)
        {
            case (int)ScoreMallShopItemType.TypeItem:
                imgItem.SetItemImage(itemData.idItem);
                ItemType item = ND.GetItemInfoByTypeId(itemData.idItem);
                if (item != null)
                {
                    itemNameText.text = item.szName;
                    txtItemDescription.text = item.szDesc;
                }
                else
                {
                    itemNameText.text = itemData.idItem.ToString();
                }
                break;
            case (int)ScoreMallShopItemType.TypeAppItem:
                smItem = GameContents.Get().appItemConfig.GetItemById(data.idItem);
                if (smItem != null)
                {
                    itemNameText.text = smItem.name;

                    string path = smItem.path;

                    imgItem.SetImage(path);

                    txtItemDescription.text = smItem.desc;
                }
                else
                {
                    itemNameText.text = itemData.idItem.ToString();
                }
                break;
        }



        itemScorePriceText.text = itemData.integral.ToString();
        // Counts at or above ScoreMallSufficentAmount show a fixed string in blue. Smaller counts
        // show the number, in red at 0 or below, which blocks buying, and in green otherwise.
        if (itemData.remainCount >= GameContents.Get().commonConfig.GetNValue("ScoreMallSufficentAmount"))
        {
            itemRemainNumberText.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_detail_remain_guard);
            itemRemainNumberText.color = colorBlue;
        }
        else
        {
            itemRemainNumberText.text = itemData.remainCount.ToString();
            if (itemData.remainCount <= 0)
            {
                isShowBtnBuy = false;

                txtBtnCannotBuyNoRemain.gameObject.SetActive(true);
                itemRemainNumberText.color = colorRed;
            }
            else
            {
                itemRemainNumberText.color = colorGreen;
            }
        }

        if (itemData.persionalRemainCount >= GameContents.Get().commonConfig.GetNValue("ScoreMallSufficentAmount"))
        {
            txtItemPersonalRemaining.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_detail_remain_guard);
            txtItemPersonalRemaining.color = colorBlue;
        }
        else
        {
            txtItemPersonalRemaining.text = itemData.persionalRemainCount.ToString();
            if (itemData.persionalRemainCount <= 0)
            {
                isShowBtnBuy = false;

                txtBtnCannotBuyNoRemain.gameObject.SetActive(true);
                txtItemPersonalRemaining.color = colorRed;
            }
            else
            {
                txtItemPersonalRemaining.color = colorGreen;
            }
        }

        // The score check runs last, so it overrides the stock text. For a price of 500 with a
        // score of 300 and no stock left, the cannot-buy button shows the not-enough-score text
        // and the no-stock text is hidden.
        if (itemData.integral > AppManager.Get().integralData.iTotalIntegral)
        {
            isShowBtnBuy = false;

            txtBtnCannotBuyNoEnoughScore.gameObject.SetActive(true);
            txtBtnCannotBuyNoRemain.gameObject.SetActive(false);
        }

        switch (itemData.personalResetType)
        {
            case (int) ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_DAY:
                lblPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeDay);
                break;
            case (int) ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_WEEK:
                lblPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeWeek);
                break;
            case (int) ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_MONTH:
                lblPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeMonth);
                break;
            case (int) ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_NONE:
                lblPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeNone);
                break;
            default:
                lblPersonalRemain.text = ND.GET_STR(ENG_STRING_ID.eStr_andcamp_score_mall_ResetTypeNone);
                break;
        }

        // The player's total score is written into every row, so a reload is enough to refresh it.
        txtMyScore.text = AppManager.Get().integralData.iTotalIntegral.ToString();

        // Exactly one of the two buttons is shown, based on the flag worked out above.
        btnBuy.gameObject.SetActive(isShowBtnBuy);
        btnCannotBuy.gameObject.SetActive(!isShowBtnBuy);

        // Reset has already hidden the selected look and the detail panel, so only the row that
        // matches the window's selected id turns them back on.
        if(GUIScoreMall.itemLastSelectedId > 0 && GUIScoreMall.itemLastSelectedId == data.idItem)
        {
            imgBg.gameObject.SetActive(false);
            imgBgSelected.gameObject.SetActive(true);
            detailPanel.SetActive(true);
        }
    }

    public void OnClicked()
    {
        // The panel opens at once, before the window reacts; the window's reload then calls
        // SetData again, which keeps the panel open only if this row is still the selected one.
        detailPanel.SetActive(true);

        if (onClickDele != null)
            onClickDele(data);
    }

    public void OnClickBuyButton()
    {
        if (data == null)
            return;

        // The item is cached before the dialog opens, because GUIScoreMall's Init later reads this
        // cached item's page index when the order flow returns to it.
        AppManager.Get().integralData.cachedShopItemData = data;

        CppMsgStrInfo initInfo = new CppMsgStrInfo();

        initInfo.infos.Add(data.idItem.ToString());

        AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder, initInfo,
            AppMainScene.EnumSubDlgAppCommon.ScoreMall);
    }

    public void OnClickCannotBuyButton()
    {
        if (data == null)
            return;

        // The checks run in this order: total stock, then personal stock, then score. This differs
        // from GUIScoreMall.BtnCannotBuyPressed, which checks score first.
        if (data.remainCount <= 0)
        {
            ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain));
        }
        else if(data.persionalRemainCount <= 0)
        {
            switch (data.personalResetType)
            {
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_DAY:
                    ND.ShowTip(string.Format(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallPersonalRemain_NoRemain), ND.GET_STR(ENG_STRING_ID.eStr_scoreMall_personal_reset_day), data.personalItemCount));
                    break;
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_WEEK:
                    ND.ShowTip(string.Format(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallPersonalRemain_NoRemain), ND.GET_STR(ENG_STRING_ID.eStr_scoreMall_personal_reset_week), data.personalItemCount));
                    break;
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_MONTH:
                    ND.ShowTip(string.Format(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallPersonalRemain_NoRemain), ND.GET_STR(ENG_STRING_ID.eStr_scoreMall_personal_reset_month), data.personalItemCount));
                    break;
                case (int)ScoreMallShopItemResetType.INTEGRAL_SHOP_ITEM_UPDATE_TYPE_PER_NONE:
                    ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain1));
                    break;
                default:
                    ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain1));
                    break;
            }
        }
        else if(data.integral > AppManager.Get().integralData.iTotalIntegral)
        {
            ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy));
        }
        else
        {
            ND.ShowTip(ND.GET_STR(ENG_STRING_ID.eStr_scoreMallCannotBuy_NoRemain1));
        }
    }

   /// <summary>
   /// Returns the view to the collapsed, unselected state, with empty texts and both personal and
   /// score texts set to "0".
   /// </summary>
   private void Reset()
    {
        detailPanel.SetActive(false);

        imgItem.SetNull();
        data = null;
        smItem = null;

        itemNameText.text = string.Empty;
        itemScorePriceText.text = string.Empty;
        itemRemainNumberText.text = string.Empty;

        txtItemPersonalRemaining.text = "0";
        txtMyScore.text = "0";
        txtItemDescription.text = string.Empty;

        imgBg.gameObject.SetActive(true);
        imgBgSelected.gameObject.SetActive(false);

        txtBtnCannotBuyNoEnoughScore.gameObject.SetActive(false);
        // The no-stock text is visible by default; SetData hides it only in the not-enough-score
        // case, and it stays out of sight whenever the cannot-buy button is hidden.
        txtBtnCannotBuyNoRemain.gameObject.SetActive(true);
    }
}
