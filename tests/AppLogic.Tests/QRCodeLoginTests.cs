using System.IO;
using System.Net.Http;
using Xunit;

namespace AppLogic.Tests
{
    public class QRCodeLoginTests
    {
        // The other side shows a QR code (BoxServer draws it); the camera films it, zbar reads it, the server
        // checks it with the current passport (1100 → 116), and the user confirms the login (1111 → 117).
        [Fact]
        public void ScannedCodeLogsInElsewhereAfterConfirming()
        {
            const string Confirm = "AppMainUICanvas/QRCodeLoginConfirm(Clone)/";
            // GetTempFileName creates an empty file that the server's image then overwrites.
            string picture = Path.GetTempFileName();
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            using (HttpClient http = new HttpClient())
            {
                // The code must be fetched before it is awaited in the server log, since fetching
                // is what produces that line.
                File.WriteAllBytes(picture, http.GetByteArrayAsync("http://127.0.0.1:17303/qrlogin?server=s1").Result);
                // The code is kept so that the final log check matches this same code.
                string code = server.WaitFor(@"\[qrlogin\] code (\w+)").Groups[1].Value;
                app.Login(server);
                // The camera reads the stored picture, and the scan then asks for the passport
                // check.
                app.Send("camera " + picture);
                app.Screen("AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/btn2DCode: [button]");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/btn2DCode");
                app.Screen("MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 使用扫码登录前，请确认手机已绑定通行证");
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk_Cancel");
                string[] screen = app.Screen(Confirm + "txtServerInfo: 游戏-一区");
                Assert.Contains(Confirm + "txtPassportName: te****01", screen);
                app.Send("click " + Confirm + "btnConfirm");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 欢迎回来");
                server.WaitFor(@"\[qrlogin\] code " + code + ": tester01 logged in");
            }
            File.Delete(picture);
        }
    }
}
