// Stand-in for the game's servers: the tasks of a box account (list, start, award) and what the account did in them.
using System;
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>
    /// A task every account has (seed "tasks"); type as the app's EnumTaskType: 1 quiz, 2 survey, 3 share.
    /// A quiz pays the points of its rightly answered subjects, a survey its Award, a share task each share's points.
    /// </summary>
    class SeedTask
    {
        public uint Id;
        public uint Type;
        public DateTime Begin;
        public DateTime End;
        public uint Data;
        public int Award;
        public List<SeedSubject> Subjects = new List<SeedSubject>();
        public List<SeedShare> Shares = new List<SeedShare>();
    }

    /// <summary>A quiz or survey question: options A to D; a quiz question has its answer and its points.</summary>
    class SeedSubject
    {
        public string Desc;
        public string Pic = "";
        public List<string> Options = new List<string>();
        public string Answer = "";
        public int Integral;
    }

    /// <summary>One share of a share task: its id (TaskImformation_Share) and its points.</summary>
    class SeedShare
    {
        public long Id;
        public uint Integral;
    }

    partial class Seed
    {
        public List<SeedTask> Tasks = new List<SeedTask>();
    }

    /// <summary>A task as one account has it: the app's view (Info) and what the account did.</summary>
    class AccountTask
    {
        public MsgTaskInfo Info;
        public SeedTask Seed;
        /// <summary>Answers by subject id (1-based index into Seed.Subjects).</summary>
        public Dictionary<long, string> Answers = new Dictionary<long, string>();
        public HashSet<long> Shared = new HashSet<long>();
        /// <summary>The points the award (504) gives.</summary>
        public int Earned;
        /// <summary>The state the app was last told.</summary>
        public MsgTaskInfo.State Told;
    }

    partial class Account
    {
        /// <summary>The account's tasks by id, made from the seed at first use.</summary>
        public Dictionary<uint, AccountTask> Tasks;
    }

    static class TaskList
    {
        public static Dictionary<uint, AccountTask> Of(Account a)
        {
            if (a.Tasks == null)
            {
                a.Tasks = State.Seed.Tasks.ToDictionary(t => t.Id, t => new AccountTask
                {
                    Seed = t,
                    Info = new MsgTaskInfo
                    {
                        idtask = t.Id,
                        tasktype = t.Type,
                        begintime = Unix(t.Begin),
                        endtime = Unix(t.End),
                        data = t.Data,
                    },
                });
            }
            // An unfinished task past its end has expired.
            foreach (AccountTask t in a.Tasks.Values)
            {
                if (t.Info.state < MsgTaskInfo.State.FINISHED && t.Info.endtime < State.Now())
                {
                    t.Info.state = MsgTaskInfo.State.EXPIRED;
                }
            }
            return a.Tasks;
        }

        static uint Unix(DateTime d)
        {
            return (uint)new DateTimeOffset(d, TimeSpan.Zero).ToUnixTimeSeconds();
        }

        /// <summary>The logged-in account's task of that id and type, begun; null (logged) when there is none.</summary>
        public static AccountTask Find(AppSession s, long id, TaskType type)
        {
            AccountTask t;
            if (s.Account == null || !Of(s.Account).TryGetValue((uint)id, out t) || t.Info.begintime > State.Now())
            {
                Program.Log("task", "no task {0} for {1}", id, s.Account == null ? "a session without a login" : s.Account.Name);
                return null;
            }
            if (type != TaskType.Any && t.Info.tasktype != (uint)type)
            {
                Program.Log("task", "task {0} is of type {1}, not {2}", id, t.Info.tasktype, type);
                return null;
            }
            return t;
        }

        /// <summary>MsgUpdateTaskInfoS2C (502): the task changed.</summary>
        public static void Push(AppSession s, AccountTask t)
        {
            MsgUpdateTaskInfoS2C msg = new MsgUpdateTaskInfoS2C();
            msg.infos.Add(t.Info);
            t.Told = t.Info.state;
            s.Net(502, msg);
        }

        /// <summary>Counts one step done; the last one finishes the task (FINISHED, or as given).</summary>
        public static void Step(AppSession s, AccountTask t, int step, int steps, MsgTaskInfo.State done = MsgTaskInfo.State.FINISHED)
        {
            t.Info.step = (uint)step;
            t.Info.state = step >= steps ? done : MsgTaskInfo.State.STARTED;
            Program.Log("task", "{0} task {1}: step {2}/{3}, {4}", s.Account.Name, t.Info.idtask, step, steps, t.Info.state);
            Push(s, t);
        }

        /// <summary>Adds points to the account's score and tells the app (MsgIntegralChange, 111).</summary>
        public static void AddIntegral(AppSession s, int integral)
        {
            Program.Log("task", "{0} gets {1} points, now {2}", s.Account.Name, integral, s.Account.Score + integral);
            Score.Change(s, integral);
        }

        public static ErrorMsg Err(int code)
        {
            return new ErrorMsg { errcode = code };
        }

        /// <summary>MsgQueryTaskC2S → 501, the account's tasks that have begun and are not awarded.</summary>
        [Net(500)]
        static void Query(AppSession s, MsgQueryTaskC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryTaskC2S without a login: not answered");
                return;
            }
            MsgQueryTaskS2C reply = new MsgQueryTaskS2C();
            foreach (AccountTask t in Of(s.Account).Values)
            {
                if (t.Info.begintime <= State.Now() && t.Info.state != MsgTaskInfo.State.AWARDED)
                {
                    reply.infos.Add(t.Info);
                    t.Told = t.Info.state;
                }
            }
            s.Net(501, reply);
        }

        /// <summary>
        /// MsgOpenTaskPannelC2S: the app shows its task panel and wants no answer. Tasks that expired since the app
        /// last heard of them are told to it (502).
        /// </summary>
        [Net(508)]
        static void OpenPanel(AppSession s, MsgOpenTaskPannelC2S msg)
        {
            if (s.Account == null)
            {
                return;
            }
            foreach (AccountTask t in Of(s.Account).Values)
            {
                if (t.Info.state == MsgTaskInfo.State.EXPIRED && t.Told != MsgTaskInfo.State.EXPIRED)
                {
                    Push(s, t);
                }
            }
        }

        /// <summary>MsgStartTaskC2S → 507; a task not started yet is started (502).</summary>
        [Net(506)]
        static void Start(AppSession s, MsgStartTaskC2S msg)
        {
            AccountTask t = Find(s, msg.idtask, TaskType.Any);
            MsgStartTaskS2C reply = new MsgStartTaskS2C { idtask = msg.idtask, err = Err(0) };
            if (t == null)
            {
                reply.err = Err((int)MsgStartTaskS2C.ErrCode.NOT_FOUND);
            }
            else if (t.Info.state == MsgTaskInfo.State.EXPIRED)
            {
                reply.err = Err((int)MsgStartTaskS2C.ErrCode.EXPIRED);
            }
            else if (t.Info.state >= MsgTaskInfo.State.FINISHED)
            {
                reply.err = Err((int)MsgStartTaskS2C.ErrCode.FINISHED);
            }
            else if (t.Info.state == MsgTaskInfo.State.NOT_START)
            {
                t.Info.state = MsgTaskInfo.State.STARTED;
                Push(s, t);
            }
            s.Net(507, reply);
        }

        /// <summary>MsgGetTaskAwardC2S → 505: a finished task's points, once.</summary>
        [Net(504)]
        static void Award(AppSession s, MsgGetTaskAwardC2S msg)
        {
            AccountTask t = Find(s, msg.idtask, TaskType.Any);
            MsgGetTaskAwardS2C reply = new MsgGetTaskAwardS2C { idtask = msg.idtask, err = Err(0) };
            if (t == null)
            {
                reply.err = Err((int)MsgGetTaskAwardS2C.ErrCode.NOT_FOUND);
            }
            else if (t.Info.state == MsgTaskInfo.State.AWARDED)
            {
                reply.err = Err((int)MsgGetTaskAwardS2C.ErrCode.GOT);
            }
            else if (t.Info.state != MsgTaskInfo.State.FINISHED)
            {
                reply.err = Err((int)MsgGetTaskAwardS2C.ErrCode.NOT_FINISHED);
            }
            else
            {
                t.Info.state = MsgTaskInfo.State.AWARDED;
                reply.integral = t.Earned;
                AddIntegral(s, t.Earned);
            }
            s.Net(505, reply);
        }
    }

    /// <summary>The app's TaskManager.EnumTaskType.</summary>
    enum TaskType
    {
        Any = 0,
        AandQ = 1,
        Survey = 2,
        SocialShare = 3,
    }
}
