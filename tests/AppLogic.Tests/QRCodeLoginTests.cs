using System.IO;
using System.Net.Http;
using Xunit;

namespace AppLogic.Tests
{
    public class QRCodeLoginTests
    {
        const string Confirm = "AppMainUICanvas/QRCodeLoginConfirm(Clone)/";

        // The other side shows a QR code (BoxServer draws it); the camera films it, zbar reads it, the server
        // checks it with the current passport (1100 → 116), and the user confirms the login (1111 → 117).
        // A phone whose current passport is invalid (tester07, after tester08 in its list) scans nothing until
        // the list is swiped past its first passport, which then scans.
        [Fact]
        public void ScannedCodeLogsInElsewhereAfterConfirming()
        {
            using (AppRun server = AppRun.Server(seed => seed.Replace("\"passports\": [ { \"name\": \"tester07\"",
                "\"passports\": [ { \"name\": \"tester08\", \"state\": 0, \"accountId\": 100008, \"password\": \"pass0008\" }, { \"name\": \"tester07\"")))
            {
                using (AppRun app = AppRun.App())
                    ScanAndConfirm(server, app, "13800000001", false, "tester01", "te****01");
                using (AppRun app = AppRun.App())
                    ScanAndConfirm(server, app, "13800000007", true, "tester08", "te****08");
            }
        }

        // Logs in with PHONE, films a new QR code, opens the scan (swiping past the first passport if SWIPE) and
        // confirms the login, which the server gives to PASSPORT (SHOWN on the confirmation).
        static void ScanAndConfirm(AppRun server, AppRun app, string phone, bool swipe, string passport, string shown)
        {
            string picture = Path.GetTempFileName();
            using (HttpClient http = new HttpClient())
            {
                int from = server.Lines.Length;
                File.WriteAllBytes(picture, http.GetByteArrayAsync("http://127.0.0.1:17303/qrlogin?server=s1").Result);
                string code = server.WaitFor(@"\[qrlogin\] code (\w+)", from: from).Groups[1].Value;
                app.Login(server, phone);
                app.Send("camera " + picture);
                app.Screen("AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/btn2DCode: [button]");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/btn2DCode");
                app.Screen("MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 使用扫码登录前，请确认手机已绑定通行证");
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk_Cancel");
                if (swipe)
                {
                    app.Screen("QRCodeLoginDlg(Clone)/ftUnValidPanel/txtUnvalid: 该通行证已失效，无法扫码登录");
                    app.Send("drag AppMainUICanvas/QRCodeLoginDlg(Clone)/rtScrollView 700 0");
                }
                string[] screen = app.Screen(Confirm + "txtServerInfo: 游戏-一区");
                Assert.Contains(Confirm + "txtPassportName: " + shown, screen);
                app.Send("click " + Confirm + "btnConfirm");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 欢迎回来");
                server.WaitFor(@"\[qrlogin\] code " + code + ": " + passport + " logged in");
            }
            File.Delete(picture);
        }
    }
}
