/*
 * Applies item attribute updates from the server to an item in the hero's pool. RegisterHandler
 * binds HandleStructMsg to incoming message id 2045. The handler walks the attribute entries,
 * writes each recognised type onto the item, and refreshes the bag view when the item's package
 * type is 0.
 */
using UnityEngine;

using CppInterface;

namespace Network.StructMsg
{
	public class MsgItemAttrib
	{
		/// <summary>
		/// Pairs of names share a value, so the equipment and pet meanings of a slot are the same
		/// enum value. A case on _ITEMATTRIB_AMOUNT_LIMIT therefore also matches
		/// _ITEMATTRIB_EUDEMON_LEVEL.
		/// </summary>
		public enum eAttributeType
		{
			_ITEMATTRIB_AMOUNT		= 0, // 锻冶装备仍为数量（3～7）宠物为忠诚度
			_ITEMATTRIB_EUDEMON_FIDELITY = 0, // 锻冶装备仍为数量（3～7）宠物为忠诚度
			_ITEMATTRIB_AMOUNT_LIMIT = 1, // 锻冶装备为数量限制（3～7）宠物为等级
			_ITEMATTRIB_EUDEMON_LEVEL = 1, // 锻冶装备为数量限制（3～7）宠物为等级
			_ITEMATTRIB_WARGHOSTEXP  = 2, // 战魂转移装备仍为战魂经验
			_ITEMATTRIB_EUDEMON_LIFE = 2, // 战魂转移装备仍为战魂经验
			_ITEMATTRIB_GEMTYPE		= 3, // 宝石类型
			_ITEMATTRIB_EUDEMON_EXP	= 3, // 宠物经验
			_ITEMATTRIB_FLAG		= 4,		// flag类型属性
			
			_ITEMATTRIB_DESTRUCTSOULWEAPONTITEM = 5, // 可拆卸式宠兽装备身上的装备
			//扩展属性要小心初始化项,详情请看msgItem.cpp 里的MSG两个函数
			_ITEMATTRIB_NONE		= -1,
		};

		public enum eEUDATTRI_QUERY
		{
			EUDATTRI_QUERY_SELF = 1  // 查自己的
		};

		public static void RegisterHandler()
		{
			MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgItemAttrib>(2045, (HandleMsgDelegate<CppMsg.CppMsgItemAttrib>)HandleStructMsg);
		}

		public static void SendMsg()
		{
		}

		private static void HandleStructMsg(CppMsg.CppMsgItemAttrib msg)
		{
			GameManager gmInst = Singleton<GameManager>.Instance as GameManager;

			Item item = gmInst.heroDataPool.GetItem(msg.idItem);
			if(item != null)
			{
				// Only the first dwAttributeNum entries of setItemAttrib are read. Types 3 and 5,
				// and any value without a case, are skipped.
				for(int i = 0; i < msg.dwAttributeNum; i++)
				{
					eAttributeType query = (eAttributeType)msg.setItemAttrib[i].ucAttributeType;
					switch(query)
					{
					case eAttributeType._ITEMATTRIB_AMOUNT_LIMIT:
					{
						// Because the equipment and pet meanings share this value, the data is
						// written both as the amount limit and as the pet level. The amount case
						// does the same with fidelity.
						item.AmountLimit = msg.setItemAttrib[i].dwAttributeData;
						item.SetMonsterLev(msg.setItemAttrib[i].dwAttributeData);
					}
						break;
					case eAttributeType._ITEMATTRIB_AMOUNT:
					{
						item.Amount = msg.setItemAttrib[i].dwAttributeData;
						item.SetMonsterFidelity(msg.setItemAttrib[i].dwAttributeData);
					}
						break;
					case eAttributeType._ITEMATTRIB_WARGHOSTEXP:
					{
						item.SetWarGhostExp(msg.setItemAttrib[i].dwAttributeData);

					}
						break;
					case eAttributeType._ITEMATTRIB_FLAG:
					{
						item.SetOwnMonopolyType(msg.setItemAttrib[i].dwAttributeData);


					}
						break;
					}
				}

				// Only items whose package type is 0 trigger a bag view refresh; other items are
				// updated without a broadcast.
				if((int)item.GetPackageType() == 0)
				{
					MessageHelper.Broadcast<int>(MessageName.BGPACKAGEEx, (int)0);
				}
			}
		}
	}
}
