/*
 * Header button for the enemy group, run the same way as the contact group but over Enemy records.
 * It keeps the inherited total and online counters in line with its SocialEnemyListGroupCtrler. It
 * also shows or hides the list and swaps the two arrow icons.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic.LogicObj;

public class SocialEnemyGroupButton : SocialGroupButtonBase 
{
    public SocialEnemyListGroupCtrler listController = null; 
    
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Total comes from the controller's count after the add, online is incremented by one. The
    /// final SetOnlineState moves an offline enemy to the bottom.
    /// </summary>
    public void Add(GameLogic.LogicObj.Enemy    enemyData)
    {
        listController.Add(enemyData);
        total = listController.GetTotalNum();        
        if(enemyData.bOnLine)
        {
            online++;
        }
        
        Refresh();
        listController.SetOnlineState(enemyData);
    }
    
    /// <summary>
    /// Online is recounted from the controller's records, so a repeated state report cannot push
    /// the count off.
    /// </summary>
    public void ChangeOnlineState(GameLogic.LogicObj.Enemy enemyData)
    {
        listController.SetOnlineState(enemyData);
        RefreshOnlineNumState();
        Refresh();
    }
    
    public void RefreshOnlineNumState()
    {
        online = listController.GetOnlineNum();
    }
    
    /// <summary>
    /// The flag and arrows flip on every click even if the controller keeps an empty list hidden.
    /// </summary>
    public void  ButtonClicked()
    {
        if(isShowing)
        {
            listController.Show(false);
            isShowing = false;
            arrow1.SetActive(true);
            arrow2.SetActive(false);
        }
        else
        {
            listController.Show(true);           
            isShowing = true;
            arrow1.SetActive(false);
            arrow2.SetActive(true);
        }
    }

    public void ClearOldData()
    {
        online = 0;
        total = 0;
        listController.ClearOldData();
        Refresh();
    } 
}
