using Xunit;

namespace AppLogic.Tests
{
    public class PushTests
    {
        // What the server sends on its own (the device info it asks for at login, an operator's dialog box, a
        // value kept in the device's PlayerPrefs and read back), and the banner while the device has no network.
        [Fact]
        public void ServerPushesAndTheNetworkBanner()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                server.WaitFor(@"\[app\] 13800000001 uses PC, ");
                server.Send("dialog 13800000001 CONFIRM 服务器将于今晚维护");
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 服务器将于今晚维护");
                server.Send("prefs 13800000001 Motd 你好");
                server.Send("prefs 13800000001 Motd");
                server.WaitFor(@"\[app\] <- prefs Motd = 你好$");

                app.Send("network off");
                app.Screen("GuiCommonDlg/PanelNoNetWork(Clone)/txtTip");
                server.WaitFor(@"\[app\] closed");
                app.Send("network wifi");
                app.Screen("GuiCommonDlg/TipBox(Clone)/rectBg/txtMsg: 当前使用Wifi网络");
            }
        }
    }
}
