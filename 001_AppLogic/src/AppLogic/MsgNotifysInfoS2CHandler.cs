/*
 * Stores each notice from the server's message 54 reply in safetyNoticeData, passing false as
 * AddData's second argument, and then sorts the data once after all are added.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgNotifysInfoS2CHandler
    {
        //绑定通信包消息处理器
        public static void RegisterHandler()
        {
            //服务器返回拉取消息
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgNotifysInfoS2C>(
                54, HandleStructMsg);
        }

        //处理服务器拉取消息请求
        private static void HandleStructMsg(NetMsg.MsgNotifysInfoS2C msg)
        {
            for (int i = 0; i < msg.listNotifysInfo.Count; i++)
            {
                Singleton<AppManager>.Instance.safetyNoticeData.AddData(msg.listNotifysInfo[i], false);
            }

            // The sort runs once after the loop, even when the list is empty.
            Singleton<AppManager>.Instance.safetyNoticeData.SortData();
        }
    }
}
