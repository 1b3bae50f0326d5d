/*
 * Decides whether a pet item may take the main or the sub slot of a merge and whether it may be
 * fed, works out the soul value a merge needs, and builds the tip text for both slots. One
 * instance, reached through the GameManager singleton's petMgr, holds the level caps, the feeding
 * counters, the merge selection and two condition lists that SetRebuildCondition replaces. The
 * static checks read those lists through the singleton, not through an instance of their own. Each
 * Check method runs a fixed chain of tests, returns false at the first failure, calls ND.ShowOk
 * only when bMsg is set, and sets the ref bFeed on some level shortfalls. GetBloodNeed feeds
 * IsBloodValid and the two blood strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic.LogicObj
{
    public class PetMgr
    {
        public const uint EUD_FEED_MAX_TIMES = 10;              //每天最大喂食次数  
        /// <summary>
        /// Slot indexes into PetRebuildCondition for normal merges; CheckSubState and GetTips read
        /// slots 0 to 3 as the level, minimum quality, minimum fidelity and required damage type
        /// limits.
        /// </summary>
        public enum eSRC
        {
            SRC_LEV = 0,
            SRC_SCORE = 1,
            SRC_FAMILI = 2,
            SRC_ATTRIB = 3,
            SRC_GROWSCORE = 4,              //比来比去增加和相对原始的增加！！
            SRC_TOTALNUM = 5,
        }


        /// <summary>
        /// Slot indexes into GodPetRebuildCondition; slots 0 to 3 replace the normal limits when a
        /// god merge is checked, and slot 4 is the minimum god level a sub pet must reach in god
        /// mode.
        /// </summary>
        public enum eSRCGod
        {
            SRC_LEV_GOD = 0,
            SRC_SCORE_GOD = 1,
            SRC_FAMILI_GOD = 2,
            SRC_ATTRIB_GOD = 3,
            SRC_GOD_LEV_GOD = 4,
            SRC_GOD_GROWSCORE = 5,          //比来比去增加和相对原始的增加！！
            SRC_GROWSCORE_TOTAL_GOD = 6,    //比来比去增加和相对原始的增加！！ 神兽转生增加的分
            SRC_TOTALNUM_GOD = 7,
        }
        /// <summary>
        /// IsCanFeedMonster refuses a pet whose level equals this value exactly.
        /// </summary>
        public uint m_unMonsterFullLevel { get; set; }
        public uint m_unMonsterFullGodLevel { get; set; }
        public uint m_idFeedingTimes { get; set; }
        public uint m_usUpLevNum { get; set; }      //客户端本次等级提升数量
        /// <summary>
        /// The constructor fills this with six zeros so the index reads stay valid before real
        /// conditions arrive; a zero in the quality or damage-type slot turns that limit off.
        /// </summary>
        List<long> m_ListPetRebuildCondition = new List<long>();
        /// <summary>
        /// CheckSubState always reads slot 4 from this list, even when bGod is false, so it needs
        /// at least five entries for normal checks too.
        /// </summary>
        List<long> m_ListGodPetRebuildCondition = new List<long>();
        public PetMgr()
        {
            // Runs for i = 0 to 5, giving each list six zero slots.
            for (int i = 0; (int)i < (int)5 + 1; i++)
            {
                m_ListPetRebuildCondition.Add(0);
                m_ListGodPetRebuildCondition.Add(0);
            }
            // The property initializer leaves this null, so this assignment is what gives each new
            // PetMgr its own merge data.
            m_MonsterMergeData = new MonsterMergeData();
        }

        /// <summary>
        /// Hands out the live list, not a copy; a reference taken earlier stops tracking this
        /// manager once SetRebuildCondition swaps the list, and that call's Clear empties it.
        /// </summary>
        public List<long> PetRebuildCondition
        {
            get
            {
                return m_ListPetRebuildCondition;
            }
        }

        public List<long> GodPetRebuildCondition
        {
            get
            {
                return m_ListGodPetRebuildCondition;
            }
        }

        /// <summary>
        /// Merge selection data kept on the manager through m_MonsterMergeData.
        /// </summary>
        public class MonsterMergeData
        {
            public uint nType { get; set; } = 0;     // 类型:0代表非神， 1：代表神1000，2：代表神500
            public int nPriId { get; set; } = 0;
            public int nSecId { get; set; } = 0;
            public int nData1 { get; set; } = 0;
            public int nUseGoods { get; set; } = 0;      //神兽合成属性改变是否需要提示使用材料 
            public int nSavaData { get; set; } = 0;   // 存储道具变化的ID ，如果道具变化
            /// <summary>
            /// Resets every field except nSavaData, which keeps its last value across Clear.
            /// </summary>
            public void Clear()
            {
                nType = 0;
                nPriId = 0;
                nSecId = 0;
                nData1 = 0;
                nUseGoods = 0;
            }
        }
        public MonsterMergeData m_MonsterMergeData { get; set; } = null;
        /// <summary>
        /// Clears the old list before dropping it, so a caller still holding it from
        /// PetRebuildCondition or GodPetRebuildCondition sees it empty. The new list is kept by
        /// reference, so later changes by the sender show up here. A null or short list is not
        /// checked here and only fails when a check indexes into it: the normal list needs four
        /// entries and the god list five.
        /// </summary>
        public void SetRebuildCondition(List<long> vecCondition, bool bGod)
        {
            if (bGod)
            {
                m_ListGodPetRebuildCondition.Clear();
                m_ListGodPetRebuildCondition = vecCondition;
            }
            else
            {
                m_ListPetRebuildCondition.Clear();
                m_ListPetRebuildCondition = vecCondition;
            }
        }

        //神兽炼化检查
        public static bool CheckMainState(
            Item pItem,
            ref bool bFeed,  //饱食度不足？
            bool bMsg = false,
            bool bGod = false)
        {
            // CheckMainState sorts pItem into the first matching kind: soul main pet, child or
            // blood soul, soul pet, god common type, dead, and finally any other pet. Each kind
            // has its own limits, and the later kinds are never tested for an earlier match. Level
            // limits rise with quality or god mode, and a level shortfall sets bFeed except for a
            // blood soul that is not a child.
            bool bRet = true;
            int QualityLev = pItem.QualityLev;
            int MonsterLev = (int)pItem.MonsterLev;

            // Cleared first, so any failure other than a flagged level shortfall returns with
            // bFeed false.
            bFeed = false;
            // In god mode only a god monster can be the main pet, and this is tested before the
            // kind.
            if (bGod && !pItem.IsGodMonster)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30078);
                }
                return bRet;
            }

            HeroData pkHero = Singleton<GameManager>.Instance.heroDataPool;

            //是否是"天灵"
            if (pItem.IsSouldMainPet)
            {
                // Soul main pets need level 40, or 70 in god mode, and pass with no quality or
                // soul-value test.
                int nLevLimit = 40;
                if (bGod)
                {
                    nLevLimit = 70;
                }
                if (MonsterLev < nLevLimit)
                {
                    bRet = false;
                    bFeed = true;
                    if (bMsg)
                    {
                        ND.ShowOk(string.Format(ND.GET_STR(30614), nLevLimit));
                    }
                    return bRet;
                }
                else
                {
                    bRet = true;
                    return bRet;
                }
            }
            else if (pItem.IsChildren() || pItem.IsBloodSould)
            {
                // The level limit comes from GetMonsterQualityLev, not QualityLev: 1000 and above
                // needs 70, 500 to 999 needs 50, below 500 needs 40, and god mode always needs 70.
                int nLevLimit = 70;
                int qulity = pItem.GetMonsterQualityLev();
                if (qulity >= 1000)
                {
                    nLevLimit = 70;
                }
                else if (qulity >= 500)
                {
                    nLevLimit = 50;
                }
                else
                {
                    nLevLimit = 40;
                }
                if (bGod)
                {
                    nLevLimit = 70;
                }

                // Only children get bFeed on a level shortfall; a blood soul that is not a child
                // fails without it.
                if (MonsterLev < nLevLimit)
                {
                    bRet = false;
                    if (pItem.IsChildren())
                    {
                        bFeed = true;
                    }
                    if (bMsg)
                    {
                        ND.ShowOk(string.Format(ND.GET_STR(30615), nLevLimit));
                    }
                    return bRet;
                }

                if (pItem.IsChildren())
                {
                    // The soul-value tiers cut at different points from the level tiers. Quality
                    // 505 needs level 50 but only 2000 soul value, and quality 1005 needs level 70
                    // and 3000. From 1011 up the need is 6000, and god mode always needs 6000.
                    // Blood souls skip this test.
                    int nNeedBlood = 6000;
                    if (qulity <= 510)
                    {
                        nNeedBlood = 2000; // 需求修改 
                    }
                    else if (qulity <= 1010)
                    {
                        nNeedBlood = 3000;
                    }
                    else
                    {
                        nNeedBlood = 6000;
                    }
                    if (bGod)
                    {
                        nNeedBlood = 6000;
                    }

                    if (pItem.GetEuAttSoulValue() < nNeedBlood)
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(string.Format(ND.GET_STR(30616), nNeedBlood));
                        }
                        return bRet;
                    }
                }


                // A child that passes both tests, or a blood soul that meets its level, returns
                // here without the life, soul-pet or god-type tests below.
                bRet = true;
                return bRet;
            }
            else if (pItem.IsSoulPet())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30075);
                }
                return bRet;
            }
            else if (pItem.IsGodMonsterCommonType())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30076);
                }
                return bRet;
            }
            else if (pItem.MonsterLife <= 0)
            {
                // Only pets of none of the earlier kinds reach this life check.
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30077);
                }
                return bRet;
            }
            else
            {
                // 神兽违背
                if (false == bGod)
                {
                    // Outside god mode, a pet whose registered-before type matches either of these
                    // two item types cannot be the main pet.
                    if (Item.IsSameMonsterItemType(pItem.GetResisterBeforeTypeID(), 1071070u) || Item.IsSameMonsterItemType(pItem.GetResisterBeforeTypeID(), 1071860u))
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(30153u);
                        }
                        return bRet;
                    }
                }


                // These tiers use QualityLev. For example, quality 600 at level 48 fails the 50
                // limit and sets bFeed, while quality 499 at level 48 passes the 40 limit.
                if (QualityLev >= 1000)
                {
                    if (MonsterLev < 70)
                    {
                        bRet = false;
                        bFeed = true;
                        if (bMsg)
                        {
                            ND.ShowOk(30070);
                        }
                        return bRet;
                    }
                }
                else if (QualityLev >= 500)
                {
                    if (MonsterLev < 50)
                    {
                        bRet = false;
                        bFeed = true;
                        if (bMsg)
                        {
                            ND.ShowOk(30071);
                        }
                        return bRet;
                    }
                }
                else
                {
                    if (MonsterLev < 40)
                    {
                        bRet = false;
                        bFeed = true;
                        if (bMsg)
                        {
                            ND.ShowOk(30072);
                        }
                        return bRet;
                    }
                }
            }

            // Reached with bRet still true when an ordinary pet clears its tier.
            return bRet;
        }

        /// <summary>
        /// Checks whether pSubItem may be fed into pMainItem, using the conditions read from the
        /// singleton's petMgr. It rejects in this order: item kind, seal and bind mismatch,
        /// plunder, lock, bind-down, death, top quality, god common type outside god mode, token
        /// rank, counsellor duty, type compatibility with the main pet, and then the numeric
        /// limits. Only the last test, level, fails without a message, and it sets bFeed.
        /// </summary>
        public static bool CheckSubState(
            Item pSubItem,
            Item pMainItem,
            ref bool bFeed, //饱食度不足？
            bool bMsg = false,
            bool bGod = false)
        {
            GameManager mgr = Singleton<GameManager>.Instance;
            // Cleared first, so only the closing level test can leave it true.
            bFeed = false;
            List<long> conditions = mgr.petMgr.PetRebuildCondition;
            List<long> godConditions = mgr.petMgr.GodPetRebuildCondition;
            long lLevLimit = conditions[(int)PetMgr.eSRC.SRC_LEV];
            long lFamilLimit = conditions[(int)PetMgr.eSRC.SRC_FAMILI];
            long lQuliltyLimit = conditions[(int)PetMgr.eSRC.SRC_SCORE];
            long lDamageTypeLimit = conditions[(int)PetMgr.eSRC.SRC_ATTRIB];

            // Read from the god list even when bGod is false, although it is only used in god
            // mode.
            long lGodLevLimit = godConditions[(int)PetMgr.eSRCGod.SRC_GOD_LEV_GOD];

            // God mode swaps all four limits for the god slots that have the same meanings.
            if (bGod)
            {
                lLevLimit = godConditions[(int)PetMgr.eSRCGod.SRC_LEV_GOD];
                lFamilLimit = godConditions[(int)PetMgr.eSRCGod.SRC_FAMILI_GOD];
                lQuliltyLimit = godConditions[(int)PetMgr.eSRCGod.SRC_SCORE_GOD];
                lDamageTypeLimit = godConditions[(int)PetMgr.eSRCGod.SRC_ATTRIB_GOD];
            }

            bool bRet = true;
            //是否是"天灵"
            if (pSubItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30073);
                }
                return bRet;
            }

            // A soul pet may be a sub only when the main pet is a soul main pet.
            if (pSubItem.IsSoulPet() && !pMainItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30114);
                }
                return bRet;

            }

            if (pSubItem.IsChildren())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30617);
                }
                return bRet;
            }

            if (pSubItem.IsRawEudemon())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30080);
                }
                return bRet;
            }

            // A one-way rule: a sealed sub needs a sealed main, but a sealed main accepts an
            // unsealed sub. The next test applies the same rule to the new-bind flag.
            if (pSubItem.IsSealItem() && !pMainItem.IsSealItem())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30081);
                }
                return bRet;
            }

            if (pSubItem.IsNewBind() && !pMainItem.IsNewBind())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30082);
                }
                return bRet;
            }

            if (pSubItem.TestStatus(eItemStatus._ITEM_STATUS_PLUNDER))
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30152);
                }
                return bRet;
            }

            if (pSubItem.IsMonsterLocked())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30618); //神兽已上锁
                }
                return bRet;
            }

            if (pSubItem.IsMonsterBindDown())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30619); //神兽已绑定，无法放入炼化位置
                }
                return bRet;
            }

            if (pSubItem.MonsterLife <= 0)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30077);
                }
                return bRet;
            }

            if (IsTopQualityPet(pSubItem))
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30111);
                }
                return bRet;

            }

            // Outside god mode, god common types are refused outright; in god mode they go on to
            // the compatibility rules below.
            if (false == bGod)
            {
                if (pSubItem.IsGodMonsterCommonType())
                {
                    bRet = false;
                    if (bMsg)
                    {
                        ND.ShowOk(30083);
                    }
                    return bRet;
                }
            }

            if (pSubItem.IsTokemRank())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30084);
                }
                return bRet;
            }

            EudemonData eudemons = mgr.heroDataPool.eudemonData;
            // Counsellor status is looked up by the item's m_id in the hero's eudemon data; the
            // name lookup only feeds the message.
            if (eudemons.IsCounsellor(pSubItem.m_id))
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(string.Format(ND.GET_STR(30633), eudemons.GetCounsellorNameByID(pSubItem.m_id)));
                }
                return bRet;
            }

            //兼容判定
            //先判定兼容，然后判定属性

            //如果主神兽是神灵(血脉，通灵，软件)！！
            if (pMainItem.IsChildren() || pMainItem.IsBloodSould)
            {
                // For a child or blood-soul main in god mode, the sub must share the main's
                // registered-before type or be a god common type. In normal mode any sub passes
                // except a god monster.
                if (bGod)
                {
                    if (!Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID())
                        && !pSubItem.IsGodMonsterCommonType())
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(30620);
                        }
                        return bRet;
                    }
                }
                else
                {
                    if (pSubItem.IsGodMonster)
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(30621);
                        }
                        return bRet;
                    }
                }
            }
            else if (pMainItem.IsSouldMainPet)
            {
                //炼化通灵神兽时检查
                if (bGod)
                {
                    // For a soul main in god mode, a god common type or a sub that shares the
                    // main's registered-before type passes.
                    if (!pSubItem.IsGodMonsterCommonType() && !Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID()))
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(30622);
                        }
                        return bRet;
                    }
                }
                else
                {
                    // For a soul main in normal mode, soul pets, common types and same-type subs
                    // pass this first test, and then any god monster is refused.
                    if (!pSubItem.IsSoulPet() && !pSubItem.IsMonsterCommonType() && !Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID()))
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(30085);
                        }
                        return bRet;
                    }

                    if (pSubItem.IsGodMonster)
                    {
                        bRet = false;
                        if (bMsg)
                        {
                            ND.ShowOk(30621);
                        }
                        return bRet;
                    }
                }
            }
            else
            {
                //炼化神兽时和常规神兽时检查
                if (false == bGod)
                {
                    // A common sub clashes only when the main is also common, the sub's item type
                    // differs exactly from the main's registered-before type, and the main's
                    // TestMonsterAlbeMask(2) is false. A non-common main accepts any common sub.
                    if (pSubItem.IsMonsterCommonType())
                    {
                        // 魔王、圣盾暂时未有影响全阵的条件，剩下全堕可兼容全堕和全魔，后续有需求再区分
                        if (pMainItem.IsMonsterCommonType() && pSubItem.m_idItemType != pMainItem.GetResisterBeforeTypeID() &&
                            !pMainItem.TestMonsterAlbeMask(2))
                        {
                            bRet = false;
                            if (bMsg)
                            {
                                ND.ShowOk(30085);
                            }
                            return bRet;
                        }
                    }
                    else
                    {
                        // A non-common sub passes when both pets are necromancers or when
                        // IsSameMonsterItemType matches their types.
                        if (!(pSubItem.IsNecromancer() && pMainItem.IsNecromancer()) &&
                            !Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID()))
                        {
                            bRet = false;
                            if (bMsg)
                            {
                                ND.ShowOk(30085);
                            }
                            return bRet;
                        }
                    }
                }
                else
                {
                    // In god mode, a god common sub clashes only with a god common main of a
                    // different exact type. A plain common sub is refused, and any other sub must
                    // match the main's type.
                    if (pSubItem.IsGodMonsterCommonType())
                    {
                        if (pMainItem.IsGodMonsterCommonType() && pSubItem.m_idItemType != pMainItem.GetResisterBeforeTypeID())
                        {
                            bRet = false;
                            if (bMsg)
                            {
                                ND.ShowOk(30085);
                            }
                            return bRet;
                        }
                    }
                    else
                    {
                        if (pSubItem.IsMonsterCommonType())
                        {
                            bRet = false;
                            if (bMsg)
                            {
                                ND.ShowOk(30115);
                            }
                            return bRet;
                        }
                        else
                        {
                            if (!Item.IsSameMonsterItemType(pSubItem.m_idItemType, pMainItem.GetResisterBeforeTypeID()))
                            {
                                bRet = false;
                                if (bMsg)
                                {
                                    ND.ShowOk(30085);
                                }
                                return bRet;
                            }
                        }
                    }

                }
            }

            // 主神兽是神会检查神格
            if (bGod)
            {
                // lGodLevLimit comes from god slot 4, so a zero slot lets any god level through.
                if (pSubItem.GodMonsterLev < lGodLevLimit)
                {
                    bRet = false;
                    if (bMsg)
                    {
                        ND.ShowOk(30119u, lGodLevLimit); // 神格不足[fff802]{0}级[-]
                    }
                    return bRet;
                }
            }


            // A zero quality limit turns this test off; any other value needs QualityLev at least
            // that high.
            if (lQuliltyLimit != 0 && pSubItem.QualityLev < lQuliltyLimit)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30116, lQuliltyLimit);
                }
                return bRet;
            }

            // Fidelity has no zero bypass like quality does, but a zero limit still passes any
            // fidelity of zero or more.
            if (pSubItem.MonsterFidelity < lFamilLimit)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30118, lFamilLimit);
                }
                return bRet;
            }

            // The damage type passes when the limit is 0 or 5, when it equals the sub's type, or
            // when the sub is thunder. For example, a limit of 2 rejects a type-1 sub unless that
            // sub is thunder.
            if (lDamageTypeLimit != 0 && (int)pSubItem.MonsterDamageType != lDamageTypeLimit
                && lDamageTypeLimit != 5
                && pSubItem.MonsterDamageType != EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30117, lQuliltyLimit);
                }
                return bRet;
            }

            // bRet is still true whenever control reaches here, so this level test always runs. It
            // sets bFeed but shows no message, which leaves the caller to act on the shortfall.
            if (bRet)
            {
                if (pSubItem.MonsterLev < lLevLimit)
                {
                    bRet = false;
                    bFeed = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Main-pet check for the god-soul merge, using fixed limits and no condition list. After
        /// the kind and life tests, a pet needs god level 15, god rank 1, a god rank soul under
        /// 2000 and still below CurrentNeedGodRankSoul, and level 70. A child also needs 6000 soul
        /// value.
        /// </summary>
        public static bool CheckMainStateByGodSoul(Item pItem, ref bool bFeed, bool bMsg = false)
        {
            bFeed = false;
            bool bRet = true;
            int QualityLev = pItem.QualityLev;
            int MonsterLev = (int)pItem.MonsterLev;

            HeroData pkHero = Singleton<GameManager>.Instance.heroDataPool;
            Item pBloodSoul = pkHero.GetBloodSoul();

            if (pItem.IsSoulPet())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30075);
                }
                return bRet;
            }
            else if (pItem.IsGodMonsterCommonType())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30076);
                }
                return bRet;
            }
            else if (pItem.MonsterLife <= 0)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30077);
                }
                return bRet;
            }
            else
            {
                if (pItem.GodMonsterLev < 15)
                {
                    bRet = false;
                    if (bMsg)
                    {
                        ND.ShowOk(30121, pItem.MonsterName);
                    }
                    return bRet;
                }

                if (1 > pItem.GodRank)
                {
                    bRet = false;
                    if (bMsg)
                    {
                        ND.ShowOk(30122);
                    }
                    return bRet;
                }

                if (pItem.GodRankSoul >= 2000)
                {
                    bRet = false;
                    if (bMsg)
                    {
                        ND.ShowOk(30123);
                    }
                    return bRet;
                }

                // Refuses a pet whose soul already reaches the current need. For example, need
                // 1500 with soul 1500 fails here, while soul 1499 goes on.
                if (pItem.CurrentNeedGodRankSoul <= pItem.GodRankSoul)
                {
                    bRet = false;
                    if (bMsg)
                    {
                        ND.ShowOk(30124);
                    }
                    return bRet;
                }

                // Only this level test sets bFeed; the god-level and rank tests above leave it
                // false.
                if (MonsterLev < 70)
                {
                    bRet = false;
                    bFeed = true;
                    if (bMsg)
                    {
                        ND.ShowOk(30120);
                    }
                    return bRet;
                }

                // A pet that is not a child and passes the level test falls through and returns
                // true.
                if (pItem.IsChildren())
                {
                    int nNeedBlood = 6000;
                    if (pItem.GetEuAttSoulValue() < nNeedBlood)
                    {
                        bRet = false;
                        string szTemp = string.Format(ND.GET_STR(30616), nNeedBlood);
                        if (bMsg)
                        {
                            ND.ShowOk(szTemp);
                        }
                        return bRet;
                    }

                    bRet = true;
                    return bRet;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Sub-pet check for the god-soul merge. It first refuses the hero's blood soul, compared
        /// by reference, and then runs much of CheckSubState's chain. It requires
        /// IsBeastSoulMonster, refuses every god common type, and finally needs level 40. It reads
        /// no condition list and never compares types with the main pet. bFeed is written only on
        /// that level failure, so in every other case it keeps the caller's value.
        /// </summary>
        public static bool CheckSubStateByGodSoul(Item pSubItem, Item pMainItem, ref bool bFeed, bool bMsg = false)
        {
            bool bRet = true;
            GameManager mgr = Singleton<GameManager>.Instance;
            Item pBloodSoul = mgr.heroDataPool.GetBloodSoul();
            if (pBloodSoul == pSubItem)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30623u);
                }
                return bRet;
            }

            //是否是"天灵"
            if (pSubItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30073);
                }
                return bRet;
            }

            if (pSubItem.IsSoulPet() && !pMainItem.IsSouldMainPet)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30114);
                }
                return bRet;

            }

            if (pSubItem.IsChildren())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30617);
                }
                return bRet;
            }

            // Together with the test above, this refuses every soul pet; the earlier test only
            // decides which message appears when the main is not a soul main pet.
            if (pSubItem.IsSoulPet())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30079);
                }
                return bRet;
            }

            if (pSubItem.IsRawEudemon())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30080);
                }
                return bRet;
            }

            if (pSubItem.IsSealItem() && !pMainItem.IsSealItem())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30081);
                }
                return bRet;
            }

            if (pSubItem.IsNewBind() && !pMainItem.IsNewBind())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30082);
                }
                return bRet;
            }

            if (pSubItem.MonsterLife <= 0)
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30077);
                }
                return bRet;
            }

            if (IsTopQualityPet(pSubItem))
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30111);
                }
                return bRet;

            }

            if (pSubItem.IsGodMonsterCommonType())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30083);
                }
                return bRet;
            }

            // Only beast-soul monsters can be sub pets in this merge.
            if (!pSubItem.IsBeastSoulMonster())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30125);
                }
                return bRet;
            }

            if (pSubItem.IsTokemRank())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30084);
                }
                return bRet;
            }

            if (pSubItem.TestStatus(eItemStatus._ITEM_STATUS_PLUNDER))
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30152);
                }
                return bRet;
            }

            if (pSubItem.IsMonsterLocked())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30618); //神兽已上锁
                }
                return bRet;
            }

            if (pSubItem.IsMonsterBindDown())
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(30619); //神兽已绑定，无法放入炼化位置
                }
                return bRet;
            }

            EudemonData eudemons = mgr.heroDataPool.eudemonData;
            if (eudemons.IsCounsellor(pSubItem.m_id))
            {
                bRet = false;
                if (bMsg)
                {
                    ND.ShowOk(string.Format(ND.GET_STR(30633), eudemons.GetCounsellorNameByID(pSubItem.m_id)));
                }
                return bRet;
            }


            //兼容判定
            //先判定兼容，然后判定属性
            if (pSubItem.MonsterLev < 40)
            {
                // The level floor is fixed at 40 here, instead of the SRC_LEV condition that
                // CheckSubState uses.
                bRet = false;
                bFeed = true;
                if (bMsg)
                {
                    ND.ShowOk(30126);
                }
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// 检测是否可以进行神兽喂食
        /// </summary>
        /// <param name="pItem">检测的神兽道具</param>
        public static bool IsCanFeedMonster(Item pItem)
        {
            // Unlike the merge checks, this always reports its reason. The hero must be level 20,
            // and the pet must not sit exactly at m_unMonsterFullLevel. The pet's level must also
            // stay below the hero's level plus 3: a level-30 hero can feed a level-32 pet but not
            // a level-33 one.
            int playerMinLevel = 20;
            uint level = Singleton<GameManager>.Instance.heroDataPool.HeroUserInfo.ucLevel;
            if (level < playerMinLevel)
            {
                ND.ShowOk(30060);
                return false;
            }

            if (pItem.MonsterLev == Singleton<GameManager>.Instance.petMgr.m_unMonsterFullLevel)
            {
                ND.ShowOk(30061);
                return false;
            }

            if (pItem.MonsterLev >= 3 + level)
            {
                ND.ShowOk(30062, pItem.MonsterName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Defers to the pet package container; when there is no such container, the pet counts as
        /// not top quality.
        /// </summary>
        public static bool IsTopQualityPet(Item pItem)
        {
            ItemContainer container = Singleton<GameManager>.Instance.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
            return container != null && container.IsTopQualityPet(pItem);
        }

        /// <summary>
        /// Builds a multi-line tip: a header with the pet's name, then type, level, quality and
        /// damage-type lines, each using a normal or a failing string id. For main pets only the
        /// level line can take the failing form. Sub tips mirror CheckSubState's compatibility,
        /// quality, damage and level tests, but skip the fidelity, god-level and kind tests. Sub
        /// tips under CHECK_MAIN or CHECK_GOD dereference pMainItem, so it must not be null. Any
        /// other eState leaves every flag true.
        /// </summary>
        public static string GetTips(Item pItem, bool bMainPet, MonsterMergeDlg.eCheckState eState, Item pMainItem = null)
        {
            // Indexed by the pet's damage type cast to int, so a type outside 0 to 5 throws.
            uint[] szDamageDes = new uint[6] { 30098, 30099, 30100, 30101, 30102, 30103 };
            int QualityLev = pItem.QualityLev;
            int MonsterLev = (int)pItem.MonsterLev;
            string szTips = string.Format(ND.GET_STR(30154), pItem.MonsterName);
            szTips += "\n";
            if (bMainPet)
            {
                // 神兽名
                szTips += string.Format(ND.GET_STR(30091), pItem.m_ItemInfo.szName);
                szTips += "\n";
                bool bLev = true;
                switch (eState)
                {
                    case MonsterMergeDlg.eCheckState.CHECK_MAIN:
                    case MonsterMergeDlg.eCheckState.CHECK_GOD:
                        {
                            // Uses the same QualityLev tiers as the last branch of CheckMainState,
                            // but applies them to every main pet regardless of kind.
                            if (QualityLev >= 1000)
                            {
                                if (MonsterLev < 70)
                                {
                                    bLev = false;
                                }
                            }
                            else if (pItem.QualityLev >= 500)
                            {
                                if (MonsterLev < 50)
                                {
                                    bLev = false;
                                }
                            }
                            else
                            {
                                if (MonsterLev < 40)
                                {
                                    bLev = false;
                                }
                            }
                        }
                        break;
                    // Under CHECK_PET, the main level line shows as failing below 70.
                    case MonsterMergeDlg.eCheckState.CHECK_PET:
                        {
                            //神兽必须是70级
                            if (MonsterLev < 70)
                                bLev = false;
                        }
                        break;
                }

                if (bLev == true)
                {
                    //等级
                    szTips += string.Format(ND.GET_STR(30092), pItem.MonsterLev);
                }
                else
                {
                    //等级
                    szTips += string.Format(ND.GET_STR(30093), pItem.MonsterLev);
                }
                szTips += "\n";
                //品质
                int nQualityLev = Mathf.Max(0, pItem.QualityLev);
                szTips += string.Format(ND.GET_STR(30094), pItem.QualityLev);
                szTips += "\n";

                //职业倾向
                szTips += string.Format(ND.GET_STR(30096), ND.GET_STR(szDamageDes[(int)pItem.MonsterDamageType]));
            }
            else
            {
                bool bLev = true;
                bool bQuality = true;
                bool bDamage = true;
                bool bCommon = true;

                GameManager mgr = Singleton<GameManager>.Instance;
                switch (eState)
                {
                    case MonsterMergeDlg.eCheckState.CHECK_MAIN:
                    case MonsterMergeDlg.eCheckState.CHECK_GOD:
                        {
                            // Reads the same slots as CheckSubState, but compares the sub's type
                            // with pMainItem.m_idItemType instead of the main's registered-before
                            // type.
                            List<long> conditions = mgr.petMgr.PetRebuildCondition;
                            List<long> godConditions = mgr.petMgr.GodPetRebuildCondition;
                            long lLevLimit = conditions[(int)PetMgr.eSRC.SRC_LEV];
                            long lFamilLimit = conditions[(int)PetMgr.eSRC.SRC_FAMILI];
                            long lQuliltyLimit = conditions[(int)PetMgr.eSRC.SRC_SCORE];
                            long lDamageTypeLimit = conditions[(int)PetMgr.eSRC.SRC_ATTRIB];

                            long lGodLevLimit = godConditions[(int)PetMgr.eSRCGod.SRC_GOD_LEV_GOD];

                            bool bGod = false;
                            if (eState == MonsterMergeDlg.eCheckState.CHECK_GOD)
                            {
                                lLevLimit = godConditions[(int)PetMgr.eSRCGod.SRC_LEV_GOD];
                                lFamilLimit = godConditions[(int)PetMgr.eSRCGod.SRC_FAMILI_GOD];
                                lQuliltyLimit = godConditions[(int)PetMgr.eSRCGod.SRC_SCORE_GOD];
                                lDamageTypeLimit = godConditions[(int)PetMgr.eSRCGod.SRC_ATTRIB_GOD];
                                bGod = true;
                            }

                            //兼容判定
                            //先判定兼容，然后判定属性
                            if (!bGod)
                            {
                                if (pItem.IsMonsterCommonType())
                                {
                                    if (pMainItem.IsMonsterCommonType() && pItem.m_idItemType != pMainItem.m_idItemType)
                                    {
                                        bCommon = false;
                                    }
                                }
                                else
                                {
                                    if (!(pItem.IsNecromancer() && pMainItem.IsNecromancer()) &&
                                        !Item.IsSameMonsterItemType(pItem.m_idItemType, pMainItem.m_idItemType))
                                    {
                                        bCommon = false;
                                    }
                                }
                            }
                            else
                            {
                                if (pItem.IsGodMonsterCommonType())
                                {
                                    if (pMainItem.IsGodMonsterCommonType() && pItem.m_idItemType != pMainItem.m_idItemType)
                                    {
                                        bCommon = false;
                                    }
                                }
                                else
                                {
                                    // Both tests can clear bCommon, so in god mode a common sub is
                                    // always shown as incompatible.
                                    if (pItem.IsMonsterCommonType())
                                    {
                                        bCommon = false;
                                    }

                                    if (!Item.IsSameMonsterItemType(pItem.m_idItemType, pMainItem.m_idItemType))
                                    {
                                        bCommon = false;
                                    }

                                    uint nGodLev = pItem.GodMonsterLev;
                                }
                            }

                            if (lQuliltyLimit != 0 && pItem.QualityLev < lQuliltyLimit)
                            {
                                bQuality = false;
                            }

                            int nFamiLev = (int)pItem.MonsterFidelity;
                            // Uses the same damage-type rule as CheckSubState: a limit of 0 or 5,
                            // an exact match, or a thunder sub passes.
                            if (lDamageTypeLimit != 0 && (int)pItem.MonsterDamageType != lDamageTypeLimit
                                && lDamageTypeLimit != 5
                                && pItem.MonsterDamageType != EUDEMON_DAMAGE_TYPE.DAMAGE_THUNDER)
                            {
                                bDamage = false;
                            }

                            if (pItem.MonsterLev < lLevLimit)
                            {
                                bLev = false;
                            }
                        }
                        break;
                    case MonsterMergeDlg.eCheckState.CHECK_PET:
                        {
                            // Under CHECK_PET, a sub shows a failing level below 40, the same
                            // floor that CheckSubStateByGodSoul uses.
                            if (pItem.MonsterLev < 40)
                                bLev = false;
                        }
                        break;
                }


                if (bCommon == true)
                {
                    szTips += string.Format(ND.GET_STR(30091), pItem.m_ItemInfo.szName);
                }
                else
                {
                    szTips += string.Format(ND.GET_STR(30150), pItem.m_ItemInfo.szName);
                }
                szTips += "\n";

                if (bLev == true)
                {
                    //等级
                    szTips += string.Format(ND.GET_STR(30092), pItem.MonsterLev);
                }
                else
                {
                    //等级
                    szTips += string.Format(ND.GET_STR(30093), pItem.MonsterLev);
                }
                szTips += "\n";
                //品质
                int nQualityLev = Mathf.Max(0, pItem.QualityLev);
                if (bQuality == true)
                {
                    szTips += string.Format(ND.GET_STR(30094), pItem.QualityLev);
                }
                else
                {
                    szTips += string.Format(ND.GET_STR(30095), pItem.QualityLev);
                }
                szTips += "\n";

                if (bDamage == true)
                {
                    //职业倾向
                    szTips += string.Format(ND.GET_STR(30096), ND.GET_STR(szDamageDes[(int)pItem.MonsterDamageType]));
                }
                else
                {
                    //职业倾向
                    szTips += string.Format(ND.GET_STR(30097), ND.GET_STR(szDamageDes[(int)pItem.MonsterDamageType]));
                }
            }
            return szTips;
        }

        /// <summary>
        /// Returns the soul value a pet needs, which is 0 unless the pet is a soul main pet, a
        /// blood soul or a child. CHECK_MAIN and CHECK_GOD use CheckMainState's quality tiers: 2000
        /// up to quality 510, 3000 up to 1010, and 6000 above that or in god mode. Every other
        /// state starts from 6000.
        /// </summary>
        public static int GetBloodNeed(Item pItem, MonsterMergeDlg.eCheckState eState)
        {
            if (!pItem.IsSouldMainPet && !pItem.IsBloodSould && !pItem.IsChildren())
            {
                return 0;
            }

            HeroData pkHero = Singleton<GameManager>.Instance.heroDataPool;
            int nNeedBlood = 6000;
            if (eState == MonsterMergeDlg.eCheckState.CHECK_MAIN || eState == MonsterMergeDlg.eCheckState.CHECK_GOD)
            {
                bool bGod = false;
                if (eState == MonsterMergeDlg.eCheckState.CHECK_GOD)
                {
                    bGod = true;
                }
                int qulity = pItem.GetMonsterQualityLev();
                if (qulity <= 510)
                {
                    nNeedBlood = 2000; // 需求修改 
                }
                else if (qulity <= 1010)
                {
                    nNeedBlood = 3000;
                }
                else
                {
                    nNeedBlood = 6000;
                }
                if (bGod)
                {
                    nNeedBlood = 6000;
                }
            }
            else if (eState == MonsterMergeDlg.eCheckState.CHECK_PET)
            {
                // The need drops to 0 once the pet's god-rank soul has reached a nonzero current
                // need while staying at or below 2000. For example, need 800 with soul 900 gives
                // 0, and soul 700 keeps 6000.
                bool bApplyRank = pItem.GetGodRankSoul() >= pItem.CurrentNeedGodRankSoul && pItem.CurrentNeedGodRankSoul != 0 && pItem.GetGodRankSoul() <= 2000;
                if (bApplyRank)
                {
                    nNeedBlood = 0;
                }
            }

            return nNeedBlood;
        }

        /// <summary>
        /// Text for the required soul value. Blood souls choose one of three strings by the hero's
        /// profession, 50, 60 or 70, and other professions get no text. Either way, the result is
        /// wrapped in the 30628 form when IsBloodValid fails.
        /// </summary>
        public static string GetBloodNeedString(Item pItem, MonsterMergeDlg.eCheckState eState)
        {
            HeroData pkHero = Singleton<GameManager>.Instance.heroDataPool;
            int nNeedBlood = GetBloodNeed(pItem, eState);
            string szBloodLimit = "";
            if (pItem.IsBloodSould)
            {
                if (pkHero.HeroUserInfo.ucProfession == 50)
                {
                    szBloodLimit = string.Format(ND.GET_STR(30624), nNeedBlood);
                }

                if (pkHero.HeroUserInfo.ucProfession == 60)
                {
                    szBloodLimit = string.Format(ND.GET_STR(30625), nNeedBlood);
                }

                if (pkHero.HeroUserInfo.ucProfession == 70)
                {
                    szBloodLimit = string.Format(ND.GET_STR(30626), nNeedBlood);
                }
            }
            else if (pItem.IsSouldMainPet || pItem.IsChildren())
            {
                szBloodLimit = string.Format(ND.GET_STR(30627), nNeedBlood);
            }

            if (!IsBloodValid(pItem, eState))
            {
                szBloodLimit = string.Format(ND.GET_STR(30628), szBloodLimit);
            }

            return szBloodLimit;
        }

        /// <summary>
        /// Text for the current soul value. Blood souls show the hero's soul value and maximum,
        /// while soul main pets and children show the pet's own values. A failing IsBloodValid
        /// result gets the same wrap as GetBloodNeedString.
        /// </summary>
        public static string GetCurBloodString(Item pItem, MonsterMergeDlg.eCheckState eState)
        {
            HeroData pkHero = Singleton<GameManager>.Instance.heroDataPool;
            string szBloodLimit = "";
            bool isValid = IsBloodValid(pItem, eState);

            if (pItem.IsBloodSould)
            {
                if (pkHero.HeroUserInfo.ucProfession == 50)
                {
                    szBloodLimit = string.Format(ND.GET_STR(30629), pkHero.GetSoulValue(), pkHero.GetMaxSoulValue());
                }

                if (pkHero.HeroUserInfo.ucProfession == 60)
                {
                    szBloodLimit = string.Format(ND.GET_STR(30630), pkHero.GetSoulValue(), pkHero.GetMaxSoulValue());
                }

                if (pkHero.HeroUserInfo.ucProfession == 70)
                {
                    szBloodLimit = string.Format(ND.GET_STR(30631), pkHero.GetSoulValue(), pkHero.GetMaxSoulValue());
                }
            }
            else if (pItem.IsSouldMainPet || pItem.IsChildren())
            {
                szBloodLimit = string.Format(ND.GET_STR(30632), pItem.GetEuAttSoulValue(), pItem.GetMaxEuAttSoulValue());
            }

            if (!isValid)
            {
                szBloodLimit = string.Format(ND.GET_STR(30628), szBloodLimit);
            }

            return szBloodLimit;
        }

        /// <summary>
        /// A blood soul is measured against the hero's soul value, and a soul main pet or child
        /// against its own. Every other pet is valid, which matches GetBloodNeed returning 0 for
        /// them. For example, a child of quality 800 under CHECK_MAIN needs 3000, so 2999 is
        /// invalid.
        /// </summary>
        public static bool IsBloodValid(Item pItem, MonsterMergeDlg.eCheckState eState)
        {
            bool isValid = true;
            int bloodNeed = GetBloodNeed(pItem, eState);
            if (pItem.IsBloodSould)
            {
                isValid = Singleton<GameManager>.Instance.heroDataPool.GetSoulValue() >= bloodNeed;
            }
            else if (pItem.IsSouldMainPet || pItem.IsChildren())
            {
                isValid = pItem.GetEuAttSoulValue() >= bloodNeed;
            }
            return isValid;
        }
    }
}
