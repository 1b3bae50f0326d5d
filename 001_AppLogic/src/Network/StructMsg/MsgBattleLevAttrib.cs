/*
 * Registers a handler for native struct message 2061 that only logs the btProf field of each
 * CppMsgBattleLevAttrib it receives.
 */
using Network;
using Network.StructMsg;

namespace Network.StructMsg
{
    public class MsgBattleLevAttrib
    {
        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgBattleLevAttrib>(2061, HandleStructMsg);
        }

        static void HandleStructMsg(CppMsg.CppMsgBattleLevAttrib msg)
        {
            LogModule.LogDebug(msg.btProf.ToString());
        }

    }
}
