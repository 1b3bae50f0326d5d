// Stand-in for the game's servers: the box login — handshake, device session, SMS code login, logout and kick.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CppMsg;

namespace BoxServer
{
    /// <summary>The SMS rules (seed "sms").</summary>
    class SmsRule
    {
        public int CooldownSeconds = 60;
        public int LifetimeSeconds = 300;
        public int DailyLimit = 10;
        public string PhonePattern = "^1[0-9]{10}$";
    }

    /// <summary>The last code sent to one phone (or one passport operation).</summary>
    class SmsCode
    {
        public string Code;
        public uint SentAt;
        public DateTime Day;
        public int CountToday;
    }

    partial class Account
    {
        /// <summary>The model and OS of the device the account last logged in from (MsgSynDeviceInfo).</summary>
        public string DeviceModel, DeviceOS;
    }

    static partial class State
    {
        /// <summary>The SMS codes, by the key they were sent for (the phone for a box login).</summary>
        public static readonly Dictionary<string, SmsCode> SmsCodes = new Dictionary<string, SmsCode>();
    }

    /// <summary>A handler run when a session logs in or resumes its session: static void F(AppSession s).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    class LoggedInAttribute : Attribute
    {
    }

    static class Login
    {
        /// <summary>
        /// Handshake, packet 6. Any infos the relay sends with it are taken as pushes, so a device
        /// with a session is logged in again here ("AutoLogin").
        /// </summary>
        [Net(6)]
        static void Handshake(AppSession s, CppMsgKeyValuePairInfos pushes)
        {
            foreach (CppMsgKeyValuePair kv in pushes.infos)
            {
                AppPort.Push(s, kv);
            }
            s.HandshakeDone = true;
            if (s.Account != null)
            {
                s.SendAccount(s.Account.Name);
                s.Cpp(6, AppSession.Str("success", "AutoLogin"));
                s.Net(150, new NetMsg.MsgSynDeviceInfo());
                LoggedIn(s);
            }
            else
            {
                s.Cpp(6, AppSession.Str("success"));
            }
        }

        /// <summary>The app's answer to 150: the device the account uses.</summary>
        [Net(150)]
        static void SynDeviceInfo(AppSession s, NetMsg.MsgSynDeviceInfo msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "device info without a login");
                return;
            }
            s.Account.DeviceModel = msg.deviceModel;
            s.Account.DeviceOS = msg.deviceOS;
            Program.Log("app", "{0} uses {1}, {2}", s.Account.Name, msg.deviceModel, msg.deviceOS);
        }

        /// <summary>
        /// The device is the install: its data path and device name. Once both are pushed, a device
        /// that has a session resumes it: 902 with the account, then 6 "AutoLogin".
        /// </summary>
        [Push("persistentDataPath")]
        [Push("DeviceName")]
        static void Identify(AppSession s, string value)
        {
            string path, name, account;
            if (s.Device != null || !s.Info.TryGetValue("persistentDataPath", out path) || !s.Info.TryGetValue("DeviceName", out name))
            {
                return;
            }
            s.Device = name + "|" + path;
            if (s.Account == null && State.DeviceSessions.TryGetValue(s.Device, out account))
            {
                s.Account = State.Accounts[account];
                Program.Log("app", "device {0} resumes its session of {1}", s.Device, account);
                if (s.HandshakeDone)
                {
                    s.SendAccount(account);
                    s.Cpp(6, AppSession.Str("success", "AutoLogin"));
                    LoggedIn(s);
                }
            }
        }

        [Gui(1000)]
        static void SceneStart(AppSession s, CppMsgGuiEvent e)
        {
            s.Cpp(100, AppSession.Str(s.Account != null ? "HaveLogined" : "LoginDlg"));
        }

        /// <summary>Login_GetVeriCodeBtn [phone] → 102 [0], or [11 too soon, 12 over the daily limit, 13 wrong phone].</summary>
        [Gui(1002)]
        static void ReqVeriCode(AppSession s, CppMsgGuiEvent e)
        {
            string phone = e.infos.Count > 0 ? e.infos[0] : "";
            int result = Regex.IsMatch(phone, State.Seed.Sms.PhonePattern) ? SendCode(phone, "box login") : 13;
            CppMsgIntInfo reply = new CppMsgIntInfo();
            reply.infos.Add(result);
            s.Cpp(102, reply);
        }

        /// <summary>Login_OkBtn [phone, code] → 902 account, 101 ["success"]; or 101 [11 wrong code, 13 no valid code].</summary>
        [Gui(1003)]
        static void LoginOk(AppSession s, CppMsgGuiEvent e)
        {
            string phone = e.infos.Count > 0 ? e.infos[0] : "";
            int result = CheckCode(phone, e.infos.Count > 1 ? e.infos[1] : "");
            if (result != 0)
            {
                s.Cpp(101, AppSession.Str(result.ToString()));
                return;
            }
            Account a = State.FindByPhone(phone);
            if (a == null)
            {
                a = new Account { Name = phone, Phone = phone };
                State.Accounts.Add(a.Name, a);
                Program.Log("app", "new box account {0}", a.Name);
            }
            KickOthers(s, a);
            s.Account = a;
            if (s.Device != null)
            {
                State.DeviceSessions[s.Device] = a.Name;
            }
            s.SendAccount(a.Name);
            s.Cpp(101, AppSession.Str("success"));
            s.Net(150, new NetMsg.MsgSynDeviceInfo());
            LoggedIn(s);
        }

        /// <summary>Runs the [LoggedIn] handlers: the areas that push their state at login.</summary>
        static void LoggedIn(AppSession s)
        {
            foreach (var h in Program.Handlers<LoggedInAttribute>())
            {
                h.Value.Invoke(null, new object[] { s });
            }
        }

        /// <summary>LogoutBtn → 902 "", 103 []: the device's session ends.</summary>
        [Gui(1031)]
        static void Logout(AppSession s, CppMsgGuiEvent e)
        {
            if (s.Device != null)
            {
                State.DeviceSessions.Remove(s.Device);
            }
            s.Account = null;
            s.SendAccount("");
            s.Cpp(103, AppSession.Str());
        }

        /// <summary>An account is logged in on one device at a time: the others get a push, log the forced logout (118) and get KickOff (5).</summary>
        static void KickOthers(AppSession s, Account a)
        {
            string deviceName;
            s.Info.TryGetValue("DeviceName", out deviceName);
            foreach (string device in State.DeviceSessions.Where(kv => kv.Value == a.Name && kv.Key != s.Device).Select(kv => kv.Key).ToList())
            {
                State.DeviceSessions.Remove(device);
                Notices.Push(a, Notices.PushKickBox, a.Phone, deviceName ?? "", string.Format("您的账号已在{0}上登录", deviceName ?? ""), State.Now());
            }
            foreach (AppSession other in AppPort.Sessions.Where(o => o != s && o.Account == a && o.Device != s.Device))
            {
                Notices.Log(other, 0, a.Phone, deviceName ?? "");
                other.Account = null;
                other.SendAccount("");
                other.Cpp(5, new CppMsgKickOff { timestamp = DateTimeOffset.Now.ToUnixTimeSeconds(), devicename = deviceName ?? "" });
            }
        }

        /// <summary>
        /// "Sends" a code for key by printing it on the console. 0, or 11 while the cooldown runs,
        /// or 12 past the daily limit.
        /// </summary>
        public static int SendCode(string key, string purpose)
        {
            SmsCode sms;
            if (!State.SmsCodes.TryGetValue(key, out sms))
            {
                sms = new SmsCode();
                State.SmsCodes.Add(key, sms);
            }
            uint now = State.Now();
            if (sms.SentAt != 0 && now - sms.SentAt < State.Seed.Sms.CooldownSeconds)
            {
                return 11;
            }
            if (sms.Day != DateTime.Today)
            {
                sms.Day = DateTime.Today;
                sms.CountToday = 0;
            }
            if (sms.CountToday >= State.Seed.Sms.DailyLimit)
            {
                return 12;
            }
            sms.CountToday++;
            sms.SentAt = now;
            sms.Code = Random.Shared.Next(0, 1000000).ToString("D6");
            Program.Log("sms", "code {0} for {1} ({2})", sms.Code, key, purpose);
            return 0;
        }

        /// <summary>Checks and uses up the code sent for key: 0, or 11 wrong, or 13 none sent or expired.</summary>
        public static int CheckCode(string key, string code)
        {
            SmsCode sms;
            if (!State.SmsCodes.TryGetValue(key, out sms) || sms.Code == null || State.Now() - sms.SentAt > State.Seed.Sms.LifetimeSeconds)
            {
                return 13;
            }
            if (sms.Code != code)
            {
                return 11;
            }
            sms.Code = null;
            return 0;
        }
    }
}
