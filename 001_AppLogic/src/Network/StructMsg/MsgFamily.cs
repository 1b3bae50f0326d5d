/// <summary>
/// summary:家族消息处理
/// </summary>
using UnityEngine;
using CppInterface;
using CppMsg;

namespace Network.StructMsg
{
    public class MsgFamily
    {
        /// <summary>
        /// Values sent as usAction and compared against replies, so each must equal the number the
        /// server uses. 14 has no name, and only actionFamilyNameSet is handled on receipt.
        /// </summary>
        private enum action :int
        {
            actionFamilyNone = 0,
            actionFamilySet = 1,
            actionFamilyJoinApply = 2,
            actionFamilyApplyAgree = 3,
            actionFamilyJoinInvite = 4,
            actionFamilyInviteAgree = 5,
            actionFamilyLeave = 6,
            actionFamilyKickOut = 7,
            actionFamilyDimiss = 8,
            actionFamilyQueryFamilyInfo = 9,
            actionFamilyQueryAttr = 10,
            actionFamilyQueryMemberList = 11,
            actionFamilySetMemberList = 12,
            actionFamilyQueryMemberInfo = 13,
            actionFamilyQueryName = 15,
            actionFamilyNameSet = 16,
            actionFamilyQueryPrivateInfo = 17,
            actionFamilyMemberJoin = 18,
            actionFamilyMemberLeave = 19,
            actionFamilyQueryAnnounce = 20,
            actionFamilyDemise = 21,
            actionFamilyDonateMoney = 22,
            actionFamilySetMemberInfo = 23,
            actionFamilyJoinMapChallenge = 24,	// 向领地发出挑战
            actionFamilyQueryMapChallenge = 25,	// 查询挑战队列
            actionFamilySetMapChallengeLetter = 26,	// 接收挑战书
            actionFamilyQueryMapList = 27,			// 查询领地
            actionFamilyQueryPrizeInfo = 28,		//  查询约战结果
            actionFamilyAwardPrize = 29,		//奖励洗点卡、卡、钱
            actionFamilyAwardExp = 30,		//奖励家族exp
            actionFamilyAwardSucc = 31,				//完成family 领地奖励
            actionFamilyMapOccupyCancle = 32,		//取消占领领地
            actionFamilyMapChallengeExist = 33,		//检测领地挑战状态
            actionFamilyTruceApply = 34,		//申请休战
        }

        /// <summary>
        /// 注册消息
        /// </summary>
        public static void RegisterHandler()
        {
                // Registers HandleStructMsg for CppMsgFamily under 2051. Family replies reach this
                // class only after this call has run.
                MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgFamily>(
                2051,
                HandleStructMsg);
        }
        #region 发送消息

        /// <summary>
        /// 查询自己的门派信息
        /// </summary>
        public static void QueryMyFamilyInfo()
        {
            CppMsgFamily CppMsgBase = new CppMsgFamily();
            // This asks for the hero's own attributes by putting the hero's user id in idTarget
            // with dwData 0. The reply is not handled in this class.
            CppMsgBase.usAction = (uint)action.actionFamilyQueryAttr;
            CppMsgBase.dwData = 0;
            GameManager pMgr = Singleton<GameManager>.Instance;
            // HeroUserId is cast to uint to fit idTarget.
            CppMsgBase.idTarget = (uint)pMgr.heroDataPool.HeroUserId;
            MySingleton<CppMsgSender>.Instance.Send(CppMsgBase, CppMsgId._CppMsg_GameServer_SEPT);
        }

        /// <summary>
        /// 查询玩家家族名字
        /// </summary>
        public static void QueryFamilyInfoName(uint idPlayer, uint idFamily)
        {
            CppMsgFamily CppMsgBase = new CppMsgFamily();
            CppMsgBase.usAction = (uint)action.actionFamilyQueryName;
            // The request carries the family id in dwData and the player in idTarget. The reply
            // comes back as actionFamilyNameSet with the same layout.
            CppMsgBase.dwData = idFamily;
            CppMsgBase.idTarget = idPlayer;
            MySingleton<CppMsgSender>.Instance.Send(CppMsgBase, CppMsgId._CppMsg_GameServer_SEPT);
        }
        #endregion

        #region 数据处理
        static void HandleStructMsg(CppMsgFamily msg)
        {
            GameManager pMgr = Singleton<GameManager>.Instance;
            // Only actionFamilyNameSet is acted on; every other usAction passes through the switch
            // with no effect.
            switch (msg.usAction)
            {
                case (uint)action.actionFamilyNameSet://设置玩家家族ID信息
                    {
                        string strName = "";
                        // An empty szBuf gives an empty name. In that case a matching hero still
                        // gets its family id set from dwData, but the stored name is empty.
                        if (msg.szBuf.Count > 0)
                        {
                            strName = StringEncodingConvert.GetUniStr(msg.szBuf[0]);
                        }
                        // The hero's family name and id change only when the reply is about the
                        // hero. Replies about other players change no stored state.
                        if (pMgr.heroDataPool.HeroUserId == msg.idTarget)
                        {
                            pMgr.heroDataPool.m_strFamilyName = strName;
                            pMgr.heroDataPool.m_idFamily = msg.dwData;
                        }
                        // The WndPlayer broadcast goes out for every NameSet reply, whether or not
                        // the target is the hero.
                        MessageHelper.Broadcast(MessageName.WndPlayer, 1);
                    }
                    break;
            }
        }
        #endregion
    }
}
