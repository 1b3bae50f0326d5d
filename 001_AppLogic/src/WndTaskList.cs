/*
 * Scrolling list of the user's tasks, built on ScrollView with WndTaskChild rows whose count comes
 * from TaskManager. OpenTaskMain and FlushNetWork query the server when no tasks are held, then
 * sort the tasks, refresh the count and the empty-list tip, and redraw the rows. Clicking a row
 * opens the task detail dialog with that task's id.
 */
using System;
using UnityEngine;

using NetMsg;
using UnityEngine.UI;

class WndTaskList : ScrollView
{

    public GameObject tipBg;
    /// <summary>
    /// Instantiates the list prefab under the parent at unit scale, zero anchored position and zero
    /// size delta. Returns null if the prefab or its instance is missing.
    /// </summary>
    public static WndTaskList AddToParent(Transform tfParent)
    {
        
        GameObject goPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Task/WndTaskList.prefab");
        if (goPrefab != null)
        {
            GameObject go = UnityEngine.Object.Instantiate(goPrefab) as GameObject;
            if (go != null)
            {
                RectTransform rt = go.GetComponent<RectTransform>();
                rt.SetParent(tfParent);
                rt.localScale = Vector3.one;
                rt.anchoredPosition = new Vector2(0f, 0f);
                rt.gameObject.SetActive(true);
                rt.sizeDelta = new Vector2(0f, 0f);
				return go.GetComponent<WndTaskList>();
            }
        }
        return null;
    }

    protected override void Awake()
    {
        itemTemplate = ResManager.LoadAsset<GameObject>("Prefab/GUI/Task/WndTaskChild.prefab");
        base.Awake();
        mLoopScrollRect.m_FlushCellIndex += new Action<Transform, int>(FlushCellIndex);
        mLoopScrollRect.autoRelocate = false;

		// Clears TaskManager's task list, so the count starts at 0 until tasks arrive and a
		// refresh runs.
		Singleton<GameManager>.Instance.taskManager.Reset();
        mLoopScrollRect.totalCount = Singleton<GameManager>.Instance.taskManager.GetTaskAmount();
    }

    public void OpenTaskMain( bool bIsReturn)
    {
        // The task query is sent only when no tasks are held. The count set below reflects the
        // list as it stands at this call.
        if (Singleton<GameManager>.Instance.taskManager.GetTaskAmount() <= 0)
        {
            AppLogic.MsgQueryTaskC2SHandler.QueryTaskC2S();
        }

        // The open-panel message is sent only on a fresh open, not when returning to this view.
        if (!bIsReturn)
        {
            AppLogic.MsgOpenTaskPannelC2SHandler.QueryTaskC2S();
        }

        Singleton<GameManager>.Instance.taskManager.SortData();
        mLoopScrollRect.totalCount = Singleton<GameManager>.Instance.taskManager.GetTaskAmount();
        if (mLoopScrollRect.totalCount <= 0)
            tipBg.SetActive(true);
        else
            tipBg.SetActive(false);

        FlushChild();
    }

    public void FlushNetWork()
    {
        if (Singleton<GameManager>.Instance.taskManager.GetTaskAmount() <= 0)
        {
            AppLogic.MsgQueryTaskC2SHandler.QueryTaskC2S();
        }
        
        Singleton<GameManager>.Instance.taskManager.SortData();
        mLoopScrollRect.totalCount = Singleton<GameManager>.Instance.taskManager.GetTaskAmount();
        if (mLoopScrollRect.totalCount <= 0)
            tipBg.SetActive(true);
        else
            tipBg.SetActive(false);
        FlushChild();
    }

    /// <summary>
    /// Each recycled row gets the click handler and its new index before Flush, because Flush reads
    /// the task at that index.
    /// </summary>
    public void FlushCellIndex(Transform Item, int nIndex)
    {
        WndTaskChild WndTaskChildTmp = Item.GetComponent<WndTaskChild>();
        if (WndTaskChildTmp != null)
        {
            WndTaskChildTmp.SetClick(ItemClick);
            WndTaskChildTmp.FlushCellIndex(nIndex);
            WndTaskChildTmp.Flush();
        }
    }

    public void ItemClick(int nIndex, ViewCell viewCell)
    {
        //点击任务
        MsgTaskInfo taskInfoTmp = Singleton<GameManager>.Instance.taskManager.GetTaskInfoByIndex(nIndex);
        if (taskInfoTmp != null)
        {
            CppMsg.CppMsgStrInfo cppMsgStrInfo = new CppMsg.CppMsgStrInfo();
            // The id is passed as a string because the detail window reads it back with
            // Convert.ToUInt32 from the first info entry.
            cppMsgStrInfo.infos.Add(taskInfoTmp.idtask.ToString());
            AppLogic.AppMainScene.ShowDlg(AppLogic.AppMainScene.EnumSubDlg.TaskInfoDlg, cppMsgStrInfo, AppLogic.AppMainScene.EnumSubDlg.MeDlg, false);
        }
    }

}
