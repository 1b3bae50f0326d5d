/*
 * Syncs the client with the server clock. SendMsg sends action 0 on the server-info message id.
 * Once registered, the handler stores the server's time zone and time in heroDataPool, records the
 * client's UTC timestamp at that moment, and passes the server time to SetSystemTimeOff.
 */
using CppMsg;
using CppInterface;

namespace Network.StructMsg
{
internal class MsgServerInfo
{
    /**< 判定同步服务器系统时间戳 */
    enum MSGSERVERINFO_TYPE
    {
        MSGSERVERINFO_SERVERSYSTEMTIME = 0,
    };



    public static void RegisterHandler()
    {
        MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgServerInfo>((uint)CppMsgId._CppMsg_GameServer_SERVERINFO, HandleStructMsg);
    }

    public static void SendMsg()
    {
        CppMsgServerInfo msg = new CppMsgServerInfo();
        // The handler acts only on unActionType 0; this request sends both time fields as 1.
        msg.unActionType = 0u;
        msg.dwServerSystemTime = 1;
        msg.dwServerTimeZone = 1;
        MySingleton<CppInterface.CppMsgSender>.Instance.Send(msg, CppMsgId._CppMsg_GameServer_SERVERINFO);
    }



    static void HandleStructMsg(CppMsgServerInfo msg)
    {
        GameManager gameMng = Singleton<GameManager>.Instance;
        HeroData pData = gameMng.heroDataPool;

        if (msg.unActionType == (uint)MSGSERVERINFO_TYPE.MSGSERVERINFO_SERVERSYSTEMTIME)
        {
            int nZone = msg.dwServerTimeZone;
            pData.ServerZone = nZone;


            pData.ServerTime = msg.dwServerSystemTime;



            // The client UTC time is taken when the message is handled and is saved before
            // SetSystemTimeOff, which receives the server time.
            pData.LastCliTime = Base.TimeStamp.GetUtcNowTimeStampLong();
            pData.SetSystemTimeOff(msg.dwServerSystemTime);
        }
    }
}
}
