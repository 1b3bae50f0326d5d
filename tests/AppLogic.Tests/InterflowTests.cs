using System.Net.Http;
using Xunit;

namespace AppLogic.Tests
{
    public class InterflowTests
    {
        // Another platform asks to log in with tester01 while the app is in the background; back in the
        // foreground the app asks the server (1112 → 161), shows the request, and the user approves it (1113 → 163).
        [Fact]
        public void RequestShownOnReturnToTheForegroundIsApproved()
        {
            const string Dlg = "AppCommonDlgCanvas/DallaNexAuthorizeConfirm(Clone)/";
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            using (HttpClient http = new HttpClient())
            {
                app.Login(server);
                app.Send("pause");
                http.GetStringAsync("http://127.0.0.1:17303/interflow?passport=tester01").Wait();
                app.Send("resume");
                string[] screen = app.Screen(Dlg + "btnConfirm/txtBtnConfirm: 确认登录(");
                Assert.Contains(Dlg + "txtPassportName: te****01", screen);
                app.Send("click " + Dlg + "btnConfirm");
                app.Screen("GuiCommonDlg/TipBox(Clone)/rectBg/txtMsg: 登录成功");
                server.WaitFor(@"\[interflow\] tester01 logged in");
            }
        }
    }
}
