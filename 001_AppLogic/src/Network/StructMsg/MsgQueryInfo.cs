/*
 * Builds query-info requests for an item or a monster by name. Each sender sets an action, query
 * type 13, up to two name buffers and an id, then sends the message on the query-info message id.
 * No reply handler is registered in this class.
 */
using Network.StructMsg;
using ProtoBuf;
using CppMsg;
using CppInterface;
using System.Security.Cryptography;
using MyGUI.CommonDlg;

namespace Network.StructMsg
{
public class MsgQueryInfo
{
    enum eAction
    {
        QUERYINFO_NONE = 0,
		QUERYINFO_EUDEMON_BY_NAME = 1,
        QUERYINFO_ITEM_BY_NAME = 2,
	};

    /// <summary>
    /// Both senders use this value as usQueryType, so only ucAction tells an item query from a
    /// monster query.
    /// </summary>
    const int MSGPACHAGE_PIGEON_MONSTER_INFO = 13;

    public static void SendMsgQueryPigeonItemInfo(uint idItem, string pszName, string pszUserName)
    {
        CppMsg.CppMsgQueryInfo protomsg = new CppMsg.CppMsgQueryInfo() ;
        protomsg.ucAction = (uint)eAction.QUERYINFO_ITEM_BY_NAME;
        protomsg.usQueryType = (ushort)MSGPACHAGE_PIGEON_MONSTER_INFO;
        // Names are added in the order user name, then item name, and each one is skipped when
        // null or empty. Positions therefore shift: with no user name, the item name becomes
        // szBuf[0].
        if (!string.IsNullOrEmpty(pszUserName))
        {
            byte[] buf = StringEncodingConvert.ConvertToGb(pszUserName);
            protomsg.szBuf.Add(buf);
        }
       
        if (!string.IsNullOrEmpty(pszName))
        {
            byte[] buf = StringEncodingConvert.ConvertToGb(pszName);
            protomsg.szBuf.Add(buf);
        }
        
        protomsg.dwData = idItem;
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(protomsg, CppMsgId._CppMsg_GameServer_QUERY_INFO);
    }
    /// <summary>
    /// Same layout as the item query, but with QUERYINFO_EUDEMON_BY_NAME as the action and the
    /// monster id in dwData.
    /// </summary>
    public static void SendMsgQueryPigeonMonsterInfo(uint idMonster, string pszName, string pszUserName)
    {
        CppMsg.CppMsgQueryInfo protomsg = new CppMsg.CppMsgQueryInfo();
        protomsg.ucAction = (uint)eAction.QUERYINFO_EUDEMON_BY_NAME;
        protomsg.usQueryType = (ushort)MSGPACHAGE_PIGEON_MONSTER_INFO;
        if (!string.IsNullOrEmpty(pszUserName))
        {
            byte[] buf = StringEncodingConvert.ConvertToGb(pszUserName);
            protomsg.szBuf.Add(buf);
        }

        if (!string.IsNullOrEmpty(pszName))
        {
            byte[] buf = StringEncodingConvert.ConvertToGb(pszName);
            protomsg.szBuf.Add(buf);
        }

        protomsg.dwData = idMonster;
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(protomsg, CppMsgId._CppMsg_GameServer_QUERY_INFO);
    }
}
}
