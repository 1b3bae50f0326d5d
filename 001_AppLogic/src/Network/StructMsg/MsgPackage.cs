/*
 * Keeps the client's storage item container in step with the game server over the package message
 * id. The three send methods build a CppMsgPackage with the same id field and the storage type,
 * and differ only in ucAction and idItem. RegisterHandler hooks HandleStructMsg to incoming
 * package messages. The handler switches on ucAction, builds Item objects from setItemInfo entries
 * into the hero's PACKAGE_STORAGE container, and broadcasts BGPACKAGEEx so listeners can refresh.
 * Item state lives in GameManager's heroDataPool, which the rest of the client shares.
 */
using ProtoBuf;
using System;
using Network.StructMsg;
using CppMsg;
using CppInterface;
using UnityEngine;

namespace Network.StructMsg
{ 
    /// <summary>
    /// All members are static, and the class keeps no state of its own; the container it fills
    /// belongs to heroDataPool.
    /// </summary>
    public class MsgPackage
    {
        /// <summary>
        /// Must run before any package message arrives, or HandleStructMsg is never called for this
        /// id.
        /// </summary>
        public static void RegisterHandler()
        {
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgPackage>((uint)CppMsgId._CppMsg_GameServer_PACKAGE, HandleStructMsg);
        }
        /// <summary>
        /// Asks for the whole storage list with action QUERYLIST (0). idItem is 0 because the
        /// request names no single item. A later incoming message with action 0 goes to the
        /// QUERYLIST case, which empties the container before refilling it.
        /// </summary>
        public static void QueryStoragePackage()
        {
            CppMsg.CppMsgPackage sendMsg = new CppMsg.CppMsgPackage();
            // All three senders set this same id value, so a change must be made in each of them.
            sendMsg.id = 1980;
            sendMsg.ucAction = (uint)actionType.MSGPACKAGE_QUERYLIST;
            sendMsg.ucType = (uint)MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE;
            sendMsg.idItem = 0;
            MySingleton<CppMsgSender>.Instance.Send(sendMsg, CppMsgId._CppMsg_GameServer_PACKAGE);
        }
        /// <summary>
        /// Sends action CHECKIN (1) for idItem with type STORAGE. The local container is not
        /// touched here; it changes only when a CHECKIN message is handled, and that case adds the
        /// item built from setItemInfo[0].
        /// </summary>
        public static void CheckInItem(uint idItem)
        {
            CppMsg.CppMsgPackage sendMsg = new CppMsg.CppMsgPackage();
            sendMsg.id = 1980;
            sendMsg.ucAction = (uint)actionType.MSGPACKAGE_CHECKIN;
            sendMsg.ucType = (uint)MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE;
            sendMsg.idItem = idItem;
            MySingleton<CppMsgSender>.Instance.Send(sendMsg, CppMsgId._CppMsg_GameServer_PACKAGE);
        }
        /// <summary>
        /// Sends action CHECKOUT (2) for idItem. Removal from the local storage container happens
        /// only in the CHECKOUT case of HandleStructMsg, keyed by the incoming msg.idItem rather
        /// than by this argument.
        /// </summary>
        public static void CheckoutItem(uint idItem)
        {
            CppMsg.CppMsgPackage sendMsg = new CppMsg.CppMsgPackage();
            sendMsg.id = 1980;
            sendMsg.ucAction = (uint)actionType.MSGPACKAGE_CHECKOUT;
            sendMsg.ucType = (uint)MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE;
            sendMsg.idItem = idItem;
            MySingleton<CppMsgSender>.Instance.Send(sendMsg, CppMsgId._CppMsg_GameServer_PACKAGE);
        }
        /// <summary>
        /// These values are cast to uint and written to or compared with ucAction, so they must
        /// match the numbers the server uses. QUERYLIST2 and QUERY_PAGE are handled here but never
        /// sent from this class.
        /// </summary>
        enum actionType
        {
            MSGPACKAGE_QUERYLIST = 0,
            MSGPACKAGE_CHECKIN = 1,
            MSGPACKAGE_CHECKOUT = 2,
            MSGPACKAGE_QUERYLIST2 = 3,
            MSGPACKAGE_QUERY_PAGE = 14,
        }
        /// <summary>
        /// These are the container kinds carried in ucType; this class only sends and checks
        /// STORAGE (10).
        /// </summary>
        enum MSGPACKAGE_TYPE
        {
            MSGPACKAGE_TYPE_NONE = 0,
            MSGPACKAGE_TYPE_STORAGE = 10,
            MSGPACKAGE_TYPE_TRUNK = 20,
            MSGPACKAGE_TYPE_CHEST = 30,
            MSGPACKAGE_TYPE_AUCTION_STORAGE = 60,
            MSGPACKAGE_TYPE_MIRAGE = 133,
        }
        /// <summary>
        /// Dispatches on ucAction. The list cases (QUERYLIST, QUERYLIST2, QUERY_PAGE) and CHECKIN
        /// rebuild each Item field by field from a setItemInfo entry, while CHECKOUT only deletes
        /// by id. Every case copies fields the same way, so a new item field has to be added to
        /// each copy block to stay consistent.
        /// </summary>
        static void HandleStructMsg(CppMsgPackage msg)
        {
            GameManager gameMng = Singleton<GameManager>.Instance;
            switch (msg.ucAction)
            {
                case (uint)actionType.MSGPACKAGE_QUERYLIST:
                    {
                        // QUERYLIST is a full list. The storage container is emptied first, so
                        // items from earlier loads or check-ins do not remain beside the new ones.
                        ItemContainer package = gameMng.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
                        package.Reset();//reset
                        // dwData is passed as the open size of the storage container, here and in
                        // QUERY_PAGE.
                        gameMng.heroDataPool.SetOpenPackageSize(msg.dwData, ItemContainer.Type.PACKAGE_STORAGE);
                        // The loop runs to usItemAmount, not setItemInfo.Count, so the message
                        // must hold at least that many entries; an index past the end would throw.
                        for (int i = 0; i < msg.usItemAmount; i++)
                        {
                            Item item = new Item();
                            // If Create fails for any entry, the handler returns at once. Items
                            // already added stay in the container, later entries are skipped, and
                            // no BGPACKAGEEx broadcast is sent.
                            if (!item.Create(msg.setItemInfo[i].idItem, msg.setItemInfo[i].idItemType))
                                return;
                            item.SetSpiritType(msg.setItemInfo[i].idSpiritGem);
                            item.SetOwnMonopolyType(msg.setItemInfo[i].ucFlag);
                            item.Amount = msg.setItemInfo[i].usAmount;
                            item.AmountLimit = msg.setItemInfo[i].usAmountLimit;
                            item.SetStatus(msg.setItemInfo[i].ucStatus);
                            item.SetGem1(msg.setItemInfo[i].ucGem1);
                            item.SetGem2(msg.setItemInfo[i].ucGem2);
                            item.SetGem3Info(msg.setItemInfo[i].ucGem3, msg.setItemInfo[i].dwProgress);
                            item.SetExtraAdditionInfo(msg.setItemInfo[i].nExtraAddi);
                            item.SetMagic1(msg.setItemInfo[i].ucMagic1);
                            item.SetMagic2(msg.setItemInfo[i].ucMagic2);
                            item.SetMagic3(msg.setItemInfo[i].ucMagic3);
                            item.SetGemAtkType(msg.setItemInfo[i].dwGemAtkType);
                            item.SetWarGhostExp(msg.setItemInfo[i].dwWarGhostExp);
							// Raises m_uMaxDeadLineTime to at least unActiveTime*60 but never
							// lowers it. For example, unActiveTime 5 gives 300, which replaces a
							// current value of 0 but not one of 400.
							if ( item.m_uMaxDeadLineTime < msg.setItemInfo[i].unActiveTime*60)
							{
								item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[i].unActiveTime * 60);
							}
							// InitDeadLineInfo receives the raw unActiveTime, not the value times
							// 60, and runs after the maximum has been adjusted.
							item.InitDeadLineInfo((int)msg.setItemInfo[i].unActiveTime );

							// nData is read by item kind: it becomes trump addition experience for
							// trump items and monster growth for all others, and it is also stored
							// as Data further down.
							if(item.IsTrump())
							{
								item.SetTrumpAdditionCurExp(msg.setItemInfo[i].nData);
							}
							else
							{
								item.SetMonsterGrow(msg.setItemInfo[i].nData);
							}

                            item.SetEquipmentLockedStatus(msg.setItemInfo[i].dwLocked);

                            item.SetItemEudmonAttack1(msg.setItemInfo[i].ucEudemonAttack1);
                            item.SetItemEudmonAttack2(msg.setItemInfo[i].ucEudemonAttack2);
                            item.SetItemEudmonAttack3(msg.setItemInfo[i].ucEudemonAttack3);
                            item.SetItemEudmonAttack4(msg.setItemInfo[i].ucEudemonAttack4);
                            item.SetItemSpecialEffect(msg.setItemInfo[i].ucSpecialEffect);

                            if (item.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                            {
                                string strName = "";
                                if (strName != "")
                                {
                                    item.m_strForgeName = strName;
                                }
                                if (item.IsExpBall() || item.IsExpCrystal())
                                    item.Data = msg.setItemInfo[i].nData;
                                else
                                    item.Data = msg.setItemInfo[i].nData;
                            }
                            // In this case Data is set for every item, whatever its package type;
                            // the CHECKIN and QUERYLIST2 cases set it only inside their
                            // PACKAGE_BAG branch.
                            item.Data = msg.setItemInfo[i].nData;
                            package.AddItem(item);
                        }
                        // Listeners get 1 after list loads (QUERYLIST, QUERYLIST2, QUERY_PAGE) and
                        // 0 after a single check-in or check-out.
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 1);
                    }
                    break;
                case (uint)actionType.MSGPACKAGE_CHECKIN:
                    // An item is built only for storage type with at least one entry, and only
                    // from setItemInfo[0]; any further entries are ignored.
                    if (msg.ucType == (uint)MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE && msg.usItemAmount > 0)
                    {
                        ItemContainer package = gameMng.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE); ;
                        Item item = new Item();
                        // A failed Create returns here, before the ND.ADD_MSG call and the
                        // broadcast below.
                        if (!item.Create(msg.setItemInfo[0].idItem, msg.setItemInfo[0].idItemType))
                            return;
                        item.SetSpiritType(msg.setItemInfo[0].idSpiritGem);
                        item.SetOwnMonopolyType(msg.setItemInfo[0].ucFlag);
                        item.Amount = msg.setItemInfo[0].usAmount;
                        item.AmountLimit = msg.setItemInfo[0].usAmountLimit;
                        item.SetStatus(msg.setItemInfo[0].ucStatus);
                        item.SetGem1(msg.setItemInfo[0].ucGem1);
                        item.SetGem2(msg.setItemInfo[0].ucGem2);
                        item.SetGem3Info(msg.setItemInfo[0].ucGem3, msg.setItemInfo[0].dwProgress);
                        item.SetExtraAdditionInfo(msg.setItemInfo[0].nExtraAddi);
                        item.SetMagic1(msg.setItemInfo[0].ucMagic1);
                        item.SetMagic2(msg.setItemInfo[0].ucMagic2);
                        item.SetMagic3(msg.setItemInfo[0].ucMagic3);
                        item.SetGemAtkType(msg.setItemInfo[0].dwGemAtkType);
                        item.SetWarGhostExp(msg.setItemInfo[0].dwWarGhostExp);
						// This applies the same never-lower deadline rule as the QUERYLIST case.
						if (item.m_uMaxDeadLineTime < msg.setItemInfo[0].unActiveTime*60)
						{
							item.m_uMaxDeadLineTime = (int)( msg.setItemInfo[0].unActiveTime * 60);
						}
						item.InitDeadLineInfo((int)msg.setItemInfo[0].unActiveTime );

						if(item.IsTrump())
						{
							item.SetTrumpAdditionCurExp(msg.setItemInfo[0].nData);
						}
						else
						{
							item.SetMonsterGrow(msg.setItemInfo[0].nData);
						}

                        item.SetEquipmentLockedStatus(msg.setItemInfo[0].dwLocked);

                        item.SetItemEudmonAttack1(msg.setItemInfo[0].ucEudemonAttack1);
                        item.SetItemEudmonAttack2(msg.setItemInfo[0].ucEudemonAttack2);
                        item.SetItemEudmonAttack3(msg.setItemInfo[0].ucEudemonAttack3);
                        item.SetItemEudmonAttack4(msg.setItemInfo[0].ucEudemonAttack4);
                        item.SetItemSpecialEffect(msg.setItemInfo[0].ucSpecialEffect);
                        if (item.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                        {
                            string strName = "";
                            if (strName != "")
                            {
                                item.m_strForgeName = strName;
                            }
                            if (item.IsExpBall() || item.IsExpCrystal())
                                item.Data = msg.setItemInfo[0].nData;
                            else
                                item.Data = msg.setItemInfo[0].nData;
                        }

                        package.AddItem(item);
                    }

                    // These two lines run whether or not the storage condition above held. A
                    // check-in message of another type, or one with no items, still calls
                    // ND.ADD_MSG(30158) and broadcasts 0.
                    ND.ADD_MSG(30158, new object[0]);
                    MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 0);
                    break;
                // There is no ucType check. msg.idItem is removed from the storage container for
                // any check-out message, and ND.ADD_MSG(30159) and broadcast 0 follow.
                case (uint)actionType.MSGPACKAGE_CHECKOUT:
                    gameMng.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE).DelItemById(msg.idItem);
                    ND.ADD_MSG(30159, new object[0]);
                    MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 0);
                    break;
                // Unlike QUERYLIST, this case neither resets the container nor updates the open
                // size, so its entries are appended to what is already stored.
                case (uint)actionType.MSGPACKAGE_QUERYLIST2:
                    {
                        ItemContainer package = gameMng.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE); ;
                        for (int i = 0; i < msg.usItemAmount; i++)
                        {
                            Item item = new Item();
                            if (!item.Create(msg.setItemInfo[i].idItem, msg.setItemInfo[i].idItemType))
                                return;
                            item.SetSpiritType(msg.setItemInfo[i].idSpiritGem);
                            item.SetOwnMonopolyType(msg.setItemInfo[i].ucFlag);
                            item.Amount = msg.setItemInfo[i].usAmount;
                            item.AmountLimit = msg.setItemInfo[i].usAmountLimit;
                            item.SetStatus(msg.setItemInfo[i].ucStatus);
                            item.SetGem1(msg.setItemInfo[i].ucGem1);
                            item.SetGem2(msg.setItemInfo[i].ucGem2);
                            item.SetGem3Info(msg.setItemInfo[i].ucGem3, msg.setItemInfo[i].dwProgress);
                            item.SetExtraAdditionInfo(msg.setItemInfo[i].nExtraAddi);
                            item.SetMagic1(msg.setItemInfo[i].ucMagic1);
                            item.SetMagic2(msg.setItemInfo[i].ucMagic2);
                            item.SetMagic3(msg.setItemInfo[i].ucMagic3);
                            item.SetGemAtkType(msg.setItemInfo[i].dwGemAtkType);
                            item.SetWarGhostExp(msg.setItemInfo[i].dwWarGhostExp);
							if (item.m_uMaxDeadLineTime < msg.setItemInfo[i].unActiveTime*60)
							{
								item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[i].unActiveTime * 60);
							}
							item.InitDeadLineInfo((int)msg.setItemInfo[i].unActiveTime );

							if(item.IsTrump())
							{
								item.SetTrumpAdditionCurExp(msg.setItemInfo[i].nData);
							}
							else
							{
								item.SetMonsterGrow(msg.setItemInfo[i].nData);
							}

                            item.SetEquipmentLockedStatus(msg.setItemInfo[i].dwLocked);

                            item.SetItemEudmonAttack1(msg.setItemInfo[i].ucEudemonAttack1);
                            item.SetItemEudmonAttack2(msg.setItemInfo[i].ucEudemonAttack2);
                            item.SetItemEudmonAttack3(msg.setItemInfo[i].ucEudemonAttack3);
                            item.SetItemEudmonAttack4(msg.setItemInfo[i].ucEudemonAttack4);
                            item.SetItemSpecialEffect(msg.setItemInfo[i].ucSpecialEffect);
                            if (item.GetPackageType() == ItemContainer.Type.PACKAGE_BAG)
                            {
                                string strName = "";
                                if (strName != "")
                                {
                                    item.m_strForgeName = strName;
                                }
                                if (item.IsExpBall() || item.IsExpCrystal())
                                    item.Data = msg.setItemInfo[i].nData;
                                else
                                    item.Data = msg.setItemInfo[i].nData;
                            }

                            package.AddItem(item);
                        }
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 1);
                    }
                    break;
                // Storage pages only. This case sets the open size but does not reset the
                // container, and it looks each entry's id up through heroDataPool.GetItem before
                // building anything.
                case (uint)actionType.MSGPACKAGE_QUERY_PAGE:
                    if (msg.ucType == (uint)MSGPACKAGE_TYPE.MSGPACKAGE_TYPE_STORAGE)
                    {
                        ItemContainer package = gameMng.heroDataPool.GetItemContainer(ItemContainer.Type.PACKAGE_STORAGE);
                        gameMng.heroDataPool.SetOpenPackageSize(msg.dwData, ItemContainer.Type.PACKAGE_STORAGE);

                        for (int i = 0; i < msg.usItemAmount; i++)
                        {
                            Item item = gameMng.heroDataPool.GetItem(msg.setItemInfo[i].idItem);
                            // An item that GetItem already finds is left as it is: its fields are
                            // not refreshed from this entry and it is not added again. Only ids
                            // that are not found are built and added.
                            if (item == null)
                            {
                                item = new Item();
                                if (!item.Create(msg.setItemInfo[i].idItem, msg.setItemInfo[i].idItemType))
                                    return;
                                item.SetSpiritType(msg.setItemInfo[i].idSpiritGem);
                                item.SetOwnMonopolyType(msg.setItemInfo[i].ucFlag);
                                item.Amount = msg.setItemInfo[i].usAmount;
                                item.AmountLimit = msg.setItemInfo[i].usAmountLimit;
                                item.SetStatus(msg.setItemInfo[i].ucStatus);
                                item.SetGem1(msg.setItemInfo[i].ucGem1);
                                item.SetGem2(msg.setItemInfo[i].ucGem2);
                                item.SetGem3Info(msg.setItemInfo[i].ucGem3, msg.setItemInfo[i].dwProgress);
                                item.SetExtraAdditionInfo(msg.setItemInfo[i].nExtraAddi);
                                item.SetMagic1(msg.setItemInfo[i].ucMagic1);
                                item.SetMagic2(msg.setItemInfo[i].ucMagic2);
                                item.SetMagic3(msg.setItemInfo[i].ucMagic3);
                                item.SetGemAtkType(msg.setItemInfo[i].dwGemAtkType);
                                item.SetWarGhostExp(msg.setItemInfo[i].dwWarGhostExp);
								if (item.m_uMaxDeadLineTime < msg.setItemInfo[i].unActiveTime*60)
								{
									item.m_uMaxDeadLineTime = (int)(msg.setItemInfo[i].unActiveTime * 60);
								}
								item.InitDeadLineInfo((int)msg.setItemInfo[i].unActiveTime );

								if(item.IsTrump())
								{
									item.SetTrumpAdditionCurExp(msg.setItemInfo[i].nData);
								}
								else
								{
									item.SetMonsterGrow(msg.setItemInfo[i].nData);
								}

                                item.SetEquipmentLockedStatus(msg.setItemInfo[i].dwLocked);

                                item.SetItemEudmonAttack1(msg.setItemInfo[i].ucEudemonAttack1);
                                item.SetItemEudmonAttack2(msg.setItemInfo[i].ucEudemonAttack2);
                                item.SetItemEudmonAttack3(msg.setItemInfo[i].ucEudemonAttack3);
                                item.SetItemEudmonAttack4(msg.setItemInfo[i].ucEudemonAttack4);
                                item.SetItemSpecialEffect(msg.setItemInfo[i].ucSpecialEffect);
                                // Data is assigned directly here, with no PACKAGE_BAG check.
                                item.Data = msg.setItemInfo[i].nData;

                                package.AddItem(item);
                            }
                        }
                        // Runs after every storage page, even when usItemAmount is 0, unless a
                        // Create failure returned first.
                        MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 1);
                    }
                    break;
                // Any other action value is ignored, and no broadcast is sent.
                default:
                    break;
            }
        }
    }
}
