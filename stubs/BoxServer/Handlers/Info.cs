// Stand-in for the game's web pages that the app's info tabs show (CommonConfig URL_MYGW, URL_MYLT, URL_HD): the
// official site, the forum, which takes its user from a token cookie, and the activities; and the auth token query
// (151 → 152) with which the app logs its passport into the forum.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using NetMsg;

namespace BoxServer
{
    /// <summary>The info pages (seed "info"): the forum's token cookie and lifetime, and each page's title and lines.</summary>
    class InfoSeed
    {
        public string TokenCookie = "token";
        public uint TokenLifetimeSeconds = 3600;
        public Dictionary<string, InfoPage> Pages = new Dictionary<string, InfoPage>();
    }

    class InfoPage
    {
        public string Title;
        public List<string> Lines = new List<string>();
    }

    /// <summary>A forum login token given to a passport.</summary>
    class ForumToken
    {
        public string Passport;
        public uint Expires;
    }

    partial class Seed
    {
        public InfoSeed Info = new InfoSeed();
    }

    static partial class State
    {
        /// <summary>The forum tokens given out, by token.</summary>
        public static readonly Dictionary<string, ForumToken> ForumTokens = new Dictionary<string, ForumToken>();
    }

    static class Info
    {
        /// <summary>The OptType of a token reset that a forum token query asks for (GuiPassportLoginDlg).</summary>
        const int QueryCookie = 2;

        /// <summary>
        /// MsgQueryAuthTokenC2S → 152: the passport's forum token (its live one, else a new one); RT_NO_BIND when the
        /// passport is not bound to the account, RT_INVALID when it is not in the normal state. A passport whose auth
        /// token ran out is asked for its password first (154, OptType 2 "query cookie"); a cancel is RT_USER_CANCEL.
        /// </summary>
        [Net(151)]
        static void QueryAuthToken(AppSession s, MsgQueryAuthTokenC2S msg)
        {
            if (s.Account == null)
            {
                Program.Log("app", "MsgQueryAuthTokenC2S without a login: not answered");
                return;
            }
            Passport p = s.Account.FindPassport(msg.passport);
            MsgQueryAuthTokenS2C reply = new MsgQueryAuthTokenS2C { passport = msg.passport };
            if (p == null || p.State != 0)
            {
                reply.rtCode = p == null ? MsgQueryAuthTokenS2C.ReturnCode.RT_NO_BIND : MsgQueryAuthTokenS2C.ReturnCode.RT_INVALID;
                s.Net(152, reply);
                return;
            }
            AuthToken.Require(s, p, QueryCookie, ok =>
            {
                reply.rtCode = ok ? MsgQueryAuthTokenS2C.ReturnCode.RT_OK : MsgQueryAuthTokenS2C.ReturnCode.RT_USER_CANCEL;
                if (ok)
                {
                    reply.token = State.ForumTokens.Where(t => t.Value.Passport == p.Name && t.Value.Expires > State.Now())
                        .Select(t => t.Key).FirstOrDefault();
                    if (reply.token == null)
                    {
                        reply.token = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
                        State.ForumTokens[reply.token] = new ForumToken { Passport = p.Name, Expires = State.Now() + State.Seed.Info.TokenLifetimeSeconds };
                    }
                }
                s.Net(152, reply);
            });
        }

        [Http("/info/gw/")]
        static void OfficialSite(HttpListenerContext c)
        {
            Page(c, "gw", null);
        }

        [Http("/info/hd/")]
        static void Activities(HttpListenerContext c)
        {
            Page(c, "hd", null);
        }

        /// <summary>The help page that the settings dialog opens (CommonConfig URL_HELP).</summary>
        [Http("/info/help")]
        static void Help(HttpListenerContext c)
        {
            Page(c, "help", null);
        }

        /// <summary>
        /// The forum shows the passport whose live token the cookie holds; without one it asks the app for a login
        /// (a redirect to uniwebview://ShowPassportLogin, the message the app's web view handles).
        /// </summary>
        [Http("/info/lt/")]
        static void Forum(HttpListenerContext c)
        {
            Cookie cookie = c.Request.Cookies[State.Seed.Info.TokenCookie];
            ForumToken token;
            if (cookie == null || !State.ForumTokens.TryGetValue(cookie.Value, out token) || token.Expires <= State.Now())
            {
                c.Response.RedirectLocation = "uniwebview://ShowPassportLogin";
                HttpPort.Reply(c, new byte[0], "text/html", 302);
                return;
            }
            Page(c, "lt", token.Passport);
        }

        static void Page(HttpListenerContext c, string name, string user)
        {
            InfoPage page = State.Seed.Info.Pages[name];
            StringBuilder html = new StringBuilder("<html><head><title>").Append(WebUtility.HtmlEncode(page.Title))
                .Append("</title></head><body><h1>").Append(WebUtility.HtmlEncode(page.Title)).Append("</h1>");
            if (user != null)
            {
                html.Append("<p>").Append(WebUtility.HtmlEncode(user)).Append(" 已登录</p>");
            }
            foreach (string line in page.Lines)
            {
                html.Append("<p>").Append(WebUtility.HtmlEncode(line)).Append("</p>");
            }
            HttpPort.Reply(c, Encoding.UTF8.GetBytes(html.Append("</body></html>").ToString()), "text/html; charset=utf-8");
        }
    }
}
