using System.IO;
using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class SettingsTests
    {
        const string Settings = "AppCommonDlgCanvas/SettingsDlg(Clone)/";
        const string Update = "GuiCommonDlg/AutoUpdateWnd(Clone)/";
        const string Process = "GuiCommonDlg/AutoUpdateProcess(Clone)/";
        const string OkCancel = "GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/";
        const string Web = "AppCommonDlgCanvas/WebViewDlg(Clone)";

        // The resource root publishes app version 1.0.1; MIN is the lowest version that may go on without it.
        static AppRun ServerWithRelease(string min)
        {
            return AppRun.Server(seed => seed.Replace("\"binVersion\": \"1.0.0\"", "\"binVersion\": \"1.0.1\"")
                .Replace("\"minVersion\": \"1.0.0\"", "\"minVersion\": \"" + min + "\""));
        }

        static void OpenSettings(AppRun app)
        {
            app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainTopPanel(Clone)/btnSettings");
            app.Screen(Settings + "btnClean/fileSizeText");
        }

        // The settings dialog offers the new version and downloads its package, and again when its installer
        // was cancelled, going on with the package that is there; clears that package from the cache, switches the
        // Wi-Fi image option, opens help, the signed feedback page, the instructions and about; without a network the
        // update check says so. The back key closes them, and twice on the home page quits.
        [Fact]
        public void AppSettings()
        {
            using (AppRun server = ServerWithRelease("1.0.0"))
            using (AppRun app = AppRun.App())
            {
                app.Screen(Update + "TxtDocument: 版本1.0.1更新说明");
                app.Send("click " + Update + "btnClose");
                app.Login(server);
                OpenSettings(app);
                app.Screen(Settings + "tfUpdatePanel/btnUpdate/txtNewVersion: 发现新版本1.0.1");
                app.Send("click " + Settings + "tfUpdatePanel/btnUpdate");
                app.Screen(Update + "TxtDocument: 版本1.0.1更新说明");
                app.Send("click " + Update + "btnUpdate");
                // The progress window closes once the package has passed its checksum and gone to the installer.
                app.Screen(lines => !lines.Any(l => l.StartsWith(Process)), "the package downloaded and checked");
                string package = Path.Combine(app.DataDir, "cache", "com.app.box1.0.1.apk");
                Assert.Equal(65536, new FileInfo(package).Length);
                int from = server.Lines.Length;
                app.Send("click " + Settings + "tfUpdatePanel/btnUpdate");
                app.Screen(Update + "TxtDocument: 版本1.0.1更新说明");
                app.Send("click " + Update + "btnUpdate");
                app.Screen(OkCancel + "txtMsg: 发现未下载完的安装包，是否继续下载？");
                app.Send("click " + OkCancel + "rectBtnOk");
                server.WaitFor(@"<- GET /AppPackage/app-1\.0\.1\.apk", from: from);
                app.Screen(lines => !lines.Any(l => l.StartsWith(Process)), "the package downloaded again and checked");
                app.Send("click " + Settings + "btnReturn");
                OpenSettings(app);
                app.Screen(Settings + "btnClean/fileSizeText: 0.06 M");
                app.Send("click " + Settings + "btnClean");
                // The back key does nothing under an OK/Cancel dialog: the settings stay open behind it.
                app.Send("key Escape");
                app.Send("click " + OkCancel + "rectBtnOk");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 清除缓存成功");
                app.Screen(Settings + "btnClean/fileSizeText: 0 M");
                Assert.False(File.Exists(package));

                app.Send("click " + Settings + "ctrlSwitch");
                app.Screen(OkCancel + "txtMsg: 当前在所有网络下加载大图，确定要改为仅在WiFi下加载吗？");
                app.Send("click " + OkCancel + "rectBtnOk");
                app.Screen(Settings + "ctrlSwitch/rtOnBg/txtOn: 开");

                app.Send("click " + Settings + "btnHelp");
                app.Screen(Web + ": [web http://127.0.0.1:17303/info/help] 帮助");
                // One back press goes back one screen: the settings that it shows again stay.
                app.Send("key Escape");
                app.Screen(Settings + "btnSendReview");
                app.Send("click " + Settings + "btnSendReview");
                app.Screen("请描述您遇到的问题或建议");
                app.Send("click " + Web + "/btnReturn");
                app.Screen(Settings + "btnInstructions");
                app.Send("click " + Settings + "btnInstructions");
                app.Screen("AppCommonDlgCanvas/InstructionsDlg(Clone)/panelIntegral/txtTitle: 关于积分");
                app.Send("click AppCommonDlgCanvas/InstructionsDlg(Clone)/btnReturn");
                app.Screen(Settings + "btnAbout");
                app.Send("click " + Settings + "btnAbout");
                app.Screen(Settings + "aboutSubPanel/appVerText: 版本：1.0.0");

                app.Send("network off");
                app.Send("click " + Settings + "tfUpdatePanel/btnUpdate");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 网络连接不可用");

                // The back key closes the settings as their return button does; on the home page a first press shows
                // a tip and a second quits the app.
                app.Send("key Escape");
                app.Screen(lines => !lines.Any(l => l.StartsWith(Settings)), "the settings closed");
                app.Send("key Escape");
                app.Screen("TipBox(Clone)/rectBg/txtMsg: 再按一次退出");
                app.Send("key Escape");
                app.WaitForExit();
            }
        }

        // The update gate: a release that the app's version must take cannot be put off or ignored.
        [Fact]
        public void ForcedUpdateCannotBeDismissed()
        {
            using (AppRun server = ServerWithRelease("1.0.1"))
            using (AppRun app = AppRun.App())
            {
                app.Screen(Update + "TxtDocument: 版本1.0.1更新说明");
                app.Send("click " + Update + "btnClose");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 此版本需要更新后才能使用");
                app.Send("click " + Update + "btnIgnore");
                app.Screen(Update + "btnUpdate");
                Assert.False(File.Exists(Path.Combine(app.DataDir, "BinIgnore.txt")));
            }
        }
    }
}
