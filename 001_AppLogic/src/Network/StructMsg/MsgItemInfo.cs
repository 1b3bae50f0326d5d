/*
 * Turns item-info messages (id 1008) into client Item objects and routes them by msg.ucAction.
 * RegisterHandler must run first so that HandleStructMsg receives each CppMsgItemInfo. Add and
 * pigeon messages build a new Item, and update messages rewrite one that the hero data pool
 * already holds. Other-player equipment and other-player pet messages build items kept apart from
 * the hero's own. The add, update and pigeon branches copy the same attribute block from the
 * message. Results go into the GameManager singleton's heroDataPool, and MessageHelper broadcasts
 * then tell windows to refresh.
 */
using UnityEngine;
using Network.StructMsg;
using ProtoBuf;
using ProtoBuf.Meta;
using System.IO;
using System;
using ProtoBuf.Compiler;
using ProtoBuf.Serializers;
using CppMsg;
using CppInterface;

namespace Network.StructMsg
{
    public class MsgItemInfo
    {
        /// <summary>
        /// These values are compared with msg.ucAction after a cast to uint. From
        /// ITEMINFO_QUERY_MAIN on the values are implicit: QUERY_MAIN is 8 and PIGEON is 13.
        /// Inserting a member before them would renumber them. Only ADDITEM, UPDATE, PIGEON,
        /// OTHERPLAYER_EQUIPMENT and QUERY_OTHERPETITEM have a branch in HandleStructMsg, and the
        /// other values do nothing there.
        /// </summary>
        public enum eItemInfoAction
        {
            ITEMINFO_NONE = 0, // 无 
            ITEMINFO_ADDITEM = 1, // 添加物品 
            ITEMINFO_TRADE = 2, // 交易（需要显示物品）
            ITEMINFO_UPDATE = 3, // 更新物品 
            ITEMINFO_OTHERPLAYER_EQUIPMENT = 4, // 更新其他玩家装备 
            ITEMINFO_AUCTION = 5, // 拍卖(或摊位)需要显示物品详细信息 
            ITEMINFO_UPGRADE_QUALITY = 6, // 品质升阶更新物品 
            ITEMINFO_QUERY_OTHERPETITEM = 7, // 查询其他玩家的宠物装备
            ITEMINFO_QUERY_MAIN,			 // 显示但正常操作
            ITEMINFO_QUERY_IDCARD,		     // 显示鉴定卡
            ITEMINFO_QUERY_NULOCK_ITEM,
            ITEMINFO_LOTTERY_ITEMINFO,	     // 抽奖返回的物品
            ITEMINFO_OTHERPLAYER_LOOK,	     // 查看玩家
            ITEMINFO_PIGEON,			     //国战鸽子物品
        }

        private enum eAdditemType
        {
            ADDITEM_NORMAL = 0,		//直接做道具
            ADDITEM_PICK = 1,		//拾取物品
            ADDITEM_LOTTERY = 2,	//摇奖所得
            ADDITEM_STORAGE_CHECKOUT = 3,	//从仓库中拿出
            ADDITEM_DIRECT_LOTTERY = 4,	//幸运女神返回
        }

        public static void RegisterHandler()
        {
            // Binds message id 1008 to HandleStructMsg, with the payload typed as CppMsgItemInfo.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgItemInfo>(1008, HandleStructMsg);
        }

        public static void SendMsg(eItemInfoAction usType, string userName)
        {
        }

        /// <summary>
        /// An if/else chain on ucAction, so only the first matching branch runs and an unmatched
        /// action does nothing. Every branch that builds an item returns early when Item.Create
        /// fails, before any container, slot or broadcast is touched.
        /// </summary>
        static void HandleStructMsg(CppMsgItemInfo msg)
        {
            GameManager gGameManager = Singleton<GameManager>.Instance;
            if (msg.ucAction == (uint)eItemInfoAction.ITEMINFO_ADDITEM)
            {
                Item pItem = new Item();
                // Create takes the item id and the type id. On false the whole message is dropped.
                if (!pItem.Create(msg.id, msg.dwType))
                {
                    return;
                }
                // 根据物品类型和等级创建物品
                pItem.SetSpiritType(msg.idSpiritGem);
                string monsterName = "";
                // The first string buffer, when present, is read as a pet's monster name or as a
                // bag item's forge name, depending on package type. An empty szBufs leaves
                // monsterName empty, and that skips both name assignments.
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }
                // For pets this is the only place status is set, because the attribute block below
                // excludes PACKAGE_PET. A pet that arrives with no name keeps whatever status
                // Create gave it.
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    pItem.MonsterName = monsterName;
                    pItem.SetStatus(msg.ucStatus);
                }
                // 设置物品属性
                pItem.SetOwnerID(gGameManager.heroDataPool.HeroUserId);
                pItem.SetOwnMonopolyType(msg.ucFlag);
                if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    pItem.Amount = msg.usAmount;		// 物品数量
                    pItem.AmountLimit = msg.usAmountLimit;	// 物品最大数量
                    pItem.SetStatus(msg.ucStatus);	// 物品状态
                    pItem.SetGem1(msg.ucGem1);		// Gem1类型
                    pItem.SetGem2(msg.ucGem2);		// Gem2类型
                    pItem.SetGem3Info(msg.ucGem3, msg.dwProgress); // Gem3类型
                    pItem.SetExtraAdditionInfo(msg.nExtraAddi); // 额外等级信息
                    pItem.SetMagic1(msg.ucMagic1);	// Magic1类型
                    pItem.SetMagic2(msg.ucMagic2);	// Magic2类型
                    pItem.SetMagic3(msg.ucMagic3);	// Magic3类型
                    pItem.SetGemAtkType(msg.dwGemAtkType);//BOSS类型宝石伤害类型
                    pItem.SetWarGhostExp(msg.dwWarGhostExp); //炎战魄祭炼值
                    // The maximum deadline can only grow. For example, with unActiveTime 30 the
                    // product is 1800, so a maximum of 1200 becomes 1800 while a maximum of 3600
                    // is kept. InitDeadLineInfo then receives the raw unActiveTime, not the
                    // product.
                    if (pItem.m_uMaxDeadLineTime < (long)(msg.unActiveTime * 60))
                    {
                        pItem.m_uMaxDeadLineTime = (int)(msg.unActiveTime) * 60;
                    }
                    pItem.InitDeadLineInfo((int)(msg.unActiveTime));
                    // nData carries a different value by kind: current addition exp for trump
                    // items, monster grow otherwise. For bag items it is also stored as Data
                    // further down.
                    if (pItem.IsTrump())
                    {
                        pItem.SetTrumpAdditionCurExp(msg.nData);
                    }
                    else
                    {
                        pItem.SetMonsterGrow(msg.nData);	// 物品数据
                    }
                    
                    pItem.SetEquipmentLockedStatus(msg.dwLocked);
                    pItem.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                    pItem.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                    pItem.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                    pItem.SetItemEudmonAttack4(msg.ucEudemonAttack4);
                    pItem.SetItemSpecialEffect(msg.ucSpecialEffect);
                }
                // Runs for every package type, pets included, with the type id as argument.
                pItem.SetReqGod(msg.dwType);

                // A bag item with a non-empty string takes it as its forge name. Data is then set
                // from nData for every bag item, named or not.
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG && monsterName != "")
                {
                    pItem.m_strForgeName = monsterName;
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    pItem.Data = msg.nData;
                }
                // 将已创建好的物品添加到相应的容器中
                ItemContainer pItemContainer = null;
                // ucPosition picks the destination. Positions 46–53 are containers, 60 is the
                // blood-soul slot, 9 and any unlisted value are equipment slots, and 44, 45, 49
                // and 224 are dropped. The broadcasts after the switch run in every case.
                switch (msg.ucPosition)
                {
                    // 背包以外的物品容器
                    case 46:
                    case 47:
                    case 48:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                        {
                            // Within 46–53 only 50 (bag), 52 (egg) and 53 (pet) map to a
                            // container. For 46, 47, 48 and 51 pItemContainer stays null and the
                            // break below skips both the delete and the add, so the item is
                            // discarded.
                            if (msg.ucPosition == 50) // 包裹
                            {
                                pItemContainer = gGameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_BAG);
                            }
                            else if (msg.ucPosition == 52) // 宠物蛋仓库
                            {
                                pItemContainer = gGameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_EGG);
                            }
                            else if (msg.ucPosition == 53) // 宠物仓库
                            {
                                pItemContainer = gGameManager.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_PET);
                            }

                            if (pItemContainer == null)
                            {
                                break;
                            }
                            // Deleting by id first lets a resent item replace the stored copy.
                            // Without it, the id check in AddItem would keep the old object and
                            // refuse the new one.
                            pItemContainer.DelItemById(msg.id);
                            // With ucOperType 3 both AddItem calls below run, and AddItem refuses
                            // the second, as the id is there; with 2 it is only removed and never added.
                            if (msg.ucOperType == 3)	// 从仓库中拿出，插入第一格
                            {
                                pItemContainer.AddItem(pItem);
                            }
                            if (msg.ucOperType != 2)				// 从NPC仓库中拿出，不用插入
                            {
                                pItemContainer.AddItem(pItem);
                            }
                        }
                        break;

                    // 祭炼专用
                    case 60:	// 祭炼临时包裹一
                        {
                            // Position 60 goes to the hero's single blood-soul slot rather than a
                            // container, flagged with IsBloodSould first.
                            pItem.IsBloodSould = true;
                            gGameManager.heroDataPool.SetBloodSoul(pItem);
                        }
                        break;

                    case 9:
                        {
                            // Slot 9 is equipped with no GetEquipType check, unlike the default
                            // case.
                            gGameManager.heroDataPool.SetEquipment(msg.ucPosition, pItem);
                            MessageHelper.Broadcast(MessageName.WndPlayer, 2);
                        }
                        break;

                    // These positions keep nothing. The new item is not stored anywhere, though
                    // the package-type broadcasts below still fire.
                    case 44:
                    case 45:
                    case 49:
                    case 224:
                        break;

                    // 装备容器
                    default:
                        {
                            // 装备物品
                            if (pItem.GetEquipType() == false)
                            {
                                // Any unlisted position is used directly as the equipment slot
                                // number, but only when GetEquipType returns false; otherwise the
                                // item is dropped. WndPlayer is told to refresh with argument 2
                                // only when a slot was set.
                                gGameManager.heroDataPool.SetEquipment(msg.ucPosition, pItem);
                                MessageHelper.Broadcast(MessageName.WndPlayer, 2);
                            }
                        }
                        break;
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                {
                    // Every pet item triggers MsgItem.ExpBallUseTime with its id, whatever
                    // position it went to, even a dropped one.
                    MsgItem.ExpBallUseTime(pItem.m_id);
                }
                //广播消息
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    // Which windows refresh depends only on package type: a bag item sends one
                    // BGPACKAGEEx message, a pet item sends the two below, an egg item sends one
                    // MonsterPackage message, and other types send none.
                    MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                }
                else if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET)
                {
                    // Pets refresh both the merge dialog and the pet package window, each with the
                    // Flush_PetPackage type.
                    MonsterMergeDlg.NoticeInfo m = new MonsterMergeDlg.NoticeInfo();
                    m.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterMergeEx, m);

                    GameMonsterPackageMain.NoticeInfo gGameMonsterPackageMain = new GameMonsterPackageMain.NoticeInfo();
                    gGameMonsterPackageMain.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                    MessageHelper.Broadcast(MessageName.MonsterPackage, gGameMonsterPackageMain);
                }
                else if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_EGG)
                {
                    GameMonsterPackageMain.NoticeInfo gGameMonsterPackageMain = new GameMonsterPackageMain.NoticeInfo();
                    gGameMonsterPackageMain.nType = GameMonsterPackageMain.FlushType.Flush_WndEgg;
                    MessageHelper.Broadcast(MessageName.MonsterPackage, gGameMonsterPackageMain);
                }
            }
            else if (msg.ucAction == (uint)eItemInfoAction.ITEMINFO_UPDATE)
            {
                Item pItem = null;
                // Update only changes an item the hero data pool already has. An unknown id is
                // ignored, and no new item is created.
                pItem = gGameManager.heroDataPool.GetItem(msg.id);
                if (pItem != null)
                {
                    // When the type changed, the same object is rebuilt in place by Create. If
                    // that fails, the rest of the update is skipped.
                    if (pItem.m_idItemType != msg.dwType)
                    {
                        if (!pItem.Create(msg.id, msg.dwType))
                        {
                            return;
                        }
                    }
                    string monsterName = "";
                    if (msg.szBufs.Count > 0)
                    {
                        monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                    }
                    if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                    {
                        pItem.MonsterName = monsterName;
                        pItem.SetStatus(msg.ucStatus);
                    }
                    // 设置物品属性
                    pItem.SetOwnMonopolyType(msg.ucFlag);
                    if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                    {
                        pItem.Amount = msg.usAmount;		// 物品数量
                        pItem.AmountLimit = msg.usAmountLimit;	// 物品最大数量
                        pItem.SetStatus(msg.ucStatus);	// 物品状态
                        pItem.SetGem1(msg.ucGem1);		// Gem1类型
                        pItem.SetGem2(msg.ucGem2);		// Gem2类型
                        pItem.SetGem3Info(msg.ucGem3, msg.dwProgress); // Gem3类型
                        pItem.SetExtraAdditionInfo(msg.nExtraAddi); // 额外等级信息
                        pItem.SetMagic1(msg.ucMagic1);	// Magic1类型
                        pItem.SetMagic2(msg.ucMagic2);	// Magic2类型
                        pItem.SetMagic3(msg.ucMagic3);	// Magic3类型
                        pItem.SetGemAtkType(msg.dwGemAtkType);
                        pItem.SetWarGhostExp(msg.dwWarGhostExp); //炎战魄祭炼值
                        // Available time is set on update, pigeon and other-player equipment, but
                        // the add branch does not call SetAvailabeTime.
                        pItem.SetAvailabeTime(msg.dwAvailabeTime);

                        // The same grow-only rule as in add: the maximum rises to unActiveTime *
                        // 60 only when that is larger.
                        if (pItem.m_uMaxDeadLineTime < (long)(msg.unActiveTime * 60))
                        {
                            pItem.m_uMaxDeadLineTime = (int)(msg.unActiveTime) * 60;
                        }
                        pItem.InitDeadLineInfo((int)(msg.unActiveTime));
                        if (pItem.IsTrump())
                        {
                            pItem.SetTrumpAdditionCurExp(msg.nData);
                        }
                        else
                        {
                            pItem.SetMonsterGrow(msg.nData);	// 物品数据
                        }
                        
                        pItem.SetEquipmentLockedStatus(msg.dwLocked);
                        pItem.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                        pItem.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                        pItem.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                        pItem.SetItemEudmonAttack4(msg.ucEudemonAttack4);
                        pItem.SetItemSpecialEffect(msg.ucSpecialEffect);
                    }
                    pItem.SetReqGod(msg.dwType);
                    // Bag items take nData as Data even when the forge name is empty, as in
                    // ADDITEM; both inner branches assign the same value.
                    if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                    {
                        if (monsterName != "")
                        {
                            pItem.m_strForgeName = monsterName;
                        }
                        if (pItem.IsExpBall() || pItem.IsExpCrystal())
                        {
                            pItem.Data = msg.nData;
                        }
                        else if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                        {
                            pItem.Data = msg.nData;
                        }
                    }
                    // The pet refresh here depends on IsPet() rather than on the package type that
                    // add checks, and it sends the same two notices.
                    if (pItem.IsPet())
                    {
                        MonsterMergeDlg.NoticeInfo m = new MonsterMergeDlg.NoticeInfo();
                        m.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterMergeEx, m);

                        GameMonsterPackageMain.NoticeInfo gGameMonsterPackageMain = new GameMonsterPackageMain.NoticeInfo();
                        gGameMonsterPackageMain.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
                        MessageHelper.Broadcast(MessageName.MonsterPackage, gGameMonsterPackageMain);
                    }
                    //广播消息
                    if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                    {
                        // Bag items refresh the bag window, as in add. An updated egg item sends
                        // no broadcast in this branch.
                        MessageHelper.Broadcast(MessageName.BGPACKAGEEx, 0);
                    }
                }
            }
            else if (msg.ucAction == (uint)eItemInfoAction.ITEMINFO_PIGEON)
            {
                // Built like an added item, but the owner comes from msg.idOwner and the item goes
                // to the pigeon slot rather than a container.
                Item pItem = new Item();
                if (!pItem.Create(msg.id, msg.dwType))
                {
                    return;
                }
                // 根据物品类型和等级创建物品
                pItem.SetSpiritType(msg.idSpiritGem);
                string monsterName = "";
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    pItem.MonsterName = monsterName;
                    pItem.SetStatus(msg.ucStatus);
                }
                // 设置物品属性
                pItem.SetOwnerID(msg.idOwner);
                pItem.SetOwnMonopolyType(msg.ucFlag);
                if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    pItem.Amount = msg.usAmount;		// 物品数量
                    pItem.AmountLimit = msg.usAmountLimit;	// 物品最大数量
                    pItem.SetStatus(msg.ucStatus);	// 物品状态
                    pItem.SetGem1(msg.ucGem1);		// Gem1类型
                    pItem.SetGem2(msg.ucGem2);		// Gem2类型
                    pItem.SetGem3Info(msg.ucGem3, msg.dwProgress); // Gem3类型
                    pItem.SetExtraAdditionInfo(msg.nExtraAddi); // 额外等级信息
                    pItem.SetMagic1(msg.ucMagic1);	// Magic1类型
                    pItem.SetMagic2(msg.ucMagic2);	// Magic2类型
                    pItem.SetMagic3(msg.ucMagic3);	// Magic3类型
                    pItem.SetGemAtkType(msg.dwGemAtkType);//BOSS类型宝石伤害类型
                    pItem.SetWarGhostExp(msg.dwWarGhostExp); //炎战魄祭炼值
                    pItem.SetAvailabeTime(msg.dwAvailabeTime);
                    if (pItem.m_uMaxDeadLineTime < (long)(msg.unActiveTime * 60))
                    {
                        pItem.m_uMaxDeadLineTime = (int)(msg.unActiveTime) * 60;
                    }
                    pItem.InitDeadLineInfo((int)(msg.unActiveTime));
                    if (pItem.IsTrump())
                    {
                        pItem.SetTrumpAdditionCurExp(msg.nData);
                    }
                    else
                    {
                        pItem.SetMonsterGrow(msg.nData);	// 物品数据
                    }
                    pItem.SetEquipmentLockedStatus(msg.dwLocked);
                    pItem.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                    pItem.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                    pItem.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                    pItem.SetItemEudmonAttack4(msg.ucEudemonAttack4);
                    pItem.SetItemSpecialEffect(msg.ucSpecialEffect);
                }
                pItem.SetReqGod(msg.dwType);

                // Both blocks assign the same nData, so every bag item gets Data whether or not a
                // forge name was sent. The name condition only decides m_strForgeName.
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG && monsterName != "")
                {
                    pItem.m_strForgeName = monsterName;
                    pItem.Data = msg.nData;
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    pItem.Data = msg.nData;
                }
                // The pigeon slot holds this item. Afterwards the item goes to ND.OpenTip with
                // null as the second argument.
                gGameManager.heroDataPool.SetPigeonItem(pItem);
                ND.OpenTip(pItem, null);
            }
            else if (msg.ucAction == (uint)eItemInfoAction.ITEMINFO_OTHERPLAYER_EQUIPMENT)
            {
                // Position 50 is the bag in the add branch. Here it returns before any item is
                // built, so only equipped positions of the other player are kept.
                if (msg.ucPosition == 50)
                {
                    return;
                }

                Item pItem = new Item();
                if (!pItem.Create(msg.id, msg.dwType))
                {
                    return;
                }
                // 根据物品类型和等级创建物品
                pItem.SetSpiritType(msg.idSpiritGem);
                string monsterName = "";
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    pItem.MonsterName = monsterName;
                    pItem.SetStatus(msg.ucStatus);
                }

                // 设置物品属性
                pItem.SetOwnMonopolyType(msg.ucFlag);
                if (pItem.GetPackageType() != ItemContainer.Type.PACKAGE_PET)
                {
                    pItem.Amount = msg.usAmount;		// 物品数量
                    pItem.AmountLimit = msg.usAmountLimit;	// 物品最大数量
                    pItem.SetStatus(msg.ucStatus);	// 物品状态
                    pItem.SetGem1(msg.ucGem1);		// Gem1类型
                    pItem.SetGem2(msg.ucGem2);		// Gem2类型
                    pItem.SetGem3Info(msg.ucGem3, msg.dwProgress); // Gem3类型
                    pItem.SetExtraAdditionInfo(msg.nExtraAddi); // 额外等级信息
                    pItem.SetMagic1(msg.ucMagic1);	// Magic1类型
                    pItem.SetMagic2(msg.ucMagic2);	// Magic2类型
                    pItem.SetMagic3(msg.ucMagic3);	// Magic3类型
                    pItem.SetGemAtkType(msg.dwGemAtkType);//BOSS类型宝石伤害类型
                    pItem.SetWarGhostExp(msg.dwWarGhostExp); //炎战魄祭炼值
                    pItem.SetAvailabeTime(msg.dwAvailabeTime);
                    if (pItem.m_uMaxDeadLineTime < (long)(msg.unActiveTime * 60))
                    {
                        pItem.m_uMaxDeadLineTime = (int)(msg.unActiveTime) * 60;
                    }
                    pItem.InitDeadLineInfo((int)(msg.unActiveTime));
                    if (pItem.IsTrump())
                    {
                        pItem.SetTrumpAdditionCurExp(msg.nData);
                    }
                    else
                    {
                        pItem.SetMonsterGrow(msg.nData);	// 物品数据
                    }
                    
                    pItem.SetEquipmentLockedStatus(msg.dwLocked);
                    pItem.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                    pItem.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                    pItem.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                    pItem.SetItemEudmonAttack4(msg.ucEudemonAttack4);
                    pItem.SetItemSpecialEffect(msg.ucSpecialEffect);
                }
                pItem.SetReqGod(msg.dwType);

                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG && monsterName != "")
                {
                    pItem.m_strForgeName = monsterName;
                    pItem.Data = msg.nData;
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                {
                    pItem.Data = msg.nData;
                }
                // 将装备设置到角色物品容器中
                if (gGameManager.heroDataPool.PlayerDummy != null)
                {
                    gGameManager.heroDataPool.PlayerDummy.SetEquipment(msg.ucPosition, pItem);
                }
                //广播消息
                MessageHelper.Broadcast(MessageName.WndPlayer, 2);
            }
            else if (msg.ucAction == (uint)eItemInfoAction.ITEMINFO_QUERY_OTHERPETITEM
                && msg.idOwner == Singleton<GameManager>.Instance.heroDataPool.PlayerDummy.m_id)
            {
                // Entered only when idOwner equals PlayerDummy.m_id, and other owners fall through
                // and are ignored. Far fewer fields are applied here: spirit type, pet name and
                // SetReqGod, with no status, amounts, gems or deadlines.
                Item pItem = new Item();
                if (!pItem.Create(msg.id, msg.dwType))
                {
                    return;
                }
                // 根据物品类型和等级创建物品
                pItem.SetSpiritType(msg.idSpiritGem);
                string monsterName = "";
                if (msg.szBufs.Count > 0)
                {
                    monsterName = StringEncodingConvert.GetUniStr(msg.szBufs[0]);
                }
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET && monsterName != "")
                {
                    pItem.MonsterName = monsterName;
                }
                // 设置物品属性
                pItem.SetReqGod(msg.dwType);
                // Position 60 fills the other player's blood-soul slot, as case 60 does for the
                // hero. The return keeps that item out of the pet item list.
                if (msg.ucPosition == 60)
                {
                    Singleton<GameManager>.Instance.heroDataPool.SetOtherPlayerBloodSoul(pItem);
                    return;
                }
                // Any other position is appended to the other player's pet items, with the
                // position itself not stored.
                Singleton<GameManager>.Instance.heroDataPool.AddOtherPlayerPetItem(pItem);
            }
        }
    }
}
