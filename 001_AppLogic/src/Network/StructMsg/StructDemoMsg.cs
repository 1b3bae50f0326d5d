/*
 * Minimal struct-message example: MsgStruct carries a name, a value of 112 and an array holding 0
 * to 5. SendMsg only constructs one, and RegisterHandler binds an empty handler to id 10000 on
 * GameManager's network rather than on CppMsgReceiver.
 */
using CppMsg;
using CppInterface;
using GameLogic;

namespace Network.StructMsg
{
    class StructDemoMsg
    {
        public class MsgStruct : StructMsgBase
        {
            public string username;
            public int[] arr;
            public uint unValue;
            public MsgStruct(string strUserName)
            {
                username = strUserName;
                unValue = 112;
                arr = new int[6];
                for (int i = 0; i < arr.Length; i++)
                {
                    arr[i] = i;
                }
            }
        }

        public static void SendMsg()
        {
            var msg = new MsgStruct("TestName");
        }

        public static void RegisterHandler()
        {
            Singleton<GameManager>.Instance.gameNetwork.msgHandlerMgr.RegisterDelegate<MsgStruct>(10000, HandleStructMsg);
        }
        private static void HandleStructMsg(MsgStruct msg)
        {
        }
    }
}
