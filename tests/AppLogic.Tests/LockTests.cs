/*
 * Drives the Tools tab's account lock dialog through the app's UI paths and checks the app's own
 * cooldown between changes. OpenSecureLock does the shared login and navigation and leaves the
 * login lock panel in its off state. Each test then toggles one switch four times. It finally
 * counts the server's log lines with one message marker, which shows that the last, refused toggle
 * never left the device.
 */
using Xunit;

namespace AppLogic.Tests
{
    public class LockTests
    {
        /// <summary>
        /// Path prefixes of the lock dialog and of the common OK message box, joined with child
        /// object paths in every step.
        /// </summary>
        const string Lock = "AppMainUICanvas/SecureLockDlg(Clone)/";
        const string Ok = "GuiCommonDlg/MsgBox_OK(Clone)/rectBg/";

        // Logs in and opens the Tools tab's account lock.
        internal static void OpenSecureLock(AppRun server, AppRun app)
        {
            app.Login(server);
            app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnSecretTool");
            // The Screen check on the lock button comes before its click, so the click is not sent
            // before the Tools page shows it.
            app.Screen("SecretToolMainDlg(Clone)/tfCenterPanel/btnSecretLock");
            app.Send("click AppMainUICanvas/SecretToolMainDlg(Clone)/tfCenterPanel/btnSecretLock");
            // Ends on the login lock described as off, the start state both tests toggle from.
            app.Screen(Lock + "guiLogonLockPanel/txtDesc: 登录锁未开启");
        }

        // Lock the game account, unlock it, lock it again; a second unlock within
        // GameLockOperInterval is refused by the app itself.
        [Fact]
        public void GameLockLocksAndUnlocksWithinTheInterval()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                OpenSecureLock(server, app);
                app.Send("click " + Lock + "guiGameLockPanel/ctrlSwitch");
                app.Screen(Ok + "txtMsg: 锁定成功，锁定时长3天");
                // The success box has to be dismissed before the switch underneath can be clicked
                // again.
                app.Send("click " + Ok + "rectBtnOk");
                app.Send("click " + Lock + "guiGameLockPanel/ctrlSwitch");
                app.Screen(Lock + "guiGameLockPanel/txtDesc: 未开启游戏锁");
                app.Send("click " + Lock + "guiGameLockPanel/ctrlSwitch");
                app.Screen(Lock + "guiGameLockPanel/ctrlSwitch/rtOnBg");
                app.Send("click " + Ok + "rectBtnOk");
                app.Send("click " + Lock + "guiGameLockPanel/ctrlSwitch");
                app.Screen(Ok + "txtMsg: 请等待1分钟后再解锁");
                // The refused unlock never reached the server.
                Assert.Single(server.Lines, l => l.Contains("<- net 104"));
            }
        }

        // Set the login lock, clear it after confirming; a second clear within
        // LogonLockInterval is refused by the app itself.
        [Fact]
        public void LoginLockSetsAndClearsWithinTheInterval()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                OpenSecureLock(server, app);
                app.Send("click " + Lock + "guiLogonLockPanel/ctrlSwitch");
                app.Screen(Lock + "guiLogonLockPanel/txtDesc: 登录锁已开启");
                app.Send("click " + Lock + "guiLogonLockPanel/ctrlSwitch");
                app.Screen("MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 确定要解除登录锁吗？");
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                app.Screen(Lock + "guiLogonLockPanel/txtDesc: 登录锁未开启");
                app.Send("click " + Lock + "guiLogonLockPanel/ctrlSwitch");
                app.Screen(Lock + "guiLogonLockPanel/txtDesc: 登录锁已开启");
                // This refusal comes without a confirmation being answered, unlike the first
                // clear.
                app.Send("click " + Lock + "guiLogonLockPanel/ctrlSwitch");
                app.Screen(Ok + "txtMsg: 请等待1分钟后再解除登录锁");
                Assert.Single(server.Lines, l => l.Contains("<- net 42"));
            }
        }
    }
}
