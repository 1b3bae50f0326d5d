// Stand-in for the game's servers: share tasks (WndTaskShareMain), their shares and the points each share gives.
using System.Linq;
using NetMsg;

namespace BoxServer
{
    static class TaskShare
    {
        /// <summary>The account's share task, or the error code (NOT_FOUND, FINISHED, EXPIRED, then notShare).</summary>
        static AccountTask Find(AppSession s, long id, int notShare, out int err)
        {
            AccountTask t = TaskList.Find(s, id, TaskType.Any);
            err = 0;
            if (t == null)
            {
                err = 11;
            }
            else if (t.Info.tasktype != (uint)TaskType.SocialShare)
            {
                err = notShare;
            }
            else if (t.Info.state == MsgTaskInfo.State.EXPIRED)
            {
                err = 13;
            }
            else if (t.Info.state >= MsgTaskInfo.State.FINISHED)
            {
                err = 12;
            }
            return err == 0 ? t : null;
        }

        /// <summary>MsgQueryShareTaskInfoC2S → 561, the task's shares.</summary>
        [Net(560)]
        static void Query(AppSession s, MsgQueryShareTaskInfoC2S msg)
        {
            int err;
            AccountTask t = Find(s, msg.unTaskId, (int)MsgQueryShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE, out err);
            MsgQueryShareTaskInfoS2C reply = new MsgQueryShareTaskInfoS2C { unTaskId = msg.unTaskId, err = TaskList.Err(err) };
            if (t != null)
            {
                foreach (SeedShare share in t.Seed.Shares)
                {
                    reply.taskInfo.Add(new ShareTaskInfo { unShareTaskId = share.Id, unIntegral = share.Integral });
                }
            }
            s.Net(561, reply);
        }

        /// <summary>MsgQueryFinishedShareTaskInfoC2S → 563, the shares done.</summary>
        [Net(562)]
        static void QueryFinished(AppSession s, MsgQueryFinishedShareTaskInfoC2S msg)
        {
            int err;
            AccountTask t = Find(s, msg.unTaskId, (int)MsgQueryFinishedShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE, out err);
            MsgQueryFinishedShareTaskInfoS2C reply = new MsgQueryFinishedShareTaskInfoS2C { unTaskId = msg.unTaskId, err = TaskList.Err(err) };
            if (t != null)
            {
                reply.nFinishedId.AddRange(t.Shared);
            }
            s.Net(563, reply);
        }

        /// <summary>
        /// MsgCompleteShareTaskC2S → 565: a share done gives its points, once; the last one ends the task, which
        /// the app then drops from its list (566).
        /// </summary>
        [Net(564)]
        static void Complete(AppSession s, MsgCompleteShareTaskC2S msg)
        {
            int err;
            AccountTask t = Find(s, msg.unTaskId, (int)MsgCompleteShareTaskS2C.ErrCode.NO_SHARE_TYPE, out err);
            SeedShare share = t == null ? null : t.Seed.Shares.FirstOrDefault(x => x.Id == msg.nShareTaskId);
            if (t != null && share == null)
            {
                err = (int)MsgCompleteShareTaskS2C.ErrCode.NOT_SUBTASK;
            }
            else if (t != null && t.Shared.Contains(share.Id))
            {
                err = (int)MsgCompleteShareTaskS2C.ErrCode.ALREADY_FINISHED;
            }
            s.Net(565, new MsgCompleteShareTaskS2C { err = TaskList.Err(err), unTaskId = msg.unTaskId, nShareTaskId = msg.nShareTaskId });
            if (err != 0)
            {
                return;
            }
            t.Shared.Add(share.Id);
            TaskList.AddIntegral(s, (int)share.Integral);
            TaskList.Step(s, t, t.Shared.Count, t.Seed.Shares.Count, MsgTaskInfo.State.AWARDED);
            if (t.Info.state == MsgTaskInfo.State.AWARDED)
            {
                s.Net(566, new MsgShareTaskSubmitS2C { unTaskId = msg.unTaskId });
            }
        }
    }
}
