/*
 * Tests the passport screens end to end: each test starts its own server and app, logs in with
 * 13800000001 unless another phone is given, and steps through dialogs by paths built from the
 * prefix constants. SMS codes are read from the server's log with a regex capture and typed back
 * in, as Bind does. Tests with a second app share the one server, so what one device changes shows
 * on the other.
 */
using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    // The passport jobs: the home page, switching, binding, unbinding and the rebind offer after a detach.
    // 13800000001 starts with tester01 (current) and tester02; tester03 (password pass0003) is bound to no one;
    // 13800000007's current tester07 is invalid.
    public class PassportTests
    {
        /// <summary>
        /// Prefixes of the home page's passport panel, the passport list, the add dialog, its code
        /// step and the common OK box.
        /// </summary>
        const string Main = "AppMainUICanvas/AppMainDlg(Clone)/ftHavePassportPanel/";
        const string List = "AppMainUICanvas/PassportListDlg(Clone)/";
        const string Add = "AppMainUICanvas/AddPassportDlg(Clone)/";
        const string Code = "AppMainUICanvas/AddPassportVeriCodeDlg(Clone)/";
        const string Ok = "GuiCommonDlg/MsgBox_OK(Clone)/rectBg/";

        // Passport name and password, then the SMS code sent to the passport's secure phone.
        static void Bind(AppRun server, AppRun app, string passport, string password)
        {
            // Expects the add dialog to be open already; it ends with the code step's Next click
            // and does not wait for the result, so callers check the outcome themselves.
            app.Send("type " + Add + "edtPassport " + passport);
            app.Send("type " + Add + "edtPassword " + password);
            app.Send("click " + Add + "btnNext");
            app.Screen(Code + "edtSecretPhone: [input] 139****");
            app.Send("click " + Code + "btnGetVeriCode");
            // The passport name is part of the pattern, so only the code sent for binding this
            // passport is taken; group 1 is its digits.
            app.Send("type " + Code + "edtVeriCode " + server.WaitFor(@"\[sms\] code (\d+) for bind:" + passport).Groups[1].Value);
            app.Send("click " + Code + "btnNext");
        }

        /// <summary>
        /// The home page of 13800000001 shows tester01 masked and two safety risks; a second device
        /// with 13800000007 shows its invalid tester07 with the ban tip and no safety result.
        /// </summary>
        [Fact]
        public void HomePageShowsTheCurrentPassportItsLastLoginAndItsSafety()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                string[] screen = app.Screen(Main + "guiPassportInfoPanle/tfSecretCheckResultPanel/txtCheckResult: 有2项安全隐患");
                Assert.Contains(Main + "guiPassportInfoPanle/txtPassportName: te****01", screen);
                // Only the start of the last-login text is matched, so the time after it may
                // differ between runs.
                Assert.Contains(screen, l => l.StartsWith(Main + "guiPassportInfoPanle/txtLastLoginInfo: 上次登录：2025-01-0"));
                app.Send("click " + Main + "guiPassportInfoPanle/btnManage");
                app.Screen(List + "tfScrollContent/PassportAddItem(Clone)");
                using (AppRun other = AppRun.App())
                {
                    other.Login(server, "13800000007");
                    screen = other.Screen(Main + "guiPassportInfoPanle/txtPassportName: te****07");
                    Assert.Contains(Main + "guiPassportInfoPanle/txtUnValidTip: 已封禁", screen);
                    Assert.DoesNotContain(screen, l => l.Contains("txtCheckResult"));
                }
            }
        }

        /// <summary>
        /// tester01 is current at the start; the list item clicked from the switch panel makes
        /// te****02 the name shown.
        /// </summary>
        [Fact]
        public void SwitchingMakesTheOtherPassportCurrent()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Screen(Main + "tfSwitchPanle");
                app.Send("click " + Main + "tfSwitchPanle");
                app.Send("click " + Main + "lePassportList/ftListContent/rtListItemTemp");
                app.Screen(Main + "guiPassportInfoPanle/txtPassportName: te****02");
            }
        }

        /// <summary>
        /// A wrong password (pass0004) is refused before any code is sent; the right one and the
        /// code then add tester03 to the list.
        /// </summary>
        [Fact]
        public void BindingAPassportTakesItsPasswordAndTheCodeSentToItsPhone()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Screen(Main + "guiPassportInfoPanle/btnManage");
                app.Send("click " + Main + "guiPassportInfoPanle/btnManage");
                app.Send("click " + List + "tfScrollContent/PassportAddItem(Clone)");
                app.Send("type " + Add + "edtPassport tester03");
                app.Send("type " + Add + "edtPassword pass0004");
                app.Send("click " + Add + "btnNext");
                app.Screen(Ok + "txtMsg: 绑定失败：通行证或密码错误");
                app.Send("click " + Ok + "rectBtnOk");
                Bind(server, app, "tester03", "pass0003");
                string[] screen = app.Screen(List + "tfScrollContent/PassportItem(Clone)/txtPassPortName: te****03");
                Assert.Equal(3, screen.Count(l => l.Contains("/txtPassPortName: ")));
            }
        }

        /// <summary>
        /// Unbinding tester01, the current passport, leaves tester02 alone in the list and marked
        /// current.
        /// </summary>
        [Fact]
        public void UnbindingAfterALongPressTakesTheCodeAndDropsThePassport()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                const string UnBind = "AppMainUICanvas/PassportUnBindtDlg(Clone)/";
                app.Screen(Main + "guiPassportInfoPanle/btnManage");
                app.Send("click " + Main + "guiPassportInfoPanle/btnManage");
                app.Screen(List + "tfScrollContent/PassportItem(Clone)/txtPassPortName: te****01");
                // Down, a 1.5 second wait and up make a long press on the passport item, which
                // opens its operation menu.
                app.Send("down " + List + "tfScrollContent/PassportItem(Clone)");
                app.Send("wait 1.5");
                app.Send("up " + List + "tfScrollContent/PassportItem(Clone)");
                app.Screen(List + "panelOperMenuParent/panelOperMenu/btnUnBind");
                app.Send("click " + List + "panelOperMenuParent/panelOperMenu/btnUnBind");
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                app.Screen(UnBind + "txtPassport: te****01");
                app.Send("click " + Ok + "rectBtnOk");
                app.Send("type " + UnBind + "edtVeriCode " + server.WaitFor(@"\[sms\] code (\d+) for unbind:tester01").Groups[1].Value);
                app.Send("click " + UnBind + "btnOk");
                // The server's success line is awaited, and then one more second, before the list
                // is read.
                server.WaitFor(@"-> cpp 108 \[success\]");
                app.Send("wait 1");
                string[] screen = app.Screen(List + "tfScrollContent/PassportItem(Clone)/txtCurrtTip: 当前");
                // Split keeps the text after the object path, so the names left in the list must
                // be exactly te****02.
                Assert.Equal(new[] { "te****02" }, screen.Where(l => l.Contains("/txtPassPortName: ")).Select(l => l.Split(": ")[1]));
            }
        }

        /// <summary>
        /// tester02 belongs to 13800000001. 13800000002, with no passport yet, binds it with its
        /// password. The owner is then offered to bind it back, by a dialog and again by tapping
        /// the push.
        /// </summary>
        [Fact]
        public void APassportBoundByAnotherPhoneIsOfferedForRebinding()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun owner = AppRun.App())
            using (AppRun other = AppRun.App())
            {
                owner.Login(server);
                other.Login(server, "13800000002");
                other.Send("click AppMainUICanvas/AppMainDlg(Clone)/NoPassportPanel(Clone)/btnAddPassport");
                Bind(server, other, "tester02", "pass0002");
                owner.Screen("txtMsg: 通行证tester02已被解除绑定：已被其他手机绑定，是否重新绑定？");
                owner.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                owner.Screen(Add + "edtPassport: [input] tester02");
                // The owner's device got push 11 too: a tap on it offers the same rebinding.
                owner.Send("click " + Add + "btnReturn");
                // The push to 13800000001 whose JSON carries SecureNotifyType 11 is captured whole
                // and handed to the app as a tapped notification.
                owner.Send("notify PushOpenDialg " + server.WaitFor(@"\[push\] 13800000001 (\{.*""SecureNotifyType"":""11"".*\})").Groups[1].Value);
                owner.Screen("txtMsg: 您的通行证tester02已被解除绑定（已被其他手机绑定）");
                owner.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                owner.Screen(Add + "edtPassport: [input] tester02");
            }
        }
    }
}
