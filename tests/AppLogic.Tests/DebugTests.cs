using System.IO;
using Xunit;

namespace AppLogic.Tests
{
    public class DebugTests
    {
        const string Dlg = "GuiCommonDlg/ChangeServerDlg(Clone)/rectBg/";

        // In a debug build (BoxServer.ini in the data folder) a three-finger tap opens the box server address
        // dialog; a cancelled edit is gone when it opens again, a malformed address is refused, a good one is written
        // to BoxServer.ini, and the next start connects there (no server listens on that port).
        [Fact]
        public void ChangeBoxServerAddress()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun first = AppRun.App(data => File.WriteAllText(Path.Combine(data, "BoxServer.ini"), "127.0.0.1\r\n17301\r\nTrue")))
            {
                first.Screen("LoginDlg(Clone)/btnOk");
                first.Send("touch 3");
                first.Screen(Dlg + "inputPort: [input] 17301");
                first.Send("type " + Dlg + "inputPort 17999");
                first.Send("click " + Dlg + "rectBtnOk_Cancel");
                first.Send("touch 3");
                first.Screen(Dlg + "inputPort: [input] 17301");
                first.Send("type " + Dlg + "inputIp 127.0.0");
                first.Send("click " + Dlg + "rectBtnOk");
                first.Screen("GuiCommonDlg/TipBox(Clone)/rectBg/txtMsg: 请输入正确格式的IP地址和端口");
                first.Send("type " + Dlg + "inputIp 127.0.0.1");
                first.Send("type " + Dlg + "inputPort 17311");
                first.Send("click " + Dlg + "rectBtnOk");
                Assert.DoesNotContain(first.Screen("LoginDlg(Clone)/btnOk"), l => l.StartsWith(Dlg));
                Assert.Equal("127.0.0.1\r\n17311\r\nTrue", File.ReadAllText(Path.Combine(first.DataDir, "BoxServer.ini")));
                using (AppRun app = first.Restart())
                {
                    app.Screen("GuiCommonDlg/TipBox(Clone)/rectBg/txtMsg: 网络连接失败，请检查网络设置");
                    app.Send("touch 3");
                    app.Screen(Dlg + "inputPort: [input] 17311");
                }
            }
        }
    }
}
