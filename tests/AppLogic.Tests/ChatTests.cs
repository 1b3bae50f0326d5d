using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace AppLogic.Tests
{
    public class ChatTests
    {
        const string Main = AppRun.GameMain;
        const string Feed = Main + "worldChannel/worldChannelItem/textContent";
        const string Chat = "AppMainUICanvas/ChatPanel(Clone)/";
        const string World = Chat + "guiChat/worldChannelView/";
        const string Send = World + "panelSend/";
        const string Private = Chat + "guiChatPrivateMain/";

        // A pigeon is checked by the app (empty), gets an item of the bag from the picker, is paid for and posted
        // to everyone on the server; the other player opens the item's tip from it, and a private chat with its sender,
        // whose words reach him through the game server and show on his main panel, whose row opens the chat.
        [Fact]
        public void PigeonAndPrivateChat()
        {
            using (AppRun server = AppRun.Server())
            using (AppRun a = AppRun.App())
            using (AppRun b = AppRun.App())
            {
                Task.WaitAll(Task.Run(() => a.LoginGame(server)), Task.Run(() => b.LoginGame(server, "13800000005")));
                a.Screen(Feed + ": <a href=0><color=#3399FF>路人甲</color></a>说:出售极品装备");
                a.Send("click " + Feed + " 出售");
                a.Send("click " + Chat + "guiChat/tabs/btnWorld");
                a.Screen(World + "contentScrollViewList/Viewport/Content/WorldChannelContentItem(Clone)/textIndex: 1");
                a.Send("click " + World + "btnSend");
                a.Send("click " + Send + "btnSend");
                a.Screen("GuiCommonDlg/TipBox3(Clone)/rectBg/txtMsg: 发送内容不能为空");
                a.Send("type " + Send + "inputField 明晚八点攻城");
                a.Send("click " + Send + "btnTogs");
                a.Send("click " + Send + "togItem");
                a.Send("click " + Send + "myItemPackage/m_Group/WndItemGrid(Clone)");
                a.Screen(Send + "inputField: [input] 明晚八点攻城强化石");
                a.Send("click " + Send + "btnSend");
                a.Screen("GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/txtMsg: 明晚八点攻城<color=#0099FFFF>强化石</color>");
                a.Send("click GuiCommonDlg/MsgBox_OK_Cancel(Clone)/rectBg/rectBtnOk");
                server.WaitFor(@"\[chat\] pigeon of 测试者 queued on s1 \(1 waiting; e-money 295\)");

                b.Screen(Feed + ": <a href=0><color=#3399FF>测试者</color></a>说:明晚八点攻城<a href=1><color=#0099FF>[强化石]</color></a>");
                b.Send("click " + Feed + " 强化石");
                b.Screen("GuiCommonDlg/WndItemTip(Clone)/m_TxtName: 强化石");
                b.Send("click " + Feed + " 明晚");
                b.Send("click " + Chat + "guiChat/tabs/btnWorld");
                b.Screen(World + "contentScrollViewList/Viewport/Content/WorldChannelContentItem(Clone)/textIndex: 2");
                b.Send("click " + World + "contentScrollViewList/Viewport/Content/WorldChannelContentItem(Clone)/textContent 测试者");
                b.Send("click " + Chat + "tipMask/guiPrivateChannelTip/btnEnterPrivate");
                b.Send("type " + Private + "inputField 收到");
                b.Send("click " + Private + "btnSend");
                b.Screen(Private + "contNdScrollViewList/Viewport/Content/PrivateContentItem(Clone)/myContent/myText: 收到");

                a.Send("click " + Chat + "btnReturn");
                a.Screen(lines => lines.Count(l => l.EndsWith("MainViewChatItem(Clone)/textContent: <a href=0><color=#4EFF00>好友甲</color></a>说:收到")) == 1, "the row of 好友甲's words");
                a.Send("click " + Main + "onlineContent/chatScrollViewList/scrollRect/Viewport/Content/MainViewChatItem(Clone)/btnComponent");
                a.Send("click " + Chat + "guiChat/tabs/btnPrivate");
                string[] screen = a.Screen("PrivateChannelPlayerItem(Clone)/textContent: 收到");
                Assert.Contains(Chat + "guiChat/privateChannelView/contentScrollViewList/Viewport/Content/PrivateChannelPlayerItem(Clone)/textPlayerName: 好友甲", screen);

                // Return sends too; of three rows two fit, and a pull past the top shows the oldest.
                string row = Private + "contNdScrollViewList/Viewport/Content/PrivateContentItem(Clone)/myContent/myText: ";
                b.Send("type " + Private + "inputField 几点");
                b.Send("click " + Private + "btnSend");
                b.Send("type " + Private + "inputField 八点");
                b.Send("key Return");
                Assert.DoesNotContain(row + "收到", b.Screen(row + "八点"));
                b.Send("drag " + Private + "contNdScrollViewList 0 -600");
                b.Screen(row + "收到");
            }
        }

        // The pigeon line on a server where no pigeon was posted: the world line shows, empty, and opens the chat all
        // the same.
        [Fact]
        public void ChatWithoutPigeon()
        {
            using (AppRun server = AppRun.Server(seed => seed.Replace(@"""server"": ""s1"", ""senderId""", @"""server"": ""s2"", ""senderId""")))
            using (AppRun app = AppRun.App())
            {
                Assert.Contains(Feed + ": ", app.LoginGame(server));
                app.Send("click " + Feed);
                app.Screen(Chat + "guiChat/tabs/btnWorld: [button]");
            }
        }
    }
}
