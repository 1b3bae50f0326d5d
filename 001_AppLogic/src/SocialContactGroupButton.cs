/*
 * Header button for the contact group. It feeds contacts into its SocialContactListGroupCtrler and
 * keeps the inherited total and online counters in line with that controller's records. It also
 * toggles the list open or closed and swaps the two arrow icons to match.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic.LogicObj;

public class SocialContactGroupButton : SocialGroupButtonBase 
{
    public SocialContactListGroupCtrler listController = null; 
    
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Total is re-read from the controller after the add, while online is bumped by one.
    /// SetOnlineState runs last so an offline contact is also moved to the bottom of the list.
    /// </summary>
    public void Add(GameLogic.LogicObj.Contact  contactData)
    {
        listController.Add(contactData);
        total = listController.GetTotalNum();        
        if(contactData.bOnLine)
        {
            online++;
        }
        
        Refresh();
        listController.SetOnlineState(contactData);
    }
    
    /// <summary>
    /// Online is recounted from the controller's records instead of adjusted by one, so repeated
    /// reports for the same contact cannot drift the count.
    /// </summary>
    public void ChangeOnlineState(GameLogic.LogicObj.Contact contactData)
    {
        listController.SetOnlineState(contactData);
        RefreshOnlineNumState();
        Refresh();
    }
    
    public void RefreshOnlineNumState()
    {
        online = listController.GetOnlineNum();
    }
    
    /// <summary>
    /// isShowing flips even when the controller refuses to show an empty list, so the arrows follow
    /// the click rather than what is visible.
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
