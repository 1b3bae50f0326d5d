/*
 * Keeps the Friend records of one group together with their buttons, which are created through the
 * base class's AddObj and indexed in dic by friend id. Online friends move to the top and offline
 * ones to the bottom when their state changes. The counts are recomputed from data on each query.
 */
using System;
using System.Collections.Generic;
using GameLogic;
using GameLogic.LogicObj;
using UnityEngine;

/// <summary>
/// 真正用于容纳button的父物体
/// </summary>
public class SocialFriendListGroupCtrler : SocialListGroupCtrlerBase
{
    /// <summary>
    /// Records in the order they were added; GetOnlineNum and GetTotalNum count from this list.
    /// </summary>
    private List<Friend> data = new List<Friend>();
    public override void ClearOldData()
    {
        base.ClearOldData();
        data.Clear();
    }

    public void Add(Friend fdata)
    {
        GameObject obj = AddObj(fdata.szName);
        SocialFriendButton friendButton = obj.GetComponent<SocialFriendButton>();
        // If the created object has no SocialFriendButton, the friend is neither recorded nor
        // counted.
        if (friendButton)
        {
            friendButton.SetData(fdata);
            data.Add(fdata);
            // Assigning through the indexer replaces a button already stored under the same id.
            dic[fdata.id] = friendButton;
            if (fdata.bOnLine)
            {
                friendButton.SetOnline();
                MoveToTop(friendButton.gameObject);
            }
            else
            {
                friendButton.SetOffline();
            }
        }
    }

    public void SetOnlineState(Friend fdata)
    {
        // Expects the friend to have been added already; for an unknown id Find returns null.
        data.Find(item => item.id.Equals(fdata.id)).bOnLine = fdata.bOnLine;
        SocialFriendButton friendButton = null;
        if (dic.TryGetValue(fdata.id, out friendButton))
        {
            if (fdata.bOnLine)
            {
                // An online button takes the new record, while an offline one keeps its earlier
                // record.
                friendButton.SetData(fdata);
                friendButton.SetOnline();
                MoveToTop(friendButton.gameObject);
            }
            else
            {
                friendButton.SetOffline();
                MoveToBottom(friendButton.gameObject);
            }
        }
    }

    public int GetOnlineNum()
    {
        return data.FindAll(item => item.bOnLine == true).Count;
    }
    public int GetTotalNum()
    {
        return data.Count;
    }

    public override void Show(bool flag)
    {
        // Keeps the group hidden while it has no friends, whatever flag is passed.
        if (flag && GetTotalNum() > 0)
        {
            base.Show(true);
        }
        else
        {
            base.Show(false);
        }
    }

}
