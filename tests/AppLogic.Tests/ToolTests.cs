/*
 * Logs in as an account whose Tools tab reports no bound passport. Web tools still open their
 * pages in the web view, while the safety check first asks for a passport. Each page is left
 * through its return button, and the test waits for the tools panel to show again before the next
 * click.
 */
using Xunit;

namespace AppLogic.Tests
{
    public class ToolTests
    {
        const string Tools = "AppMainUICanvas/SecretToolMainDlg(Clone)/tfCenterPanel/";
        const string Web = "AppCommonDlgCanvas/WebViewDlg(Clone)";

        // The Tools tab's web tools open the passport site's pages in the web view even without a passport,
        // while the account tools first ask for one.
        [Fact]
        public void PassportWebTools()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server, "13800000002");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnSecretTool");
                app.Screen(Tools + "btnSafetyCheck");
                app.Send("click " + Tools + "btnSafetyCheck");
                app.Screen("GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 您还没有绑定通行证，请先添加通行证");
                // The cancel half of the prompt is clicked, so no passport is added before the web
                // tools are tried.
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk_Cancel");
                app.Send("click " + Tools + "btnFindPassport");
                // The web view line carries the local server's URL, so the page's path is checked
                // along with its title.
                app.Screen(Web + ": [web http://127.0.0.1:17303/passport/findpassport] 找回通行证");
                app.Send("click " + Web + "/btnReturn");
                app.Screen(Tools + "btnGetPassword");
                app.Send("click " + Tools + "btnGetPassword");
                app.Screen(Web + ": [web http://127.0.0.1:17303/passport/findpassword] 找回密码");
                app.Send("click " + Web + "/btnReturn");
                app.Screen(Tools + "btnCheckUrl");
                app.Send("click " + Tools + "btnCheckUrl");
                app.Screen(Web + ": [web http://127.0.0.1:17303/passport/checkurl] 网址验证");
            }
        }
    }
}
