/*
 * Defines the login record channel and login type codes and links the login record query to the
 * network. RegisterHandler routes replies with message id 108 to HandleStructMsg, which passes
 * only online-subtype replies to the app's LoginRecordData. SendQuery builds the request and sends
 * it as packet 107.
 */
using Network;
using NetMsg;

namespace AppLogic.MainScene.ConnectionLog
{
    public class MsgLoginRecord
    {
        public enum LogChannel : int
        {
            LOG_CHANNEL_GAME = 0,
            LOG_CHANNEL_WEB = 1,
        }
 
        public enum LoginType : int
        {
            PC = 0,
            Mobile = 1,
            PCQRCode= 2,
            PCLogout= 3,
            MobileLogout = 4,
        }

        public static void RegisterHandler()
        {
            // Must be called before queries are sent, or replies have no handler.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryLoginRecordS2C>(108, HandleStructMsg);
        }

        static void HandleStructMsg(MsgQueryLoginRecordS2C msg)
        {
            // Replies of any other subtype are dropped here and never reach SetData.
            if (RecordType.RecordType_online == msg.subType)
            {
                Singleton<AppManager>.Get().loginRecordData.SetData(msg);
            }
        }

        /// <summary>
        /// Copies the four arguments into the request as they are; nothing is validated.
        /// </summary>
        public static void SendQuery(string name, RecordType type, int logChannel, uint lastLogTime)
        {
            MsgQueryLoginRecordC2S msg = new MsgQueryLoginRecordC2S();
            msg.passportName = name;
            msg.subType = type;
            msg.logChannel = logChannel;
            msg.lastLogTime = lastLogTime;
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 107);
        }
    }
}
