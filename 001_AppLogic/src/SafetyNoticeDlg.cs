/*
 * Shows the stored notice list in a recycling vertical scroll view whose cell count is the length
 * of TimeAndDataList. Awake loads the item prefab into the scroll view's pool before Start, and
 * Start or Init then fills the cells. Leaving the dialog marks every notice read and refreshes the
 * top-panel badge.
 */
using System;
using UnityEngine;
using MyGUI;
using UnityEngine.UI;
using MarchingBytes;

public class SafetyNoticeDlg : GUIBaseWindow
{
    public LoopVerticalScrollRect loopVerticalScrollRect;
    // 面板
    public GameObject panelNone;

    // Use this for initialization
    void Start()
    {
        Flush();        
    }

    void Awake()
    {
        m_SubDlgReturnToAppCommon = AppLogic.AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn;
        EasyObjectPool pool = loopVerticalScrollRect.prefabPool;
        // The prefab is assigned only when the pool has exactly one entry; other pool setups keep
        // what they hold.
        if (pool.poolInfo.Length == 1)
        {
            string prefab = "Prefab/GUI/SafetyNoticeDlg/SafetyNoticeItem.prefab";
            pool.poolInfo[0].prefab = ResManager.LoadAsset<GameObject>(prefab);
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // A return to this dialog keeps its current cells; only a fresh open refills them.
        if (bIsReturn == false)
        {
            Flush();
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    public override void Flush()
    {
        loopVerticalScrollRect.ClearCells();

        // The row count includes day headers, so it can exceed the number of notices.
        loopVerticalScrollRect.totalCount = Singleton<AppManager>.Instance.safetyNoticeData.TimeAndDataList.Count;
        loopVerticalScrollRect.RefillCells(0, true);

        if (loopVerticalScrollRect.totalCount <= 0)
        {
            panelNone.SetActive(true);
            
        }else
        {
            panelNone.SetActive(false);
        }
    }

    public override void BtnReturnClick()
    {
        // Saves every notice as read before closing, so the badge refresh afterwards sees no
        // unread items.
        Singleton<AppManager>.Instance.safetyNoticeData.ReadAll();

        base.BtnReturnClick();

        AppLogic.MainScene.Common.GuiMainTopPanel.FlashNoticeState();
    }

    public void TestAddMessage()
    {
        System.Random ran = new System.Random();

        int testNum = ran.Next(1, 16);

        // Adds 28 unread notices with types 1–28; each AddData call re-sorts and rebuilds
        // TimeAndDataList before the refill below.
        for (int i = 1; i < 29; i++)
        {
            SafetyNotice data = new SafetyNotice();

            data.State = 0;
            data.NotifyType = i;
            data.Passport = "demoaccount01";
            data.TimeStamp = Base.TimeStamp.GetNowTimeStamp();
            data.Param = "demoaccount02";

            Singleton<AppManager>.Instance.safetyNoticeData.AddData(data);
        }

        loopVerticalScrollRect.totalCount = Singleton<AppManager>.Instance.safetyNoticeData.TimeAndDataList.Count;
        loopVerticalScrollRect.RefillCells(0, true);
    }

    public void ClearAll()
    {
        // Clears the data and file, then only empties the cells; totalCount and the empty-state
        // panel are updated on the next Flush.
        Singleton<AppManager>.Instance.safetyNoticeData.ClearAll();

        loopVerticalScrollRect.ClearCells();
    }
}
