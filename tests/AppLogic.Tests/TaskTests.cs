using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    // The tasks of the Me tab (jobs 27-30): the list from the box server, each kind of task done through its dialog,
    // and the points given once.
    public class TaskTests
    {
        const string List = "AppMainUICanvas/MeDlg(Clone)/tfTaskPanel/WndTaskList(Clone)/list/content";

        static void LoginToMeTab(AppRun server, AppRun app)
        {
            app.Login(server);
            app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnMe");
            app.Screen(List + "/2/mTitle: 分享有礼");
        }

        // A quiz (opened through the task's own page): a wrong answer is marked, the quiz ends with the points of the
        // right ones, and the award is given once: a second claim gets the code's "already claimed".
        [Fact]
        public void QuizEarnsPointsClaimedOnce()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                const string Quiz = "AppMainUICanvas/AandQDlg(Clone)";
                const string Option = Quiz + "/rtfContent/tfItemSelect(Clone)";
                LoginToMeTab(server, app);
                app.Send("click " + List + "/0");
                app.Screen("WndTaskInfo(Clone)/txtProcess/mProcessVaule: 0/3");
                app.Send("click AppMainUICanvas/WndTaskInfo(Clone)/mBtnStartTask");
                app.Screen(Quiz + "/tfItemTitle/txtTitle: 第1题");
                app.Send("click " + Option + "#2");
                string[] screen = app.Screen(Option + "/tfErroBg/txt: 回答错误");
                Assert.Contains(Option + "/tfCorrectBg/txt: 回答正确", screen);
                app.Screen(Quiz + "/tfItemTitle/txtTitle: 第2题");
                app.Send("click " + Option + "#2");
                app.Screen(Quiz + "/tfItemTitle/txtTitle: 第3题");
                app.Send("click " + Option);
                app.Screen(Quiz + "/tfTipPanel/txtTip: 答题完成，答对的题目共可领取20积分");

                app.Send("click " + Quiz + "/btnReturn");
                app.Screen("WndTaskInfo(Clone)/txtProcess/mProcessVaule: 3/3");
                app.Send("click AppMainUICanvas/WndTaskInfo(Clone)/mBtnAwardtTask");
                app.Send("click AppMainUICanvas/WndTaskInfo(Clone)/mBtnAwardtTask");
                Assert.Contains("GuiCommonDlg/WndTaskReward(Clone)/btnOk: [button]", app.Screen("TipBox2(Clone)/rectBg/txtMsg: 奖励已领取"));
                server.WaitFor("13800000001 gets 20 points, now 1020");
                Assert.Single(server.Lines, l => l.Contains("13800000001 gets 20 points, now 1020"));
            }
        }

        // A survey (opened from the task list, through the task notice, told not to show again): submitted before every
        // question has an answer, it gets the code's own message; answered in full, it finishes and the list offers its
        // award.
        [Fact]
        public void SurveyAnsweredInFullEarnsItsAward()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                const string Survey = "AppMainUICanvas/SurveyDlg(Clone)";
                const string Option = Survey + "/rtfContent/tfItemSelect(Clone)";
                LoginToMeTab(server, app);
                app.Send("click " + List + "/1/mBtnStartTask");
                app.Screen("GuiCommonDlg/WndTaskNotice(Clone)/mTxtTitle: 问卷调查");
                app.Send("click GuiCommonDlg/WndTaskNotice(Clone)/btnNoShow");
                app.Screen(Option + "/txtDesc: 不愿意");
                app.Send("click " + Option + "#2");
                app.Send("click " + Survey + "/tfPgPanel/btnCommit");
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 请先完成所有题目");
                app.Send("click GuiCommonDlg/MsgBox_OK(Clone)/rectBg/rectBtnOk");
                app.Send("click " + Option + "#4");
                app.Send("click " + Option + "#8");
                app.Screen(Survey + "/tfPgPanel/txtPg: 3/3");
                app.Send("click " + Survey + "/tfPgPanel/btnCommit");
                app.Screen("MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 确定提交问卷吗？");
                app.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                app.Screen(Survey + "/tfTipPanel/txtTip: 问卷已提交，领取奖励可得30积分");

                app.Send("click " + Survey + "/btnReturn");
                app.Screen(List + "/0/mBtnAwardtTask");
                app.Send("click " + List + "/0/mBtnAwardtTask");
                app.Screen("GuiCommonDlg/WndTaskReward(Clone)/btnOk");
                server.WaitFor("13800000001 gets 30 points, now 1030");
            }
        }

        // The share task's share is done where it points (the lottery's opened box): the capture, its preview
        // and the share pay the share's points once (sharing again gets no more), and the finished task leaves the list
        // (the seed's other share task, the pet share, stays).
        [Fact]
        public void BoxSharePaysTheShareTask()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                const string Share = "AppMainUICanvas/WndTaskShareMain(Clone)/mShareList/list/content/0/";
                const string Map = "AppMainUICanvas/LotteryMap(Clone)/";
                const string Preview = "AppMainUICanvas/WndSharePreview(Clone)/";
                LoginToMeTab(server, app);
                app.Send("click " + List + "/2/mBtnStartTask");
                app.Screen("GuiCommonDlg/WndTaskNotice(Clone)/mTxtTitle: 分享有礼");
                app.Send("click GuiCommonDlg/WndTaskNotice(Clone)/btnIntoTask");
                app.Screen(Share + "mTxtTitle: 开宝箱分享 +20");
                app.Send("click " + Share + "mBtnclick");
                app.Screen(Map + "openLotteryBtn/btnIntegralText: 50积分开宝箱");
                app.Send("click " + Map + "openLotteryBtn");
                app.Screen(Map + "lotteryMapPanel/shakeBox2");
                app.Send("click " + Map + "lotteryMapPanel/shakeBox2");
                app.Screen(Map + "openBoxPanel/btnShare");
                app.Send("click " + Map + "openBoxPanel/btnShare");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 获得20积分");
                server.WaitFor("13800000001 task 4: step 1/1, AWARDED");
                app.Send("click " + Preview + "btnShare");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 分享成功");

                app.Send("click " + Preview + "btnClose");
                app.Send("click " + Map + "btnReturn");
                app.Screen(Share + "mFinish/txt: 已完成");
                app.Send("click AppMainUICanvas/WndTaskShareMain(Clone)/btnReturn");
                Assert.DoesNotContain(app.Screen(List + "/2/mTitle: 分享有礼"), l => l.StartsWith(List + "/3/"));
                Assert.Single(server.Lines, l => l.Contains("13800000001 gets 20 points"));
            }
        }
    }
}
