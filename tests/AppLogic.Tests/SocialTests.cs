/*
 * Drives two app clients against one shared test server. The second client stays logged in only so
 * that the first client sees an online friend. The final check depends on order: the second client
 * must quit before the first one reopens its friends tab.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace AppLogic.Tests
{
    public class SocialTests
    {
        const string Social = "AppMainUICanvas/SocialView(Clone)/";
        const string List = Social + "wndSocialList/list/Viewport/Content/";
        const string Menu = Social + "socialPopMenu/";
        const string Player = "AppMainUICanvas/WndPlayer(Clone)/";

        // Jobs 38 and 39: the friend list counts and shows who is online; an offline friend's details are refused with
        // the app's message, an online friend's open the player window with his equipment and pets, and
        // without the viewer's VIP number; the legion tab lists the members. When the friend leaves
        // the game, the list shows him offline.
        [Fact]
        public void FriendsAndLegion()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun a = AppRun.App())
            using (AppRun b = AppRun.App())
            {
                // Both logins run at once, and WaitAll blocks until both have finished. The second
                // client uses its own phone number, so it logs in as a separate account: the
                // friend who is online.
                Task.WaitAll(Task.Run(() => a.LoginGame(server)), Task.Run(() => b.LoginGame(server, "13800000005")));
                a.Screen(AppRun.GameMain + "worldChannel/worldChannelItem/textContent: <a href=0><color=#3399FF>路人甲</color></a>说:出售");
                a.Send("click " + AppRun.GameMain + "worldChannel/worldChannelItem/textContent 出售");
                a.Send("click AppMainUICanvas/ChatPanel(Clone)/btnSocial");
                // The count reads online over total: two friends, one online. After the second
                // client quits it drops to 0/2.
                a.Screen(List + "Cell 0/gameTitle/mTextAmount: 1/2");
                // Clicking the header row opens the group, so Cell 2 exists only after this click.
                a.Send("click " + List + "Cell 0");
                a.Screen(List + "Cell 2/gameInfo/onlinePhone/txt: 手机在线");
                a.Send("click " + List + "Cell 1");
                a.Screen(Menu + "playerNameText: 密保者");
                a.Send("click " + Menu + "btnPlayerInfo");
                a.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 密保者当前不在线");
                a.Send("click " + List + "Cell 2");
                a.Screen(Menu + "playerNameText: 好友甲");
                a.Send("click " + Menu + "btnPlayerInfo");
                string[] screen = a.Screen(Player + "wndInfo/m_TxtFamily: 青木");
                Assert.Contains(Player + "playerPanel/playerJob: 血族", screen);
                Assert.Contains(Player + "wndInfo/m_TxtSysName: 星火军团", screen);
                // The check covers every line under playerPanel, so no VIP text may show anywhere
                // in that panel.
                Assert.DoesNotContain(screen, l => l.StartsWith(Player + "playerPanel/") && l.Contains("vipLevelText"));
                const string Helmet = Player + "wndInfo/m_RightScrollView/m_RightGroup/WndEquipGrid(Clone)";
                // First picks the earliest equipment grid's name line, so only the first slot has
                // to show an empty name before the click.
                a.Screen(lines => lines.First(l => l.StartsWith(Helmet + "/TxtName: ")) == Helmet + "/TxtName: ", "the helmet in its slot");
                a.Send("click " + Helmet);
                a.Screen("GuiCommonDlg/WndEquipTip(Clone)/m_TxtName: <color=#00ff00ff>良品紫金盔</color>");
                a.Send("click " + Player + "otherInfo/btnPackage");
                a.Screen(Player + "wndPackage/wndMonsterTipMini/m_TxtName: 小碧");

                // Closing the player window goes back to the social view, whose tab buttons are
                // clicked next.
                a.Send("click " + Player + "btnReturn");
                a.Send("click " + Social + "buttonsCtrler/btnLegion");
                screen = a.Screen("LegionMemberButton(Clone)/nameText: 路人甲");
                Assert.Contains(Social + "legionPanel/joinedPanel/statLeader: 测试者", screen);
                Assert.Contains(Social + "legionPanel/joinedPanel/legionScrollViewCtrler/onlineNumber: 2", screen);

                b.Send("quit");
                // Switching back to the friends tab rebuilds the list, which is what shows the
                // friend's new offline state.
                a.Send("click " + Social + "buttonsCtrler/btnFriends");
                a.Screen(List + "Cell 0/gameTitle/mTextAmount: 0/2");
            }
        }
    }
}
