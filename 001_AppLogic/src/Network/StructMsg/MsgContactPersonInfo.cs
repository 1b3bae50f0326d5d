/*
 * Registers HandleStructMsg for native message 1037 with CppMsgContactPersonInfo as its payload;
 * the handler body is empty. The nested MsgStruct is a sequential-layout record of a contact's id,
 * look, level, profession, PK value, syndicate id, nobility rank, member title, rank and challenge
 * position, with a 16-byte inline szMate array; the handler does not use it.
 */
using System;
using System.Runtime.InteropServices;

using Network;
using Network.StructMsg;

namespace Network.StructMsg
{
    public class MsgContactPersonInfo
    {
        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgContactPersonInfo>(1037, HandleStructMsg);
        }

	    [StructLayout(LayoutKind.Sequential)]
        public class MsgStruct : StructMsgBase
	    {
            public uint idContactPerson;                         //联系人编号
            public uint dwLook;

            public byte ucLevel;
            public byte ucProfession;
            public Int16 sPk;
            public uint dwSynID;

            public byte ucNobilityRank;                       //爵位称号级别
            public byte ucMemberTitle;
            public ushort usRank;                              //排名
            public ushort usChallengePos;                      //可挑战职位

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szMate;
        }

        static void HandleStructMsg(CppMsg.CppMsgContactPersonInfo msg)
        {
        }
    }
}
