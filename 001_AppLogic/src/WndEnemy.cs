/*
 * Shows the enemy list as a pool of SocialFriendButton rows under m_Layout. Flush sorts the enemy
 * data by online flag, reuses existing rows, creates missing ones from a lazily loaded prefab,
 * hides rows past the list length and shows m_TxtTip when the list is empty. A row's pigeon
 * callback records the chosen entry, which GetCurrent returns, and then fires onSelectAction; each
 * Flush clears that selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using GameLogic;

public class WndEnemy : MonoBehaviour
{
    List<SocialFriendButton> m_GridList = new List<SocialFriendButton>();
    private SocialFriendButton _prefab;
    public UnityEngine.UI.VerticalLayoutGroup m_Layout;
    public Text m_TxtTip;

    /// <summary>
    /// Loaded from resources on first use and kept afterwards.
    /// </summary>
    public SocialFriendButton Prefab
    {
        get
        {
            if (_prefab == null)
            {
                _prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/SocialView/SocialFriendButton.prefab").GetComponent<SocialFriendButton>();
            }
            return _prefab;
        }
    }

    GameLogic.LogicObj.SocialDataBase m_SocialDataBase = null;

    public UnityEngine.Events.UnityAction onSelectAction = null;

    public void Flush()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        m_SocialDataBase = null;
        GameManager gameMgr = GameManager.Instance;

        if (gameMgr.enemyData == null)
            return;

        if (null == gameMgr.enemyData.EnemyList)
            return;

        gameMgr.enemyData.SortListByOnlineFlag();

        int count = gameMgr.enemyData.EnemyList.Count;

        // Rows left over from a longer earlier list are hidden, e.g. with 5 rows and 3 enemies,
        // rows 3 and 4 are hidden.
        for (int i = count; i < m_GridList.Count; i++)
        {
            m_GridList[i].gameObject.SetActive(false);
        }

        if (count <= 0)
        {
            m_TxtTip.gameObject.SetActive(true);
        }
        else
        {
            m_TxtTip.gameObject.SetActive(false);
        }

        for (int i = 0; i < count; ++i)
        {
            SocialFriendButton obj = null;

            if (i < m_GridList.Count)
            {
                obj = m_GridList[i];
            }
            else
            {
                obj = GameObject.Instantiate(Prefab).GetComponent<SocialFriendButton>();
                obj.transform.SetParent(m_Layout.transform, false);
                m_GridList.Add(obj);

                // Wired only when the row is created; reused rows keep this handler.
                obj.pigeonCallback = new SocialFriendButton.PigeonCallBack(PigeonCallBack);
            }

            if (!obj.gameObject.activeSelf)
            {
                obj.gameObject.SetActive(true);
            }

            var datEu = gameMgr.enemyData.EnemyList[i];

            // A null entry leaves its row active without new data.
            if (null == datEu)
                continue;

            if (datEu.bOnLine)
            {
                obj.SetData(datEu);
                obj.SetOnline();
            }
            else
            {
                obj.SetData(datEu);
                obj.SetOffline();
            }
        }
    }

    public GameLogic.LogicObj.SocialDataBase GetCurrent()
    {
        return m_SocialDataBase;
    }

    /// <summary>
    /// Called by a row; stores the chosen entry before notifying, so onSelectAction can read it
    /// through GetCurrent.
    /// </summary>
    private void PigeonCallBack(GameLogic.LogicObj.SocialDataBase obj)
    {
        m_SocialDataBase = obj;
        if (onSelectAction != null)
        {
            onSelectAction();
        }
    }
}
