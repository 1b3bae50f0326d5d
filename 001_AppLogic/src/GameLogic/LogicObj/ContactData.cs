/*
 * Keeps the contact list along with online and total counters, and reports list changes through
 * MessageHelper broadcasts. AddData appends a contact unless one with the same id is already
 * present, and bumps the counters only for new entries. UpdateOnlineFlag edits an existing entry
 * in place and also pushes its online state to GameManager's synMemberData. SortListByOnlineFlag
 * reorders the list and is the only method that recounts online and total from the list itself, so
 * the counters can lag behind UpdateOnlineFlag until the next sort. Reset clears the list and both
 * counters together.
 */
#region 使用命名空间

using System;
using System.Collections.Generic;

#endregion

namespace GameLogic.LogicObj
{
    #region 联系人数据

    public class ContactData
    {
        #region 成员属性
        /// <summary>
        /// The field is set at construction and recreated by AddData if null; the shown code never
        /// assigns null to it.
        /// </summary>
        private List<Contact> contactList = new List<Contact>();
        public List<Contact> ContactList { get { return contactList; } }

        public int online; // 在线总数
        public int total; // 总数

        #endregion

        /// <summary>
        /// 排序函数
        /// </summary>
        public void SortListByOnlineFlag()
        {
            if (contactList != null)
            {
                // Online contacts come first, then ids ascend within each group. For example,
                // online ids 7 and 3 with offline id 5 end up ordered 3, 7, 5. List.Sort is not
                // stable, but the only ties are entries with equal ids.
                contactList.Sort((left, right) =>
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
                // The counters are rebuilt from scratch after sorting instead of being adjusted,
                // so any earlier drift is discarded here.
                online = 0;
                for (int index = 0; index < contactList.Count; ++index)
                {
                    if (contactList[index].bOnLine)
                    {
                        ++online;
                    }
                }

                total = contactList.Count;
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="contact">前端的添加请求</param>
        public void AddData(Contact contact)
        {
            if (contactList == null)
            {
                contactList = new List<Contact>();
            }

            // Duplicates are detected by id alone. When one is found, the stored entry is kept and
            // is not replaced by the incoming object.
            bool isExist = contactList.Exists((item) =>
                {
                    if (item.id == contact.id)
                    {
                        return true;
                    }
                    return false;
                });

            if (!isExist)
            {
                if (contact.bOnLine)
                {
                    ++online;
                }
                ++total;

                contactList.Add(contact);
            }

            // This broadcast fires even when the id already existed, so listeners receive the
            // incoming object, which may not be the one kept in the list.
            MessageHelper.Broadcast(MessageName.AddContactToList, contact);
        }


        /// <summary>
        /// 在线状态
        /// </summary>
        /// <param name="id">玩家id</param>
        /// <param name="flag">状态</param>
        /// <param name="isPhone">是否手机用户</param>
        public void UpdateOnlineFlag(uint id, bool flag, bool isPhone)
        {
            if (contactList == null)
            {
                return;
            }

            // Ids that are not in the list are silently ignored; only existing entries are
            // changed.
            Contact data = contactList.Find((item) =>
                {
                    if (item.id == id)
                    {
                        return true;
                    }
                    return false;
                });

            if (data != null)
            {
                data.bOnLine = flag;
                // isPhone is stored as 1 or 0, not as a bool.
                data.isPhone = (uint)(isPhone ? 1 : 0);
                MessageHelper.Broadcast(MessageName.ChangeContactOnlineState, data);
                // The new state is mirrored into guild member data by name, as 1 for online or 0
                // for offline. The online counter is not adjusted here.
                Singleton<GameManager>.Get().synMemberData.SetPlayerOnlineStat(data.szName, data.bOnLine ? 1 : 0);
            }
        }

        /// <summary>
        /// 获取数据个数
        /// </summary>
        /// <returns>数据个数</returns>
        public int GetDataCount()
        {
            // A return of -1 signals a missing list, which is distinct from 0 for an empty one.
            int count = -1;
            if (contactList != null)
            {
                count = contactList.Count;
            }
            return count;
        }

        /// <summary>
        /// 根据索引获取数据
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>数据</returns>
        public Contact GetFriendByIndex(int index)
        {
            Contact data = null;
            // Only the upper bound is checked, so callers must pass index >= 0. Indices past the
            // end return null.
            if (index < GetDataCount())
            {
                data = contactList[index];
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
            if (contactList != null)
            {
                contactList.Clear();
            }
        }
    }
    #endregion
}
