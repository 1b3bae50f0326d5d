// Stand-in for the game's servers: the login records of a passport (where and when it logged in).
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>One login of a passport (seed "logins"); Channel as MsgLoginRecord.LogChannel: 0 game, 1 web.</summary>
    class LoginLog
    {
        public string LoginIp = "";
        public string ServerName = "";
        public uint LoginTime;
        /// <summary>MsgLoginRecord.LoginType: 0 PC, 1 mobile, 2 PC by QR code...</summary>
        public int LoginDevice;
        public string DeviceModel = "";
        public int Channel;
    }

    partial class Passport
    {
        public List<LoginLog> Logins = new List<LoginLog>();
    }

    static class LoginRecords
    {
        // MsgLoginRecord.LoginType and LogChannel.
        public const int Mobile = 1, PcQrCode = 2;
        public const int GameChannel = 0, WebChannel = 1;

        /// <summary>
        /// A login of the passport now: the game's (its server) or the web's (the passport's own site). One from another
        /// region than the last login's is pushed to the passport's account (UmengSecureNotify_ExcetionIpLogin).
        /// </summary>
        public static void Add(Passport p, int channel, string ip, string server, int device, string model)
        {
            LoginLog last = p.Logins.OrderBy(r => r.LoginTime).LastOrDefault();
            string region = IpRegions.Of(ip);
            if (last != null && IpRegions.Of(last.LoginIp) != region)
            {
                Notices.Push(Notices.Owner(p), Notices.PushExcetionIpLogin, p.Name, ip, string.Format("您的通行证{0}在异地登录（{1} {2}）", p.Name, region, ip), State.Now());
            }
            p.Logins.Add(new LoginLog { LoginIp = ip, ServerName = server, LoginTime = State.Now(), LoginDevice = device, DeviceModel = model ?? "", Channel = channel });
        }

        /// <summary>
        /// MsgQueryLoginRecordC2S → 108: the bound passport's logins after lastLogTime (0: all), newest first: the newest
        /// one of any channel for RecordType_recently, else those of the asked channel. None for a passport not bound.
        /// </summary>
        [Net(107)]
        static void Query(AppSession s, MsgQueryLoginRecordC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryLoginRecordC2S without a login: not answered");
                return;
            }
            MsgQueryLoginRecordS2C reply = new MsgQueryLoginRecordS2C { passportName = msg.passportName, subType = msg.subType, logChannel = msg.logChannel };
            Passport p = s.Account.FindPassport(msg.passportName);
            if (p != null)
            {
                IEnumerable<LoginLog> logs = p.Logins.Where(r => r.LoginTime > msg.lastLogTime).OrderByDescending(r => r.LoginTime);
                logs = msg.subType == RecordType.RecordType_recently ? logs.Take(1) : logs.Where(r => r.Channel == msg.logChannel);
                reply.records.AddRange(logs.Select(r => new LoginRecord { LoginIp = r.LoginIp, ServerName = r.ServerName, LoginTime = r.LoginTime, LoginDevice = r.LoginDevice, DeviceModel = r.DeviceModel }));
            }
            s.Net(108, reply);
        }
    }
}
