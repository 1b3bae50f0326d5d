using Xunit;

namespace AppLogic.Tests
{
    public class GameTests
    {
        const string Main = AppRun.GameMain;
        const string Recent = Main + "offlineContent/hasLoggedInPanel/recentListManager/myScroller/Viewport/Content/RecentServerButton(Clone)";
        const string Keys = "AppCommonDlgCanvas/SecretTokenWnd(Clone)/keys/btn";

        // Jobs 35, 36 and 34: the server list from the web service, the game login with the passport, the role on the
        // game main panel; disconnecting logs the role out, and the server stays in the recent list, across a
        // restart too, from where the next login starts.
        [Fact]
        public void ChooseServerLogInAndDisconnect()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun first = AppRun.App())
            {
                string[] screen = first.LoginGame(server);
                Assert.Contains(Main + "onlineContent/playerPanel/playerName: 测试者", screen);
                Assert.Contains(Main + "onlineContent/playerPanel/playerLevel: LV.60", screen);

                first.Send("click " + Main + "onlineContent/btnLogout");
                first.Screen("GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 确定要断开和游戏的连接吗？");
                first.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                server.WaitFor(@"\[game\] role 1000001 of tester01 logged out of s1");
                first.Screen(Recent + "/lastUserText: 测试者");

                using (AppRun app = first.Restart())
                {
                    app.Screen("AppMainDlg(Clone)");
                    app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnMyGame");
                    screen = app.Screen(Recent + "/nameText: 一区");
                    Assert.Contains(Recent + "/lastUserText: 测试者", screen);
                    app.Send("click " + Recent);
                    app.Screen(Main + "onlineContent/playerPanel/playerName: 测试者");
                }
            }
        }

        // A game connection lost while the app is in the background logs in again on the way back, once; lost
        // in the foreground, it is only reported.
        [Fact]
        public void LostConnectionReconnectsFromTheBackground()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.LoginGame(server);
                app.Send("pause");
                server.Send("drop 13800000001");
                server.WaitFor(@"\[operator\] dropped 1 game connection");
                int from = server.Lines.Length;
                app.Send("resume");
                server.WaitFor(@"\[game\] <- 1052", from: from);
                app.Screen(Main + "onlineContent/playerPanel/playerName: 测试者");

                server.Send("drop 13800000001");
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 与游戏服务器的连接已断开");
            }
        }

        // The game checks the app's version (CommonConfig GameVersionNum) at the connect and refuses another one
        // with its text, which the app shows as its own.
        [Fact]
        public void OtherGameVersionIsRefused()
        {
            using (AppRun server = AppRun.Server(seed => seed.Replace(@"""version"": ""1.0.0""", @"""version"": ""1.0.1""")))
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.ChooseGameServer();
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 游戏版本不一致，请更新到最新版本");
                server.WaitFor(@"\[game\] closed");
            }
        }

        // A passport with a second password gets the keypad; a wrong one is refused with the app's message and
        // the keypad comes back; the right one logs in.
        [Fact]
        public void SecondPasswordIsChecked()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server, "13800000003");
                app.ChooseGameServer();
                app.Screen(Keys + "0");
                foreach (char c in "111111")
                    app.Send("click " + Keys + c);
                app.Send("click AppCommonDlgCanvas/SecretTokenWnd(Clone)/btnSecretTokenOk");
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 密保码错误，请重新输入");
                app.Send("click GuiCommonDlg/MsgBox_OK(Clone)/rectBg/rectBtnOk");
                app.Screen(Keys + "0");
                foreach (char c in "135790")
                    app.Send("click " + Keys + c);
                app.Send("click AppCommonDlgCanvas/SecretTokenWnd(Clone)/btnSecretTokenOk");
                app.Screen(Main + "onlineContent/playerPanel/playerName: 密保者");
            }
        }
    }
}
