// Stand-in for the feedback page that the settings dialog opens (CommonConfig ReviewURL): it takes the account and
// passport only when the link's signature holds, md5(account + passport + time + key) under the key that the app has.
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace BoxServer
{
    static class Review
    {
        /// <summary>The signing key, the same placeholder as AppSettingsDlg.BtnSendReviewClic.</summary>
        const string Key = "YOUR_REVIEW_SIGN_KEY";

        /// <summary>?account&amp;sub&amp;sign&amp;time&amp;model&amp;os: the feedback form of that account and passport.</summary>
        [Http("/review")]
        static void Form(HttpListenerContext c)
        {
            string account = c.Request.QueryString["account"] ?? "", sub = c.Request.QueryString["sub"] ?? "";
            string sign = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(account + sub + c.Request.QueryString["time"] + Key)));
            Account a;
            if (sign != c.Request.QueryString["sign"] || !State.Accounts.TryGetValue(account, out a) || (sub != "" && a.FindPassport(sub) == null))
            {
                Program.Log("http", "review link of {0} not valid: refused", account);
                PassportTools.Page(c, "意见反馈", "链接无效，请从应用内重新打开");
                return;
            }
            PassportTools.Page(c, "意见反馈", "账号：" + account.Substring(0, 3) + "****" + account.Substring(account.Length - 4), "通行证：" + sub,
                "设备：" + c.Request.QueryString["model"] + " " + c.Request.QueryString["os"], "请描述您遇到的问题或建议");
        }
    }
}
