/*
 * Sends and receives ACTION2 struct messages through the native message layer. Each send helper
 * fills a CppMsgAction2 with an action code and sends it through CppMsgSender. RegisterHandler
 * binds native id 1032 so that replies reach HandleStructMsg, which branches on usAction, stores
 * the result in GameManager state and broadcasts an update for the affected UI.
 */
using System;

using Network;
using Network.StructMsg;
using ProtoBuf;

namespace Network.StructMsg
{
    public class MsgAction2
    {
        public static void RegisterHandler()
        {
            MySingleton<CppInterface.CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgAction2>
                (1032, HandleStructMsg);
        }

        public static void QueryBestBattle()
        {
            CppMsg.CppMsgAction2 msgAction = new CppMsg.CppMsgAction2();
            msgAction.usAction = (UInt16)action.action2_Query_Best_BattleLev;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msgAction, CppInterface.CppMsgId._CppMsg_GameServer_ACTION2);
        }

        /// <summary>
        /// Codes are put into usAction when sending and compared against it on reply.
        /// action2_QueryAssets_Freeze is only sent, action2_Publish_Times and
        /// action2_SecretShopRefreshTime are only handled, and the other two are used both ways.
        /// </summary>
        enum action
        {
            action2_QueryAssets_Freeze = 172,
            action2_Query_Best_BattleLev = 280,
            action2_Publish_Times = 198,
            action2_Eud_Eat_Soul_By_EMONEY = 196,
            action2_SecretShopRefreshTime = 442,
            
        };

        public static void QueryAssetsFreeze()
        {
            CppMsg.CppMsgAction2 msgAction = new CppMsg.CppMsgAction2();
            msgAction.usAction = (UInt16)action.action2_QueryAssets_Freeze;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msgAction, CppInterface.CppMsgId._CppMsg_GameServer_ACTION2);
        }

        /// <summary>
        /// bSoul is carried in usPosX and idType in idTarget, and usDir is set to zero.
        /// </summary>
        public static void FeedSoulByEmoney(UInt32 bSoul,UInt32 idType)
        {
            CppMsg.CppMsgAction2 msgAction = new CppMsg.CppMsgAction2();
            msgAction.usAction = (UInt16)action.action2_Eud_Eat_Soul_By_EMONEY;

            msgAction.usPosX = bSoul;
            msgAction.idTarget = idType; 
            msgAction.usDir = 0;
            MySingleton<CppInterface.CppMsgSender>.Instance.Send(msgAction, CppInterface.CppMsgId._CppMsg_GameServer_ACTION2);
        }

        static void HandleStructMsg(CppMsg.CppMsgAction2 msg)
        {
            GameManager mgr = GameManager.Instance;

            if (msg.usAction == (UInt32)action.action2_Query_Best_BattleLev)
            {
                GameManager.Instance.heroDataPool.m_nBestBattleLev = msg.dwData;
                MessageHelper.Broadcast(MessageName.WndPlayer, 5);
            }
            else if (msg.usAction == (UInt32)action.action2_Publish_Times)
            {
                // The stored token count is 5 minus the server value, so dwData 2 gives 3.
                int nToken = 5 - (int)msg.dwData;
                mgr.heroDataPool.pigeonSend.SetPigeonTimesByToken(nToken);
                MessageHelper.Broadcast(MessageName.WndPigeonSend, 0); 
            }
            else if (msg.usAction == (UInt32)action.action2_Eud_Eat_Soul_By_EMONEY)
            {
                // Only usPosy equal to 1 shows the feed-success text; any other value produces no
                // message.
                if (msg.usPosy == 1)
                {
                    ND.ADD_MSG("喂食成功");
                }
            }
            else if (msg.usAction == (UInt32)action.action2_SecretShopRefreshTime)
            {
                // The refresh time is stored on GameManager before the broadcast, so listeners can
                // read it from either place.
                uint time = msg.dwData;
                mgr.dwActivitySecretShopNextFlushTime = time;
                LogModule.LogDebug( "MsgAction2 dwActivitySecretShopNextFlushTime = " + mgr.dwActivitySecretShopNextFlushTime);

                MessageHelper.Broadcast(MessageName.ActivitySecretShopUpdate, time);
            }
        }
    }
}
