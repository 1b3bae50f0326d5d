// Stand-in for the passport site's web tools that the Tools tab opens (CommonConfig FindPassportUrl, FindPasswordUrl,
// CheckUrlUrl): each shows its form, and answers a filled-in form (its query) from the passports' state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace BoxServer
{
    static class PassportTools
    {
        /// <summary>?phone=P: the passports whose secure phone is P.</summary>
        [Http("/passport/findpassport")]
        static void FindPassport(HttpListenerContext c)
        {
            string phone = c.Request.QueryString["phone"];
            List<string> names = AllPassports().Where(p => p.SecPhone == phone).Select(p => p.Name).ToList();
            Page(c, "找回通行证", phone == null ? "请输入通行证绑定的安全手机号"
                : names.Count == 0 ? "没有绑定该手机号的通行证" : "该手机号绑定的通行证：" + string.Join("、", names));
        }

        /// <summary>
        /// ?passport=N: sends a code to N's secure phone; &amp;code=C&amp;password=W: checks the code and sets the new password.
        /// </summary>
        [Http("/passport/findpassword")]
        static void FindPassword(HttpListenerContext c)
        {
            string name = c.Request.QueryString["passport"], code = c.Request.QueryString["code"], password = c.Request.QueryString["password"];
            Passport p = AllPassports().FirstOrDefault(x => x.Name == name);
            string text;
            if (name == null)
                text = "请输入要找回密码的通行证";
            else if (p == null || p.SecPhone == "")
                text = "该通行证不存在或未设置安全手机";
            else if (code == null)
                text = Login.SendCode("password:" + name, "password of " + name + " to " + p.SecPhone) == 0
                    ? "验证码已发送至安全手机" + p.SecPhone.Substring(0, 3) + "****" + p.SecPhone.Substring(p.SecPhone.Length - 4) : "验证码发送太频繁，请稍后再试";
            else if (string.IsNullOrEmpty(password) || Login.CheckCode("password:" + name, code) != 0)
                text = "验证码错误或新密码为空";
            else
            {
                p.Password = password;
                text = "密码已重置";
            }
            Page(c, "找回密码", text);
        }

        /// <summary>?url=U: whether U is one of this site's own addresses.</summary>
        [Http("/passport/checkurl")]
        static void CheckUrl(HttpListenerContext c)
        {
            string url = c.Request.QueryString["url"];
            Uri uri;
            Page(c, "网址验证", url == null ? "请输入要验证的网址"
                : Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Authority == c.Request.Url.Authority ? "该网址是官方网址" : "该网址不是官方网址，请谨慎访问");
        }

        static IEnumerable<Passport> AllPassports()
        {
            return State.Accounts.Values.SelectMany(a => a.Passports).Concat(State.Seed.GamePassports);
        }

        /// <summary>A page with TITLE and a paragraph for each of LINES.</summary>
        public static void Page(HttpListenerContext c, string title, params string[] lines)
        {
            StringBuilder html = new StringBuilder("<html><head><title>").Append(WebUtility.HtmlEncode(title))
                .Append("</title></head><body><h1>").Append(WebUtility.HtmlEncode(title)).Append("</h1>");
            foreach (string line in lines)
            {
                html.Append("<p>").Append(WebUtility.HtmlEncode(line)).Append("</p>");
            }
            HttpPort.Reply(c, Encoding.UTF8.GetBytes(html.Append("</body></html>").ToString()), "text/html; charset=utf-8");
        }
    }
}
