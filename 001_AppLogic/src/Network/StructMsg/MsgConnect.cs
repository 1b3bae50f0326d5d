/*
 * Builds and sends the connect request for the game server. SendConnectGameServerMsg fills an
 * outgoing packet with the account id, a caller-supplied data word and the client version string
 * read from common config. The nested MsgStruct only declares fields, and nothing in this file
 * reads or writes it.
 */
using System;

using GameLogic;
using Network;
using CppMsg;
using CppInterface;
namespace Network.StructMsg
{
    class MsgConnect : StructMsgBase
    {

        public class MsgStruct : StructMsgBase
        {
            public UInt32 idAccount;
            public UInt32 dwData;
            public UInt32 dwPlayerId;
            public UInt32 idMainPlayer;
            public UInt32 dwIP;
            public UInt32 dwCheckVal;
            public UInt32 dwErrorCheck;
            public byte ucType;
            public string szInfo;            
        }

        public static void SendConnectGameServerMsg(UInt32 idAccount,UInt32 dwData)
        {
            CppMsgConnect pPackageMsg = new CppMsgConnect();
            pPackageMsg.idAccount = idAccount;
			pPackageMsg.dwData = dwData;

			string strVersion = Singleton<GameContents>.Instance.commonConfig.GetStrValue("GameVersionNum");
			// The version text is converted to the GB encoding before it is stored in szInfo.
			pPackageMsg.szInfo = StringEncodingConvert.ConvertToGb(strVersion);

            MySingleton<CppMsgSender>.Instance.Send(pPackageMsg, CppMsgId._CppMsg_GameServer_CONNECT);
        }
    }
}
