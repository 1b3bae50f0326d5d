/*
 * Partner list shown under the partner group button. It keeps the Partner records in data
 * alongside their buttons in dic keyed by idUser. Buttons are reordered so online partners sit at
 * the top and partners who go offline drop to the bottom.
 */
using System;
using System.Collections.Generic;
using GameLogic.LogicObj;
using Network;
using UnityEngine;
using UnityEngine.UI;

public class SocialPartnerListGroupCtrler : SocialListGroupCtrlerBase
{
    List<GameLogic.LogicObj.Partner> data = new List<GameLogic.LogicObj.Partner>();

    public override void ClearOldData()
    {
        base.ClearOldData();
        data.Clear();
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    /// <param name="pdata"></param>
    public void Add(GameLogic.LogicObj.Partner pdata)
    {
        SocialFriendButton btn = AddObj(pdata.szName).GetComponent<SocialFriendButton>();

        if (btn)
        {
            btn.SetData(pdata);
            data.Add(pdata);

            // A repeated idUser replaces the map entry, but the earlier button and record stay in
            // place.
            dic[pdata.idUser] = btn;

            // Offline buttons keep their appended last position. Online ones move to the top, so
            // the most recently added online partner comes first.
            if (pdata.bOnLine)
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
    public void SetOnlineState(GameLogic.LogicObj.Partner pdata)
    {
        // The partner must already be in data, because Find's result is used directly. Updating
        // the stored record's flag is what GetOnlineNum counts.
        data.Find(item => { return item.idUser.Equals(pdata.idUser); }).bOnLine = pdata.bOnLine;
        SocialFriendButton btn = null;
        if (dic.TryGetValue(pdata.idUser, out btn))
        {
            if (pdata.bOnLine)
            {
                // The button's data is refreshed only on coming online. Going offline changes just
                // the look and the position.
                btn.SetData(pdata);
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
            // A list with no entries is never shown, even when asked.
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
