/*
 * Handles messages of one struct type whose ucAction field selects the operation. RegisterHandler
 * must run first so that replies reach HandleStructMsg. The handler stores pet rebuild conditions
 * or hero talent attributes in GameManager, then broadcasts a UI refresh. SendQueryTalentAddAttr
 * sends the talent query, and its reply comes back through the same handler.
 */
using CppMsg;
using CppInterface;

namespace Network.StructMsg
{
    public class MsgDataArray
    {
        public enum actionType
        {
            _DATAARRAY_REBUILD_CONDITION = 73,
            _DATAARRAY_REBUILD_CONDITION_GOD = 82,
            _DATAARRAY_QUERY_TALEN_ATTR = 289,
        }
        /// <summary>
        /// Binds HandleStructMsg to message id 2036 for CppMsgDataArray payloads.
        /// </summary>
        public static void RegisterHandler()
        {
            CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgDataArray>(2036, HandleStructMsg);
        }
        public static void SendMsg()
        {
        }
        public static void SendQueryTalentAddAttr()
        {
            CppMsgDataArray msg = new CppMsgDataArray();

            msg.ucAction = (uint)actionType._DATAARRAY_QUERY_TALEN_ATTR;
            msg.ucAmout = 1;

            CppMsgSender.Instance.Send(msg, CppMsgId._CppMsg_GameServer_DATAARRAY);
        }
        private static void HandleStructMsg(CppMsgDataArray msg)
        {
            GameManager gameManager = GameManager.Instance;

            // Actions without a case here are ignored, and no refresh is sent for them.
            switch (msg.ucAction)
            {
                // The two rebuild cases differ only in the flag passed with nLong: false for the
                // ordinary condition, true for the GOD variant.
                case (uint)actionType._DATAARRAY_REBUILD_CONDITION:
                    {
                        gameManager.petMgr.SetRebuildCondition(msg.nLong, false);

                        MonsterMergeDlg.NoticeInfo ntInfo = new MonsterMergeDlg.NoticeInfo();
                        ntInfo.nType = MonsterMergeDlg.FlushType.Flush_RebuildCondition;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, ntInfo);
                    }
                    break;
                case (uint)actionType._DATAARRAY_REBUILD_CONDITION_GOD:
                    {
                        gameManager.petMgr.SetRebuildCondition(msg.nLong, true);

                        MonsterMergeDlg.NoticeInfo ntInfo = new MonsterMergeDlg.NoticeInfo();
                        ntInfo.nType = MonsterMergeDlg.FlushType.Flush_RebuildCondition;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, ntInfo);
                    }
                    break;
                case (uint)actionType._DATAARRAY_QUERY_TALEN_ATTR:
                    // dwLong holds (key, value) pairs, and ucAmout counts entries, not pairs. With
                    // ucAmout 5, count is 2 and only dwLong[0..3] are read, so an odd trailing
                    // entry is dropped.
                    int nPerSize = 2;
                    int count = (int)msg.ucAmout / nPerSize;

                    for (int i = 0; i < count; i++)
                    {
                        int index = nPerSize * i;
                        gameManager.heroDataPool.SetTalenAddattr((int)msg.dwLong[index], (int)msg.dwLong[index + 1]);
                    }

                    // One player-window refresh is sent after all pairs are stored, even when
                    // count is 0.
                    MessageHelper.Broadcast<int>(MessageName.WndPlayer, 4);
                    break;
            }
        }
    }
}
