using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class SafetyInfoTests
    {
        // The Tools tab's connection log lists the current passport's logins, each place looked up over http; a
        // record opens its details; the picker shows another passport's (none).
        [Fact]
        public void ConnectionLogListsThePassportsLogins()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnSecretTool");
                app.Send("click AppMainUICanvas/SecretToolMainDlg(Clone)/tfCenterPanel/btnConnectionLog");
                const string Dlg = "AppMainUICanvas/ConnectionLogDlg(Clone)/";
                const string Item = Dlg + "scrollRect/Viewport/Content/AppConnectionLogItem(Clone)";
                string[] screen = app.Screen(Item + "/locationText: 局域网");
                Assert.Contains(Dlg + "guiCurrPassportInfo/txtCurrPassportInfo: te****01", screen);
                Assert.Contains(Item + "/locationText: 本机", screen);
                Assert.Contains(Item + "/serverName: 一区", screen);

                app.Send("click " + Item);
                screen = app.Screen(Dlg + "infoDlg/ipText: 192.168.1.20　局域网");
                Assert.Contains(Dlg + "infoDlg/panelLoginType/txtLoginType: 手机登录", screen);

                app.Send("click " + Dlg + "infoDlg/btnReturn");
                app.Send("click " + Dlg + "guiCurrPassportInfo");
                app.Send("click " + Dlg + "guiPassportList/ftListContent/rtListItemTemp");
                screen = app.Screen(Dlg + "noRecord/txtNoRecord");
                Assert.Contains(Dlg + "guiCurrPassportInfo/txtCurrPassportInfo: te****02", screen);
            }
        }

        // The connection log's day headers go by the phone's own date: a login made just now heads the list as today,
        // also in a zone whose date is not UTC's (a day behind before noon UTC, a day ahead after it).
        [Fact]
        public void ConnectionLogHeadsTodaysLoginAsToday()
        {
            string zone = System.Environment.GetEnvironmentVariable("TZ");
            System.Environment.SetEnvironmentVariable("TZ", System.DateTime.UtcNow.Hour < 12 ? "Etc/GMT+12" : "Etc/GMT-14");
            long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            try
            {
                using (AppRun server = AppRun.Server(seed => seed.Replace(@"""logins"": [ ", @"""logins"": [ { ""loginIp"": ""127.0.0.1"", ""serverName"": ""一区"", ""loginTime"": " + now + @", ""loginDevice"": 1 }, ")))
                using (AppRun app = AppRun.App())
                {
                    app.Login(server);
                    app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnSecretTool");
                    app.Send("click AppMainUICanvas/SecretToolMainDlg(Clone)/tfCenterPanel/btnConnectionLog");
                    const string Content = "AppMainUICanvas/ConnectionLogDlg(Clone)/scrollRect/Viewport/Content/";
                    string[] screen = app.Screen(Content + "AppConnectionLogItem(Clone)/locationText: 本机");
                    Assert.Contains(Content + "SpliterText(Clone)/notlongago/recentText: 今天", screen);
                }
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("TZ", zone);
            }
        }

        // The home page's safety check (its result kept from the home page's own check) shows the passport's
        // seven protections as the server holds them; the failed login-lock check leads the list and opens the lock
        // settings.
        [Fact]
        public void SafetyCheckShowsThePassportsProtections()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Screen("guiPassportInfoPanle/tfSecretCheckResultPanel/txtCheckResult: 有2项安全隐患");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/guiPassportInfoPanle/btnPassportExamCheck");
                const string Dlg = "AppMainUICanvas/AppSafetyCheckDlg(Clone)/";
                const string Item = Dlg + "contentPanel/itemListContentPanel/SafeCheckItem(Clone)";
                string[] screen = app.Screen(Dlg + "progressPanel/completePanel/levelResultImage1/txtLevel: 安全等级：中");
                Assert.Contains(Item + "/statusText: 13912340001", screen);
                Assert.Contains(Item + "/statusText: 未绑定", screen);
                Assert.Contains(Dlg + "contentPanel/itemListContentPanel/problemsCountText: 您的账号存在安全隐患，请及时处理", screen);

                app.Send("click " + Item);
                app.Screen("AppMainUICanvas/SecureLockDlg(Clone)/guiCurrPassportInfo/txtCurrPassportInfo: te****01");
            }
        }

        // The security password row shows only while the login lock is off; a passport with both set has no such
        // row.
        [Fact]
        public void SafetyCheckHidesTheSecurityPasswordUnderTheLoginLock()
        {
            using (AppRun server = AppRun.Server(seed => seed.Replace(@"""name"": ""tester01"", ""state"": 0, ""securityKey"": false,", @"""name"": ""tester01"", ""state"": 0, ""securityKey"": true, ""logonLock"": true,")))
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Screen("guiPassportInfoPanle/tfSecretCheckResultPanel/txtCheckResult: ");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/guiPassportInfoPanle/btnPassportExamCheck");
                const string Item = "AppMainUICanvas/AppSafetyCheckDlg(Clone)/contentPanel/itemListContentPanel/SafeCheckItem(Clone)";
                string[] screen = app.Screen("AppSafetyCheckDlg(Clone)/progressPanel/completePanel/levelResultImage1/txtLevel: 安全等级");
                Assert.Contains(Item + "/nameText: 登录锁", screen);
                Assert.DoesNotContain(Item + "/nameText: 安全密码", screen);
            }
        }

        // After the login the server announces its messages (52, 53 → 54); the top bar's notice button lists
        // them unread, one opens in full, and it stays read after a restart (the phone's .ini).
        [Fact]
        public void NoticesShowTheAccountsMessages()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainTopPanel(Clone)/btnNotice");
                const string Cells = "AppCommonDlgCanvas/SafetyNoticeDlg(Clone)/loopVerticalScrollRect/Viewport/Content/";
                app.Screen(Cells + "Cell 1/tfUnReadPanel/mTitle: 服务器维护公告");

                app.Send("click " + Cells + "Cell 1");
                app.Screen("AppCommonDlgCanvas/NoticeInfoDlg(Clone)/panelInfo/newPanel/TxtNewText: 本周四上午8:00至10:00停机维护");
                app.Send("click AppCommonDlgCanvas/NoticeInfoDlg(Clone)/btnReturn");
                app.Screen(Cells + "Cell 1/tfReadPanel/mTitle: 服务器维护公告");

                using (AppRun next = app.Restart())
                {
                    next.Screen("AppMainDlg(Clone)");
                    next.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainTopPanel(Clone)/btnNotice");
                    next.Screen(Cells + "Cell 1/tfReadPanel/mTitle: 服务器维护公告");
                }
            }
        }

        // The safety notice's jump: a game login from another region than the passport's last one is pushed to the
        // device; a tap on it opens the connection log, at once when logged in, or after the automatic login when the
        // tap starts the app.
        [Fact]
        public void PushTapOpensTheConnectionLog()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.LoginGame(server);
                string push = server.WaitFor(@"\[push\] 13800000001 (\{""Text"":""您的通行证tester01在异地登录.*\})").Groups[1].Value;
                app.Send("notify JumpNoticeInfoDlg " + push);
                const string Item = "AppMainUICanvas/ConnectionLogDlg(Clone)/scrollRect/Viewport/Content/AppConnectionLogItem(Clone)";
                app.Screen(Item + "/locationText: 本机");

                // The connection log's pull: a game login made after the list opened (the reconnect on the way back
                // from the background) shows once the list is pulled down past its top and let go.
                int from = server.Lines.Length;
                app.Send("pause");
                server.Send("drop 13800000001");
                server.WaitFor(@"\[operator\] dropped 1 game connection");
                app.Send("resume");
                server.WaitFor(@"\[game\] <- 1052", from: from);
                Assert.Equal(3, app.Screen(Item + "/locationText: 本机").Count(l => l.StartsWith(Item + "/locationText: ")));
                app.Send("drag AppMainUICanvas/ConnectionLogDlg(Clone)/scrollRect 0 -700");
                app.Screen(lines => lines.Count(l => l.StartsWith(Item + "/locationText: ")) == 4, "the new login");

                using (AppRun next = app.Restart())
                {
                    next.Send("notify JumpNoticeInfoDlg " + push);
                    next.Screen(Item + "/locationText: 本机");
                }
            }
        }
    }
}
