/*
 * Drives a recycled vertical social list and its jump-to-top button. Refreshes come from direct
 * Flush calls or from the WndSocialListItem message, which can re-sort the data or switch the
 * category that mySocialManager shows, and the cell count is read from GetSoicalAmount. Scrolling
 * into the middle of the list shows the button, and Update hides it after 3 seconds. A double
 * click or the button refills the list from the first cell. Each refresh zeroes the scroll
 * elasticity, and Update restores it to 0.1 on a later half-second tick.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSocialList : MonoBehaviour
{
    public LoopVerticalScrollRect loopVerticalScrollRect;
    private RectTransform mContent;
    public Button btnTotop;

    /// <summary>
    /// Set by each refresh so that Update skips one half-second tick before restoring elasticity.
    /// </summary>
    private bool bChange = false;

    private float lastTime = 0.0f;

    /// <summary>
    /// True while the button is shown by scrolling; Update hides it 3 seconds after m_fCurrentTime.
    /// </summary>
    private bool bClosBtn = false;
    private float m_fCurrentTime = -1f;

    private bool bClick = false;
    private float m_fCurrentTimeClick = -1f;

    
    RectTransform Content
    {
        get
        {
            if (mContent == null)
                mContent = loopVerticalScrollRect.content;
            return mContent;
        }
    }


    /// <summary>
    /// The pool prefab is replaced only when the pool has at least one entry; the button starts
    /// hidden.
    /// </summary>
    void Awake()
    {
        MessageHelper.AddListener<int, int>(MessageName.WndSocialListItem, Callback);
        loopVerticalScrollRect.onValueChanged.AddListener(onValueChanged);

        if (loopVerticalScrollRect.prefabPool.poolInfo.Length >= 1)
        {
            string strPath = "Prefab/GUI/SocialView/WndSocialListItem.prefab";
            loopVerticalScrollRect.prefabPool.poolInfo[0].prefab = ResManager.LoadAsset<GameObject>(strPath);
        }

        btnTotop.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int, int>(MessageName.WndSocialListItem, Callback);
    }

    public void onValueChanged(Vector2 v)
    {
        Debug.Log(v);

        float fv = loopVerticalScrollRect.verticalNormalizedPosition;

        // Shows the button when the normalized position is strictly between 0 and 1 or below
        // -1.0E-45; at either end it hides the button and cancels the timed hide.
        if ( fv > float.Epsilon && fv < 1f || fv < -1.0E-45f)
        {
            m_fCurrentTime = Time.realtimeSinceStartup;

            bClosBtn = true;

            ShowToTop();
        }
        else
        {
            bClosBtn = false;

            btnTotop.gameObject.SetActive(false);
        }
    }

    public void ShowToTop()
    {
        btnTotop.gameObject.SetActive(true);
    }

    public void BtnToTop()
    {
        btnTotop.gameObject.SetActive(false);
        GameManager gameMgr = GameManager.Instance;
        // Resets the manager before reading the count, then refills from cell 0.
        gameMgr.mySocialManager.Reset();
        loopVerticalScrollRect.totalCount = gameMgr.mySocialManager.GetSoicalAmount();
        loopVerticalScrollRect.RefillCells(0, true);

        loopVerticalScrollRect.elasticity = 0f;
        bChange = true;
    }

    /// <summary>
    /// Ignored while inactive. Flush type 1 re-sorts by nType and refreshes cells in place, type 2
    /// switches the shown category by nType and refreshes, and any other value does nothing.
    /// </summary>
    private void Callback(int nFlushType, int nType = 0)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        
        if (nFlushType == 1)
        {
            FlushSortData(nType);
            FlushList();
            return;
        }

        if (nFlushType == 2)
        {
            GameManager gameMgr = GameManager.Instance;
            switch ((GameLogic.LogicObj.SocialListItemType)nType)
            {
                case GameLogic.LogicObj.SocialListItemType.Social_Friend:
                    {
                        gameMgr.mySocialManager.ChangeFriend();
                        FlushList();
                    }
                    break;
                case GameLogic.LogicObj.SocialListItemType.Social_SchoolMember:
                    {
                        gameMgr.mySocialManager.ChangeSchool();
                        FlushList();
                    }
                    break;
                case GameLogic.LogicObj.SocialListItemType.Social_Partner:
                    {
                        gameMgr.mySocialManager.ChangePartner();
                        FlushList();
                    }
                    break;

                case GameLogic.LogicObj.SocialListItemType.Social_Contact:
                    {
                        gameMgr.mySocialManager.ChangeContact();
                        FlushList();
                    }
                    break;

                case GameLogic.LogicObj.SocialListItemType.Social_Enemy:
                    {
                        gameMgr.mySocialManager.ChangeEnemy();
                        FlushList();
                    }
                    break;
            }
        }
    }

    void Update()
    {
        // Each scroll event moves m_fCurrentTime, so the button hides once 3 seconds of real time
        // pass without scrolling.
        if (bClosBtn && (Time.realtimeSinceStartup - m_fCurrentTime > 3f))
        {
            btnTotop.gameObject.SetActive(false);
            bClosBtn = false;
        }


        // The rest runs once per 0.5 s of accumulated game time. For example, after a refresh the
        // first tick only clears bChange, so elasticity returns to 0.1 on the next tick, 0.5 to 1
        // s later.
        lastTime += Time.deltaTime;

        if (lastTime >= 0.5f)
        {
            lastTime = 0f;
        }
        else
        {
            return;
        }

        if (bChange)
        {
            bChange = false;
            return;
        }

        loopVerticalScrollRect.elasticity = 0.1f;
    }

    /// <summary>
    /// Type 0 sorts all five lists, types 1 to 5 sort only friend, member, partner, contact or
    /// enemy data, and other values sort nothing; nothing happens without a GameManager instance.
    /// </summary>
    public void FlushSortData(int nSortType = 0)
    {
        GameManager gameMgr = GameManager.Instance;

        if (gameMgr != null)
        {
            if (nSortType == 0)
            {
                gameMgr.friendData.SortListByOnlineFlag();
                gameMgr.memberData.SortListByOnlineFlag();
                gameMgr.partnerData.SortListByOnlineFlag();
                gameMgr.contactData.SortListByOnlineFlag();
                gameMgr.enemyData.SortListByOnlineFlag();
            }
            else
            if (nSortType == 1)
            {
                gameMgr.friendData.SortListByOnlineFlag();
            }
            else
            if (nSortType == 2)
            {
                gameMgr.memberData.SortListByOnlineFlag();
            }
            else
            if (nSortType == 3)
            {
                gameMgr.partnerData.SortListByOnlineFlag();
            }
            else
            if (nSortType == 4)
            {
                gameMgr.contactData.SortListByOnlineFlag();
            }
            else
            if (nSortType == 5)
            {
                gameMgr.enemyData.SortListByOnlineFlag();
            }
        }
    }

    /// <summary>
    /// Updates the count and re-populates the existing child cells through their own Flush, without
    /// refilling from the first cell.
    /// </summary>
    public void FlushList()
    {
        btnTotop.gameObject.SetActive(false);
        GameManager gameMgr = GameManager.Instance;
        loopVerticalScrollRect.totalCount = gameMgr.mySocialManager.GetSoicalAmount();
        
        for (int i = 0; i < Content.childCount; ++i)
        {
            WndSocialListItem item =  Content.GetChild(i).GetComponent<WndSocialListItem>();
            if (item != null)
            {
                item.Flush();
            }
        }
        loopVerticalScrollRect.elasticity = 0f;
        bChange = true;
    }

    /// <summary>
    /// Drops a pending click, sorts every list, and with nFlag 1 clears all cells before refilling
    /// from index 0.
    /// </summary>
    public void Flush(int nFlag = 0)
    {
        ClearnClick();

        GameManager gameMgr = GameManager.Instance;

        FlushSortData();

        if (nFlag == 1)
        {
            loopVerticalScrollRect.ClearCells();
        }

        loopVerticalScrollRect.totalCount = gameMgr.mySocialManager.GetSoicalAmount();
        loopVerticalScrollRect.RefillCells(0, true);

        loopVerticalScrollRect.elasticity = 0f;
        bChange = true;
    }

    public void ClearnClick()
    {
        bClick = false;
        m_fCurrentTimeClick = -1f;
    }

    /// <summary>
    /// Two calls within 0.3 s of real time jump to the top. A later second call starts a new pair
    /// instead, and a call while inactive drops the pending click.
    /// </summary>
    public void DoubleClick()
    {
        if (!gameObject.activeSelf)
        {
            ClearnClick();
            return;
        }

        if (bClick)
        {
            if (Time.realtimeSinceStartup - m_fCurrentTimeClick <= 0.300f)
            {
                BtnToTop();
                ClearnClick();
            }
            else
            {
                bClick = true;
                m_fCurrentTimeClick = Time.realtimeSinceStartup;
            }
            return;
        }

        bClick = true;
        m_fCurrentTimeClick = Time.realtimeSinceStartup;
    }
}
