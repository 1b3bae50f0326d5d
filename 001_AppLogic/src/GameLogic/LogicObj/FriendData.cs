/*
 * Keeps the friend list built from network friend messages, with online and total counts. AddData
 * turns a message into a Friend, stores its look-face by name, appends it only for a new id and
 * broadcasts AddFriendToList either way; UpdateOnlineFlag patches a known friend in place or falls
 * back to AddData. SortListByOnlineFlag reorders the list and recounts both counters, and Reset
 * zeroes them and empties the list.
 */
using System;
using System.Collections.Generic;
using Network.StructMsg;

namespace GameLogic.LogicObj
{
    public class FriendData
    {
        /// <summary>
        /// Null until the FriendList getter or AddData creates it, which GetDataCount reports as
        /// -1.
        /// </summary>
        private List<Friend> friendList;

        /// <summary>
        /// Incremented by AddData for each new online friend and recounted by SortListByOnlineFlag.
        /// </summary>
        public int online;
        public int total;

        public List<Friend> FriendList
        {
            get
            {
                if (this.friendList == null)
                {
                    this.friendList = new List<Friend>();
                }
                return this.friendList;
            }
        }

        public void SortListByOnlineFlag()
        {
            if (this.friendList != null)
            {
                // Offline friends compare lower than online ones, so the ascending sort puts
                // offline entries first and online last, each group by ascending id; e.g. online
                // 5, offline 9, offline 3 becomes 3, 9, 5.
                this.friendList.Sort((left, right) =>
                {
                    if (left.bOnLine && !right.bOnLine)
                    {
                        return 1;
                    }
                    else if (!left.bOnLine && right.bOnLine)
                    {
                        return -1;
                    }
                    else
                    {
                        if (left.id > right.id)
                        {
                            return 1;
                        }
                        else if (left.id < right.id)
                        {
                            return -1;
                        }
                    }
                    return 0;
                });
                this.online = 0;
                for (int i = 0; i < this.friendList.Count; i++)
                {
                    if (this.friendList[i].bOnLine)
                    {
                        this.online++;
                    }
                }
                this.total = this.friendList.Count;
            }
        }

        public void AddData(MsgFriend.MsgStruct msgStruct)
        {
            Friend friend = new Friend();
            friend.id = msgStruct.idFriend;
            friend.dwLookFace = msgStruct.dwLookFace;
            // Any non-zero online flag counts as online.
            friend.bOnLine = msgStruct.ucOnlineFlag > 0;
            friend.ucLevel = msgStruct.ucLevel;
            friend.szName = msgStruct.szName;
            friend.szFriendRemark = msgStruct.szFriendRemark;
            friend.type = (ushort)0;
            friend.isPhone = msgStruct.ucBox;
            GameLogic.GameMain.LookFaceData.SetValueByName(friend.szName, friend.dwLookFace);
            if (this.friendList == null)
            {
                this.friendList = new List<Friend>();
            }
            // An id already listed is neither added nor counted again, but the broadcast below
            // still sends the newly built object.
            if (!this.friendList.Exists(item => { return item.id == friend.id; }))
            {
                if (friend.bOnLine)
                {
                    this.online++;
                }
                ++this.total;
                this.friendList.Add(friend);
            }
            MessageHelper.Broadcast(MessageName.AddFriendToList, friend);
        }

        public void UpdateOnlineFlag(MsgFriend.MsgStruct msgStruct)
        {
            if (msgStruct == null) {
                return;
            }

            if (this.friendList != null)
            {
                // The found entry is changed in place, so holders of the same object see the new
                // state.
                var itr = this.friendList.Find(item => { return item.id == msgStruct.idFriend; });
                if (itr != null)
                {
                    itr.bOnLine = msgStruct.ucOnlineFlag > 0;
                    itr.dwLookFace = msgStruct.dwLookFace;
                    itr.isPhone = msgStruct.ucBox;
                    // LookFaceData keeps only the first value per name, so an already recorded
                    // look-face is not replaced here.
                    GameLogic.GameMain.LookFaceData.SetValueByName(itr.szName, msgStruct.dwLookFace);
                    // After the broadcast, the same online state is copied by name into the
                    // syndicate member list held by GameManager.
                    MessageHelper.Broadcast(MessageName.ChangeFriendOnlineState, itr);

                    //同时刷新一下综合数据
                    Singleton<GameManager>.Get().synMemberData.SetPlayerOnlineStat(itr.szName, itr.bOnLine ? 1 : 0);
                }
                else
                {
                    AddData(msgStruct);
                }
            }
            else
            {
                AddData(msgStruct);
            }
        }

        /// <summary>
        /// 返回数据数量
        /// </summary>
        /// <returns></returns>
        public int GetDataCount()
        {
            // -1 means the list was never created, distinct from 0 for an empty list.
            int count = -1;
            if(this.friendList != null)
            {
                count = this.friendList.Count;
            }
            return count;
        }

        /// <summary>
        /// 获取指定序列ID的数据
        /// </summary>
        /// <returns></returns>
        public Friend GetFriendByIndex(int index)
        {
            Friend pReturn = null;
            // An index at or past the count returns null; with 3 friends, index 3 gives null.
            if (index < GetDataCount())
            {
                pReturn = friendList[index];
            }
            return pReturn;
        }

        public void Reset()
        {
            this.online = 0;
            this.total = 0;
            // The list object is kept and emptied, so references held elsewhere see it become
            // empty.
            if (this.friendList != null)
            {
                this.friendList.Clear();
            }
		}
    }

    public class Friend : SocialDataBase
    {
        public byte ucAction;
        public byte ucLevel;
        public string szFriendRemark;
    }
}
