/*
 * Reacts to the server's new-notice push, message 52, by sending a notice query through
 * MsgNotifysInfoC2SHandler at once; the push's own fields are not read.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    class MsgNewNotifyS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回有新的消息提示
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgNewNotifyS2C>(
                52, HandleStructMsg);
        }

        //处理新的消息提示
        private static void HandleStructMsg(NetMsg.MsgNewNotifyS2C msg)
        {
            // 发送拉取消息的请求
            MsgNotifysInfoC2SHandler.SendQueryMsg();
        }
    }
}
