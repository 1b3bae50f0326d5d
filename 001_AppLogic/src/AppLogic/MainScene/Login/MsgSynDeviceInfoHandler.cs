/*
 * Registers a handler for message 150. The handler writes Unity's device model and operating
 * system name into the received message and sends that same object back under id 150.
 */
using UnityEngine;
using NetMsg;

namespace AppLogic.MainScene.Login
{
    internal class MsgSynDeviceInfoHandler
    {
        public static void RegisterHandler()
        {
            AppManager.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgSynDeviceInfo>
                ( 150, HandleNetMsg );
        }

        private static void HandleNetMsg(MsgSynDeviceInfo msg)
        {
            msg.deviceModel = SystemInfo.deviceModel;       // returns unity device model
            msg.deviceOS = SystemInfo.operatingSystem;
            AppManager.Instance.appNetwork.SendPacket(msg, 150);
        }
    }
}
