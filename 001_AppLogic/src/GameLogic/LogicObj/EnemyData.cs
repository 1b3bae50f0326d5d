/*
 * Maintains the enemy list built from MsgFriend.MsgStruct network records, together with online
 * and total counters and MessageHelper broadcasts. AddData converts a record into an Enemy,
 * records its look face by name in GameMain.LookFaceData, and appends it unless its id already
 * exists. UpdateOnlineFlag patches a matching entry, or falls back to AddData when no entry
 * matches. The backing list is created lazily, by either the EnemyList getter or AddData, so
 * methods that read the private field treat a null list as absent. The counters are recounted from
 * the list only in SortListByOnlineFlag.
 */
using System;
using System.Collections.Generic;
using GameLogic.LogicObj;
using Network;
using Network.StructMsg;
using GameLogic;

namespace GameLogic.LogicObj
{
    public class EnemyData
    {
        /// <summary>
        /// This stays null until EnemyList is read or AddData runs; while it is null, GetDataCount
        /// reports -1 and sorting does nothing.
        /// </summary>
        private List<Enemy> enemyList;
        public List<Enemy> EnemyList
        {
            get
            {
                if (enemyList == null)
                {
                    enemyList = new List<Enemy>();
                }
                return enemyList;
            }
        }

        public int online; // 在线总数
        public int total; // 总数

        /// <summary>
        /// 排序函数
        /// </summary>
        public void SortListByOnlineFlag()
        {
            if (enemyList != null)
            {
                // The ordering matches the contact list: online before offline, with ids ascending
                // inside each group.
                enemyList.Sort((left, right) =>
                    {
                        if (!left.bOnLine && right.bOnLine)
                        {
                            return 1;
                        }

                        if (left.bOnLine && !right.bOnLine)
                        {
                            return -1;
                        }

                        if (left.bOnLine &&
                            right.bOnLine)
                        {
                            if (left.id > right.id)
                            {
                                return 1;
                            }

                            if (left.id < right.id)
                            {
                                return -1;
                            }
                            return 0;
                        }

                        if (!left.bOnLine &&
							!right.bOnLine)
                        {
                            if (left.id > right.id)
                            {
                                return 1;
                            }

                            if (left.id < right.id)
                            {
                                return -1;
                            }
                            return 0;
                        }
                        return 0;
                    });
                online = 0;
                for (int index = 0; index < enemyList.Count; ++index)
                {
                    if (enemyList[index].bOnLine)
                    {
                        ++online;
                    }
                }

                total = enemyList.Count;
            }
        }

        public void AddData(MsgFriend.MsgStruct msgStruct)
        {

            Enemy data = new Enemy();

            data.id = msgStruct.idFriend;
            data.dwLookFace = msgStruct.dwLookFace;
            // The level is taken from ucLevel and widened to uint.
            data.dwLevel = msgStruct.ucLevel;
            // The raw name is converted by StringEncodingConvert.GetUniStr before it becomes the
            // key under which LookFaceData stores the look face.
            data.szName = StringEncodingConvert.GetUniStr(msgStruct.szName);
            GameLogic.GameMain.LookFaceData.SetValueByName(data.szName, data.dwLookFace);

            // Any nonzero ucOnlineFlag counts as online.
            if (msgStruct.ucOnlineFlag > 0)
            {
                data.bOnLine = true;
            }
            else
            {
                data.bOnLine = false;
            }
            data.type = 0;
            data.isPhone = msgStruct.ucBox;
            if (enemyList == null)
            {
                enemyList = new List<Enemy>();
            }

            // Duplicates are matched by id. A repeated record leaves the stored entry and the
            // counters unchanged but is still broadcast below, and LookFaceData has already taken
            // its look face above.
            bool isExist = enemyList.Exists((item) =>
                {
                    if (item.id == data.id)
                    {
                        return true;
                    }
                    return false;
                });

            if (!isExist)
            {
                if (data.bOnLine)
                {
                    ++online;
                }
                ++total;

                enemyList.Add(data);
            }

            MessageHelper.Broadcast(MessageName.AddEnemyToList, data);
        }

        /// <summary>
        /// The flag argument sets the online state of an existing entry. When the id is unknown,
        /// the record goes through AddData instead, and AddData reads ucOnlineFlag from msg rather
        /// than using flag.
        /// </summary>
        public void UpdateOnlineFlag(MsgFriend.MsgStruct msg, bool flag)
        {
            if (msg == null)
            {
                return;
            }

            if (enemyList != null)
            {
                Enemy data = enemyList.Find((item) =>
                    {
                        if (item.id == msg.idFriend)
                        {
                            return true;
                        }
                        return false;
                    });

                if (data != null)
                {
                    data.bOnLine = flag;
                    // The look face is refreshed both on the entry and in LookFaceData under the
                    // stored name, before listeners and guild member data are notified. The online
                    // counter waits for the next sort.
                    data.dwLookFace = msg.dwLookFace;
                    data.isPhone = msg.ucBox;
                    GameLogic.GameMain.LookFaceData.SetValueByName(data.szName, msg.dwLookFace);
                    MessageHelper.Broadcast(MessageName.ChangeEnemyOnlineState, data);
                    Singleton<GameManager>.Get().synMemberData.SetPlayerOnlineStat(data.szName, data.bOnLine ? 1 : 0);
                }
                else
                {
                    // Unseen ids are added here rather than ignored, unlike in
                    // ContactData.UpdateOnlineFlag.
                    AddData(msg);
                }
            }
            else
            {
                AddData(msg);
            }
        }


        /// <summary>
        /// 获取数据个数
        /// </summary>
        /// <returns>数据个数</returns>
        public int GetDataCount()
        {
            // A return of -1 means the list was never created.
            int count = -1;
            if (enemyList != null)
            {
                count = enemyList.Count;
            }
            return count;
        }

        /// <summary>
        /// 根据索引获取数据
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>数据</returns>
        public Enemy GetFriendByIndex(int index)
        {
            Enemy data = null;
            // With no list the count is -1, so every index >= 0 yields null. Negative indices are
            // not guarded.
            if (index < GetDataCount())
            {
                data = enemyList[index];
            }
            return data;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            online = 0;
            total = 0;
            if (enemyList != null)
            {
                enemyList.Clear();
            }
        }
    }
}
