/// <summary>
/// summary:家族信息消息处理
/// </summary>
using UnityEngine;
using CppInterface;
using CppMsg;

namespace Network.StructMsg
{
    public class MsgFamilyAttrInfo
    {
        /// <summary>
        /// Codes read from usAction. Only actionSetFamilyInfo is handled, and the enemy and ally
        /// codes are ignored.
        /// </summary>
        private enum action :int
        {
            actionFamilyAttrNone = 0,
            actionSetFamilyInfo = 1,	//设置门派信息
            actionSetEnemyID = 2,		//设置敌对信息
            actionSetAllyID = 3,		//设置联盟信息
        }


        /// <summary>
        /// 注册消息
        /// </summary>
        public static void RegisterHandler()
        {
                // Registers HandleStructMsg for CppMsgFamilyAttrInfo under 2053.
                MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgFamilyAttrInfo>(
                2053,
                HandleStructMsg);
        }
        #region 数据处理

        /// <summary>
        /// 处理消息
        /// </summary>
        static void HandleStructMsg(CppMsgFamilyAttrInfo msg)
        {
            GameManager pMgr = Singleton<GameManager>.Instance;
            switch (msg.usAction)
            {
                case (uint)action.actionSetFamilyInfo://同步Family信息（设置门派信息）
                    {
                        // This overwrites the hero's family name and id on every SetFamilyInfo
                        // message; an empty szName clears the name to "". Unlike MsgFamily, no UI
                        // broadcast follows.
                        pMgr.heroDataPool.m_strFamilyName = msg.szName.Count > 0 ? StringEncodingConvert.GetUniStr(msg.szName[0]) : "";
                        pMgr.heroDataPool.m_idFamily = msg.idFamily;
                    }
                    break;
            }
        }
#endregion
    }
}
