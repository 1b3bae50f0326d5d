/*
 * Tracks partner entries decoded from CppMsgPartner messages, with online and total counters and
 * MessageHelper broadcasts, in the same shape as the enemy list. Entries are identified by
 * infoPartner.idUser rather than by the inherited id. AddData builds a Partner from infoPartner,
 * records its look face by name, and appends it if the idUser is new. UpdateOnlineFlag refreshes a
 * matching entry or forwards the message to AddData. The private list is created lazily, and the
 * counters are recounted only by SortListByOnlineFlag.
 */
using System;
using System.Collections.Generic;
using GameLogic.LogicObj;
using Network;
using GameLogic;
using CppMsg;

namespace GameLogic.LogicObj
{
    public class PartnerData
    {
        private List<Partner> partnerList;
        public List<Partner> PartnerList
        {
            get
            {
                if (partnerList == null)
                {
                    partnerList = new List<Partner>();
                }
                return partnerList;
            }
        }
        public int online; // 在线总数
        public int total; // 总数

        /// <summary>
        /// 排序函数
        /// </summary>
        public void SortListByOnlineFlag()
        {
            if (partnerList != null)
            {
                // Online entries come first. Within a group the comparer uses the inherited id,
                // which AddData does not assign; matching elsewhere in this class uses idUser.
                partnerList.Sort((left, right) =>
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
                for (int index = 0; index < partnerList.Count; ++index)
                {
                    if (partnerList[index].bOnLine)
                    {
                        ++online;
                    }
                }

                total = partnerList.Count;
            }
        }

        public void AddData(CppMsgPartner msgStruct)
        {

            Partner data = new Partner();
            data.idUser = msgStruct.infoPartner.idUser;
            data.dwLookFace = msgStruct.infoPartner.dwLookFace;
            data.szName = StringEncodingConvert.GetUniStr(msgStruct.infoPartner.szName);
            // Only a value of exactly 1 counts as online, so a bOnline of 2, for example, gives
            // offline.
            data.bOnLine = (msgStruct.infoPartner.bOnline == 1);
            data.type = 0;
            // bBox is copied straight into isPhone.
            data.isPhone = msgStruct.infoPartner.bBox;
            GameLogic.GameMain.LookFaceData.SetValueByName(data.szName, data.dwLookFace);
            
            if (partnerList == null)
            {
                partnerList = new List<Partner>();
            }
            // Duplicates are matched on idUser. A repeat still updates LookFaceData above and is
            // still broadcast below.
            bool isExist = partnerList.Exists((item) =>
                {
                    if (item.idUser == data.idUser)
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

                partnerList.Add(data);
            }

            MessageHelper.Broadcast(MessageName.AddPartnerToList, data);
        }

        /// <summary>
        /// The online state comes from infoPartner.bOnline both in the update path and in the
        /// AddData fallback, so unlike EnemyData there is no separate flag argument.
        /// </summary>
        public void UpdateOnlineFlag(CppMsgPartner msg)
        {
            if (msg == null)
            {
                return;
            }

            if (partnerList != null)
            {
                Partner data = partnerList.Find((item) =>
                    {
                        if (item.idUser == msg.infoPartner.idUser)
                        {
                            return true;
                        }
                        return false;
                    });

                if (data != null)
                {
                    data.bOnLine = (msg.infoPartner.bOnline == 1);
                    data.dwLookFace = msg.infoPartner.dwLookFace;
                    data.isPhone = msg.infoPartner.bBox;
                    GameLogic.GameMain.LookFaceData.SetValueByName(data.szName, msg.infoPartner.dwLookFace);
                    MessageHelper.Broadcast(MessageName.ChangePartnerOnlineState, data);
                    // The raw bOnline value is passed on here, even though bOnLine above is true
                    // only for 1.
                    Singleton<GameManager>.Get().synMemberData.SetPlayerOnlineStat(data.szName, msg.infoPartner.bOnline);
                }
                else
                {
                    // Unknown idUser values are added as new partners rather than ignored.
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
            // A return of -1 marks a list that was never created.
            int count = -1;
            if (partnerList != null)
            {
                count = partnerList.Count;
            }
            return count;
        }

        /// <summary>
        /// 根据索引获取数据
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>数据</returns>
        public Partner GetFriendByIndex(int index)
        {
            Partner data = null;
            // Callers must pass a non-negative index. When the list is missing, every such index
            // yields null.
            if (index < GetDataCount())
            {
                data = partnerList[index];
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
            if (partnerList != null)
            {
                partnerList.Clear();
            }
        }
    }
}
