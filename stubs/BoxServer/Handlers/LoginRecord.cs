// Stand-in for the game's servers: the login records of a passport (where and when it logged in).
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    /// <summary>One login of a passport: the fields of NetMsg.LoginRecord and the channel it came by.</summary>
    class PassportLogin
    {
        public string LoginIp = "";
        public string ServerName = "";
        public uint LoginTime;
        /// <summary>MsgLoginRecord.LoginType: 0 PC, 1 mobile, 2 PC by QR code.</summary>
        public int LoginDevice;
        public string DeviceModel = "";
        /// <summary>MsgLoginRecord.LogChannel: 0 game, 1 web (the passport's own services: this app, the web site).</summary>
        public int Channel;
    }

    partial class Passport
    {
        /// <summary>The passport's logins (seed "logins" for the older ones), any order.</summary>
        public List<PassportLogin> Logins = new List<PassportLogin>();
    }

    static class LoginRecords
    {
        const int Mobile = 1;
        const int WebChannel = 1;

        public static void Add(Passport p, int channel, string ip, string server, int device, string model)
        {
            p.Logins.Add(new PassportLogin { LoginIp = ip, ServerName = server, LoginTime = State.Now(), LoginDevice = device, DeviceModel = model, Channel = channel });
        }

        /// <summary>The app on this session has logged in: a mobile login of the account's current passport.</summary>
        public static void AppLogin(AppSession s)
        {
            Passport p = s.Account.CurrentPassport();
            string model;
            s.Info.TryGetValue("deviceModel", out model);
            if (p != null)
            {
                Add(p, WebChannel, s.RemoteIp, "", Mobile, model ?? "");
            }
        }

        /// <summary>
        /// MsgQueryLoginRecordC2S → 108: a bound passport's logins after lastLogTime (0: all), newest first; those of
        /// the asked channel for RecordType_online (the connection log), of any channel otherwise (the last login).
        /// None for a passport the account has not bound.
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
                reply.records.AddRange(p.Logins
                    .Where(r => r.LoginTime > msg.lastLogTime && (msg.subType != RecordType.RecordType_online || r.Channel == msg.logChannel))
                    .OrderByDescending(r => r.LoginTime)
                    .Select(r => new LoginRecord { LoginIp = r.LoginIp, ServerName = r.ServerName, LoginTime = r.LoginTime, LoginDevice = r.LoginDevice, DeviceModel = r.DeviceModel }));
            }
            s.Net(108, reply);
        }
    }
}
