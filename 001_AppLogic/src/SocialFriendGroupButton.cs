/*
 * Header of a friend group: it keeps the online and total counts for its
 * SocialFriendListGroupCtrler and opens or closes that list. The counts come from the base class
 * and are redrawn by Refresh after each change.
 */
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine;
using UnityEngine.UI;

public class SocialFriendGroupButton : SocialGroupButtonBase
{
    public SocialFriendListGroupCtrler listController;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// 添加朋友
    /// </summary>
    /// <param name="friendData"></param>
    public void Add(Friend friendData)
    {
        listController.Add(friendData);
        // The total is re-read from the list, while online is counted up by one for an online
        // friend.
        total = listController.GetTotalNum();
        if (friendData.bOnLine)
        {
            online++;
        }
        Refresh();
        // This also moves an offline friend's button to the bottom, which Add alone does not do.
        listController.SetOnlineState(friendData);
    }

    /// <summary>
    /// 改变好友在线状态
    /// </summary>
    /// <param name="friendData"></param>
    public void ChangeOnlineState(Friend friendData)
    {
        //将数据插到群或者最底端
        listController.SetOnlineState(friendData);
        // The online count is recounted from the list instead of being adjusted, so repeated state
        // messages cannot make it drift.
        RefreshOnlineNumState();
        Refresh();
    }

    public void RefreshOnlineNumState()
    {
        online = listController.GetOnlineNum();
    }

    public void ButtonClicked()
    {
        if (isShowing == true)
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
        // Zeroes both counts and empties the list before the header is redrawn.
        online = 0;
        total = 0;
        listController.ClearOldData();
        Refresh();
    }
}
