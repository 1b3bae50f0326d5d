using System.Linq;
using Xunit;

namespace AppLogic.Tests
{
    public class MarketTests
    {
        const string Market = "AppMainUICanvas/MarketDlg(Clone)/";
        const string Booth = Market + "boothPanel/board/nodePanel/MarketBoothPanel1/infoPanel/";
        const string Offer = Market + "secretShopPanel/grid/MarketSecretShopItem(Clone)";

        // The booth a player's pigeon links to opens the market; an item bought there is paid in e-money and
        // leaves the booth; the secret shop sells an offer once a stock, and a second try gets the code's message; a typed
        // booth number (on the number keypad, which the back key closes) opens that booth, a swipe pages to the next booth,
        // and Return leaves the market.
        [Fact]
        public void BuyAtABoothAndInTheSecretShop()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.LoginGame(server);
                app.Screen("worldChannelItem/textContent: <a href=0><color=#3399FF>路人甲</color></a>说:出售");
                app.Send("click " + AppRun.GameMain + "worldChannel/worldChannelItem/textContent 路人甲的摊位");
                string[] screen = app.Screen(Booth + "boothNameText: 路人甲的摊位");
                Assert.Contains(Booth + "scroll/grid/MarketDlgWnd(Clone)/itemText: 生命药水", screen);

                app.Send("click " + Booth + "scroll/grid/MarketDlgWnd(Clone)/btnBuy");
                app.Screen(Market + "boothPanel/confirmBuyPop/txtConfirmBuy: 购买：30点券");
                app.Send("click " + Market + "boothPanel/confirmBuyPop/btnOk");
                server.WaitFor(@"测试者 bought 1010011 \(5\) at booth 8 for 30 e-money");

                app.Send("click " + Market + "tabs/toggleSecretShop");
                app.Screen(Offer + "/itemText: 幸运符");
                app.Screen(Market + "secretShopPanel/txtEMoney: 270");
                app.Send("click " + Offer + "/btnBuy");
                app.Screen("MsgBox_SecretShop_OK_Cancel(Clone)/shopItemCell/itemText: 幸运符");
                app.Send("click GuiCommonDlg/MsgBox_SecretShop_OK_Cancel(Clone)/btnOk");
                app.Screen(Market + "secretShopPanel/txtEMoney: 220");
                app.Send("click " + Offer + "/btnBuy");
                app.Screen("GuiCommonDlg/MsgBox_OK(Clone)/rectBg/txtMsg: 商品已售罄");

                app.Send("click GuiCommonDlg/MsgBox_OK(Clone)/rectBg/rectBtnOk");
                app.Send("click " + Market + "tabs/toggleBooth");
                screen = app.Screen(Booth + "scroll/grid/MarketDlgWnd(Clone)/itemText: 强化石");
                Assert.DoesNotContain(Booth + "scroll/grid/MarketDlgWnd(Clone)/itemText: 生命药水", screen);

                app.Send("click " + Booth + "btnChange");
                app.Send("click " + Market + "boothPanel/changePanel/btnKeyboard");
                app.Send("wait 0.2");
                app.Send("click GuiCommonDlg/NumberKeyBoard(Clone)/btn1");
                app.Send("click GuiCommonDlg/NumberKeyBoard(Clone)/btn2");
                app.Send("key Escape");
                app.Send("click " + Market + "boothPanel/changePanel/btnOk");
                screen = app.Screen("boothNameText: 伙伴乙的小店");
                Assert.Contains(screen, l => l.EndsWith("/scroll/grid/MarketDlgWnd(Clone)/itemText: 魔法药水"));
                Assert.DoesNotContain(screen, l => l.StartsWith("GuiCommonDlg/NumberKeyBoard"));

                // A swipe to the left (once the booth queries' interval is over) pages to the next booth, round the
                // market to booth 8; the booth shown is the view on top, the last one.
                app.Send("wait 1");
                app.Send("drag " + Market + "boothPanel/board -400 0");
                app.Screen(s => s.Last(l => l.Contains("/infoPanel/boothNameText: ")).EndsWith("路人甲的摊位"), "the next booth on top");

                app.Send("click " + Market + "btnReturn");
                screen = app.Screen(AppRun.GameMain + "worldChannel");
                Assert.DoesNotContain(screen, l => l.StartsWith(Market));
            }
        }
    }
}
