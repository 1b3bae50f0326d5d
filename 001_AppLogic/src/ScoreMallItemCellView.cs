/*
 * Fills one plain score mall row with the name, image, price and stock of a shop item, and passes
 * clicks back through onClickDele. SetData always calls Reset first, so a recycled view carries
 * nothing over from the item it showed before.
 */
using UnityEngine;
using Base;
using DataConfig;
using CppMsg;
using AppLogic;
using AppLogic.MainScene.ScoreMall;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class ScoreMallItemCellView : EnhancedScrollerCellView
{
    public  delegate void OnClickDelegate(ScoreMallShopItemData data);

    public OnClickDelegate onClickDele;
    public Text itemNameText;
    public Text itemScorePriceText;
    public Text itemRemainNumberText;

    public ImageLoading imgItem;

    private ScoreMallShopItemData data;
    private AppItem smItem;

    private static readonly Color colorRed = new Color(1.0f, 0.1f, 0.1f);
    private static readonly Color colorYellow = new Color(1.0f, 0.61f, 0.0f);
    private static readonly Color colorBlue = new Color(0.42f, 0.53f, 0.98f);

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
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
        // Clearing first matters because the scroller reuses views; an item of an unknown type
        // ends up with an empty name and no image.
        Reset();

        data = itemData;

        switch (itemData.type)
        {
            case (int)ScoreMallShopItemType.TypeItem:
                // For ordinary items the name comes from the item table, and the numeric id is
                // shown in its place when the table has no entry.
                imgItem.SetItemImage(itemData.idItem);
                ItemType item = ND.GetItemInfoByTypeId(itemData.idItem);
                if(item != null)
                {
                    itemNameText.text = item.szName;
                }
                else
                {
                    itemNameText.text = itemData.idItem.ToString();
                }
                break;
            case (int)ScoreMallShopItemType.TypeAppItem:
                smItem = GameContents.Get().appItemConfig.GetItemById(data.idItem);
                if(smItem != null)
                {
                    itemNameText.text = smItem.name;

                    string path = smItem.path;

                    imgItem.SetImage(path);
                }
                else
                {
                    itemNameText.text = itemData.idItem.ToString();
                }                
                break;
        }

        

        itemScorePriceText.text = itemData.integral.ToString();
        // Counts at or above ScoreMallSufficentAmount show a fixed string in blue; smaller counts
        // show the number, in red at 0 or below and in yellow otherwise.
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
	            itemRemainNumberText.color = colorRed;
	        }
	        else
	        {
	            itemRemainNumberText.color = colorYellow;
	        }
	    }

        // The view is made active again in case it was hidden while it sat unused in the scroller.
        if(!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);
    }

    public void OnClicked()
    {
        // Nothing happens on a click if no delegate has been assigned.
        if (onClickDele != null)
            onClickDele(data);
    }

    private void Reset()
    {
        imgItem.SetNull();
        data = null;
        smItem = null;

        itemNameText.text = string.Empty;
        itemScorePriceText.text = string.Empty;
        itemRemainNumberText.text = string.Empty;
    }
}
