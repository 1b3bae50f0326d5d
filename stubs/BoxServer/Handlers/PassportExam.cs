// Stand-in for the game's servers: the safety exam of a passport (its protections, as the game's account holds them).
using NetMsg;

namespace BoxServer
{
    partial class Passport
    {
        /// <summary>The secure phone the passport's SMS codes go to ("" = none).</summary>
        public string SecPhone = "";
        public string SecEmail = "";
        public bool SecQuestion;
        /// <summary>EnumIDCardDetectState: 0 no ID card bound.</summary>
        public int IdCard;
        /// <summary>EnumPwdLevelType: 1 a normal (strong enough) password.</summary>
        public int PwdLevel;
        /// <summary>0 low, 1 mid, 2 high.</summary>
        public int AccountLevel;
    }

    static class PassportExams
    {
        const int NotBind = 11;

        /// <summary>MsgPassportExamC2S → 51, the passport's protections; errcode 11 if the account has not bound it.</summary>
        [Net(50)]
        static void Exam(AppSession s, MsgPassportExamC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgPassportExamC2S without a login: not answered");
                return;
            }
            Passport p = s.Account.FindPassport(msg.passport);
            MsgPassportExamS2C reply = new MsgPassportExamS2C { returnValue = new ErrorMsg { errcode = p == null ? NotBind : 0 }, passport = msg.passport };
            if (p != null)
            {
                reply.logonLock = p.LogonLock ? 1 : 0;
                reply.secKey = p.SecurityKey ? 1 : 0;
                reply.secQuestion = p.SecQuestion ? 1 : 0;
                reply.idCardStatus = p.IdCard;
                reply.pwdLevel = p.PwdLevel;
                reply.accountLevel = p.AccountLevel;
                reply.secPhone = p.SecPhone;
                reply.secEmail = p.SecEmail;
            }
            s.Net(51, reply);
        }
    }
}
