using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class StartTests
    {
        // The start as a user runs it: bundles released from StreamingAssets, configs read, LogicCpp started, the
        // box server asked through the relay, and its answer opens the login dialog.
        [Fact]
        public void StartShowsTheLoginDialog()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                string[] screen = app.Screen("AppMainUICanvas/LoginDlg(Clone)/btnOk");
                Assert.Contains("AppMainUICanvas/LoginDlg(Clone)/edtPhoneNo: [input] ", screen);
                Assert.Contains(screen, l => l.StartsWith("AppMainUICanvas/LoginDlg(Clone)/edtVeriCode/btnGetVeriCode/txtGetVeriCode: ") && !l.Contains("undef id"));
            }
        }
    }
}
