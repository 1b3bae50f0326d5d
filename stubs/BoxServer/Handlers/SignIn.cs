// Stand-in for the game's servers: the daily sign-in at login (400) and its chests (401 → 402, 403 → 404).
using System;
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>
    /// The sign-in rules (seed "signIn"), as the app's CommonConfig BoxOpenDay/BoxID hold them: on the day
    /// OpenDays[i] of signing in in a row the account gets a chest of type BoxIds[i], which gives Rewards[i] score.
    /// </summary>
    class SignInRule
    {
        public List<uint> OpenDays = new List<uint>();
        public List<uint> BoxIds = new List<uint>();
        public List<long> Rewards = new List<long>();
    }

    partial class Seed
    {
        public SignInRule SignIn = new SignInRule();
    }

    partial class Account
    {
        public DateTime LastSignDay;
        /// <summary>Days signed in in a row, and in all.</summary>
        public uint CurSign;
        public uint TotalSign;
        /// <summary>Unopened chests, by chest type.</summary>
        public Dictionary<uint, uint> Chests = new Dictionary<uint, uint>();
    }

    static class SignIn
    {
        /// <summary>The first login of a day signs in: 400 with the day in a row and the chest it gave (0 none).</summary>
        [LoggedIn]
        static void SignInToday(AppSession s)
        {
            Account a = s.Account;
            DateTime today = DateTime.Today;
            if (a.LastSignDay == today)
            {
                return;
            }
            a.CurSign = a.LastSignDay == today.AddDays(-1) ? a.CurSign + 1 : 1;
            a.TotalSign++;
            a.LastSignDay = today;
            SignInRule rule = State.Seed.SignIn;
            int i = rule.OpenDays.IndexOf(a.CurSign);
            uint chest = i < 0 ? 0 : rule.BoxIds[i];
            if (chest != 0)
            {
                uint n;
                a.Chests.TryGetValue(chest, out n);
                a.Chests[chest] = n + 1;
            }
            Program.Log("signin", "{0} signs in: day {1} in a row, chest {2}", a.Name, a.CurSign, chest);
            s.Net(400, new MsgLoginChestS2C { returnValue = MsgLoginChestS2C.ErrCode.CHEST_SUCCEED, curIntegral = a.Score, curSign = a.CurSign, chestType = chest });
        }

        /// <summary>MsgQueryChestC2S → 402: the days signed in and the unopened chests of every type.</summary>
        [Net(401)]
        static void Query(AppSession s, MsgQueryChestC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryChestC2S without a login: not answered");
                return;
            }
            Account a = s.Account;
            MsgQueryChestS2C reply = new MsgQueryChestS2C
            {
                returnValue = MsgQueryChestS2C.ErrCode.CHEST_SUCCEED,
                totalIntegral = a.Score,
                totalSign = a.TotalSign,
                curSign = a.CurSign,
            };
            foreach (uint type in State.Seed.SignIn.BoxIds)
            {
                uint n;
                a.Chests.TryGetValue(type, out n);
                reply.chestInfo.Add(new MsgChestInfo { chestType = type, chestnum = n });
            }
            s.Net(402, reply);
        }

        /// <summary>MsgOpenChestC2S → (111) 404: the chest's score; CHEST_NUM_NOT_ENOUGH with none of that type, CHEST_ERROR for an unknown type.</summary>
        [Net(403)]
        static void Open(AppSession s, MsgOpenChestC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgOpenChestC2S without a login: not answered");
                return;
            }
            Account a = s.Account;
            int i = State.Seed.SignIn.BoxIds.IndexOf(msg.chestType);
            uint n;
            a.Chests.TryGetValue(msg.chestType, out n);
            MsgOpenChestS2C reply = new MsgOpenChestS2C();
            if (i < 0)
            {
                reply.returnValue = MsgOpenChestS2C.ErrCode.CHEST_ERROR;
            }
            else if (n == 0)
            {
                reply.returnValue = MsgOpenChestS2C.ErrCode.CHEST_NUM_NOT_ENOUGH;
            }
            else
            {
                a.Chests[msg.chestType] = n - 1;
                long reward = State.Seed.SignIn.Rewards[i];
                Score.Change(s, reward);
                reply.returnValue = MsgOpenChestS2C.ErrCode.CHEST_SUCCEED;
                reply.integral = reward;
            }
            reply.totalIntegral = a.Score;
            s.Net(404, reply);
        }
    }
}
