/*
 * Keeps the client's list of task messages and a per-task-type settings list that is saved as JSON
 * lines under the persistent data path. Network handlers feed tasks in through AddTaskInfo,
 * UpdateTaskInfo, UpdateTaskInfoStep and RemoveTaskInfo. List views then call SortData and read
 * tasks by index or id. Init must run before settings are read or saved, because LoadSettingData
 * sets the file path that SaveTaskSettingToFile writes to. Settings are matched by task type and
 * tasks by idtask, each with a linear scan that returns the first match.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Base;
using LitJson;
using NetMsg;


public class TaskManager
{
    /// <summary>
    /// Per-task-type user preference. A nonzero showTaskNotice makes a NOT_START task start
    /// directly from the list instead of opening the notice dialog.
    /// </summary>
    public class TaskInfoSetting
    {
        public uint tasktype;
        public uint showTaskNotice;

        /// <summary>
        /// Copies the values into this existing instance, so any reference already held in
        /// taskSettingeList sees the new values.
        /// </summary>
        public void Copy(TaskInfoSetting tmp)
        {
            tasktype = tmp.tasktype;
            showTaskNotice = tmp.showTaskNotice;
        }
    }

    public class TaskInfoCache
    {
        public uint idtask;
        public uint number;

        public void Copy(TaskInfoCache tmp)
        {
            idtask = tmp.idtask;
            number = tmp.number;

        }
    }

    /// <summary>
    /// Live tasks. Expired tasks are never added, and UpdateTaskInfo removes a known task once its
    /// new state is EXPIRED or AWARDED.
    /// </summary>
    private List<MsgTaskInfo> taskList = new List<MsgTaskInfo>();
    private List<TaskInfoCache> taskCacheList = new List<TaskInfoCache>();

    /// <summary>
    /// Filled from the settings file by LoadSettingData and written back in full on every
    /// UpdateSettingByTaskType.
    /// </summary>
    private List<TaskInfoSetting> taskSettingeList = new List<TaskInfoSetting>();

    /// <summary>
    /// Set by LoadSettingData; SaveTaskSettingToFile writes to whatever value it holds at the time.
    /// </summary>
    private string strTaskSettingPath = "";

    public uint State = 0;

#region ==任务单个缓存==
    public void LoadCacheData()
    {
    }

    private TaskInfoCache GetTaskCacheByTaskID(uint idtask)
    {
        int nCount = taskCacheList.Count;
        for (int i = 0; i < nCount; ++i)
        {
            if (taskCacheList[i].idtask == idtask)
            {
                return taskCacheList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Adds the entry by reference if no cache has this id, otherwise copies its values into the
    /// existing one, then saves.
    /// </summary>
    private void UpdateCacheByTaskID(uint idtask, TaskInfoCache taskInfoCache)
    {
        TaskInfoCache taskInfoTmp = GetTaskCacheByTaskID(idtask);
        if (taskInfoTmp == null)
        {
            taskCacheList.Add(taskInfoCache);
        }
        else
        {
            taskInfoTmp.Copy(taskInfoCache);
        }
        SaveCacheToFile();
    }

    private void SaveCacheToFile()
    {
    }

    public string WriteListToText(int nIndex)
    {
        return JsonMapper.ToJson(taskCacheList[nIndex]);
    }
#endregion//==任务单个缓存==

#region ==任务设置==
    public void LoadSettingData()
    {
        strTaskSettingPath = PahtUtils.PersistentDataPath() + "/UserSetting/_taskSetting.txt";
        // The directory is created if absent so that later saves to this path have a folder to
        // write into.
        string strDir = Path.GetDirectoryName(strTaskSettingPath);
        if (!Directory.Exists(strDir))
        {
            Directory.CreateDirectory(strDir);
        }

        if (FileUtils.IsFileExist(strTaskSettingPath))
        {
            ArrayList arrForDrawing = null;
            // Each element is parsed as one JSON object. A type that appears twice is kept twice,
            // and GetTaskSettingByTaskType will only ever return the first.
            if (FileUtils.ReadStringFromFile(strTaskSettingPath, ref arrForDrawing))
            {
                int nCount = arrForDrawing.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    TaskInfoSetting TaskInforTmp = JsonMapper.ToObject<TaskInfoSetting>(arrForDrawing[i] as string);
                    if (TaskInforTmp != null)
                    {
                        taskSettingeList.Add(TaskInforTmp);
                    }
                }
            }
        }
        SortData();
    }

    public TaskInfoSetting GetTaskSettingByTaskType(uint tasktype)
    {
        int nCount = taskSettingeList.Count;
        for (int i = 0; i < nCount; ++i)
        {
            if (taskSettingeList[i].tasktype == tasktype)
            {
                return taskSettingeList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Upserts by tasktype: a new type is appended by reference and a known type has its values
    /// copied in. In both cases the whole list is written back to disk.
    /// </summary>
    public void UpdateSettingByTaskType(TaskInfoSetting taskInfoCache)
    {
        TaskInfoSetting taskInfoTmp = GetTaskSettingByTaskType(taskInfoCache.tasktype);
        if (taskInfoTmp == null)
        {
            taskSettingeList.Add(taskInfoCache);
        }
        else
        {
            taskInfoTmp.Copy(taskInfoCache);
        }
        SaveTaskSettingToFile();
    }

    private void SaveTaskSettingToFile()
    {
        // Writes Count lines, asking WriteSettingListToText for each index, so each line is one
        // serialized setting in the same shape LoadSettingData reads back.
        FileUtils.WriteListToTextFile(strTaskSettingPath, taskSettingeList.Count, WriteSettingListToText);
    }

    public string WriteSettingListToText(int nIndex)
    {
        return JsonMapper.ToJson(taskSettingeList[nIndex]);
    }
#endregion//==任务设置==

    /// <summary>
    /// Clears only the task list; settings and cached entries are kept.
    /// </summary>
    public void Reset()
    {
        taskList.Clear();
    }

    public void Init()
    {
        LoadSettingData();
    }

    public void TestData()
    {
        for (uint i = 1; i <= 3; ++i)
        {
            MsgTaskInfo taskinfo = new MsgTaskInfo();
            taskinfo.idtask = i;
            taskList.Add(taskinfo);
        }
    }

    public int GetTaskAmount()
    {
        return taskList.Count;
    }

    /// <summary>
    /// Returns null instead of throwing for an index outside 0..Count-1, so view cells can ask for
    /// any index.
    /// </summary>
    public MsgTaskInfo GetTaskInfoByIndex(int nIndex)
    {
        if (nIndex >= 0 && nIndex < taskList.Count)
        {
            return taskList[nIndex];
        }
        return null;
    }

    public MsgTaskInfo GetTaskInfoByID(uint nID)
    {
        int nCount = taskList.Count;
        for (int i = 0; i < nCount; ++i)
        {
            if (taskList[i].idtask == nID)
            {
                return taskList[i];
            }
        }
        return null;
    }

	/// <summary>
	/// Expired tasks are not stored, but a social-share task still triggers both share queries even
	/// when it is expired.
	/// </summary>
	public void AddTaskInfo(MsgTaskInfo taskInfo)
    {
        if (taskInfo.state != MsgTaskInfo.State.EXPIRED)
        {
            taskList.Add(taskInfo);
        }
        if (taskInfo.tasktype == (uint)EnumTaskType.SocialShare)
        {
            AppLogic.MsgQueryShareTaskInfoC2SHandler.QueryShareTaskInfoC2S(taskInfo.idtask);
            AppLogic.MsgQueryFinishedShareTaskInfoC2SSHandler.FinishTask(taskInfo.idtask);
        }
    }

    /// <summary>
    /// A known id is overwritten in place unless the new state is EXPIRED or AWARDED, which removes
    /// it. An unknown id goes through AddTaskInfo, which rejects only EXPIRED, so an unknown
    /// AWARDED task is added.
    /// </summary>
    public void UpdateTaskInfo(MsgTaskInfo taskInfo)
    {
        MsgTaskInfo msgTaskInfo = GetTaskInfoByID(taskInfo.idtask);
        if (msgTaskInfo != null)
        {
            if (taskInfo.state != MsgTaskInfo.State.EXPIRED &&
                taskInfo.state != MsgTaskInfo.State.AWARDED)
            {
                msgTaskInfo.Copy(taskInfo);
            }
            else
            {
                taskList.Remove(msgTaskInfo);
            }
        }
        else
        {
            AddTaskInfo(taskInfo);
        }
    }

    /// <summary>
    /// Stores the step and promotes NOT_START to STARTED once it is positive. For example, nStep 2
    /// on a NOT_START task gives STARTED with step 2, while nStep 0 leaves it NOT_START. A negative
    /// nStep wraps to a large uint through the cast.
    /// </summary>
    public void UpdateTaskInfoStep(uint unTaskId, int nStep)
    {
        MsgTaskInfo taskInfo = GetTaskInfoByID(unTaskId);
        if (taskInfo != null)
        {
            taskInfo.step = (uint)nStep;
            if (taskInfo.state == MsgTaskInfo.State.NOT_START &&
                taskInfo.step > 0)
            {
                taskInfo.state = MsgTaskInfo.State.STARTED;
            }
        }
    }

    public void RemoveTaskInfo(uint idtask)
    {
        MsgTaskInfo msgTaskInfo = GetTaskInfoByID(idtask);
        if (msgTaskInfo != null)
        {
            taskList.Remove(msgTaskInfo);
        }
    }

    /// <summary>
    /// Orders FINISHED tasks first, then STARTED, then the rest by ascending state value; within
    /// one state, tasks go by ascending idtask. For example, FINISHED id 5, STARTED id 2 and
    /// NOT_START id 1 sort in that order regardless of their ids.
    /// </summary>
    public void SortData()
    {
        if (taskList.Count > 1)
        {
			taskList.Sort(delegate(MsgTaskInfo left, MsgTaskInfo right)
		    {
			    int ret = -1;
			    int l = (int)left.state;
			    int r = (int)right.state;
			    // The same object compares equal. Two entries with the same state and idtask also
			    // return 0 further down.
			    if (left == right)
			    {
				    return 0;
			    }
			    //已完成
			    if (l == (int)MsgTaskInfo.State.FINISHED && r != (int)MsgTaskInfo.State.FINISHED)
			    {
				    return ret;
			    }
			    if (l != (int)MsgTaskInfo.State.FINISHED && r == (int)MsgTaskInfo.State.FINISHED)
			    {
				    return 1;
			    }
			    //进行中
			    if (l == (int)MsgTaskInfo.State.STARTED && r != (int)MsgTaskInfo.State.STARTED)
			    {
				    return ret;
			    }
			    if (l != (int)MsgTaskInfo.State.STARTED && r == (int)MsgTaskInfo.State.STARTED)
			    {
				    return 1;
			    }
			    //其他
			    if (l > r)
			    {
				    return 1;
			    }
			    else if (l == r && left.idtask > right.idtask)
			    {
				    return 1;
			    }
			    else if (l == r && left.idtask == right.idtask)
			    {
				    return 0;
			    }
			    return ret;
		    });
        }
    }

    /// <summary>
    /// Returns the first task of that type in the current list order, which depends on the last
    /// SortData.
    /// </summary>
    public MsgTaskInfo GetTaskInfoByByTaskType(uint tasktype)
    {
        int nCount = taskList.Count;
        for (int i = 0; i < nCount; ++i)
        {
            if (taskList[i].tasktype == tasktype)
            {
                return taskList[i];
            }
        }
        return null;
    }

    public void TestUpdate()
    {
        MsgTaskInfo taskinfo = new MsgTaskInfo();
        taskinfo.idtask = 1;
        taskinfo.tasktype = 3;
        taskinfo.begintime = 10;
        taskinfo.endtime = 12;
        taskinfo.data = 0;
        UpdateTaskInfo(taskinfo);
    }

    /// <summary>
    /// Values are cast to uint to compare with MsgTaskInfo.tasktype, and to int for the share
    /// presets in TaskShareMgr.
    /// </summary>
    public enum EnumTaskType
    {
        AandQ = 1,              //问卷调查
        Survey = 2,
        SocialShare = 3,　//社区分享
        Guide = 4,            //新手指导
    }
}
