/*
 * Checks the player info window against seeded game data. The server's seed gets one extra talent.
 * The app then looks up an offline player from the world chat and afterwards its own role, and a
 * second app on 13800000005 reads that role's family.
 */
using Xunit;

namespace AppLogic.Tests
{
    public class PlayerTests
    {
        /// <summary>
        /// Prefixes of the player window and the chat panel.
        /// </summary>
        const string Player = "AppMainUICanvas/WndPlayer(Clone)/";
        const string Chat = "AppMainUICanvas/ChatPanel(Clone)/";

        // A player who is offline can't be looked at, with the app's message; the role's own details come with
        // its best battle level and talent bonuses (a fire talent, 36, makes fire its element) from the game server, its
        // VIP number, its equipment and its family.
        [Fact]
        public void OfflinePlayerAndOwnDetails()
        {
            // Adds talent 36 with value 30 to the seeded talents; the element line asserted below
            // shows that 30.
            using (AppRun server = AppRun.Server(seed => seed.Replace(@"""talents"": { ""6"": 40, ""16"": 25 }", @"""talents"": { ""6"": 40, ""16"": 25, ""36"": 30 }")))
            using (AppRun app = AppRun.App())
            {
                app.LoginGame(server);
                app.Screen(AppRun.GameMain + "worldChannel/worldChannelItem/textContent: <a href=0><color=#3399FF>路人甲</color></a>说:出售");
                app.Send("click " + AppRun.GameMain + "worldChannel/worldChannelItem/textContent 出售");
                app.Send("click " + Chat + "guiChat/tabs/btnWorld");
                app.Screen("WorldChannelContentItem(Clone)/textIndex: 1");
                // The click lands on the player's name in the world message, which opens the
                // private channel tip holding the player info button.
                app.Send("click " + Chat + "guiChat/worldChannelView/contentScrollViewList/Viewport/Content/WorldChannelContentItem(Clone)/textContent 路人甲");
                app.Send("click " + Chat + "tipMask/guiPrivateChannelTip/btnPlayerInfo");
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 路人甲当前不在线");

                app.Send("click " + Chat + "btnReturn");
                app.Screen(AppRun.GameMain + "onlineContent/playerPanel/playerName: 测试者");
                app.Send("click " + AppRun.GameMain + "onlineContent/playerPanel");
                string[] screen = app.Screen(Player + "wndInfo/m_TxtBattleLev: 战力：5200");
                Assert.Contains(Player + "wndInfo/m_TxtAtk: 攻击：40", screen);
                Assert.Contains(Player + "wndInfo/m_TxtElement: 木系元素：30", screen);
                Assert.Contains(Player + "wndInfo/m_TxtSysRankName: 军团长", screen);
                Assert.Contains(Player + "playerPanel/vipNode/vipLevelText: 1", screen);
                // The #4 suffix picks one of the repeated equipment grid cells; its tip names the
                // item inside a color tag.
                app.Send("click " + Player + "wndInfo/m_RightScrollView/m_RightGroup/WndEquipGrid(Clone)#4");
                app.Screen("GuiCommonDlg/WndEquipTip(Clone)/m_TxtName: <color=#00ff00ff>良品青锋剑</color>");
                using (AppRun other = AppRun.App())
                {
                    // Same server, another phone, so this role's details also come from the one
                    // seed.
                    other.LoginGame(server, "13800000005");
                    other.Send("click " + AppRun.GameMain + "onlineContent/playerPanel");
                    other.Screen(Player + "wndInfo/m_TxtFamily: 青木");
                }
            }
        }
    }
}
