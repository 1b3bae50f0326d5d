/// <summary>
/// 好友消息处理
/// </summary>
using System;
using CppInterface;
using CppMsg;
using UnityEngine;
using Network.StructMsg;


namespace Network.StructMsg
{
    /// <summary>
    /// 好友消息包
    /// </summary>
    public class MsgFriend
    {
        /// <summary>
        /// Values compared against the received ucAction after it is narrowed to a Byte. Codes not
        /// listed here, and listed ones with no branch below (BREAK, ENEMY_DEL, REFUSE,
        /// MODIFY_REMARK), cause no change.
        /// </summary>
        public enum actionType
        {
            _FRIEND_ONLINE = 12,
            _FRIEND_OFFLINE = 13,
            _FRIEND_BREAK = 14,
            _FRIEND_GETINFO = 15,
            _ENEMY_ONLINE = 16,
            _ENEMY_OFFLINE = 17,
            _ENEMY_DEL = 18,
            _ENEMY_ADD = 19,
            _FRIEND_REFUSE = 21,
            _FRIEND_MODIFY_REMARK = 22,
        };

        /// <summary>
        /// 好友信息包
        /// </summary>
        public class MsgStruct : StructMsgBase
        {
            public UInt32 idFriend;
            public UInt32 dwLookFace;
            public Byte ucAction;
            public Byte ucOnlineFlag;
            public Byte ucLevel;
            public Byte ucLevel22222;
            public Byte ucSell;
            public Byte ucBox;
            public String szName;
            public String szFriendRemark;

            public int nStatus;  //UI内用，代表处于集体加载期
        };

        /// <summary>
        /// 注册消息
        /// </summary>
        public static void RegisterHandler()
        {
                // Registers HandleStructMsg for CppMsgFriend under 1019.
                MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgFriend>(
                1019,
                HandleStructMsg);
        }


        /// <summary>
        /// A single instance is reused for every incoming message. Each call overwrites the fields
        /// it copies and passes this same object on, so anything that keeps a reference sees it
        /// change with the next message.
        /// </summary>
        private static MsgStruct msg = new MsgStruct();

        /// <summary>
        /// 处理消息
        /// </summary>
        static void HandleStructMsg(CppMsgFriend msgprotobuf)
        {
            // Any exception while converting or dispatching is caught and logged, so one bad
            // message does not propagate out of the handler.
            try
            {
                GameManager pMgr = Singleton<GameManager>.Instance;
                
                msg.idFriend = msgprotobuf.idFriend;
                msg.dwLookFace = msgprotobuf.dwLookFace;
                // ucAction, ucOnlineFlag, ucLevel and ucBox are narrowed to Byte, keeping only the
                // low 8 bits. For example, 0x10C becomes 0x0C (12, _FRIEND_ONLINE).
                msg.ucAction = (Byte)msgprotobuf.ucAction;
                msg.ucOnlineFlag = (Byte)msgprotobuf.ucOnlineFlag;
                msg.ucLevel = (Byte)msgprotobuf.ucLevel;
                msg.ucBox = (Byte)msgprotobuf.ucBox;
                msg.szName = StringEncodingConvert.GetUniStr(msgprotobuf.szName);
                msg.szFriendRemark = StringEncodingConvert.GetUniStr(msgprotobuf.szFriendRemark);

                //获取好友信息
                if (msg.ucAction == (UInt32)actionType._FRIEND_GETINFO)
                {
                    pMgr.friendData.UpdateOnlineFlag(msg);
                    MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 1);
                }
                //好友上下线
                else if (msg.ucAction == (UInt32)actionType._FRIEND_ONLINE || msg.ucAction == (UInt32)actionType._FRIEND_OFFLINE)
                {
                    pMgr.friendData.UpdateOnlineFlag(msg);                    
                    MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 1);
                }
                //添加敌人
                else if (msg.ucAction == (UInt32)actionType._ENEMY_ADD)
                {
                    // Enemy updates broadcast with 5 as the last argument, while friend updates
                    // use 1.
                    pMgr.enemyData.AddData(msg);
                    MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 5);
                }
                else if (msg.ucAction == (UInt32)actionType._ENEMY_ONLINE)
                {
                    // For enemies, the online state comes from the action code (true or false)
                    // rather than from ucOnlineFlag.
                    pMgr.enemyData.UpdateOnlineFlag(msg, true);
                    MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 5);
                }
                else if (msg.ucAction == (UInt32)actionType._ENEMY_OFFLINE)
                {
                    pMgr.enemyData.UpdateOnlineFlag(msg, false);
                    MessageHelper.Broadcast(MessageName.WndSocialListItem, 1, 5);
                }
            }
            catch (System.Exception e)
            {
                LogModule.Error("MsgFriend HandleStructMsg, Exception:{0}, StackTrace:{1}",e.Message,e.StackTrace);
            }
        }
    };
}
