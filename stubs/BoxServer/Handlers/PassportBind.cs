// Stand-in for the game's servers: binding a passport to a box account (its password, then an SMS code to its
// secure phone), unbinding it (an SMS code), switching the current passport, and the detach push (7) that the
// box account that loses a passport to another one gets.
using System.Collections.Generic;
using System.Linq;
using CppMsg;

namespace BoxServer
{
    partial class Seed
    {
        /// <summary>The game's passports that no box account has bound.</summary>
        public List<Passport> GamePassports = new List<Passport>();
        /// <summary>How many passports a box account may bind (CommonConfig MaxBindPassportCount).</summary>
        public int MaxBindPassports = 4;
    }

    partial class Account
    {
        /// <summary>The passport whose password this account gave last: the one its SMS bind step is for.</summary>
        public string BindChecked;
    }

    static class PassportBind
    {
        // Failures of a bind's first step, 105 [code, text].
        const string WrongPassword = "11", AlreadyBound = "12", TooMany = "13", NoSecPhone = "14";
        // SMS failures as the app translates them (LoginErrorCodeTranslate): a request 14 not qualified, a check 13 invalid.
        const string NotQualified = "14", InvalidCode = "13";

        /// <summary>AddPassportDlg NextBtn [passport, password] → 105 ["success", masked secure phone] or [code, text].</summary>
        [Gui(1071)]
        static void CheckPassword(AppSession s, CppMsgGuiEvent e)
        {
            if (s.Account == null)
            {
                Program.Log("app", "AddPassport without a login: not answered");
                return;
            }
            string name = e.infos.Count > 0 ? e.infos[0] : "", password = e.infos.Count > 1 ? e.infos[1] : "";
            Passport p = Find(name);
            Passport mine = s.Account.FindPassport(name);
            if (p == null || p.Password != password)
            {
                s.Cpp(105, AppSession.Str(WrongPassword, "通行证或密码错误"));
            }
            else if (mine != null && mine.State == 0)
            {
                s.Cpp(105, AppSession.Str(AlreadyBound, "该通行证已绑定"));
            }
            else if (mine == null && s.Account.Passports.Count >= State.Seed.MaxBindPassports)
            {
                s.Cpp(105, AppSession.Str(TooMany, "绑定的通行证已达上限"));
            }
            else if (p.SecPhone == "")
            {
                s.Cpp(105, AppSession.Str(NoSecPhone, "该通行证未设置安全手机"));
            }
            else
            {
                s.Account.BindChecked = name;
                s.Cpp(105, AppSession.Str("success", p.SecPhone.Substring(0, 3) + "****" + p.SecPhone.Substring(p.SecPhone.Length - 4)));
            }
        }

        /// <summary>AddPassportVericodeDlg GetVeriCodeBtn [passport] → 107 ["success", lifetime] or [code, ""].</summary>
        [Gui(1077)]
        static void ReqBindCode(AppSession s, CppMsgGuiEvent e)
        {
            string name = e.infos.Count > 0 ? e.infos[0] : "";
            if (s.Account == null || s.Account.BindChecked != name)
            {
                s.Cpp(107, AppSession.Str(NotQualified, ""));
                return;
            }
            s.Cpp(107, CodeSent(Login.SendCode("bind:" + name, "bind to " + Find(name).SecPhone)));
        }

        /// <summary>AddPassportVericodeDlg OkBtn [passport, code] → 104 and 106 ["success"] (and the 118 log line), or 106 [code, ""].</summary>
        [Gui(1076)]
        static void Bind(AppSession s, CppMsgGuiEvent e)
        {
            string name = e.infos.Count > 0 ? e.infos[0] : "";
            int result = s.Account == null || s.Account.BindChecked != name ? 13 : Login.CheckCode("bind:" + name, e.infos.Count > 1 ? e.infos[1] : "");
            if (result != 0)
            {
                s.Cpp(106, AppSession.Str(result.ToString(), ""));
                return;
            }
            Account a = s.Account;
            a.BindChecked = null;
            Passport p = a.FindPassport(name);
            if (p == null)
            {
                p = Find(name);
                Account owner = State.Accounts.Values.FirstOrDefault(o => o.Passports.Contains(p));
                if (owner != null)
                {
                    Detach(owner, p, "已被其他手机绑定");
                }
                State.Seed.GamePassports.Remove(p);
                a.Passports.Add(p);
            }
            p.State = 0;
            if (a.CurrentPassport() == null)
            {
                a.Current = name;
            }
            s.Cpp(104, Passports.List(a));
            s.Cpp(106, AppSession.Str("success"));
            Notices.Log(s, 1, name, a.Phone);
        }

        /// <summary>PassportListDlg "UnBind" [passport], PassportUnbindDlg GetVeriCodeBtn [passport] → 110 ["success", lifetime] or [code, ""].</summary>
        [Gui(1060, "UnBind")]
        [Gui(1082)]
        static void ReqUnbindCode(AppSession s, CppMsgGuiEvent e)
        {
            string name = e.infos.Count > 0 ? e.infos[e.infos.Count - 1] : "";
            Passport p = s.Account == null ? null : s.Account.FindPassport(name);
            if (p == null || p.SecPhone == "")
            {
                s.Cpp(110, AppSession.Str(NotQualified, ""));
                return;
            }
            s.Cpp(110, CodeSent(Login.SendCode("unbind:" + name, "unbind to " + p.SecPhone)));
        }

        /// <summary>PassportUnbindDlg OkBtn [passport, code] → 109 ["success"], 108 ["success"], 104 and the 118 log line; or 109 [code, ""].</summary>
        [Gui(1081)]
        static void Unbind(AppSession s, CppMsgGuiEvent e)
        {
            string name = e.infos.Count > 0 ? e.infos[0] : "";
            Passport p = s.Account == null ? null : s.Account.FindPassport(name);
            int result = p == null ? 13 : Login.CheckCode("unbind:" + name, e.infos.Count > 1 ? e.infos[1] : "");
            if (result != 0)
            {
                s.Cpp(109, AppSession.Str(result.ToString(), ""));
                return;
            }
            s.Cpp(109, AppSession.Str("success"));
            Remove(s.Account, p);
            s.Cpp(108, AppSession.Str("success"));
            s.Cpp(104, Passports.List(s.Account));
            Notices.Log(s, 2, name, s.Account.Phone);
        }

        /// <summary>"ChangeDefaultPassport" [passport] → 115 ["success"] and 104; or 115 [""] for a passport not bound or not valid.</summary>
        [Gui(1060, "ChangeDefaultPassport")]
        static void Switch(AppSession s, CppMsgGuiEvent e)
        {
            if (s.Account == null)
            {
                Program.Log("app", "ChangeDefaultPassport without a login: not answered");
                return;
            }
            Passport p = s.Account.FindPassport(e.infos.Count > 1 ? e.infos[1] : "");
            if (p == null || p.State != 0)
            {
                s.Cpp(115, AppSession.Str(""));
                return;
            }
            s.Account.Current = p.Name;
            s.Cpp(115, AppSession.Str("success"));
            s.Cpp(104, Passports.List(s.Account));
        }

        /// <summary>A passport of the game by name: bound to some account, or free.</summary>
        static Passport Find(string name)
        {
            return State.Accounts.Values.SelectMany(a => a.Passports).Concat(State.Seed.GamePassports).FirstOrDefault(p => p.Name == name);
        }

        static CppMsgStrInfo CodeSent(int result)
        {
            return result == 0 ? AppSession.Str("success", (State.Seed.Sms.LifetimeSeconds / 60) + "分钟") : AppSession.Str(result.ToString(), "");
        }

        /// <summary>The passport leaves the account; a current passport gives way to the first valid one left.</summary>
        static void Remove(Account a, Passport p)
        {
            a.Passports.Remove(p);
            State.Seed.GamePassports.Add(p);
            if (a.Current == p.Name)
            {
                Passport next = a.Passports.FirstOrDefault(o => o.State == 0);
                a.Current = next == null ? null : next.Name;
            }
        }

        /// <summary>Another account took the passport: its owner's apps get push 7 [passport, reason], its device push notice 11.</summary>
        static void Detach(Account owner, Passport p, string reason)
        {
            Remove(owner, p);
            Notices.Push(owner, Notices.PushUnbindFromWeb, p.Name, "", string.Format("您的通行证{0}已被解除绑定（{1}）", p.Name, reason), State.Now());
            foreach (AppSession other in AppPort.Sessions.Where(o => o.Account == owner))
            {
                other.Cpp(7, AppSession.Str(p.Name, reason));
            }
        }
    }
}
