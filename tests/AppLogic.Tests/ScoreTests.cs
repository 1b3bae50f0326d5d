/*
 * Runs the score-shop, treasure-map and daily sign-in scenarios, each against a fresh test server
 * and app whose seeded score total is 1000. The path constants hold the dialogs' screen paths.
 * OpenShopItem and ConfirmExchange are the two halves of an exchange. OpenShopItem goes from the
 * main dialog through Me into the shop and opens an item's order dialog, so it needs a finished
 * Login first. ConfirmExchange submits that order once a delivery address or role has been set on
 * it. Expected totals in the tests are traced from the 1000 start.
 */
using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class ScoreTests
    {
        const string Me = "AppMainUICanvas/MeDlg(Clone)/";
        const string Mall = "AppCommonDlgCanvas/ScoreMall(Clone)/";
        /// <summary>
        /// The bare path addresses the first cell; later cells of the same path are named by a "#N"
        /// suffix.
        /// </summary>
        const string Cell = Mall + "listPanel/scoreMallEnhancedScroller/Viewport/Content/ScoreMallList2(Clone)";
        const string Order = "AppCommonDlgCanvas/PlaceOrder(Clone)/";
        const string Address = "AppCommonDlgCanvas/EditAdress(Clone)/";
        const string Actor = "AppCommonDlgCanvas/EditActor(Clone)/";
        const string Success = "AppCommonDlgCanvas/ExchangSuccess(Clone)/";
        const string OkCancel = "GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/";

        // Opens the shop's N-th item (its cell "#N"); returns the shop's screen before the item is clicked.
        static string[] OpenShopItem(AppRun app, int n, string name)
        {
            // For n = 1 the cell stays the bare path; for n = 2 it becomes Cell + "#2". The wait
            // for the item name below keeps the bare path for any n.
            string cell = Cell + (n > 1 ? "#" + n : "");
            app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnMe");
            // Waiting for the button before clicking makes sure the Me dialog is drawn, so the
            // click has a target.
            app.Screen(Me + "btnScoreMall");
            app.Send("click " + Me + "btnScoreMall");
            string[] mall = app.Screen(Cell + "/itemNameText: " + name);
            app.Send("click " + cell);
            // Clicking a cell opens its detail panel; only then does the buy button exist to be
            // clicked.
            app.Screen(Cell + "/detailPanel/btnBuy");
            app.Send("click " + cell + "/detailPanel/btnBuy");
            // This is the screen taken while the shop list was showing, so callers can check the
            // score total shown before ordering.
            return mall;
        }

        /// <summary>
        /// Submits the order dialog and accepts the confirmation box, waiting for the box's OK
        /// button before clicking it.
        /// </summary>
        static void ConfirmExchange(AppRun app)
        {
            app.Send("click " + Order + "btnBuy");
            app.Screen(OkCancel + "rectBtnOk");
            app.Send("click " + OkCancel + "rectBtnOk");
        }

        // Jobs 21-23: the total pushed at login (110) shows in the shop; a real good needs an address, added with its
        // phone checked, then changed; the exchange takes the price (111) and sends the good to that address.
        [Fact]
        public void RealGoodsGoToTheAddressForScore()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                // The shop shows the total of 1000 pushed at login.
                Assert.Contains(Mall + "scoreNumText: 1000", OpenShopItem(app, 1, "积分抱枕"));
                app.Screen(Order + "addRealAddress");
                // Submitting before any address is chosen is refused with the prompt to pick one.
                app.Send("click " + Order + "btnNotAvaliable");
                app.Screen("请先选择收货地址");

                app.Send("click " + Order + "addRealAddress");
                app.Screen(Address + "btnConfirm");
                app.Send("type " + Address + "ifdName 张三");
                // A 7-digit phone fails the format check: the tip shows and the confirm button
                // stays disabled until the 11-digit number below is typed.
                app.Send("type " + Address + "ifdTel 1380000");
                app.Send("type " + Address + "ifdAddr 北京市海淀区1号");
                string[] screen = app.Screen(Address + "tipTel/txtTip: 手机号码格式不正确");
                Assert.Contains(Address + "btnConfirm: [button disabled]", screen);
                app.Send("type " + Address + "ifdTel 13800000009");
                app.Send("click " + Address + "btnConfirm");
                app.Screen(Order + "changeRealAddress/txtRealTel: 13800000009");

                app.Send("click " + Order + "changeRealAddress");
                // The edit dialog reopens prefilled with the address saved earlier, so only the
                // street needs retyping.
                app.Screen(Address + "ifdAddr: [input] 北京市海淀区1号");
                app.Send("type " + Address + "ifdAddr 上海市浦东新区2号");
                app.Send("click " + Address + "btnConfirm");
                app.Screen(Order + "changeRealAddress/txtRealAddress: 上海市浦东新区2号");

                ConfirmExchange(app);
                screen = app.Screen(Success + "panelReal/txtRealAddress: 上海市浦东新区2号");
                Assert.Contains(Success + "txtName: 积分抱枕", screen);
                app.Send("click " + Success + "btnConfirm");
                // Price 300 is taken from the total: 1000 − 300 = 700, matching the server's log
                // line below.
                app.Screen(Mall + "scoreNumText: 700");
                server.WaitFor(@"\[score\] 13800000001 exchanges item 2001 for 300, sent to 张三 13800000009 上海市浦东新区2号");
            }
        }

        // A game item goes to a role: picked through version, section and server from the server list,
        // checked by the role query, added, then moved to another server.
        // Version 1 gets a second section (its own server s3), so its sections fill two columns; then the single
        // section of 怀旧版 leaves the second column empty.
        [Fact]
        public void GameItemsGoToTheChosenRole()
        {
            const string Sections = "AppCommonDlgCanvas/CustomChooseSectionView(Clone)/";
            // The seed edits add a second section, key 2, to version 1, and a server s3 that
            // belongs to that section.
            using (AppRun server = AppRun.Server(seed => seed
                .Replace("{ \"key\": 1, \"name\": \"双线一区\", \"version\": 1 },", "{ \"key\": 1, \"name\": \"双线一区\", \"version\": 1 }, { \"key\": 2, \"name\": \"双线二区\", \"version\": 1 },")
                .Replace("\"key\": 2, \"section\": 1, \"capacity\": 1000 },", "\"key\": 2, \"section\": 1, \"capacity\": 1000 }, { \"name\": \"s3\", \"showName\": \"三区\", \"key\": 3, \"section\": 2, \"capacity\": 1000 },")))
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                OpenShopItem(app, 2, "经验药水");
                app.Screen(Order + "addVirtualActor");
                app.Send("click " + Order + "addVirtualActor");
                // The first pass adds a role on s1; the second changes it to s2, first visiting
                // version 2 to check its section layout.
                foreach (string pick in new[] { "s1", "s2" })
                {
                    if (pick == "s2")
                    {
                        app.Send("click " + Order + "changeVirtualActor");
                    }
                    app.Screen(Actor + "btnChooseActor");
                    app.Send("click " + Actor + "btnChooseActor");
                    app.Screen("btnVersion1/nameText: 官方正式版");
                    if (pick == "s2")
                    {
                        app.Send("click AppCommonDlgCanvas/CustomChooseVersionView(Clone)/btnVersion2");
                        // Version 2 has a single section, so no line of the second column appears.
                        Assert.DoesNotContain(app.Screen(Sections + "label: 怀旧版"), l => l.Contains("/myScroller2/"));
                        app.Send("click " + Sections + "btnReturn");
                        // Waits until every section line is gone, which means the version list is
                        // showing again.
                        app.Screen(lines => !lines.Any(l => l.StartsWith(Sections)), "the versions again");
                    }
                    app.Send("click AppCommonDlgCanvas/CustomChooseVersionView(Clone)/btnVersion1");
                    const string sections = Sections + "myScroller/Viewport/Content/CustomChooseSectionButton(Clone)";
                    // With two sections, version 1 fills both columns: the first lists 双线一区 and
                    // the second lists 双线二区.
                    Assert.Contains(Sections + "myScroller2/Viewport/Content/CustomChooseSectionButton(Clone)/nameText: 双线二区",
                        app.Screen(sections + "/nameText: 双线一区"));
                    app.Send("click " + sections);
                    const string servers = "AppCommonDlgCanvas/CustomChooseServerView(Clone)/myScroller/Viewport/Content/CustomChooseServerButton(Clone)";
                    app.Screen(servers + "/nameText: s2");
                    // The bare path clicks the first server button, s1; "#2" clicks the second,
                    // s2. The check on the actor line below confirms which server was chosen.
                    app.Send("click " + servers + (pick == "s2" ? "#2" : ""));
                    app.Screen(Actor + "btnChooseActor/txtRoleName: 测试者");
                    app.Send("click " + Actor + "btnConfirm");
                    app.Screen(Order + "changeVirtualActor/txtVirtualServerName: " + pick);
                }

                ConfirmExchange(app);
                string[] screen = app.Screen(Success + "panelVirtual/txtVirtualName: 测试者");
                // The success dialog's server info ends with the chosen server's name.
                Assert.Contains(screen, l => l.StartsWith(Success + "panelVirtual/txtVirtualServerInfo: ") && l.EndsWith("/s2"));
                Assert.Contains(Success + "txtName: 经验药水", screen);
                server.WaitFor(@"\[score\] 13800000001 exchanges item 720001 for 100, sent to tester01@2");
            }
        }

        // A treasure map costs its price and gives the prize drawn, both through the score.
        [Fact]
        public void TreasureMapDrawCostsAndPays()
        {
            const string Map = "AppMainUICanvas/LotteryMap(Clone)/";
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnMe");
                app.Screen(Me + "btnIntegralLottery");
                app.Send("click " + Me + "btnIntegralLottery");
                app.Screen(Map + "openLotteryBtn/btnIntegralText: 50积分开宝箱");
                app.Send("click " + Map + "openLotteryBtn");
                app.Screen(Map + "lotteryMapPanel/shakeBox2");
                app.Send("click " + Map + "lotteryMapPanel/shakeBox2");
                string[] screen = app.Screen(Map + "openBoxPanel/jewelText");
                // The prize is the last space-separated word of the prize text; for example, a
                // line ending "text: 30" gives "30".
                string prize = screen.Single(l => l.StartsWith(Map + "openBoxPanel/obtainIntegral/text: ")).Split(' ').Last();
                Assert.Contains(Map + "openBoxPanel/jewelText: " + prize + "积分", screen);
                app.Send("click " + Map + "openBoxPanel/btnReturn");
                // The total is 1000, minus the 50 cost, plus the prize; a prize of 30 gives 980.
                app.Screen(Map + "integralText: 我的积分：" + (1000 - 50 + int.Parse(prize)));
            }
        }

        // The first login of the day signs in (400, the note, which hides itself: no chest on day 1); the
        // chest the account holds opens once for its points.
        [Fact]
        public void DailySignInAndItsChest()
        {
            const string SignIn = "AppMainUICanvas/SignIn(Clone)/";
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.Login(server);
                // The sign-in note appears by itself after the first login of the day.
                app.Screen("AppCommonDlgCanvas/SignInNote(Clone)/dayCount: 已连续签到1天");
                app.Send("click AppMainUICanvas/AppMainDlg(Clone)/MainBottomPanel(Clone)/btnMe");
                app.Screen(Me + "btnSignIn");
                app.Send("click " + Me + "btnSignIn");
                app.Screen(SignIn + "boxManager/box1/openBtn/btnText: 开启");
                app.Send("click " + SignIn + "boxManager/box1/openBtn");
                // The chest the account holds pays 20 points.
                app.Screen(SignIn + "openBoxPanel/obtainIntegral/text: 20");
                app.Send("click " + SignIn + "openBoxPanel/btn");
                // Once opened, the chest's button shows the days still needed; the total is now
                // 1000 + 20 = 1020.
                string[] screen = app.Screen(SignIn + "boxManager/box1/openBtn/btnText: 还差2天");
                Assert.Contains(SignIn + "integralText: 我的积分：1020", screen);
                Assert.Contains(SignIn + "daysText: 累计签到1天", screen);
            }
        }
    }
}
