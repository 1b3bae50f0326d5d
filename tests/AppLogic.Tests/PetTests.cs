/*
 * Logs into the game against a fresh test server, reaches the pet package through the Me dialog's
 * share tasks, then moves a pet into storage and an egg through the brooder and back. Each click
 * is followed by a wait for an expected screen line, so the next command only goes out once the
 * app has drawn the state it needs.
 */
using Xunit;

namespace AppLogic.Tests
{
    public class PetTests
    {
        const string Pets = "AppMainUICanvas/MonsterPackageMain(Clone)/";
        const string Brooder = Pets + "backpack/brooder/";
        const string Repository = Pets + "repository/";

        // The pet package opens from the pet share of the second share task while the role
        // is in the game; a pet goes into storage; an egg broods, and taken out once hatched it is a pet in the package.
        // Taking out before any egg has hatched gets the code's message.
        [Fact]
        public void StoreAPetAndHatchAnEgg()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun app = AppRun.App())
            {
                app.LoginGame(server);
                app.Send("click AppMainUICanvas/GameMain(Clone)/MainBottomPanel(Clone)/btnMe");
                app.Screen("content/3/mTitle: 分享有礼");
                app.Send("click AppMainUICanvas/MeDlg(Clone)/tfTaskPanel/WndTaskList(Clone)/list/content/3/mBtnStartTask");
                app.Screen("WndTaskNotice(Clone)/btnIntoTask");
                app.Send("click GuiCommonDlg/WndTaskNotice(Clone)/btnIntoTask");
                app.Screen("content/0/mTxtTitle: 宠物分享 +10");
                app.Send("click AppMainUICanvas/WndTaskShareMain(Clone)/mShareList/list/content/0/mBtnclick");
                // The package holds two pets at the start (2/12); this count is the baseline that
                // the hatched egg restores at the end.
                string[] screen = app.Screen(Pets + "backpack/m_MonsterPackage/backpackSizeText: 2/12");
                Assert.Contains(Pets + "backpack/m_MonsterPackage/tipMini/m_TxtName: 阿赤", screen);

                app.Send("click " + Pets + "m_btnStorgePackage");
                // The "#2" suffix addresses the second cell of the grid, which holds the second
                // pet; the check below confirms the selection before it is stored.
                app.Send("click " + Repository + "m_ScrollView/grid/PetItemGrid(Clone)#2");
                app.Screen(Repository + "tipMini/m_TxtName: 阿碧");
                app.Send("click " + Repository + "btnCheckIn");
                // One pet has moved: storage goes from 0 to 1 and the package drops from 2 to 1.
                screen = app.Screen(Repository + "storageSize: 1/10");
                Assert.Contains(Repository + "backpackSize: 1/12", screen);

                app.Send("click " + Pets + "m_btnPackage");
                app.Send("click " + Pets + "backpack/m_TogGodMain");
                app.Screen(Brooder + "m_TextEggSize: 精灵蛋：2/6");
                app.Send("click " + Brooder + "m_BtnCheckIn");
                app.Screen(Brooder + "m_TextBroodSize: 孵化位：1/6");
                app.Send("click " + Brooder + "btnCheckOutAll");
                // Taking out all eggs before any has hatched only raises this tip and leaves the
                // brooding egg in its slot.
                app.Screen("GuiCommonDlg/TipBox2(Clone)/rectBg/txtMsg: 没有孵化完成的精灵蛋");
                // The timer must reach zero before the single take-out below succeeds; without
                // this wait the egg would still be brooding.
                app.Screen(Brooder + "m_TextTime: 00:00:00");
                app.Send("click " + Brooder + "m_BtnCheckOut");
                app.Screen(Brooder + "m_TextBroodSize: 孵化位：0/6");
                app.Send("click " + Pets + "backpack/m_TogMain");
                // The hatched egg joins the package as a pet, so the count goes from 1 back to 2.
                app.Screen(Pets + "backpack/m_MonsterPackage/backpackSizeText: 2/12");
            }
        }
    }
}
