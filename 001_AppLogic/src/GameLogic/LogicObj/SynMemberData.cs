/*
 * Holds the syndicate member list that arrives page by page from the server and drives the page
 * requests for it. UpdateSynList inserts or replaces a member by name and re-sorts, and the
 * Continue methods compare the list size with the syndicate population in GameManager to either
 * request the next page or mark loading done. SendRequestUntilAtPage and
 * ContinueSendRequestUntilLastOnlinePlayer run a separate sequence from page 0 up to a target
 * page. Friend and school lists push online changes here by name through SetPlayerOnlineStat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Network.StructMsg;
using GameLogic;

namespace GameLogic.LogicObj
{
    public class SynMemberData
    {
        /// <summary>
        /// Turns a member count into a page number; e.g. 9 members gives page 9 / 4 = 2.
        /// </summary>
        public const int NumbersPerPage = 4;

        /// <summary>
        /// 已发至成员列表UI的页数
        /// </summary>
        public int reachedPageOnUI;

        /// <summary>
        /// 已连续获取的个数
        /// </summary>
        public int receivedNumber;

        /// <summary>
        /// 正在连续请求数据
        /// </summary>
        public bool isSendingRequestContinuously;

        /// <summary>
        /// 连续请求数据中，已发到了第几页
        /// </summary>
        private int m_currentreachedPage;

        /// <summary>
        /// 连续请求数据，准备要发至某页
        /// </summary>
        private int m_reachedPage;

        /// <summary>
        /// Starts with no list; UpdateSynList creates it on the first member.
        /// </summary>
        public SynMemberData()
        {
            this.ListSynMember = null;
            this.IsAllDataReceived = false;
            this.IsFirst2PagesDataReceived = false;
        }

        public List<SynMember> ListSynMember
        {
            get;
            private set;
        }

        public bool IsAllDataReceived
        {
            get;
            private set;
        }

        public bool IsFirst2PagesDataReceived
        {
            get;
            private set;
        }

        /// <summary>
        /// 根据一定规则排序：
        /// 1. 当前在线优先
        /// 2. 等级越高，人数越靠前
        /// </summary>
        private void SortListByRankAndOnlineFlag()
        {
            // The comparer puts higher nOnline first and, for equal nOnline, higher nRank first;
            // e.g. (online, rank 10), (offline, rank 1000), (online, rank 1000) sorts to online
            // 1000, online 10, offline 1000. List.Sort is unstable, so full ties keep no set
            // order.
            if (this.ListSynMember != null
                && this.ListSynMember.Count > 1)
            {
                this.ListSynMember.Sort((left, right) =>
                {
                    if (left.nOnline > right.nOnline)
                    {
                        return -1;
                    }
                    else if (left.nOnline < right.nOnline)
                    {
                        return 1;
                    }
                    else if (left.nOnline == right.nOnline)
                    {
                        if (left.nRank > right.nRank)
                        {
                            return -1;
                        }
                        else if (left.nRank < right.nRank)
                        {
                            return 1;
                        }
                    }
                    return 0;
                });
            }
        }



		public void ContinueSendQuestIf2PagesDataReceiveNotFinished()
		{
            // Requests continue while fewer than 8 members are listed and the population is not
            // reached; e.g. 5 members of 20 requests page 5 / 4 = 1. The list and GameManager's
            // syndicate attributes must already exist.
            if(this.ListSynMember.Count / NumbersPerPage < 2
                && this.ListSynMember.Count < Singleton<GameManager>.Instance.syndicateData.synAttrInfo.dwSyndicatePopulation)
            {
                int page = this.ListSynMember.Count  / NumbersPerPage;
                SendSynMemberListRequest(page);
                // reachedPageOnUI only moves forward, keeping the highest page requested.
                if (page > this.reachedPageOnUI)
                {
                    this.reachedPageOnUI = page;
                }
            }
            else
            {
                this.IsFirst2PagesDataReceived = true;
            }
		}


		public void ContinueSendQuestIfNotFinished()
		{
			// Requests the page holding the next member until the list size reaches the syndicate
			// population; the list must already exist.
			if(this.ListSynMember.Count < Singleton<GameManager>.Instance.syndicateData.synAttrInfo.dwSyndicatePopulation)
			{
                int page = this.ListSynMember.Count  / NumbersPerPage;
				SendSynMemberListRequest(page);
                if (page > this.reachedPageOnUI)
                {
                    this.reachedPageOnUI = page;
                }
			}
			else
			{
                this.IsAllDataReceived = true;
			}
		}

        /// <summary>
        /// Starts a sequential fetch from page 0; each call to
        /// ContinueSendRequestUntilLastOnlinePlayer moves on one page.
        /// </summary>
        public void SendRequestUntilAtPage(int page)
        {
            this.m_reachedPage = page;
            this.isSendingRequestContinuously = true;
            this.m_currentreachedPage = 0;
            MsgName.SendSynMemberListRequest(this.m_currentreachedPage);
        }

        public void ContinueSendRequestUntilLastOnlinePlayer(bool bBreakFlag)
        {
            // With target page 2 the sequence sends 0, then 1 and 2 on the next two calls, and the
            // third call clears isSendingRequestContinuously; a true bBreakFlag ends it early.
            this.m_currentreachedPage++;
            if(this.m_currentreachedPage <= this.m_reachedPage && !bBreakFlag)
            {
                MsgName.SendSynMemberListRequest(this.m_currentreachedPage);
            }
            else
            {
                this.isSendingRequestContinuously = false;
            }
        }

        /// <summary>
        /// Sends one page request without touching any loading state.
        /// </summary>
        public void SendSynMemberListRequest(int page)
        {
            MsgName.SendSynMemberListRequest(page);
        }

        public void UpdateSynList(SynMember pdata)
        {
            // A member whose nRank is 1000 is written in as the syndicate leader's name and
            // UpdateSyndicateInfo is broadcast, provided syndicate attributes exist.
            if (pdata.nRank == 1000u && Singleton<GameManager>.Get().syndicateData != null && Singleton<GameManager>.Get().syndicateData.synAttrInfo != null)
            {
                Singleton<GameManager>.Get().syndicateData.synAttrInfo.szLeader = pdata.szName;
                MessageHelper.Broadcast(MessageName.UpdateSyndicateInfo);
            }

            if (this.ListSynMember == null)
            {
                this.ListSynMember = new List<SynMember>();
            }

            // Members are matched by name, not id.
            var findResult = this.ListSynMember.Find(item => { return item.szName.Equals(pdata.szName); });

            if (findResult == null)
            {
                // Online members go to the front and offline ones to the end, though the sort
                // below reorders the whole list anyway.
                if (pdata.nOnline > 0)
                {
                    this.ListSynMember.Insert(0, pdata);
                }
                else
                {
                    this.ListSynMember.Add(pdata);
                }
            }
            else//发来了相同的数据
            {
                // The new object replaces the old one but keeps the detail record already attached
                // to it.
                pdata.memberInfo = findResult.memberInfo;
                this.ListSynMember.Remove(findResult);


                if (pdata.nOnline > 0)
                {
                    this.ListSynMember.Insert(0, pdata);
                }
                else
                {
                    this.ListSynMember.Add(pdata);
                }
            }

            this.SortListByRankAndOnlineFlag();

            // Counts every call, including replacements of existing members, so it can exceed the
            // list size.
            this.receivedNumber++;
        }


        /// <summary>
        /// 返回数据数量
        /// </summary>
        /// <returns></returns>
        public int GetDataCount()
        {
            // -1 when no list exists yet, 0 when it is empty.
            int count = -1;
            if (this.ListSynMember != null)
            {
                count = this.ListSynMember.Count;
            }
            return count;
        }

        /// <summary>
        /// 获取指定序列ID的数据
        /// </summary>
        /// <returns></returns>
        public SynMember GetFriendByIndex(int index)
        {
            SynMember pReturn = null;
            // Indexes at or past the count return null.
            if(index < GetDataCount())
            {
                pReturn = this.ListSynMember[index];
            }
            return pReturn;
        }

        /// <summary>
		/// 重置群数据类
		/// </summary>
        public void Reset()
        {
            // The list is dropped entirely, so the next UpdateSynList starts a new one;
            // IsFirst2PagesDataReceived and reachedPageOnUI keep their values.
            if (this.ListSynMember != null)
            {
                this.ListSynMember.Clear();
                this.ListSynMember = null;
            }
            this.IsAllDataReceived = false;
            this.receivedNumber = 0;
            this.isSendingRequestContinuously = false;
		}


		public void SetSynMemberInfoTo(SynMemberInfo info)
		{
			// Attaches a detail record to the member with the same name; the list must exist.
			SynMember powner = this.ListSynMember.Find(item =>
			{ 
				return item.szName.Equals(info.szName); 
			});

			if (powner != null)
				powner.memberInfo = info;
			// The broadcast fires even when no member matched, in which case its payload is null.
			MessageHelper.Broadcast(MessageName.UpdateSyndicateMemberInfo, powner);

			return;
		}

        /// <summary>
        /// 检查玩家是否在列表中
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool CheckIsPlayerInSynlist(string name)
        {
            bool result = false;
            if (this.ListSynMember != null)
            {
                result = this.ListSynMember.Exists(item => { return item.szName.Equals(name); });
            }
            return result;
        }

        /// <summary>
        /// Sets nOnline by name without re-sorting; AddSyndicateMemberToList is broadcast whether
        /// or not the name was found.
        /// </summary>
        public void SetPlayerOnlineStat(string name,int nOnline)
        {
            if (this.ListSynMember != null)
            {
                var itr = this.ListSynMember.Find(item => { return item.szName.Equals(name); });
                if (itr != null)
                {
                    itr.nOnline = nOnline;
                }
            }

            MessageHelper.Broadcast(MessageName.AddSyndicateMemberToList);
        }
    }

    public class SynMember
    {
        /// <summary>
        ///玩家ID 
        /// </summary>
        public int nSynID;

        /// <summary>
        ///角色名
        /// </summary>
        public string szName;

        /// <summary>
        ///阶层 
        /// </summary>
        public uint nRank;

        /// <summary>
        ///英雄等级 
        /// </summary>
        public int nHeroLev;

        /// <summary>
        ///在线状态 
        /// </summary>
        public int nOnline;

        /// <summary>
        ///成员是否有宠物 
        /// </summary>
        public uint dwHavePet;

        /// <summary>
        /// 武学等级
        /// </summary>
        public int nBattleLev;

        /// <summary>
        /// 帮贡
        /// </summary>
        public int nProffer;

        /// <summary>
        /// Detail record attached by SetSynMemberInfoTo and carried over when UpdateSynList
        /// replaces a member.
        /// </summary>
        public SynMemberInfo memberInfo;
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="pinfo"></param>
        public void UpdateInfo(SynMember pinfo)
        {
            // Copies the summary fields only; memberInfo is left unchanged.
            nSynID = pinfo.nSynID;
            szName = pinfo.szName;
            nRank = pinfo.nRank;
            nHeroLev = pinfo.nHeroLev;
            nOnline = pinfo.nOnline;
            dwHavePet = pinfo.dwHavePet;
            nBattleLev = pinfo.nBattleLev;
            nProffer = pinfo.nProffer;
        }
    }
    public class SynMemberInfo
    {
        public ushort usRank;
        public byte ucProfession;
        public byte ucNobilityRank;
        public byte ucLevel;
        public short sPk;
        public uint dwLookFace;
        public string szName;      
        public string szMate;
        public int nStatus;
		public byte nEudProfferSort;
		public byte nTotalProfferSort;
		public ushort usChallengePos;
    }
}
