// Stand-in for the game's servers: the passports bound to a box account.
using CppMsg;

namespace BoxServer
{
    static class Passports
    {
        /// <summary>PassportListDlg "ReqPassportInfo" → 104, the account's passports.</summary>
        [Gui(1060, "ReqPassportInfo")]
        static void ReqPassportInfo(AppSession s, CppMsgGuiEvent e)
        {
            if (s.Account == null)
            {
                Program.Log("app", "ReqPassportInfo without a login: not answered");
                return;
            }
            s.Cpp(104, List(s.Account));
        }

        public static CppMsgPassportInfoList List(Account a)
        {
            CppMsgPassportInfoList list = new CppMsgPassportInfoList();
            foreach (Passport p in a.Passports)
            {
                list.infos.Add(new CppMsgPassportInfo
                {
                    passportName = p.Name,
                    state = (CppMsgPassportInfo.PassportState)p.State,
                    bIsCurrPassport = p.Name == a.Current,
                    bHadSecurityKey = p.SecurityKey,
                    bGameLock = p.GameLock,
                });
            }
            return list;
        }
    }
}
