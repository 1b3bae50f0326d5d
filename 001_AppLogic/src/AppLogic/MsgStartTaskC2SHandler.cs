/*
 * Sends a start-task request holding the task id and an extra data value to the server as message
 * 506; the reply arrives as message 507.
 */
using UnityEngine.SocialPlatforms;

namespace AppLogic
{
    public class MsgStartTaskC2SHandler
    {
        public static void StartTask(uint idTask, uint data)
        {
            NetMsg.MsgStartTaskC2S msg = new NetMsg.MsgStartTaskC2S();

            msg.idtask = idTask;
            msg.data = data;

            //发送向游戏服务器开始任务
            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, 506);
        }
    }
}
