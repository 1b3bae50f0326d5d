using Xunit;

namespace AppLogic.Tests
{
    public class AuthTokenTests
    {
        // Unlocking tester02 (protection code 8642, auth token run out) makes the server ask for the passport's
        // password (154); a wrong captcha and a wrong password are refused at the passport web login, the right one
        // with the captcha gets a token (153) and the unlock goes through.
        [Fact]
        public void ExpiredTokenAsksForThePasswordAndThenUnlocks()
        {
            const string Lock = "AppMainUICanvas/SecureLockDlg(Clone)/";
            const string Dlg = "GuiCommonDlg/PassportLoginDlg(Clone)/rectBg/";
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                LockTests.OpenSecureLock(server, app);
                app.Send("click " + Lock + "guiCurrPassportInfo");
                app.Send("click " + Lock + "guiPassportList/ftListContent/rtListItemTemp");
                app.Screen(Lock + "guiGameLockPanel/txtDesc: 剩余");
                app.Send("click " + Lock + "guiGameLockPanel/ctrlSwitch");
                app.Send("type " + Lock + "tfSecretCodePanel/edtSecretCode 8642");
                app.Send("click " + Lock + "tfSecretCodePanel/btnSecretCodeOk");
                app.Screen(Dlg + "rtfCheckCodePanel/edtCheckCode");
                Assert.Contains(app.Screen(Dlg + "rtfTopPanel/txtMsg"), l => l.EndsWith("请输入通行证te****02的密码以完成验证"));
                int from = 0;
                // Each try: the password, a wrong captcha or the right one, and the error line the refusal shows.
                var tries = new[] { ("pass0002", true, "请输入验证码"), ("pass0001", false, "登录失败：账号或密码错误"), ("pass0002", false, null) };
                foreach (var (password, wrongCaptcha, error) in tries)
                {
                    // The captcha's code is printed with each new captcha; a refused login brings a new one. The server's
                    // lines may reach the test after the app's screen: wait for the next one.
                    string captcha = server.WaitFor(@"^\[captcha\] code (\d+)", from: from).Groups[1].Value;
                    from = System.Array.FindIndex(server.Lines, from, l => l.StartsWith("[captcha] code " + captcha)) + 1;
                    app.Send("type " + Dlg + "rtfTopPanel/edtPassWord " + password);
                    app.Send("type " + Dlg + "rtfCheckCodePanel/edtCheckCode " + (wrongCaptcha ? "0" : "") + captcha);
                    app.Send("click " + Dlg + "btnNext");
                    if (error != null)
                        app.Screen(Dlg + "rtfTipPanel/txtErrorMsg: " + error);
                }
                app.Screen(Lock + "guiGameLockPanel/txtDesc: 未开启游戏锁");
                server.WaitFor("<- net 153");
            }
        }
    }
}
