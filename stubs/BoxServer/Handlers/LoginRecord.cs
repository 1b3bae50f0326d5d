// Stand-in for the game's servers: the login records of a passport (where and when it logged in).
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    partial class Passport
    {
        /// <summary>The passport's logins (seed "logins"), any order.</summary>
        public List<LoginRecord> Logins = new List<LoginRecord>();
    }

    static class LoginRecords
    {
        /// <summary>
        /// MsgQueryLoginRecordC2S → 108: the bound passport's logins after lastLogTime (0: all), newest first;
        /// none for a passport the account has not bound.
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
                reply.records.AddRange(p.Logins.Where(r => r.LoginTime > msg.lastLogTime).OrderByDescending(r => r.LoginTime));
            }
            s.Net(108, reply);
        }
    }
}
