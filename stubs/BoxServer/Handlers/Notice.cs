// Stand-in for the game's servers: an account's messages — the game's announcements (52, then 53 → 54), the safety
// notices of its passports (106), the native core's log lines of what happened to the account (118), and the push
// service's notifications to the account's device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using CppMsg;
using NetMsg;

namespace BoxServer
{
    /// <summary>An announcement of the game (seed "notices"), shown from Begin until End.</summary>
    class SeedNotice
    {
        public uint Id;
        public string Title = "";
        public string Content = "";
        public DateTime Begin;
        public DateTime End;
    }

    partial class Seed
    {
        public List<SeedNotice> Notices = new List<SeedNotice>();
    }

    partial class Account
    {
        /// <summary>Safety notices (106) not yet delivered to the account's app.</summary>
        public List<SecureNotifyInfo> PendingNotices = new List<SecureNotifyInfo>();
    }

    static class Notices
    {
        /// <summary>SafetyNoticeType.NotifyType_AutoUnlockGame: a game lock ended by itself.</summary>
        public const int AutoUnlockGame = 9;
        /// <summary>UmengSecureNotify: the types of the push service's notifications.</summary>
        public const int PushKickBox = 1, PushAutoUnlockGame = 10, PushUnbindFromWeb = 11, PushExcetionIpLogin = 12;

        static readonly JsonSerializerOptions PushJson = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        static uint Stamp(DateTime t)
        {
            return (uint)new DateTimeOffset(t, TimeSpan.Zero).ToUnixTimeSeconds();
        }

        static IEnumerable<SeedNotice> Current()
        {
            uint now = State.Now();
            return State.Seed.Notices.Where(n => Stamp(n.Begin) <= now && now < Stamp(n.End));
        }

        /// <summary>
        /// The app pushes its DeviceToken after each login (SMS or automatic): the safety notices kept for the
        /// account go out (106), and 52 tells the app of the current announcements, which it then asks for (53).
        /// </summary>
        [Push("DeviceToken")]
        static void LoggedIn(AppSession s, string token)
        {
            if (s.Account == null)
            {
                return;
            }
            Deliver(s);
            int count = Current().Count();
            if (count > 0)
            {
                s.Net(52, new MsgNewNotifyS2C { count = count });
            }
        }

        /// <summary>MsgNotifysInfoC2S → 54: the current announcements after the newest one the app holds.</summary>
        [Net(53)]
        static void Query(AppSession s, MsgNotifysInfoC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgNotifysInfoC2S without a login: not answered");
                return;
            }
            MsgNotifysInfoS2C reply = new MsgNotifysInfoS2C();
            foreach (SeedNotice n in Current().Where(n => n.Id > msg.lastExitNotifyId).OrderBy(n => n.Id))
            {
                reply.listNotifysInfo.Add(new NotifyInfo { id = n.Id, title = n.Title, content = n.Content, begin_time = (int)Stamp(n.Begin), invalid_time = (int)Stamp(n.End), isNewMsg = true });
            }
            s.Net(54, reply);
        }

        /// <summary>
        /// A safety notice of a passport (SafetyNoticeType): sent (106) to its account's app, now if it is logged in,
        /// else at its next login, and pushed to its device (UmengSecureNotify PUSH, TEXT) with the same time stamp.
        /// </summary>
        public static void Secure(Passport p, int type, string param, int push, string text)
        {
            Account a = Owner(p);
            if (a == null)
            {
                return;
            }
            uint now = State.Now();
            a.PendingNotices.Add(new SecureNotifyInfo { type = type, passport = p.Name, timeStamp = now, param = param });
            Push(a, push, p.Name, param, text, now);
            foreach (AppSession s in AppPort.Sessions.Where(x => x.Account == a))
            {
                Deliver(s);
            }
        }

        public static Account Owner(Passport p)
        {
            return State.Accounts.Values.FirstOrDefault(x => x.Passports.Contains(p));
        }

        /// <summary>
        /// The push service's notification to the account's device (UMNoticeData), "sent" by printing it on the console:
        /// `[push] PHONE JSON`. AppHost's `notify JumpNoticeInfoDlg JSON` is the user's tap on it.
        /// </summary>
        public static void Push(Account a, int type, string passport, string param, string text, uint time)
        {
            if (a != null)
            {
                Program.Log("push", "{0} {1}", a.Phone, JsonSerializer.Serialize(new { Text = text, SecureNotifyType = type.ToString(), timeStamp = time.ToString(), passport, param }, PushJson));
            }
        }

        static void Deliver(AppSession s)
        {
            if (s.Account.PendingNotices.Count > 0)
            {
                MsgSecureNotifyS2C msg = new MsgSecureNotifyS2C();
                msg.info.AddRange(s.Account.PendingNotices);
                s.Account.PendingNotices.Clear();
                s.Net(106, msg);
            }
        }

        /// <summary>
        /// The native core logs what happened to the account, 118 [type, passport, time, param]: 0 a forced logout
        /// (passport: the phone, param: the other device), 1 a bind, 2 an unbind (param: the phone).
        /// </summary>
        public static void Log(AppSession s, int type, string passport, string param)
        {
            s.Cpp(118, AppSession.Str(type.ToString(), passport, State.Now().ToString(), param));
        }
    }
}
