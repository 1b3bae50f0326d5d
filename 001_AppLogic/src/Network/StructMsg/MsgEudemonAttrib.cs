/*
 * Applies pet attribute messages from the server to client Item objects. RegisterHandler binds
 * HandleStructMsg, which reads the query kind from msg.idUser and finds the target Item. The
 * target is the hero's own pet, a pet in the current, previous or next market booth, or another
 * player's pet or blood soul item. SetItemInfo then walks the message's (type, data) attribute
 * list, sends each value to a setter on that Item, and may recreate the item under a new type id.
 * After an update the handler broadcasts the UI refresh messages that suit the query kind.
 */
using CppMsg;
using CppInterface;

namespace Network.StructMsg
{
    public class MsgEudemonAttrib
    {
        /// <summary>
        /// Query kinds the server puts into msg.idUser; HandleStructMsg ignores any other value.
        /// </summary>
        public enum eEUDATTRI_QUERY
        {
            EUDATTRI_QUERY_SELF = 1,
            EUDATTRI_QUERY_OTHERPLAYER = 2,
            EUDATTRI_QUERY_BOOTH_REMOTE = 14            
        };
        /// <summary>
        /// Attribute codes matched against dwType in SetItemInfo. Members without a value count up
        /// from the one before, so STUDY_FLAG is 81, DES_SOUL_EUD_TIME is 85 and INIT_LIFE_ORG is
        /// 89. Inserting or reordering a member shifts every implicit code after it and breaks the
        /// match with the server's codes.
        /// </summary>
        public enum eEUDATTR
        {
            EUDATTR_ATK_MAX = 0,
            EUDATTR_ATK_MIN,
            EUDATTR_MAGICATK_MAX,
            EUDATTR_MAGICATK_MIN,
            EUDATTR_DEF,
            EUDATTR_MAGICDEF,
            EUDATTR_LIFE,
            EUDATTR_MAXLIFE,
            EUDATTR_FIDELITY,
            EUDATTR_EXP,
            EUDATTR_LEVEL,
            EUDATTR_GROW,
            EUDATTR_DAMAGE_TYPE,
            EUDATTR_LUCK,
            EUDATTR_TALENT1,
            EUDATTR_TALENT2,
            EUDATTR_TALENT3,
            EUDATTR_TALENT4,
            EUDATTR_TALENT5,
            EUDATTR_ABLEMASK,
            EUDATTR_REBORN_TIMES,
            EUDATTR_SKILL_LIMIT_NUMBER,  //技能数量上限
            EUDATTR_CARDID,
            EUDATTR_EXP_TYPE,
            EUDATTR_STAR_LEV,			//宠物品质
            EUDATTR_INIT_PHY,
            EUDATTR_INIT_MGC,
            EUDATTR_INIT_DEF,
            EUDATTR_INIT_LIFE,
            EUDATTR_LIFE_GROW_INC,		//生命增加成长比
            EUDATTR_PHYATK_MIN_GROW_INC,
            EUDATTR_PHYATK_MAX_GROW_INC,
            EUDATTR_PHYDEF_GROW_INC,
            EUDATTR_MGCATK_MIN_GROW_INC,
            EUDATTR_MGCATK_MAX_GROW_INC,
            EUDATTR_MGCDEF_GROW_INC,
            EUDATTR_LIFE_GROW,			//生命成长值
            EUDATTR_PHYATK_MIN_GROW,	//物攻下限成长
            EUDATTR_PHYATK_MAX_GROW,	//物攻上限成长
            EUDATTR_MGCATK_MIN_GROW,	//魔攻下限成长
            EUDATTR_MGCATK_MAX_GROW,	//魔攻上限成长
            EUDATTR_PHYDEF_GROW,		//物防成长值
            EUDATTR_MGCDEF_GROW,		//魔防成长值
            EUDATTR_INIT_MINPHYATK_INC,		//物攻下限初值提升值
            EUDATTR_INIT_MAXPHYATK_INC,		//物攻上限初值提升值
            EUDATTR_INIT_MINMGCATK_INC,		//魔攻下限初值提升值
            EUDATTR_INIT_MAXMGCATK_INC,		//魔攻上限初值提升值
            EUDATTR_INIT_PHYDEF_INC,		//物防初值提升值
            EUDATTR_INIT_MGCDEF_INC,		//魔防初值提升值
            EUDATTR_INIT_LIFE_INC,			//生命最大值初值提升值
            EUDATTR_SPECIAL_FLAG,			 //特殊标志
            EUDATTR_META_LEV,				// 幻化等级
            EUDATTR_SYNDICATE_ID,			// 宠物所属帮派ID
            EUDATTR_GHOSTCONTRACTTIME,		//精灵契约剩余时间 - 单位秒
            EUDATTR_REBORN_LIMIT_ADD,		//宠物可追加性格数量									
            EUDATTR_EXP2,					// 尽可能到64位,等待兼容
            EUDATTR_FETCH_REBORN_AWARD,		//是否已经领取过性格奖励
            EUDATTR_CINNABAR,				//内丹等级
            EUDATTR_WING_LEVEL,				//翅膀等级
            EUDATTR_GOD_STRENGTH,			//神格精炼程度，目前是最大值为100
            EUDATTR_GOD_STRENGTH2,			//神格精炼度万分比，目前是100% = 10000
            EUDATTR_GOD_LEV,				//神注等级
            EUDATTR_GOD_GOD,				//神格状态
            EUDATTR_GOD_EXPTYPE,			//神格经验类型
            EUDATTR_GOD_MAJOR_ATTR,			//神格神注主属性
            EUDATTR_GOD_MINOR_ATTR1,			//神格神注附属性一
            EUDATTR_GOD_MINOR_ATTR2,			//神格神注附属性二
            EUDATTR_GOD_MAJOR_ATTR_INC,		//神格神注主属性增加
            EUDATTR_GOD_MINOR_ATTR1_INC,		//神格神注附属性一增加
            EUDATTR_GOD_MINOR_ATTR2_INC,		//神格神注附属性二增加
            EUDATTR_PANACEA,			//灵丹等级
            EUDATTR_GOD_STEP,				//神格进阶
            EUDATTR_BEAST_SOUL,				//兽魂

            EUDATTR_SPECIAL_FLG2,		// 特殊标志2
            EUDATTR_SOUL_VALUE,			//宠物共鸣值
            EUDATTR_MAX_SOUL_VALUE,		//最大宠物共鸣值


            EUDATTR_STUDY_TIMES = 80,		// 领悟次数
            EUDATTR_STUDY_FLAG,				// 领悟标志

            EUDATTR_SOUL_EUD = 84,				//宠物是否为命格宠，长等于0xFF念魂命格石镶嵌的宠物	
            EUDATTR_DES_SOUL_EUD_TIME,		//分解命魂命格石的冷却时间

            EUDATTR_INIT_PHY_ORG = 86,		//物攻
            EUDATTR_INIT_MGC_ORG,					//魔攻
            EUDATTR_INIT_DEF_ORG,					//物防
            EUDATTR_INIT_LIFE_ORG,					//生命

            EUDATTR_CNNALTAR_TYPE = 97,	//圣坛ID, 为0的时候没有, 服务器检查

            EUDATTR_LAST = 98,
        };

        public static void RegisterHandler()
        {
            // Binds HandleStructMsg to message id 2037 for CppMsgEudemonAttrib payloads.
            CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgEudemonAttrib>(2037, HandleStructMsg);
        }
        public static void SendMsg()
        {
        }

        private static void HandleStructMsg(CppMsgEudemonAttrib msg)
        {
            GameManager gameMgr = GameManager.Instance;
            Item petItem = null;
            // The idUser field carries the query kind here, not a user id.
            eEUDATTRI_QUERY eQueryType = (eEUDATTRI_QUERY)msg.idUser;
            switch (eQueryType)
            {
                case eEUDATTRI_QUERY.EUDATTRI_QUERY_SELF:
                    // If the pet is not in the hero's data pool, handling ends with no refresh
                    // broadcast.
                    petItem = gameMgr.heroDataPool.GetItem(msg.idEudemon);
                    if (petItem == null)
                    {
                        return;
                    }
                    // The owner is set to the hero before attributes are applied, because this
                    // branch serves only the hero's own pets.
                    petItem.SetOwnerID(gameMgr.heroDataPool.HeroUserId);
                    SetItemInfo(ref petItem, msg);
                    {
                        // The merge dialog and the pet package both get a Flush_PetPackage notice,
                        // and then the player window gets refresh code 6.
                        MonsterMergeDlg.NoticeInfo ntInfo = new MonsterMergeDlg.NoticeInfo();
                        ntInfo.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, ntInfo);
                    }

                    {
                        GameMonsterPackageMain.NoticeInfo ntInfo = new GameMonsterPackageMain.NoticeInfo();
                        ntInfo.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, ntInfo);
                    }
                    MessageHelper.Broadcast<int>(MessageName.WndPlayer, 6);
                    break;
                case eEUDATTRI_QUERY.EUDATTRI_QUERY_BOOTH_REMOTE:
					// The same item id is looked up in the current, previous and next booths and
					// updated in each one that holds it. dataFind records a hit only in the
					// current booth, so the broadcast reports false when the pet is only in a
					// neighbouring booth.
					bool dataFind = false;
                    if (Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth != null)
                    {
                        petItem = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth.GetItemByID(msg.idEudemon);
                        if (petItem != null)
                        {
                            SetItemInfo(ref petItem, msg);
							dataFind = true;
                        }
                    }
                    if (Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth != null)
                    {
                        petItem = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth.GetItemByID(msg.idEudemon);
                        if (petItem != null)
                        {
                            SetItemInfo(ref petItem, msg);
                        }
                    }
                    if (Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth != null)
                    {
                        petItem = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth.GetItemByID(msg.idEudemon);
                        if (petItem != null)
                        {
                            SetItemInfo(ref petItem, msg);
                        }
                    }
                    MessageHelper.Broadcast(MessageName.MarketBoothEudAttrReceived, dataFind);
                    break;

                case eEUDATTRI_QUERY.EUDATTRI_QUERY_OTHERPLAYER:
                    // 查看他人装备
                    Item bloodSoulItem = Singleton<GameManager>.Instance.heroDataPool.GetOtherPlayerBloodSoul();
                    if (bloodSoulItem != null && bloodSoulItem.m_id == msg.idEudemon)
                    {
                        petItem = bloodSoulItem;
                    }
                    if (petItem == null)
                    {
                        petItem = gameMgr.heroDataPool.GetOtherPlayerPetItem(msg.idEudemon);
                    }
                    if (petItem == null)
                    {
                        return;
                    }
                    SetItemInfo(ref petItem, msg);
                    // Unlike the self branch, only the player window is refreshed here.
                    MessageHelper.Broadcast<int>(MessageName.WndPlayer, 6);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Applies dwAttributeNum entries in array order, and each later entry acts on the item as
        /// earlier ones left it. So a DAMAGE_TYPE entry that recreates the item changes the
        /// m_idItemType that a later CNNALTAR_TYPE entry reads. DES_SOUL_EUD_TIME writes to the
        /// hero data pool, whichever item is being updated.
        /// </summary>
        private static void SetItemInfo(ref Item pItem, CppMsgEudemonAttrib msg)
        {
            // EXP is collected as the low 32 bits and EXP2 as the high 32 bits; pItem receives the
            // combined value when EXP2 arrives.
            long nExp = 0;
            for (int i = 0; i < msg.dwAttributeNum; i++)
            {
                // The code is cast without a range check; codes with no case, including
                // out-of-range values, fall to the default and are skipped.
                eEUDATTR eAttri = (eEUDATTR)msg.setEudemonAttrib[i].dwType;

                switch (eAttri)
                {
                    case eEUDATTR.EUDATTR_ATK_MAX:
                        pItem.SetMonsterMaxAtk(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_ATK_MIN:
                        pItem.SetMonsterMinAtk(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_MAGICATK_MAX:
                        pItem.SetMonsterMagicMaxAtk(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_MAGICATK_MIN:
                        pItem.SetMonsterMagicMinAtk(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_DEF:
                        pItem.SetMonsterDef(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_MAGICDEF:
                        pItem.SetMonsterMagicDef(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_LIFE:
                        pItem.SetMonsterLife(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_MAXLIFE:
                        pItem.SetMonsterMaxLife(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_FIDELITY:
                        pItem.SetMonsterFidelity(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_LEVEL:
                        pItem.SetMonsterLev(msg.setEudemonAttrib[i].dwData);
                        break;
                    case eEUDATTR.EUDATTR_DAMAGE_TYPE:
                        pItem.MonsterDamageType = (EUDEMON_DAMAGE_TYPE)msg.setEudemonAttrib[i].dwData;
                        pItem.SetMonsterDamageType(msg.setEudemonAttrib[i].dwData);
                        // Only damage type 5 can change the item type. kType is the thousands
                        // digit of the type id. For 1013456: 1013456 % 10000 = 3456, and 3456 /
                        // 1000 = 3, so kType becomes 7 and new_type is 1070000 + 456 + 7000 =
                        // 1077456. kType 1 maps to 9, digits 0, 2, 3 and 4 gain 4, and digits 5
                        // and above leave the item as it is.
                        if (5u == msg.setEudemonAttrib[i].dwData) {
                            uint origType = pItem.m_idItemType;
                            uint kType = (origType % 10000 / 1000);
                            //术魔,灵魔,将魔 怪物类型不变化, 其他灵兽,战将,术士,
                            if (kType < 5) {
                                if (kType == 1) {
                                    kType = 9; //101xxx  => 109xxx 统一返回最远的一个模型
                                } else {
                                    kType += 4; //103xxx=>107xxx, 104xxx=>108xxx
                                }
                                uint new_type = 1070000 + origType % 1000 + kType * 1000;
                                //recreate new item
                                pItem.Create(pItem.m_id, new_type);
                            }
                        }
                        break;

                    case eEUDATTR.EUDATTR_LUCK:
                        pItem.SetMonsterLuck(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_TALENT1:
                        pItem.SetMonsterTalent1(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_TALENT2:
                        pItem.SetMonsterTalent2(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_TALENT3:
                        pItem.SetMonsterTalent3(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_TALENT4:
                        pItem.SetMonsterTalent4(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_TALENT5:
                        pItem.SetMonsterTalent5(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_INIT_PHY:
                        pItem.SetInitPhy(msg.setEudemonAttrib[i].dwData);
                        break;
                    case eEUDATTR.EUDATTR_INIT_MGC:
                        pItem.SetInitMagic(msg.setEudemonAttrib[i].dwData);
                        break;
                    case eEUDATTR.EUDATTR_INIT_DEF:
                        pItem.SetInitDef(msg.setEudemonAttrib[i].dwData);
                        break;
                    case eEUDATTR.EUDATTR_INIT_LIFE:
                        pItem.SetInitLife(msg.setEudemonAttrib[i].dwData);
                        break;
                    case eEUDATTR.EUDATTR_STAR_LEV:
                        pItem.QualityLev = (int)msg.setEudemonAttrib[i].dwData;
                        break;
                    case eEUDATTR.EUDATTR_CARDID:
                        pItem.MonsterCard = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_GOD_LEV:
                        pItem.GodMonsterLev = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_GOD_GOD:
                        // Any nonzero dwData marks the pet as a god monster.
                        pItem.IsGodMonster = (msg.setEudemonAttrib[i].dwData != 0);
                        break;

                    case eEUDATTR.EUDATTR_SPECIAL_FLAG:
                        pItem.MonsterSpecialFlag = msg.setEudemonAttrib[i].dwData;
                        pItem.IsRawEudemon();
                        break;

                    case eEUDATTR.EUDATTR_SPECIAL_FLG2: {
                            pItem.MonsterSpecialFlag2 = msg.setEudemonAttrib[i].dwData;
                        }
                        break;

                    case eEUDATTR.EUDATTR_SOUL_EUD:
                        // Any nonzero value sets the flag, so the 0xFF code named in the enum
                        // comment and every other nonzero code are treated alike.
                        pItem.IsSouldMainPet = (msg.setEudemonAttrib[i].dwData != 0);
                        break;

                    case eEUDATTR.EUDATTR_GOD_STEP:
                        pItem.GodRank = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_BEAST_SOUL:
                        pItem.GodRankSoul = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_REBORN_LIMIT_ADD:
                        pItem.MonsterAddReborTimes = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_REBORN_TIMES:
                        pItem.MonsterReborTimes = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_CNNALTAR_TYPE:
                        // Zero leaves the type untouched. A nonzero type that differs from the
                        // current m_idItemType recreates the item under that id. If Create fails,
                        // SetItemInfo returns at once and no remaining entries are applied.
                        // Otherwise OrgItemType keeps the type the item held before this entry,
                        // which equals the current type when they already match.
                        if (msg.setEudemonAttrib[i].dwData != 0) {
                            uint origType = pItem.m_idItemType;
                            if (msg.setEudemonAttrib[i].dwData != origType) {
                                //药丹等改变圣坛类型值, 重新创建怪物
                                if(!pItem.Create(pItem.m_id, msg.setEudemonAttrib[i].dwData))
                                    return;
                            }
                            pItem.OrgItemType = origType;
                        }
                        break;

                    case eEUDATTR.EUDATTR_ABLEMASK:
                        pItem.MonsterAbleMask = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_GOD_MAJOR_ATTR:
                        // The major, first minor and second minor god attributes go to the
                        // SecKill, Sagacity and Wisdom setters in that order.
                        pItem.SetSecKill(msg.setEudemonAttrib[i].dwData);
                        break;

                    //灵力
                    case eEUDATTR.EUDATTR_GOD_MINOR_ATTR1:
                        pItem.SetSagacity(msg.setEudemonAttrib[i].dwData);
                        break;

                    //机智
                    case eEUDATTR.EUDATTR_GOD_MINOR_ATTR2:
                        pItem.SetWisdom(msg.setEudemonAttrib[i].dwData);
                        break;

                    //宠物内丹
                    case eEUDATTR.EUDATTR_CINNABAR:
                        pItem.SetNeiDanLev(msg.setEudemonAttrib[i].dwData);
                        break;

                    //宠物灵丹
                    case eEUDATTR.EUDATTR_PANACEA:
                        pItem.SetLianDanLev(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_INIT_PHY_ORG:
                        pItem.SetInitPhyOrg(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_INIT_MGC_ORG:
                        pItem.SetInitMagicOrg(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_INIT_DEF_ORG:
                        pItem.SetInitDefOrg(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_INIT_LIFE_ORG:
                        pItem.SetInitLifeOrg(msg.setEudemonAttrib[i].dwData);
                        break;

                    //宠物经验值
                    case eEUDATTR.EUDATTR_EXP:
                        // Without an EXP2 entry, the experience setter is never called. An EXP2
                        // entry listed before EXP combines with a low part of 0.
                        nExp = msg.setEudemonAttrib[i].dwData;
                        break;
                    case eEUDATTR.EUDATTR_EXP2:
                        // The cast to long must come before the shift, because shifting a 32-bit
                        // value by 32 in C# leaves it unchanged. With EXP 5 and EXP2 1, the result
                        // is 4294967296 + 5 = 4294967301.
                        nExp = ((long)msg.setEudemonAttrib[i].dwData << 32) | nExp;
                        // 保留兼容
                        pItem.SetMonsterExp(nExp);
                        break;

                    //经验类型
                    case eEUDATTR.EUDATTR_EXP_TYPE:
                        pItem.SetExpType(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_GOD_EXPTYPE:
                        pItem.SetGodExpType(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_STUDY_FLAG:
                        pItem.SetStudyFlag(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_DES_SOUL_EUD_TIME:
                        Singleton<GameManager>.Get().heroDataPool.DetoryTime = msg.setEudemonAttrib[i].dwData;
                        break;

                    case eEUDATTR.EUDATTR_SOUL_VALUE:
                        pItem.SetEuAttSoulValue(msg.setEudemonAttrib[i].dwData);
                        break;

                    case eEUDATTR.EUDATTR_MAX_SOUL_VALUE:
                        pItem.SetMaxEuAttSoulValue(msg.setEudemonAttrib[i].dwData);
                        break;
                    default:
                        break;

                }
            }

        }
    }
}
