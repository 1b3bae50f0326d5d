using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class InfoTests
    {
        const string Info = "AppMainUICanvas/InfoDlg(Clone)/";
        const string Novel = Info + "panelNode/NovelPanel(Clone)/scroller/Viewport/Content/NovelItemsLine(Clone)/NovelItem(Clone)";
        const string Reader = "AppMainUICanvas/NovelRead(Clone)/";

        // The info tab opens the official site; the forum logs the current passport in with the token the app
        // server gives (151 → 152), set as the forum's cookie.
        [Fact]
        public void InfoPagesAndForumLogin()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnInfo");
                app.Screen(Info + "webGw: [web http://127.0.0.1:17303/info/gw/] 官网");
                app.Send("click " + Info + "btnLt");
                string[] screen = app.Screen("tester01 已登录");
                Assert.Contains(screen, l => l.StartsWith(Info + "webLt: [web http://127.0.0.1:17303/info/lt/] 论坛"));
            }
        }

        // Without a passport the forum's request for a login gets the app's offer to set one.
        [Fact]
        public void ForumWithoutPassportOffersToSetOne()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server, "13800000002");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnInfo");
                app.Send("click " + Info + "btnLt");
                app.Screen("GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 您还没有设置通行证，是否现在设置？");
            }
        }

        // The novel list comes from the signed novel service; the reader fetches the chapters, pages on to the
        // next one, refuses to page back before the first page, and a reopened novel resumes where reading stopped.
        [Fact]
        public void ReadNovel()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnInfo");
                app.Send("click " + Info + "btnXs");
                app.Screen(Novel + "/Name1: 星海拾遗");
                app.Send("click " + Novel);
                app.Screen("石阶一级一级，通向看不见的地方。");
                app.Send("click " + Reader + "tfTeachPanel");
                app.Send("click " + Reader + "btnPrevPage");
                string[] screen = app.Screen("GuiCommonDlg/TipBox(Clone)/rectBg/txtMsg: 已经是第一页了");
                Assert.Contains(Reader + "textChapterInfo: 第1卷 第1章 0%", screen);
                app.Send("click " + Reader + "btnNextPage");
                app.Screen(Reader + "textChapterInfo: 第1卷 第2章 0%");

                app.Send("click " + Reader + "btnMenu");
                app.Send("click " + Reader + "menuPanel/btnReturn");
                app.Screen(Novel + "/Name1: 山城旧事");
                app.Send("click " + Novel);
                screen = app.Screen("茶馆里的说书人");
                Assert.Contains(Reader + "textChapterInfo: 第1卷 第2章 0%", screen);
            }
        }

        // Offline, paging on past the last page of a long chapter into one not downloaded keeps the reader on that last
        // page: a further tap asks for the next chapter again instead of jumping back into the chapter.
        [Fact]
        public void OfflineNextChapterStaysOnLastPage()
        {
            string longText = string.Concat(Enumerable.Repeat("山城的雾，总在清晨最浓。", 40));
            using (AppRun server = AppRun.Server(seed => seed.Replace("\"山城的雾，总在清晨最浓。\"", "\"" + longText + "\"")))
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnInfo");
                app.Send("click " + Info + "btnXs");
                app.Screen(Novel + "/Name1: 山城旧事");
                app.Send("click " + Novel);
                app.Screen(Reader + "textChapterInfo: 第1卷 第1章 0%");
                app.Send("click " + Reader + "tfTeachPanel");
                app.Send("network off");
                app.Send("click " + Reader + "btnNextPage");
                app.Send("click " + Reader + "btnNextPage");
                app.Screen(Reader + "textChapterInfo: 第1卷 第1章 96%");
                app.Send("click " + Reader + "btnNextPage");
                app.Screen("GuiCommonDlg/TipBox(Clone)/rectBg/txtMsg: 网络不可用，本章尚未下载");
                app.Send("click " + Reader + "btnNextPage");
                string[] screen = app.Screen(Reader + "textChapterInfo: ");
                Assert.Contains(Reader + "textChapterInfo: 第1卷 第1章 96%", screen);
            }
        }

        // On mobile data with the default "Wi-Fi only" setting the reader asks before it downloads a chapter; cancel
        // downloads nothing.
        [Fact]
        public void MobileDataAsksBeforeDownloading()
        {
            const string Ask = "AppCommonDlgCanvas/MsgBox_NovelNetSetting(Clone)/rectBg/";
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnInfo");
                app.Send("click " + Info + "btnXs");
                app.Screen(Novel + "/Name1: 山城旧事");
                app.Send("network mobile");
                app.Send("click " + Novel);
                app.Screen(Ask + "txtMsg: 当前使用移动网络");
                app.Send("click " + Ask + "btnCancel");
                string[] screen = app.Screen(Reader + "textNovel: ");
                Assert.DoesNotContain(screen, l => l.StartsWith(Ask));
                Assert.DoesNotContain(server.Lines, l => l.Contains("novel 1-1-4-"));
            }
        }
    }
}
