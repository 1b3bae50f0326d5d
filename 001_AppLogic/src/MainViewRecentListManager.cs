/*
 * Feeds the recent-login server records into an EnhancedScroller, acting as its delegate. Refresh2
 * pulls RecentList from the game manager and shows at most three rows unless show-all is set. It
 * then fetches online status and reloads the rows again. Each row comes from a lazily loaded
 * prefab and is wired back here for clicks, deletes and drag forwarding. Deleting records updates
 * the stored data and raises onDeleteAllLog once nothing remains.
 */
using UnityEngine;
using System.Collections;
using Data;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine.UI;

public class MainViewRecentListManager : MonoBehaviour
    , EnhancedUI.EnhancedScroller.IEnhancedScrollerDelegate 
{
    public delegate void OnDeleteAllLogDele();

    public OnDeleteAllLogDele onDeleteAllLog;
    List<RecentLoginServerXmlData> _data;

    public EnhancedScroller myScroller;
    public Button showAllButton;

    RecentButtonCellView prefab;
    bool isShowAll = false;

	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    public delegate void OnCellClickDelegate(int id);
    public OnCellClickDelegate onCellClick;

    void CellClicked(ServerScrollerData data)
    {
        // Stores the chosen server and marks the login as coming from the recent list, then
        // notifies onCellClick with the row id and broadcasts the server name.
        Singleton<GameManager>.Instance.lastServerScrollerData = data;
        Singleton<GameManager>.Instance.IsLoginFromRecentList = true;
        if (onCellClick != null)
        {
            onCellClick(data.id);
        }
        MessageHelper.Broadcast(MessageName.SelectGameServerFinish, Singleton<GameManager>.Instance.lastServerScrollerData.name);
    }

    public void Refresh2()
    {
        GameManager gameMgr = Singleton<GameManager>.Instance;

        _data = gameMgr.serverListData.RecentList;

        // The button appears only while collapsed and with more than three records; for example,
        // five records show three rows plus the button.
        showAllButton.gameObject.SetActive(!isShowAll && _data.Count > 3);
        // An empty list hides this object, which also keeps the online-status coroutine below from
        // starting.
        if (_data.Count == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }



        myScroller.Delegate = this;
        myScroller.ReloadData();
        // Scrolls back to the top after reloading.
        myScroller.ScrollRect.verticalNormalizedPosition = 1.0f;

        if (this.gameObject.activeInHierarchy)
        {
            StartCoroutine(SetOnlineStatus());
        }
    }

    public void ShowAll()
    {
        showAllButton.gameObject.SetActive(false);
        LocalRefresh(true);
    }

    public void LocalRefresh(bool showallFlag)
    {
        // The flag is set before reloading because GetNumberOfCells reads it to choose between
        // three rows and all rows.
        isShowAll = showallFlag;
        myScroller.Delegate = this;
        myScroller.ReloadData();
    }

    public void Reset()
    {
        isShowAll = false;
    }

    void OnDelete(RecentLoginServerXmlData data)
    {
        GameManager gameMgr = Singleton<GameManager>.Instance;

        gameMgr.serverListData.DelLoginRecord(data.name, data.showname, data.playername);

        // Rows are reloaded after the record is removed; onDeleteAllLog fires if no records
        // remain, including when RecentList is null.
        myScroller.ReloadData();

        if (gameMgr.serverListData.RecentList == null || gameMgr.serverListData.RecentList.Count == 0)
        {
            if (onDeleteAllLog != null)
            {
                onDeleteAllLog();
            }
        }
    }

    public void OnDeleteAll()
    {
        // Asks for confirmation; records are cleared only when the dialog returns Ok.
        ND.ShowOkCancel(ND.GET_STR(20056u), OnDeleteAllCallback);
    }

    void OnDeleteAllCallback(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            Singleton<GameManager>.Instance.serverListData.ClearLoginRecord();

            myScroller.ReloadData();

            if (onDeleteAllLog != null)
            {
                onDeleteAllLog();
            }
        }
    }

    void OnItemDragCallback(UnityEngine.EventSystems.PointerEventData data)
    {
        // Drag events from rows are forwarded to the ScrollRect, so dragging on a row still
        // scrolls the list.
        myScroller.ScrollRect.OnDrag(data);
    }

    void OnItemBeginDragCallback(UnityEngine.EventSystems.PointerEventData data)
    {
        myScroller.ScrollRect.OnBeginDrag(data);
    }

    void OnItemEndDragCallback(UnityEngine.EventSystems.PointerEventData data)
    {
        myScroller.ScrollRect.OnEndDrag(data);
    }

    IEnumerator ReloadForOnlineStatus()
    {
        myScroller.ReloadData();

        yield return null;
    }

    IEnumerator SetOnlineStatus()
    {
        // Waits for the online-status request to finish, then reloads the rows so that cells can
        // show the new status.
        yield return StartCoroutine(Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStatus());

        yield return StartCoroutine(ReloadForOnlineStatus());
    }

    #region enhancedscroller实现

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        int tmp = _data.Count;
        // Caps the count while collapsed: 2 records give 2 rows, and 7 give 3 unless show-all is
        // on.
        if (!isShowAll && tmp > 3)
        {
            tmp = 3;
        }

        return tmp;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        // Every row is a fixed 158 units tall.
        return 158f;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The prefab is loaded once and cached; if loading fails, null is returned and loading is
        // retried on the next call.
        if (prefab == null)
        {
            GameObject tmpobj = ResManager.LoadAsset<GameObject>("Prefab/GUI/ServerDialog/RecentServerButton.prefab");
            if (tmpobj != null)
            {
                prefab = tmpobj.GetComponent<RecentButtonCellView>();
            }
        }

        if (prefab != null)
        {
            RecentButtonCellView cellView = scroller.GetCellView(prefab) as RecentButtonCellView;
            if (cellView != null)
            {
                // The scroller recycles cells, so each one is reactivated and all its callbacks
                // are reassigned on every fetch.
                cellView.gameObject.SetActive(true);
                cellView.SetData(_data[dataIndex]);
                cellView.onCellClick = CellClicked;
                cellView.onDelete = OnDelete;
                cellView.onItemDrag = OnItemDragCallback;
                cellView.onItemBeginDrag = OnItemBeginDragCallback;
                cellView.onItemEndDrag = OnItemEndDragCallback;

                return cellView;
            }
        }

        return null;
    }
    #endregion
}
