using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class LoginTests
    {
        const string Dlg = "AppMainUICanvas/LoginDlg(Clone)/";

        // Job 1: the server keeps this install's session, so a restart goes straight to the main dialog.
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

        // Job 2: the code is asked for (the button then counts down its cooldown), a wrong code is refused with the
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
    }
}
