/*
 * Header button for the partner group. It forwards partner records to its list controller and
 * keeps the online/total counts shown by the base class in step with that list.
 */
using UnityEngine;
using UnityEngine.UI;

public class SocialPartnerGroupButton : SocialGroupButtonBase
{
    public SocialPartnerListGroupCtrler listController;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void Add(GameLogic.LogicObj.Partner partnerData)
    {
        listController.Add(partnerData);

        // total is read back from the list, while online is counted up here. ChangeOnlineState
        // recounts online from the list instead.
        total = listController.GetTotalNum();
        if (partnerData.bOnLine)
        {
            online++;
        }
        
        Refresh();

        listController.SetOnlineState(partnerData);
    }

    public void ChangeOnlineState(GameLogic.LogicObj.Partner partnerData)
    {
        listController.SetOnlineState(partnerData);
        // Recounting after the list update means a partner going from online to offline, with 3 of
        // 5 online, shows 2/5.
        RefreshOnlineNumState();
        Refresh();
    }

    public void RefreshOnlineNumState()
    {
        online = listController.GetOnlineNum();
    }

    public void ButtonClicked()
    {
        // Toggles the list; arrow1 marks the collapsed state and arrow2 the expanded state. An
        // empty list stays hidden even though isShowing becomes true.
        if (isShowing)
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
