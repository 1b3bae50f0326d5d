/*
 * Receives CppMsgOfficialEud messages with id 1040 and copies entries into the hero's eudemonData
 * for the QUERY_OFFICIAL_LIST action only. All other action codes are ignored. RegisterHandler
 * must run before messages arrive.
 */
using CppInterface;
using ProtoBuf;
using CppMsg;

namespace Network.StructMsg
{
    public class MsgOfficialEud
    {

        /// <summary>
        /// Action codes read from usType. This class handles only
        /// MSG_OFFICIALEUD_QUERY_OFFICIAL_LIST.
        /// </summary>
        enum action
        {
            MSG_OFFICIALEUD_NONE = 0,
            MSG_OFFICIALEUD_QUERY_EUD_LIST = 1,               //查询全宠物列表
            MSG_OFFICIALEUD_APPOINT = 2,                      //任命
            MSG_OFFICIALEUD_DISMISS = 3,                      //罢免
            MSG_OFFICIALEUD_QUERY_OFFICIAL_LIST = 4,          //查询下属列表
            MSG_OFFICIALEUD_DEL_FROM_EUDLIST = 5,             //从萌宠列表删除
            MSG_OFFICIALEUD_DEL_FROM_OFFICIALLIST = 6,        //从下属列表删除
            MSG_OFFICIALEUD_CHANGE_PACKAGE = 7,               //官员下属的包裹变化
            MSG_OFFICIALEUD_DELOFFICIAL_BYMETE = 8,               //官员下属删除
        };

        //注册处理函数
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgOfficialEud>(1040,
                    new HandleMsgDelegate<CppMsgOfficialEud>(HandleStructMsg));
        }

        //消息处理
        private static void HandleStructMsg(CppMsgOfficialEud msg)
        {
            GameManager gameMgr = GameManager.Instance;

            if (msg.usType == (int)action.MSG_OFFICIALEUD_QUERY_OFFICIAL_LIST)
            {
                // usAmount sets how many setItemInfo entries are read, so the list must hold at
                // least that many. Entries are appended without clearing, so a repeated reply adds
                // them again.
                uint size = msg.usAmount;

                for (int i = 0; i < size; ++i)
                {
                    {
                        // Copies idEudemon and idItemType directly, and stores nType as idType.
                        EudemonData.COUNSELLOR_INFO data = new EudemonData.COUNSELLOR_INFO();

                        data.idEudemon = msg.setItemInfo[i].idEudemon;
                        data.idItemType = msg.setItemInfo[i].idItemType;
                        data.idType = msg.setItemInfo[i].nType;

                        gameMgr.heroDataPool.eudemonData.Add(data);
                    }
                }
            }
        }
    }
}
