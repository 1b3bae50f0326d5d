/*
 * Shows one score history record: its name, its change, and its timestamp turned into a date
 * written as year-month-day without leading zeros.
 */
using UnityEngine;
using Base;
using DataConfig;
using CppMsg;
using AppLogic;
using AppLogic.MainScene.ScoreMall;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class ScoreInfoListItemCellView : EnhancedScrollerCellView
{
    public Text itemNameText;
    public Text itemDateText;
    public Text itemChangeText;
    
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public  void SetData(ScoreInfoListItemData itemData)
    {
        itemNameText.text = itemData.name;
        itemDateText.text = Base.TimeStamp.StampToDateTime(itemData.timestamp).ToString("yyyy-M-d");
        itemChangeText.text = itemData.change.ToString();
    }
}
