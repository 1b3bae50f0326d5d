/*
 * Requests notices from the server as message 53, sending the id returned by GetNewNoticesID as
 * the last known notice id.
 */
using UnityEngine.SocialPlatforms;


namespace AppLogic
{
    class MsgNotifysInfoC2SHandler
    {
        public static void SendQueryMsg()
        {
            NetMsg.MsgNotifysInfoC2S msg = new NetMsg.MsgNotifysInfoC2S();

            // Without safetyNoticeData nothing is sent, so no notice query reaches the server.
            if (Singleton<AppManager>.Instance.safetyNoticeData != null)
            {
                int nIndex = 0;
                ulong nnotifyId = (ulong)Singleton<AppManager>.Instance.safetyNoticeData.GetNewNoticesID(ref nIndex);
                msg.lastExitNotifyId = (long)nnotifyId;
                //发送向游戏服务器拉取消息的请求
                Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 53);
            }
        }
    }
}
