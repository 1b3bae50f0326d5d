/*
 * Keeps the enemy records for one group list next to their buttons, which the inherited dic stores
 * by id. Entries reuse SocialFriendButton. Online enemies rise to the top and offline ones sink to
 * the bottom. Totals, online counts and whether the list may show all come from the record list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameLogic.LogicObj;

public class SocialEnemyListGroupCtrler : SocialListGroupCtrlerBase 
{	
    /// <summary>
    /// Gains a record only when its button was made, so its count matches the buttons created by
    /// Add.
    /// </summary>
    List<Enemy> data = new List<Enemy>();
    
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public override void ClearOldData()
    {
        base.ClearOldData();
        data.Clear();
    }

    /// <summary>
    /// AddObj creates the entry under the enemy's name. Nothing is stored if the object has no
    /// SocialFriendButton. An id added twice appears twice in data but maps to the newest button in
    /// dic.
    /// </summary>
    public void Add(GameLogic.LogicObj.Enemy fdata)
    {
        SocialFriendButton button = AddObj(fdata.szName).GetComponent<SocialFriendButton>();
        if(button)
        {
            button.SetData(fdata);
            data.Add(fdata);
            dic[fdata.id] = button;            
            if (fdata.bOnLine)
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
    /// The enemy must already be in data, since the record found by id gets its bOnLine
    /// overwritten. That stored value is what GetOnlineNum counts.
    /// </summary>
    public void SetOnlineState(GameLogic.LogicObj.Enemy fdata)
    {
        Enemy curData = data.Find(item =>  (item.id.Equals(fdata.id)));
        curData.bOnLine = fdata.bOnLine;
        SocialFriendButton button = null;
        
        if(dic.TryGetValue(fdata.id, out button))
        {
            if (fdata.bOnLine)
            {
                button.SetData(fdata);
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
    /// <summary>
    /// Counts stored records whose bOnLine is true, e.g. 5 records with 2 online gives 2.
    /// </summary>
    public int GetOnlineNum()
    {
        return data.FindAll(item => item.bOnLine).Count;
    }

    public int GetTotalNum()
    {
        return data.Count;
    }

    /// <summary>
    /// Shows only when asked and at least one record exists; otherwise hides.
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
