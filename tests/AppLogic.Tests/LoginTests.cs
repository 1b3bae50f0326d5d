using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace AppLogic.Tests
{
    public class LoginTests
    {
        const string Dlg = "AppMainUICanvas/LoginDlg(Clone)/";

        // The server keeps this install's session, so a restart goes straight to the main dialog.
        [Fact]
        public void RestartResumesTheSession()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun first = AppRun.App())
            {
                first.Login(server);
                using (AppRun app = first.Restart())
                {
                    string[] screen = app.Screen("AppMainDlg(Clone)");
                    Assert.DoesNotContain(screen, l => l.Contains("LoginDlg(Clone)"));
                }
            }
        }

        // The code is asked for (the button then counts down its cooldown), a wrong code is refused with the
        // server's reason, the right one opens the main dialog.
        [Fact]
        public void PhoneAndSmsCodeLogIn()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Screen(Dlg + "btnOk");
                app.Send("type " + Dlg + "edtPhoneNo 13800000001");
                app.Send("click " + Dlg + "edtVeriCode/btnGetVeriCode");
                string code = server.WaitFor(@"\[sms\] code (\d+) for 13800000001 ").Groups[1].Value;
                string[] screen = app.Screen("秒后重新获取");
                Assert.Contains(Dlg + "edtVeriCode/btnGetVeriCode: [button disabled]", screen);

                app.Send("type " + Dlg + "edtVeriCode " + ((int.Parse(code) + 1) % 1000000).ToString("D6"));
                app.Send("click " + Dlg + "btnOk");
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 登录失败：验证码错误");
                app.Send("click GuiCommonDlg/MsgBox_OK(Clone)/rectBg/rectBtnOk");

                app.Send("type " + Dlg + "edtVeriCode " + code);
                app.Send("click " + Dlg + "btnOk");
                screen = app.Screen("AppMainDlg(Clone)");
                Assert.DoesNotContain(screen, l => l.Contains("LoginDlg(Clone)"));
            }
        }

        // Without a login the info dialog opens on the official site; the tabs that need a login ask for it and
        // lead back to the login dialog.
        [Fact]
        public void BrowseWithoutLogin()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Screen(Dlg + "btnViewOffLine");
                app.Send("click " + Dlg + "btnViewOffLine");
                app.Screen("AppMainUICanvas/InfoDlg(Clone)/btnXs");
                app.Send("click AppMainUICanvas/InfoDlg(Clone)/btnXs");
                app.Screen("GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 您还没有登录，请先登录");
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                string[] screen = app.Screen(Dlg + "btnOk");
                Assert.DoesNotContain(screen, l => l.Contains("InfoDlg(Clone)"));
            }
        }

        // An account is logged in on one install at a time; a login on another sends this one back to the login
        // dialog with the notice. (This run's server lets a phone get a new code at once, for the second install.)
        [Fact]
        public void LoginElsewhereKicksThisInstallOff()
        {
            using (AppRun server = AppRun.Server(seed => Regex.Replace(seed, @"""cooldownSeconds"":\s*\d+", @"""cooldownSeconds"": 0")))
            using (AppRun first = AppRun.App())
            using (AppRun other = AppRun.App())
            {
                first.Login(server);
                other.Login(server);
                first.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 您的账号于");
                first.Send("click GuiCommonDlg/MsgBox_OK(Clone)/rectBg/rectBtnOk");
                first.Screen(Dlg + "btnOk");
            }
        }

        // Logging out ends the session on the server too, so the next start asks for a login again; the app's
        // SMS cooldown still runs on the login dialog.
        [Fact]
        public void LogoutReturnsToTheLoginDialog()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun first = AppRun.App())
            {
                first.Login(server);
                first.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainTopPanel(Clone)/btnSettings");
                first.Send("click AppCommonDlgCanvas/SettingsDlg(Clone)/btnLogout");
                first.Screen("GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 确定要退出当前账号吗？");
                first.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                string[] screen = first.Screen("秒后重新获取");
                Assert.Contains(Dlg + "edtPhoneNo: [input] ", screen);
                Assert.DoesNotContain(screen, l => l.Contains("AppMainDlg(Clone)"));
                using (AppRun app = first.Restart())
                    app.Screen(Dlg + "btnOk");
            }
        }
    }
}
