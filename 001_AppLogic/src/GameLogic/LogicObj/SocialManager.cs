/*
 * Lays out one flattened social list of five sections, friends, school members, partners, contacts
 * and enemies, each a header row followed by its entries only while its open flag is set. The
 * Change methods toggle a section, and the three query methods walk the sections in the same order
 * against the list sizes held by GameManager, so count, row type and row data agree as long as the
 * lists do not change between calls.
 */
using System;
using GameLogic;
using UnityEngine;
using DataConfig;
using ProtoBuf;

namespace GameLogic.LogicObj
{
public class SocialManager
{
    /// <summary>
    /// Each flag shows or hides its section's entries; the header row is counted either way.
    /// </summary>
    public bool bOpenFriend = false;
    public bool bOpenSchool = false;
    public bool bOpenPartner = false;
    public bool bOpenContact = false;
    public bool bOpenEnemy = false;

    public void ChangeFriend()
    {
        bOpenFriend = !bOpenFriend;
    }
    public void ChangeSchool()
    {
        bOpenSchool = !bOpenSchool;
    }
    public void ChangePartner()
    {
        bOpenPartner = !bOpenPartner;
    }
    public void ChangeContact()
    {
        bOpenContact = !bOpenContact;
    }
    public void ChangeEnemy()
    {
        bOpenEnemy = !bOpenEnemy;
    }

    /// <summary>
    /// 硬重置
    /// </summary>
    public void Reset()
    {
        // Collapses every section, leaving only the five header rows.
        bOpenFriend = false;
        bOpenSchool = false;
        bOpenPartner = false;
        bOpenContact = false;
        bOpenEnemy = false;
    }

	/// <summary>
	/// 获取社交列表的项目总数量
	/// </summary>
	/// <returns></returns>
	public int GetSoicalAmount()
	{
        // The section lists are read from the shared GameManager instance on each call.
        GameManager gameMgr = Singleton<GameManager>.Instance;

        // Each section adds one for its header plus its entries when open; with friends open
        // holding 3 entries and the rest closed, the total is 1+3+1+1+1+1 = 8.
        int nAmountInTheory = 0;

        nAmountInTheory++;
        if (bOpenFriend)
        {
            nAmountInTheory += gameMgr.friendData.FriendList.Count;
        }

        nAmountInTheory++;
        if (bOpenSchool)
        {
            nAmountInTheory += gameMgr.memberData.MemberList.Count;
        }

        nAmountInTheory++;
        if (bOpenPartner)
        {
            nAmountInTheory += gameMgr.partnerData.PartnerList.Count;
        }

        nAmountInTheory++;
        if (bOpenContact)
        {
            nAmountInTheory += gameMgr.contactData.ContactList.Count;
        }

        nAmountInTheory++;
        if (bOpenEnemy)
        {
            nAmountInTheory += gameMgr.enemyData.EnemyList.Count;
        }

        return nAmountInTheory;
    }

    /// <summary>
    /// 获取社交列表项目的类型
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public SocialListItemType GetSoicalTypeByIndex(int nIndex)
    {
        // Negative indexes are rejected before any list is read.
        if (0 > nIndex)
        {
            return SocialListItemType.Social_ERROR;
        }

        GameManager gameMgr = Singleton<GameManager>.Instance;

        // nPos holds the index of the next section header as each section is passed.
        int nPos = 0;

        // Header rows return their section's type, while rows inside an open section return
        // Social_None.
        if (nIndex == nPos)
        {
            return SocialListItemType.Social_Friend;
        }
        nPos++;
        if(this.bOpenFriend)
        {
            // With 3 open friends, indexes 1 to 3 are friend entries and index 4 becomes the
            // school header.
            if (nIndex < nPos + gameMgr.friendData.FriendList.Count)
            {
                return SocialListItemType.Social_None;
            }
            nPos += gameMgr.friendData.FriendList.Count;
        }

        if (nIndex == nPos)
        {
            return SocialListItemType.Social_SchoolMember;
        }
        nPos++;
        if (this.bOpenSchool)
        {
            if (nIndex < nPos + gameMgr.memberData.MemberList.Count)
            {
                return SocialListItemType.Social_None;
            }
            nPos += gameMgr.memberData.MemberList.Count;
        }

        if (nIndex == nPos)
        {
            return SocialListItemType.Social_Partner;
        }
        nPos++;
        if (this.bOpenPartner)
        {
            if (nIndex < nPos + gameMgr.partnerData.PartnerList.Count)
            {
                return SocialListItemType.Social_None;
            }
            nPos += gameMgr.partnerData.PartnerList.Count;
        }

        if (nIndex == nPos)
        {
            return SocialListItemType.Social_Contact;
        }
        nPos++;
        if (this.bOpenContact)
        {
            if (nIndex < nPos + gameMgr.contactData.ContactList.Count)
            {
                return SocialListItemType.Social_None;
            }
            nPos += gameMgr.contactData.ContactList.Count;
        }

        if (nIndex == nPos)
        {
            return SocialListItemType.Social_Enemy;
        }
        nPos++;
        if (this.bOpenEnemy)
        {
            if (nIndex < nPos + gameMgr.enemyData.EnemyList.Count)
            {
                return SocialListItemType.Social_None;
            }
            nPos += gameMgr.enemyData.EnemyList.Count;
        }

        // An index at or beyond GetSoicalAmount falls through every section and is reported as an
        // error.
        return SocialListItemType.Social_ERROR;
    }


    /// <summary>
    /// 获取社交列表项目的数据，头部返回null
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    public SocialDataBase GetSoicalDataByIndex(int nIndex)
    {
        if (0 > nIndex)
        {
            return null;
        }

        GameManager gameMgr = Singleton<GameManager>.Instance;

        // Same walk as GetSoicalTypeByIndex, returning null on each header row.
        int nPos = 0;

        if (nIndex == nPos)
        {
            return null;
        }
        nPos++;

        if (this.bOpenFriend)
        {
            if (nIndex < nPos + gameMgr.friendData.FriendList.Count)
            {
                // nIndex - nPos is the position within the section; with 3 open friends, row 2
                // maps to FriendList[1].
                return gameMgr.friendData.FriendList[nIndex - nPos];
            }
            nPos += gameMgr.friendData.FriendList.Count;
        }

        if (nIndex == nPos)
        {
            return null;
        }
        nPos++;

        if (this.bOpenSchool)
        {
            if (nIndex < nPos + gameMgr.memberData.MemberList.Count)
            {
                return gameMgr.memberData.MemberList[nIndex - nPos];
            }
            nPos += gameMgr.memberData.MemberList.Count;
        }

        if (nIndex == nPos)
        {
            return null;
        }
        nPos++;

        if (this.bOpenPartner)
        {
            if (nIndex < nPos + gameMgr.partnerData.PartnerList.Count)
            {
                return gameMgr.partnerData.PartnerList[nIndex - nPos];
            }
            nPos += gameMgr.partnerData.PartnerList.Count;
        }

        if (nIndex == nPos)
        {
            return null;
        }
        nPos++;

        if (this.bOpenContact)
        {
            if (nIndex < nPos + gameMgr.contactData.ContactList.Count)
            {
                return gameMgr.contactData.ContactList[nIndex - nPos];
            }
            nPos += gameMgr.contactData.ContactList.Count;
        }

        if (nIndex == nPos)
        {
            return null;
        }
        nPos++;

        if (this.bOpenEnemy)
        {
            if (nIndex < nPos + gameMgr.enemyData.EnemyList.Count)
            {
                return gameMgr.enemyData.EnemyList[nIndex - nPos];
            }
            nPos += gameMgr.enemyData.EnemyList.Count;
        }

        // An index past the last row also returns null, the same as a header.
        return null;
    }
}
}
