/*
 * Builds item-action requests for the game server and applies the server's item-action replies to
 * the local hero data. Each sender fills a CppMsg.CppMsgItem with an eAction code and sends it
 * through the CppMsgSender singleton on the _CppMsg_GameServer_ITEM channel. The pet-feeding
 * helpers first look an item up in heroDataPool and send nothing when it is missing. Replies reach
 * HandleStructMsg once RegisterHandler has bound it under id 1009. It updates heroDataPool or
 * petMgr, then broadcasts UI refresh messages.
 */
using UnityEngine;

using CppInterface;

namespace Network.StructMsg
{
	public class MsgItem
	{
		/// <summary>
		/// Action codes carried in usAction. An entry without an explicit value continues from the
		/// one before it, so ITEMACT_USE is 4 and ITEMACT_QUERYMONEYSAVED is 9. The booth entries
		/// after ITEMACT_BOOTH_REMOTE_QUERY run from 115 to 118. Some codes, such as
		/// ITEMACT_EUDEMON_EVOLVE and ITEMACT_EUD_FEEDING_EXPSPAR, are both sent by the helpers
		/// below and handled in HandleStructMsg.
		/// </summary>
		public enum eAction
		{
			ITEMACT_BUY = 1,
			ITEMACT_DROP = 3,
			ITEMACT_USE,
			ITEMACT_COMBINEITEM = 8,
			ITEMACT_QUERYMONEYSAVED,
			ITEMACT_SYNCHRO_AMOUNT = 25,
			ITEMACT_EUDEMON_EVOLVE = 28,//q宠兽进化
			ITEMACT_EUDEMON_EVOLVE2 = 33,//q宠兽进化
			ITEMACT_EUD_FEEDING_BY_EMONEY = 101,   
			ITEMACT_EUD_FEEDING_BY_GIFT_ITEM = 103,//c用物品L值
			ITEMACT_FEEDING_BY_GIFT_ITEM_SUC = 104,//用物品L值成功
			ITEMACT_FEEDING_EXPSPAR_SUC = 55,      //饲养经验球成功
			ITEMACT_EXPBALL_USETIMES = 62,         //使用经验球的次数
			ITEMACT_EXPBALL_USE_EVERYWHERE = 63,   //身上提速经验球
			ITEMACT_EUD_FEEDING_EXPSPAR = 54,      //饲养宠物
			ITEMACT_CALL_EUDEMON = 31,//召宠兽
			ITEMACT_KILL_EUDEMON = 32,//放生宠兽
			ITEMACT_BOOTH_REMOTE_QUERY = 114,
			ITEMACT_BOOTH_REMOTE_QUERY_NEXT,
			ITEMACT_BOOTH_BUY_REMOTE,
			ITEMACT_BOOTH_DEL_REMOTE,
			ITEMACT_BOOTH_REMOTE_QUERY_AGAIN,
			ITEMACT_BOOTH_REMOTE_QUERY_PRE = 148
		};

		/// <summary>
		/// Values sent in usFlag by the feeding helpers. Only FFMT_DEMON_MONSTER (2) is ever chosen
		/// explicitly; any other item leaves the flag at 0.
		/// </summary>
		public enum FEED_FOOD_MONSTER_TYPE
		{
			FFMT_NORMAL_MONSTER = 0,
			FFMT_GOD_MONSTER,
			FFMT_DEMON_MONSTER
		};

		//4.6 乙工擞坞萑氲
		public enum BUTITEM_WAY
		{
			/// <summary>
			/// Values for ucBuyItemWay, passed as nBuyType to CreateBuyItemAndSend, whose default
			/// of 0 equals BUYITEM_WAY_DEFAULT.
			/// </summary>
			BUYITEM_WAY_DEFAULT = 0,//默认调用
			BUYITEM_WAY_USER_BITCHHATCH_PACKAGE = 1,//用户批量补到背包
			BUYITEM_WAY_SECRETSHOP = 2,//拍mj商店
			BUYITEM_WAY_SECRET_SHOP = 3,//拍mj商店
		};

		public static void RegisterHandler()
		{
			// Binds HandleStructMsg as the typed handler for incoming message id 1009 on the
			// receiver's handler manager.
			MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgItem>(1009, (HandleMsgDelegate<CppMsg.CppMsgItem>)HandleStructMsg);
		}

		//q宠兽晋
		public static void EvoluveEudemon(uint idPetItem,uint nMode)
		{
			// The pet item id goes in id and nMode in dwData. A reply carrying either evolve code
			// is handled in HandleStructMsg.
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = idPetItem;
			msg.dwData = nMode;
			msg.usAction = (uint)MsgItem.eAction.ITEMACT_EUDEMON_EVOLVE;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//c用礼物L值
		public static void FeedEudByGift(uint idPetItem, uint idItem)
		{
			// Unlike the other feeding helpers, this looks up the gift item idItem rather than the
			// pet. When the item is not in the hero's pool it shows a notice and returns.
			GameManager manager = Singleton<GameManager>.Instance as GameManager;
			Item item = manager.heroDataPool.GetItem(idItem);
			if(manager.heroDataPool.GetItem(idItem) == null)
			{
				ND.ADD_MSG("物品不存在");
				return;
			}

			// The flag becomes 2 for a demon gift item, otherwise it stays 0. The request carries
			// 1 in id, the gift item id in dwData and the pet in idTarget.
			uint nType = 0;
			if (item != null)
			{
				if (item.IsDemonItem()) {
					nType = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_DEMON_MONSTER;
				}
				CreateForUseItem(1, idItem, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_BY_GIFT_ITEM, idPetItem,nType);
			}
		}

		//用金瞥L值
		public static void FeedEudByEmoney(uint idPetItem,uint nType)
		{
			// Here the pet item is looked up, and its demon status chooses the flag. nType goes in
			// dwData with 1 in id, and nothing is sent if the pet is not in the pool.
			Item item = (Singleton<GameManager>.Instance as GameManager).heroDataPool.GetItem(idPetItem);
			uint bType = 0;
			if (item != null)
			{
				if (item.IsDemonItem())
				{
					bType = (uint)FEED_FOOD_MONSTER_TYPE.FFMT_DEMON_MONSTER;
				}
				CreateForUseItem(1, nType, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_BY_EMONEY, idPetItem,bType);
			}
		}
		
		//经验球L值
		public static void FeedEudByExpBall(uint idPetItem,uint idItem)
		{
			// The ball item id goes in id and 1 in dwData, the reverse of the gift and emoney
			// helpers. The flag is always 0, and nothing is sent without the pet.
			Item item = (Singleton<GameManager>.Instance as GameManager).heroDataPool.GetItem(idPetItem);
			uint bType = 0;
			if (item != null)
			{
				CreateForUseItem(idItem, 1, (uint)MsgItem.eAction.ITEMACT_EXPBALL_USE_EVERYWHERE, idPetItem,bType);
			}
		}

		//晶L值
		public static void FeedEudByCrystal(uint idPetItem,uint idItem,bool bQuery = true)
		{
			// bQuery only changes dwData: 0 when true (the default) and 1 when false. Both forms
			// send ITEMACT_EUD_FEEDING_EXPSPAR, and the handler's case for that code stores its
			// counters in petMgr.
			Item item = (Singleton<GameManager>.Instance as GameManager).heroDataPool.GetItem(idPetItem);
			uint bType = 0;
			if (item != null)
			{
				if(bQuery)
				{
					CreateForUseItem(idItem, 0, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_EXPSPAR, idPetItem, bType);
				}
				else
				{
					CreateForUseItem(idItem, 1, (uint)MsgItem.eAction.ITEMACT_EUD_FEEDING_EXPSPAR, idPetItem, bType);
				}
			}
		}

		//使用物品恿Ｊ
		public static void CreateForUseItem(uint id,uint data,uint action,uint idTarget,  uint usFlag)
		{
			// Shared builder for the feeding helpers. Each argument maps directly onto one message
			// field, and the message is sent at once.
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = id;
			msg.dwData = data;
			msg.usAction = action;
			msg.idTarget = idTarget;
			msg.usFlag = usFlag;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//使用经验球 1  : 增加经验球使用时间
		public static void ExpBallUseTime(uint idPetItem)
		{
			Item item = (Singleton<GameManager>.Instance as GameManager).heroDataPool.GetItem(idPetItem);
			if (item != null)
			{
				// Only idTarget and the action are set. The ITEMACT_EXPBALL_USETIMES reply later
				// copies three feeding counters back onto this pet item.
				CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
				msg.idTarget = idPetItem;
				msg.usAction = (uint)MsgItem.eAction.ITEMACT_EXPBALL_USETIMES;
				MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
			}
		}

		public static void CombinItem(uint idItemSource, uint idItemTarge)
		{
			// The source item travels in id and the target item in dwData.
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = idItemSource;
			msg.dwData = idItemTarge;
			msg.usAction = (uint)MsgItem.eAction.ITEMACT_COMBINEITEM;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//查询者物品列表
		public static void QueryRemoteBoothByNum(uint nNum,bool bRepeat)
		{
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			// id is the hero's own user id cast to uint, and nNum goes in dwData.
			msg.id = (uint)(Singleton<GameManager>.Instance as GameManager).heroDataPool.HeroUserId;
			msg.dwData = nNum;
			msg.usFlag = 0;
			// bRepeat picks ITEMACT_BOOTH_REMOTE_QUERY_AGAIN (118) instead of
			// ITEMACT_BOOTH_REMOTE_QUERY (114).
			msg.usAction = (uint)(bRepeat ? MsgItem.eAction.ITEMACT_BOOTH_REMOTE_QUERY_AGAIN : MsgItem.eAction.ITEMACT_BOOTH_REMOTE_QUERY);
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//请求更上一批摊位物品的协议
		public static void QueryRemotePreBooth()
		{
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = (uint)(Singleton<GameManager>.Instance as GameManager).heroDataPool.HeroUserId;
			// Paging is relative to the booth currently shown, whose id goes in dwData.
			// boothData.currentBooth must therefore be set before this or QueryRemoteNextBooth is
			// called.
			msg.dwData = (Singleton<GameManager>.Get() as GameManager).heroDataPool.boothData.currentBooth.GetID();
			msg.usFlag = 0;
			msg.usAction = (uint)MsgItem.eAction.ITEMACT_BOOTH_REMOTE_QUERY_PRE;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}
		
		//请求更新一批摊位物品的协议
		public static void QueryRemoteNextBooth()
		{
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = (uint)(Singleton<GameManager>.Instance as GameManager).heroDataPool.HeroUserId;
			msg.dwData = (Singleton<GameManager>.Get() as GameManager).heroDataPool.boothData.currentBooth.GetID();
			msg.usFlag = 0;
			// Same layout as QueryRemotePreBooth; only the action code differs.
			msg.usAction = (uint)MsgItem.eAction.ITEMACT_BOOTH_REMOTE_QUERY_NEXT;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//查询金瞥
		public static void QueryMoney()
		{
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			// The fixed id and the zero fields are sent as they stand. The ITEMACT_QUERYMONEYSAVED
			// reply case rebuilds the balance from two halves.
			msg.id = 1980;
			msg.dwData = 0;
			msg.usFlag = 0;
			msg.usAction = (uint)MsgItem.eAction.ITEMACT_QUERYMONEYSAVED;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//通用:
		public static void CreateBuyItemAndSend(uint id,uint data,uint nAction ,uint nNum,uint nBuyType = 0,uint nPayType = 1,uint nPrice = 0)
		{
			// Generic purchase request. nNum, nBuyType, nPayType and nPrice fill the purchase
			// fields, and the defaults send buy way 0, pay type 1 and price 0.
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = id;
			msg.dwData = data;
			msg.usAction = nAction;
			msg.usBuyItemNumber = nNum;
			msg.ucBuyItemWay = nBuyType;
			msg.ucPayType = nPayType;
			msg.nPrice = nPrice;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		//摊位可绱
		public static void CreateBoothItemBuyAndSend(uint id,uint dwPrice,uint nPriceType,uint idNpc,uint nAction,uint nAmount)
		{
			// Booth purchases reuse general fields instead of the purchase fields. The price goes
			// in idTarget, the price type in usPosX, the NPC id in usPosY and the amount in
			// usApplyPosX.
			CppMsg.CppMsgItem msg = new CppMsg.CppMsgItem();
			msg.id = id;
			msg.idTarget = dwPrice;
			msg.usPosX = nPriceType;
			msg.usPosY = idNpc;
			msg.usAction = nAction;
			msg.usApplyPosX = nAmount;
			MySingleton<CppMsgSender>.Instance.Send(msg, CppInterface.CppMsgId._CppMsg_GameServer_ITEM);
		}

		/// <summary>
		/// Dispatches on usAction and ignores codes without a case, including the booth and buy
		/// codes. Most cases look the item up first; when it is not in the hero's pool they change
		/// no state and broadcast nothing.
		/// </summary>
		private  static void HandleStructMsg(CppMsg.CppMsgItem msg)
		{
			GameManager gmInst = Singleton<GameManager>.Instance as GameManager;

			Item item = null;			
			MsgItem.eAction action = (MsgItem.eAction)msg.usAction;
			
			switch(action)
			{
				case MsgItem.eAction.ITEMACT_DROP:
					{
						item = gmInst.heroDataPool.GetItem(msg.id);
						if(item != null)
						{
							Debug.Log(item.m_ItemInfo.szName);
							// After logging its name, the item is removed from the pool. The bag
							// view and the pet package's brood window are then refreshed.
							gmInst.heroDataPool.DelItemById(msg.id);

							MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 0);

							GameMonsterPackageMain.NoticeInfo info = new GameMonsterPackageMain.NoticeInfo();
							info.nType = GameMonsterPackageMain.FlushType.Flush_WndBrood;
							MessageHelper.Broadcast<GameMonsterPackageMain.NoticeInfo>(MessageName.MonsterPackage, info);
						}
					}
					break;
				case MsgItem.eAction.ITEMACT_EUDEMON_EVOLVE:
				case MsgItem.eAction.ITEMACT_EUDEMON_EVOLVE2:
					{
						item = gmInst.heroDataPool.GetItem(msg.id);
						if(item != null)
						{
							// Shows text 30088 with the pet's name, then resets the merge dialog
							// and refreshes the pet package.
							ND.ADD_MSG(30088,item.MonsterName);

							MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo();
							info.nType = MonsterMergeDlg.FlushType.FLush_Init;
							MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, info);

							GameMonsterPackageMain.NoticeInfo info1 = new GameMonsterPackageMain.NoticeInfo();
							info1.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
							MessageHelper.Broadcast<GameMonsterPackageMain.NoticeInfo>(MessageName.MonsterPackage,info1);
						}
					}
					break;
				case MsgItem.eAction.ITEMACT_EXPBALL_USETIMES:
					{
						item = gmInst.heroDataPool.GetItem(msg.idTarget);
						if(item != null)
						{
							// The reply reuses its counter fields: u4UsedTimes holds the normal
							// count, u8UpLevNum the god count and u20ExpPrecent the demon count.
							// No UI refresh is broadcast in this case.
							item.MonsterFeedTimes = msg.u4UsedTimes;
							item.GodMonsterFeedTimes = msg.u8UpLevNum;
							item.DemonMonsterFeedTimes = msg.u20ExpPrecent;
						}
					}
					break;
				case MsgItem.eAction.ITEMACT_EUD_FEEDING_EXPSPAR:
					{
						// This case is not tied to an item. The counts are stored on petMgr, then
						// the merge dialog's feeding view and the pet package are refreshed.
						gmInst.petMgr.m_idFeedingTimes = msg.u4UsedTimes;
						gmInst.petMgr.m_usUpLevNum = msg.u8UpLevNum;
						
						MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo();
						info.nType = MonsterMergeDlg.FlushType.FLush_FeedingExpSpar;
						MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, info);
						
						GameMonsterPackageMain.NoticeInfo info1 = new GameMonsterPackageMain.NoticeInfo();
						info1.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
						MessageHelper.Broadcast<GameMonsterPackageMain.NoticeInfo>(MessageName.MonsterPackage, info1);
					}
					break;
				case MsgItem.eAction.ITEMACT_FEEDING_BY_GIFT_ITEM_SUC:
					{
						item = gmInst.heroDataPool.GetItem(msg.idTarget);
						if(item != null)
						{
							// msg.id selects which counter to update. Values 1 and 2 write the
							// normal count from u4UsedTimes, and 3 writes the demon count from
							// u20ExpPrecent. Any other value updates no counter but still shows
							// the notice and refreshes.
							switch(msg.id)
							{
							case 1:
							case 2:
								item.MonsterFeedTimes = msg.u4UsedTimes;
								break;
							case 3:
								item.DemonMonsterFeedTimes = msg.u20ExpPrecent;
								break;
							}

							// A nonzero u8UpLevNum selects text 30087; zero selects 30086.
							if (msg.u8UpLevNum > 0)
							{
								ND.ADD_MSG(30087, item.MonsterName);
							}
							else
							{
								ND.ADD_MSG(30086, item.MonsterName);
							}

							MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo();
							info.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
							MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, info);

							GameMonsterPackageMain.NoticeInfo info1 = new GameMonsterPackageMain.NoticeInfo();
							info1.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
							MessageHelper.Broadcast<GameMonsterPackageMain.NoticeInfo>(MessageName.MonsterPackage,info1);
						}
					}
					break;
				case MsgItem.eAction.ITEMACT_FEEDING_EXPSPAR_SUC:
					{
						item = gmInst.heroDataPool.GetItem(msg.id);
						if(item != null)
						{
							// usFlag picks the counter, which is always read from u4UsedTimes: 0
							// for normal, 1 for god and 2 for demon, matching
							// FEED_FOOD_MONSTER_TYPE. Other flags skip the update but keep the
							// notice and the refreshes.
							if(msg.usFlag == 0)
							{
								item.MonsterFeedTimes = msg.u4UsedTimes;
							}
							else if(msg.usFlag == 2)
							{
								item.DemonMonsterFeedTimes = msg.u4UsedTimes;
							}
							else if(msg.usFlag == 1)
							{
								item.GodMonsterFeedTimes = msg.u4UsedTimes;
							}
							ND.ADD_MSG(30086, item.MonsterName);

							MonsterMergeDlg.NoticeInfo info = new MonsterMergeDlg.NoticeInfo();
							info.nType = MonsterMergeDlg.FlushType.Flush_PetPackage;
							MessageHelper.Broadcast<MonsterMergeDlg.NoticeInfo>(MessageName.MonsterMergeEx, info);

							GameMonsterPackageMain.NoticeInfo info1 = new GameMonsterPackageMain.NoticeInfo();
							info1.nType = GameMonsterPackageMain.FlushType.Flush_PetPackage;
							MessageHelper.Broadcast<GameMonsterPackageMain.NoticeInfo>(MessageName.MonsterPackage,info1);
						}
					}
					break;
				case MsgItem.eAction.ITEMACT_SYNCHRO_AMOUNT:
					{
						item = gmInst.heroDataPool.GetItem(msg.id);
						if(item != null)
						{
							// Overwrites the stack amount with dwData and refreshes only the bag
							// view.
							item.Amount = msg.dwData;
							MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 0);
						}
					}
					break;	
				case MsgItem.eAction.ITEMACT_QUERYMONEYSAVED:
					{
						// Rebuilds the balance with idTarget as the high half and dwData as the
						// low half. For example, idTarget 1 and dwData 5 give (1 << 32) + 5 =
						// 4294967301. The shift is done on the long, so the high half is kept.
						long oldMoney = msg.idTarget;
						oldMoney <<= 32;
						oldMoney += msg.dwData;
						gmInst.heroDataPool.m_dwMoney = oldMoney;
						MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, 2);
					}
					break;
			}
		}
	}
}
