// Stand-in for the game's servers: an interflow login (another platform asks to log in with a passport), which the
// app shows when it comes back to the foreground (1112 → 161) and lets the user approve or refuse (1113/1114 → 163).
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using CppMsg;

namespace BoxServer
{
    /// <summary>An interflow login waiting for the passport owner's answer.</summary>
    class Interflow
    {
        public Account Account;
        public Passport Passport;
        public string Server;
        public string Ip;
        public uint Until;
    }

    partial class Seed
    {
        /// <summary>How long an interflow login waits for the answer.</summary>
        public int InterflowSeconds = 60;
    }

    static partial class State
    {
        public static readonly List<Interflow> Interflows = new List<Interflow>();
    }

    static class Interflows
    {
        /// <summary>
        /// GET /interflow?passport=NAME[&amp;server=NAME]: the other platform asks to log in with NAME; its owner's app
        /// is asked on its next return to the foreground. 404 for a passport bound nowhere.
        /// </summary>
        [Http("/interflow")]
        static void Request(HttpListenerContext c)
        {
            string name = c.Request.QueryString["passport"];
            Account a = State.Accounts.Values.FirstOrDefault(x => x.FindPassport(name) != null);
            if (a == null)
            {
                HttpPort.Reply(c, Encoding.UTF8.GetBytes("no such passport"), "text/plain", 404);
                return;
            }
            SeedServer s = State.Seed.Servers.FirstOrDefault(x => x.Name == c.Request.QueryString["server"]) ?? State.Seed.Servers.FirstOrDefault();
            Interflow i = new Interflow
            {
                Account = a,
                Passport = a.FindPassport(name),
                Server = s != null ? s.ShowName : "",
                Ip = c.Request.RemoteEndPoint.Address.ToString(),
                Until = State.Now() + (uint)State.Seed.InterflowSeconds,
            };
            State.Interflows.RemoveAll(x => x.Account == a);
            State.Interflows.Add(i);
            Program.Log("interflow", "{0} asks to log in with {1}", i.Ip, name);
            HttpPort.Reply(c, Encoding.UTF8.GetBytes("waiting"), "text/plain");
        }

        static Interflow Pending(AppSession s)
        {
            State.Interflows.RemoveAll(x => x.Until <= State.Now());
            return State.Interflows.FirstOrDefault(x => x.Account == s.Account);
        }

        /// <summary>QueryAuthorizeInfo → 161 ["success", server, ip, passport, seconds left], or 13 when nothing waits.</summary>
        [Gui(1112)]
        static void Query(AppSession s, CppMsgGuiEvent e)
        {
            if (s.Account == null)
            {
                Program.Log("app", "interflow query without a login: not answered");
                return;
            }
            Interflow i = Pending(s);
            s.Cpp(161, i == null ? AppSession.Str("13")
                : AppSession.Str("success", i.Server, i.Ip, i.Passport.Name, (i.Until - State.Now()).ToString()));
        }

        /// <summary>Approve → 163 "success"; 17 the passport's game is locked, 22 nothing waits (any more).</summary>
        [Gui(1113)]
        static void Approve(AppSession s, CppMsgGuiEvent e)
        {
            Interflow i = Pending(s);
            string result = i == null ? "22" : i.Passport.LockRemain() > 0 ? "17" : "success";
            if (result == "success")
            {
                State.Interflows.Remove(i);
                Program.Log("interflow", "{0} logged in at {1}", i.Passport.Name, i.Ip);
            }
            s.Cpp(163, AppSession.Str(result));
        }

        /// <summary>Refuse → 163 "success"; 22 when nothing waits (any more).</summary>
        [Gui(1114)]
        static void Refuse(AppSession s, CppMsgGuiEvent e)
        {
            Interflow i = Pending(s);
            if (i != null)
            {
                State.Interflows.Remove(i);
                Program.Log("interflow", "{0} refused at {1}", i.Passport.Name, i.Ip);
            }
            s.Cpp(163, AppSession.Str(i == null ? "22" : "success"));
        }
    }
}
