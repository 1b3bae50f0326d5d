/*
 * Holds the contact records behind one group's list and keeps them paired with their buttons
 * through the inherited id-keyed dic. Online contacts are moved to the top and offline ones to the
 * bottom. Counts and visibility are computed from the record list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameLogic.LogicObj;

public class SocialContactListGroupCtrler : SocialListGroupCtrlerBase 
{
    /// <summary>
    /// Parallel to dic: each record is added here only when its button was created. GetOnlineNum
    /// and GetTotalNum both count this list.
    /// </summary>
    List<Contact> data = new List<Contact>();

    public override void ClearOldData()
    {
        base.ClearOldData();
        data.Clear();
    }

    /// <summary>
    /// The entry is created through AddObj under the contact's name and recorded only if that
    /// object carries a SocialFriendButton. A repeated id is appended to data again, while dic
    /// keeps only the latest button.
    /// </summary>
    public void Add(GameLogic.LogicObj.Contact cdata)
    {
        SocialFriendButton button = AddObj(cdata.szName).GetComponent<SocialFriendButton>();
        if(button)
        {
            button.SetData(cdata);
            data.Add(cdata);
            dic[cdata.id] = button;            
            if (cdata.bOnLine)
            {
                button.SetOnline();
                MoveToTop(button.gameObject);
            }
            else
            {
                button.SetOffline();
            }
        }
    }

    /// <summary>
    /// The contact must already have been added, because the stored record is looked up by id and
    /// its bOnLine is overwritten. That copy is what GetOnlineNum later counts.
    /// </summary>
    public void SetOnlineState(GameLogic.LogicObj.Contact cdata)
    {
        Contact curData = data.Find(item =>  (item.id.Equals(cdata.id)));
        curData.bOnLine = cdata.bOnLine;
        SocialFriendButton button = null;
        
        if(dic.TryGetValue(cdata.id, out button))
        {
            if (cdata.bOnLine)
            {
                button.SetData(cdata);
                button.SetOnline();
                MoveToTop(button.gameObject);
            }
            else
            {
                button.SetOffline();
                MoveToBottom(button.gameObject);
            }
        }
    }

    public int GetOnlineNum()
    {
        return data.FindAll(item => item.bOnLine).Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    /// <summary>
    /// A group with no records is always hidden, even when asked to show.
    /// </summary>
    public override void Show(bool flag)
    {
        if(flag && GetTotalNum() > 0)
        {
            base.Show(true);
        }
        else
        {
            base.Show(false);            
        }
    }
}
