/*
 * School member list shown under its group button. SchoolMember records are kept in data and their
 * buttons in dic keyed by id. Buttons move to the top when a member is or comes online, and to the
 * bottom when the member goes offline.
 */
using System;
using System.Collections.Generic;
using Network;
using UnityEngine;
using UnityEngine.UI;

public class SocialSchoolMemberListGroupCtrler : SocialListGroupCtrlerBase
{
    List<GameLogic.LogicObj.SchoolMember> data = new List<GameLogic.LogicObj.SchoolMember>();

	void Start () {
	
	}
	
	void Update () {
	
	}

    public override void ClearOldData()
    {
        base.ClearOldData();
        data.Clear();
    }

    public void Add(GameLogic.LogicObj.SchoolMember mdata)
    {
        SocialFriendButton btn = AddObj(mdata.szName).GetComponent<SocialFriendButton>();

        if (btn)
        {
            btn.SetData(mdata);
            data.Add(mdata);
            // A repeated id overwrites the map entry, but the older button and record remain.
            dic[mdata.id] = btn;

            // Offline members keep the appended last position, while online ones jump to the top.
            if (mdata.bOnLine)
            {
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                btn.SetOffline();
            }
        }
    }
    //同步好友的在线状态
    public void SetOnlineState(GameLogic.LogicObj.SchoolMember mdata)
    {
        // The member must already be in data, because Find's result is dereferenced directly. The
        // stored flag is what GetOnlineNum counts.
        data.Find(item => { return item.id.Equals(mdata.id); }).bOnLine = mdata.bOnLine;
        SocialFriendButton btn = null;
        if (dic.TryGetValue(mdata.id, out btn))
        {
            if (mdata.bOnLine)
            {
                // Data is re-applied to the button only when the member comes online.
                btn.SetData(mdata);
                btn.SetOnline();
                MoveToTop(btn.gameObject);
            }
            else
            {
                btn.SetOffline();
                MoveToBottom(btn.gameObject);
            }
        }
    }

    public int GetOnlineNum()
    {
        return data.FindAll(item => { return item.bOnLine; }).Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    public override void Show(bool flag)
    {
        if (flag)
        {
            // Showing is skipped while the list is empty.
            if (GetTotalNum() <= 0)
                base.Show(false);
            else
                base.Show(true);
        }
        else
        {
            base.Show(false);
        }
    }
}
