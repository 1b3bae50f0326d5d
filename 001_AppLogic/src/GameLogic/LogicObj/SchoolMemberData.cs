/*
 * Keeps the school member list built from network member records, with online and total counts.
 * AddData converts a record, stores its look-face by name, appends it only for a new id and always
 * broadcasts AddSchoolMemberToList; UpdateOnlineFlag patches a known member in place or falls back
 * to AddData. SortListByOnlineFlag orders the list and recounts both totals, and Reset clears
 * them. SocialDataBase holds the id, name, look-face, online and phone fields shared with Friend.
 */
using System;
using System.Collections.Generic;
using Network.StructMsg;

namespace GameLogic.LogicObj
{
    public class SchoolMemberData 
    {
        /// <summary>
        /// Null until the MemberList getter or AddData creates it.
        /// </summary>
        private List<SchoolMember> memberList;

        public int online;
        public int total;

        public List<SchoolMember> MemberList
        {
            get
            {
                if (this.memberList == null)
                {
                    this.memberList = new List<SchoolMember>();
                }
                return this.memberList;
            }
        }

        public void SortListByOnlineFlag()
        {
            if (this.memberList != null)
            {
                // Online ranks above offline, so ascending order puts offline members first, each
                // group by ascending id; e.g. online 2, offline 8, offline 4 sorts to 4, 8, 2.
                this.memberList.Sort((left, right) =>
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
                // Both counters are recounted from the list rather than adjusted.
                this.online = 0;
                for (int i = 0; i < this.memberList.Count; i++)
                {
                    if (this.memberList[i].bOnLine)
                    {
                        this.online++;
                    }
                }
                this.total = this.memberList.Count;
            }
        }

        public void AddData(MsgSchoolMember.ST_MEMBERINFO mInfo)
        {
            SchoolMember member = new SchoolMember();
            member.id = mInfo.idMember;
            member.dwLookFace = mInfo.dwLookFace;
            // Any non-zero status counts as online.
            member.bOnLine = mInfo.ucStatus > 0;
            member.ucLevel = mInfo.ucLevel;
            member.szName = mInfo.szName;
            member.type = (ushort)0;
            // The bool box flag is stored as 1 or 0 in the uint isPhone field shared with friends.
            member.isPhone = mInfo.bBox ? (uint)1 : (uint)0;
            GameLogic.GameMain.LookFaceData.SetValueByName(member.szName, member.dwLookFace);
            if (this.memberList == null)
            {
                this.memberList = new List<SchoolMember>();
            }
            // A repeated id is neither added nor counted, yet the broadcast still sends the newly
            // built member.
            if (!this.memberList.Exists(item => { return item.id == member.id; }))
            {
                if (member.bOnLine)
                {
                    this.online++;
                }
                ++this.total;
                this.memberList.Add(member);
            }
            MessageHelper.Broadcast(MessageName.AddSchoolMemberToList, member);
        }

        public void UpdateOnlineFlag(MsgSchoolMember.ST_MEMBERINFO mInfo)
        {
            if (mInfo == null)
            {
                return;
            }

            if (this.memberList != null)
            {
                // Found by member id and updated in place, so the object already in the list keeps
                // its identity.
                var itr = this.memberList.Find(item => { return item.id == mInfo.idMember; });
                if (itr != null)
                {
                    itr.bOnLine = mInfo.ucStatus > 0;
                    itr.dwLookFace = mInfo.dwLookFace;
                    itr.isPhone = mInfo.bBox ? (uint)1 : (uint)0;
                    // LookFaceData keeps the first non-zero value per name, so an existing entry
                    // is not replaced here.
                    GameLogic.GameMain.LookFaceData.SetValueByName(itr.szName, itr.dwLookFace);
                    // The new online state is also pushed by name into the syndicate member list.
                    MessageHelper.Broadcast(MessageName.ChangeSchoolMemberOnlineState, itr);

                    //同时刷新一下综合数据
                    Singleton<GameManager>.Get().synMemberData.SetPlayerOnlineStat(itr.szName, itr.bOnLine ? 1 : 0);
                }
                else
                {
                    // An unknown id becomes a new member.
                    AddData(mInfo);
                }
            }
            else
            {
                AddData(mInfo);
            }
        }

        public int GetDataCount()
        {
            // -1 marks a list never created; 0 means created but empty.
            int count = -1;
            if(this.memberList != null)
            {
                count = this.memberList.Count;
            }
            return count;
        }

        public SchoolMember GetFriendByIndex(int index)
        {
            SchoolMember pReturn = null;
            // An index at or beyond the count returns null.
            if(index < GetDataCount())
            {
                pReturn = memberList[index];
            }
            return pReturn;
        }

		public void Reset()
		{
			this.online = 0;
			this.total = 0;
			// Emptied rather than replaced, so outside references to the list see it cleared.
			if(this.memberList != null)
			{
				this.memberList.Clear();
			}
		}
    }

    public class SchoolMember : SocialDataBase
    {
        public string szMate;
        public byte ucProfession;
        public byte ucBetrayalDays;
        public byte ucLevel;
        public ushort usPkValue;
        public uint dwSynID_Rank;
        public ushort usStatus;
        public ushort usBattleLev;
        public int nJoinDate;
        public ushort usRank;
        public byte ucNobilityRank;
        public byte ucRelation;
        public byte ucMemberTitle;
        public ushort usChallengePos;
    }

	/// <summary>
	/// Common fields that SocialManager returns for a row from any of the social lists.
	/// </summary>
	public class SocialDataBase
	{
		public uint id;
		public uint dwLookFace;
		public string szName;
		public ushort type;
		public uint isPhone;
		public bool bOnLine;
	}
}
