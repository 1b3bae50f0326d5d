// Stand-in for the game's servers: the tasks of a box account.
using System;
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>A task every account has (seed "tasks"); type as the app's EnumTaskType.</summary>
    class SeedTask
    {
        public uint Id;
        public uint Type;
        public DateTime Begin;
        public DateTime End;
        public uint Data;
    }

    partial class Seed
    {
        public List<SeedTask> Tasks = new List<SeedTask>();
    }

    partial class Account
    {
        /// <summary>The account's tasks by id, made from the seed at first use.</summary>
        public Dictionary<uint, MsgTaskInfo> Tasks;
    }

    static class TaskList
    {
        // MsgTaskInfo.State values.
        const int Finished = 2;
        const int Expired = 4;

        public static Dictionary<uint, MsgTaskInfo> Of(Account a)
        {
            if (a.Tasks == null)
            {
                a.Tasks = State.Seed.Tasks.ToDictionary(t => t.Id, t => new MsgTaskInfo
                {
                    idtask = t.Id,
                    tasktype = t.Type,
                    begintime = (uint)new DateTimeOffset(t.Begin, TimeSpan.Zero).ToUnixTimeSeconds(),
                    endtime = (uint)new DateTimeOffset(t.End, TimeSpan.Zero).ToUnixTimeSeconds(),
                    data = t.Data,
                });
            }
            return a.Tasks;
        }

        /// <summary>MsgQueryTaskC2S → 501, all the account's tasks; an unfinished task past its end has expired.</summary>
        [Net(500)]
        static void Query(AppSession s, MsgQueryTaskC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryTaskC2S without a login: not answered");
                return;
            }
            MsgQueryTaskS2C reply = new MsgQueryTaskS2C();
            foreach (MsgTaskInfo t in Of(s.Account).Values)
            {
                if ((int)t.state < Finished && t.endtime < State.Now())
                {
                    t.state = (MsgTaskInfo.State)Expired;
                }
                reply.infos.Add(t);
            }
            s.Net(501, reply);
        }
    }
}
