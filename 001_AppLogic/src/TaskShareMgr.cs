/*
 * Tracks, per main share task id, the child share tasks reported by the server and whether each
 * one is finished, and turns the finished count into the main task's step. AddTaskInfo and
 * UpdateFinish fill the map, and UpdateToMainTask pushes the count into
 * TaskManager.UpdateTaskInfoStep. GetShareTaskID maps a child back to its main task while that
 * child is still open. ShareSDKInfo pairs the SocialShare task type with a share kind and uses
 * value equality, so the current share can be compared with the fixed presets.
 */
using UnityEngine;
using NetMsg;
using System.Collections.Generic;

public class TaskShareMgr : Singleton<TaskShareMgr>
{
    public class ShareTaskInfoCache
    {
        public long unShareTaskId;
        public bool bFinish;
    }

    public struct ShareSDKInfo
    {
        public int unTaskId;
        public int nShareTaskId;

        public ShareSDKInfo(int unTaskId, int nShareTaskId)
        {
            this.unTaskId = unTaskId;
            this.nShareTaskId = nShareTaskId;
        }

        /// <summary>
        /// Field-by-field equality. The != operator is its exact negation, and Equals applies the
        /// same rule to a boxed value.
        /// </summary>
        public static bool operator ==(ShareSDKInfo lhs, ShareSDKInfo rhs)
        {
            return lhs.unTaskId == rhs.unTaskId && lhs.nShareTaskId == rhs.nShareTaskId;
        }

        public static bool operator !=(ShareSDKInfo lhs, ShareSDKInfo rhs)
        {
            return lhs.unTaskId != rhs.unTaskId || lhs.nShareTaskId != rhs.nShareTaskId;
        }

        public override bool Equals(object other)
        {
            if (!(other is ShareSDKInfo))
            {
                return false;
            }
            ShareSDKInfo lhs = (ShareSDKInfo)other;
            return unTaskId.Equals(lhs.unTaskId) && nShareTaskId.Equals(lhs.nShareTaskId);
        }

        /// <summary>
        /// Shifting the second field before the XOR makes swapped values hash differently. For
        /// example, (3, 2) gives 3 ^ 8 = 11, while (2, 3) gives 2 ^ 12 = 14.
        /// </summary>
        public override int GetHashCode()
        {
            return unTaskId.GetHashCode() ^ (nShareTaskId.GetHashCode() << 2);
        }

    }
    private ShareSDKInfo _currentShare;
    public ShareSDKInfo CurrentShare
    {
        get { return _currentShare; }
        set { _currentShare = value; }
    }
    /// <summary>
    /// Each preset returns a new value pairing the SocialShare type with a kind from 1 to 5.
    /// Comparing CurrentShare with one of them uses the field-wise ==.
    /// </summary>
    public static ShareSDKInfo informationShare
    {
        get {
            return new ShareSDKInfo((int)TaskManager.EnumTaskType.SocialShare, 1);
        }
    }
    public static ShareSDKInfo postShare
    {
        get
        {
            return new ShareSDKInfo((int)TaskManager.EnumTaskType.SocialShare, 2);
        }
    }
    public static ShareSDKInfo equipShare
    {
        get
        {
            return new ShareSDKInfo((int)TaskManager.EnumTaskType.SocialShare, 3);
        }
    }
    public static ShareSDKInfo monsterShare
    {
        get
        {
            return new ShareSDKInfo((int)TaskManager.EnumTaskType.SocialShare, 4);
        }
    }
    public static ShareSDKInfo integralboxShare
    {
        get
        {
            return new ShareSDKInfo((int)TaskManager.EnumTaskType.SocialShare, 5);
        }
    }

    /// <summary>
    /// The key is the main task id. Each list holds children in the order they were received, and
    /// each child starts unfinished.
    /// </summary>
    public Dictionary<uint, List<ShareTaskInfoCache>> shareTaskMap = new Dictionary<uint, List<ShareTaskInfoCache>>();

    public void Reset()
    {
        shareTaskMap.Clear();
    }

    /// <summary>
    /// Appends without checking for an existing child with the same id, so a repeated report adds a
    /// second entry that GetChildCount also counts. A key that maps to a null list is left
    /// unchanged.
    /// </summary>
    public void AddTaskInfo(uint mainTaskId, ShareTaskInfo child)
    {
        if (shareTaskMap.ContainsKey(mainTaskId))
        {
            var list = shareTaskMap[mainTaskId];
            if (list != null)
            {
                ShareTaskInfoCache info = new ShareTaskInfoCache();
                info.unShareTaskId = child.unShareTaskId;
                info.bFinish = false;
                list.Add(info);
            }
        }
        else
        {
            List<ShareTaskInfoCache> list = new List<ShareTaskInfoCache>();
            ShareTaskInfoCache info = new ShareTaskInfoCache();
            info.unShareTaskId = child.unShareTaskId;
            info.bFinish = false;
            list.Add(info);
            shareTaskMap.Add(mainTaskId, list);
        }
    }

    /// <summary>
    /// Marks only the first child with that id; an unknown main id or child id is ignored.
    /// </summary>
    public void UpdateFinish(uint mainTaskId, long childTaskId)
    {
        if (shareTaskMap.ContainsKey(mainTaskId))
        {
            var list = shareTaskMap[mainTaskId];
            if (list != null)
            {
                var info = list.Find(x =>
                {
                    return x.unShareTaskId == childTaskId;
                });
                if (info != null)
                {
                    info.bFinish = true;
                }
            }
        }
    }

    /// <summary>
    /// Sets the main task's step to the number of finished children. For example, 2 of 3 finished
    /// gives step 2, which also moves a NOT_START task to STARTED.
    /// </summary>
    public void UpdateToMainTask(uint mainTaskId)
    {
        if (shareTaskMap.ContainsKey(mainTaskId))
        {
            var list = shareTaskMap[mainTaskId].FindAll(x =>
            {
                return x.bFinish;
            });
            if (list != null)
            {
                Singleton<GameManager>.Instance.taskManager.UpdateTaskInfoStep(mainTaskId, list.Count);
            }
        }
    }

    public ShareTaskInfoCache GetShareTaskInfoCaheByIndex(uint mainTaskId, int nIndex)
    {
        if (shareTaskMap.ContainsKey(mainTaskId))
        {
            var list = shareTaskMap[mainTaskId];
            if (nIndex >= 0 && nIndex < list.Count)
            {
                return list[nIndex];
            }
        }
        return null;
    }

    public int GetChildCount(uint mainTaskId)
    {
        if (shareTaskMap.ContainsKey(mainTaskId))
        {
            return shareTaskMap[mainTaskId].Count;
        }
        return 0;
    }

    /// <summary>
    /// Scans the main tasks and stops at the first list that holds the child. It returns that main
    /// id while the child is unfinished, and 0 once it is finished or when it is not found, so
    /// callers cannot tell those two cases apart.
    /// </summary>
    public int GetShareTaskID(long childTaskId)
    {
        foreach (var p in shareTaskMap)
        {
            var info = p.Value.Find(x => { return x.unShareTaskId == childTaskId; });
            if (info != null)
            {
                if (info.bFinish)
                {
                    return 0;
                }
                else
                {
                    return (int)p.Key;
                }
            }
        }
        return 0;
    }
}
