/*
 * Registers the handler for message id 1108, with the payload typed as CppMsgItemInfoEx, and
 * passes remote booth updates to the UI. Only ITEMINFOEX_BOOTH_REMOTE and BOOTH_REMOTE_EMONEY are
 * acted on, and each one broadcasts the whole message as MarketBoothItemUpdate. Other actions are
 * ignored.
 */
using UnityEngine;
using Network.StructMsg;


using CppMsg;
using CppInterface;

namespace Network.StructMsg
{
    public class MsgItemInfoEx
    {
        public enum ItemInfoExAction
        {
            ITEMINFOEX_NONE = 0,
            ITEMINFOEX_BOOTH = 1,
            ITEMINFOEX_EQUIPMENT = 2,
            ITEMINFOEX_BOOTH_EMONEY = 3,
            ITEMINFOEX_BOOTH_REMOTE = 4,
            ITEMINFOEX_BOOTH_REMOTE_EMONEY = 5,
        }

        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgItemInfoEx>(1108, HandleStructMsg);
        }

        static void HandleStructMsg(CppMsgItemInfoEx msg)
        {
            switch (msg.ucAction)
            {
                case (uint)ItemInfoExAction.ITEMINFOEX_BOOTH_REMOTE:
                case (uint)ItemInfoExAction.ITEMINFOEX_BOOTH_REMOTE_EMONEY:
                    {
                        MessageHelper.Broadcast(MessageName.MarketBoothItemUpdate, msg);
                    }
                    break;
            }
        }
    }
}
