/*
 * Lists the sub-tasks of one share task and sends each to the screen where that share happens.
 * WndTaskShareMain reads the task id from its init string. On a fresh open it resets TaskShareMgr
 * and sends two queries for that task, then hands the id to the list. A RefreshTaskShareList
 * message makes the list reread its count from TaskShareMgr and redraw. WndTaskShareList loads the
 * cell prefab and binds each recycled cell to the task id and its index. Each cell shows the title
 * with its award and either a finished mark or a share button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using AppLogic;


class WndTaskShareChild : ViewCell
{
	public Text mTxtTitle;
	public Text mTxtContent;
	public Button mBtnclick;
	public Button mFinish;
    public Text mTxtState;
	public TaskShareMgr.ShareTaskInfoCache mShareTaskInfo;

	/// <summary>
	/// Set by the list before each Flush; together with mIndex it selects the cached entry.
	/// </summary>
	public uint m_nCurrTaskId = 0;

	/// <summary>
	/// Both buttons are hidden first so a recycled cell keeps no stale state; when no entry is
	/// cached, the texts keep whatever they showed before.
	/// </summary>
	public override void Flush(int nFlush = 0)
	{
		this.gameObject.name = mIndex.ToString();

        mShareTaskInfo = TaskShareMgr.Instance.GetShareTaskInfoCaheByIndex(m_nCurrTaskId, mIndex);
		mBtnclick.gameObject.SetActive(false);
		mFinish.gameObject.SetActive(false);
		if (null != mShareTaskInfo)
		{
			DataConfig.TaskImformation_Share imformation = GameContents.Get().taskImformationShareConfig.GetTaskInfoByTasktype((uint)mShareTaskInfo.unShareTaskId);
			if (null != imformation)
			{
				// Title followed by the award, e.g. title "Share" with award 50 shows "Share +50".
				mTxtTitle.text = string.Format("{0} +{1}", imformation.title, imformation.award);
				mTxtContent.text = imformation.describe;
                if (mShareTaskInfo.bFinish)
                {
                    mFinish.gameObject.SetActive(true);
                }
                else
                {
                    mBtnclick.gameObject.SetActive(true);
                }
			}
			else
			{
				//分享数据错误
				mTxtContent.text = ND.GET_STR(30727);
			}
		}
	}

	/// <summary>
	/// 分享回调
	/// </summary>
	public void BtnShare()
	{
		// Looked up again at click time because the cell may have been rebound to another index
		// since its last Flush.
		mShareTaskInfo = TaskShareMgr.Instance.GetShareTaskInfoCaheByIndex(m_nCurrTaskId, mIndex);
		if (null != mShareTaskInfo)
		{
			if (mShareTaskInfo.unShareTaskId == TaskShareMgr.equipShare.nShareTaskId ||
				mShareTaskInfo.unShareTaskId == TaskShareMgr.monsterShare.nShareTaskId)
			{
				// Equipment and monster sharing need the online state; offline, the main dialog
				// opens and a message is added.
				if (GameManager.Instance.OnLineState)
				{
					if (mShareTaskInfo.unShareTaskId == TaskShareMgr.equipShare.nShareTaskId)
					{
						//装备分享
						AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameWndPlayer, null, AppMainScene.CurrShowDlg, false);
						// The player window is flushed after being shown so it displays current
						// data.
						GUIBaseWindow wndPlayer = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameWndPlayer);
						if (wndPlayer != null)
						{
							wndPlayer.Flush();
						}
					}
					else if (mShareTaskInfo.unShareTaskId == TaskShareMgr.monsterShare.nShareTaskId)
					{
						//怪物分享->图鉴
						AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMonsterPackage, null, AppMainScene.CurrShowDlg, false);
					}
				}
				else
				{
					//战斗劣势分享
					AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg, null, AppMainScene.CurrShowDlg, false);
					ND.ADD_MSG(30728);
				}
			}
			else if (mShareTaskInfo.unShareTaskId == TaskShareMgr.informationShare.nShareTaskId)
			{
				//资讯分享
				CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
				// The string passed in info tells InfoDlg what to show; the forum branch below
				// passes a different one.
				info.infos.Add("sharezx");
				AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.InfoDlg, info, AppMainScene.CurrShowDlg, false);
			}
			else if (mShareTaskInfo.unShareTaskId == TaskShareMgr.postShare.nShareTaskId)
			{
				//论坛分享
				CppMsg.CppMsgStrInfo info = new CppMsg.CppMsgStrInfo();
				info.infos.Add("sharelt");
				AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.InfoDlg, info, AppMainScene.CurrShowDlg, false);
			}
			else if (mShareTaskInfo.unShareTaskId == TaskShareMgr.integralboxShare.nShareTaskId)
			{
				//转盘分享
				AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.LotteryMap, null, AppMainScene.CurrShowDlg, false);
			}
		}
	}
}


class WndTaskShareList : ScrollView
{
    public uint m_nCurrTaskId;

    /// <summary>
    /// The template must be set before base.Awake. The count here uses m_nCurrTaskId as it is at
    /// Awake; Flush recomputes it once the window has set the id.
    /// </summary>
    protected override void Awake()
    {
        itemTemplate = ResManager.LoadAsset<GameObject>("Prefab/GUI/Task/WndTaskShareChild.prefab");
        base.Awake();
        // Called for each cell the loop scroll rect binds to an index.
        mLoopScrollRect.m_FlushCellIndex += new Action<Transform, int>(FlushCellIndex);
        mLoopScrollRect.autoRelocate = false;
        TaskShareMgr.Instance.Reset();
        mLoopScrollRect.totalCount = TaskShareMgr.Instance.GetChildCount(m_nCurrTaskId);
    }

    void FlushCellIndex(Transform Item, int nIndex)
    {
        WndTaskShareChild shareChild = Item.GetComponent<WndTaskShareChild>();
        if (shareChild != null)
        {
            // The id is set before FlushCellIndex and Flush, because Flush reads both the id and
            // the index.
            shareChild.m_nCurrTaskId = m_nCurrTaskId;
            shareChild.SetClick(new ViewCell.ViewCellClick(ItemClick));
            shareChild.FlushCellIndex(nIndex);
            shareChild.Flush(0);
        }
    }

    public void Flush()
    {
        mLoopScrollRect.totalCount = TaskShareMgr.Instance.GetChildCount(m_nCurrTaskId);
        FlushChild();
    }


    public void ItemClick(int nIndex, ViewCell viewCell)
    {

    }
}



/// <summary>
/// wnd
/// </summary>
class WndTaskShareMain : GUIBaseWindow
{
	public WndTaskShareList mShareList;


    private uint m_nCurrTaskId;

    public void Awake()
    {
        // Registered in Awake and removed in OnDestroy, so a destroyed window gets no more
        // refreshes.
        MessageHelper.AddListener<int>(MessageName.RefreshTaskShareList, FlushNetWork);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<int>(MessageName.RefreshTaskShareList, FlushNetWork);
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // If parsing fails nothing changes, and the list keeps its previous id.
        if (null != initInfo && initInfo.infos.Count > 0 && uint.TryParse(initInfo.infos[0], out m_nCurrTaskId))
        {
            // When returning from another dialog, the cached data is kept and the queries are not
            // sent again.
            if (bIsReturn == false)
            {
                TaskShareMgr.Instance.Reset();
                //1、查询分享任务子项
                AppLogic.MsgQueryShareTaskInfoC2SHandler.QueryShareTaskInfoC2S(m_nCurrTaskId);
                AppLogic.MsgQueryFinishedShareTaskInfoC2SSHandler.FinishTask(m_nCurrTaskId);
              
            }

            mShareList.m_nCurrTaskId = m_nCurrTaskId;
        }      
    }

    public void FlushNetWork(int nType)
    {
        // nType is ignored; every refresh redraws the whole list.
        mShareList.Flush();   
    }
}
