/*
 * Caches the score and points data the main scene gets from the server: the score mall items,
 * consignee addresses, role info per account, map costs, lottery results and sign-in chest
 * results. Network handlers feed it through the Update methods, and dialogs read it back through
 * the getters and public fields. The shop keeps two lists. UpdateScoreMallShopItem fills the full
 * list, and MakeShopScoreAbleItemsList then copies out the items that can be bought with
 * iTotalIntegral, so it must run after both the items and the total are set. Each shop getter
 * takes a flag that picks which list to read. ClearAll resets the whole cache.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using NetMsg;
using AppLogic.MainScene.ScoreMall;
using AppLogic.MainScene.LotteryMap;
using AppLogic.MainScene.SignIn;

namespace AppLogic.MainScene.Integral
{
    public class IntegralData
    {
        /// <summary>
        /// Threshold for the affordable list. Changing it does not rebuild that list;
        /// MakeShopScoreAbleItemsList or ShopScoreAbleItemsListCleanUp must run afterwards.
        /// </summary>
        public long iTotalIntegral;
        public long iIntegralHeaven;
        public ConsigneeVirtualData debugCVData;

		public ServerScrollerData cachedServerData;
		
        public RoleInfoXml cachedTempRoleInfo;
        public ScoreMallShopItemData cachedShopItemData;

        public Dictionary<string, RoleInfoXml> dicRoleInfoXml;// key passportName  value RoleInfoXml
			
		public const int CountPerPageQueryIntegralShopItem = 8;
        public int iMallTotalPage;
        public Dictionary<long,ConsigneeRealData> dicConsigneeReal;
        public Dictionary<long, ConsigneeVirtualData> dicConsigneeVirtual;
        /// <summary>
        /// Full mall list in arrival order, with at most one entry per idItem when filled through
        /// UpdateScoreMallShopItem. It is null until the first item arrives.
        /// </summary>
        private List<ScoreMallShopItemData> m_shopItemsList;
        /// <summary>
        /// Affordable subset that shares object references with m_shopItemsList at build time.
        /// Because UpdateScoreMallShopItem replaces entries with new objects, this list keeps the
        /// old objects until it is rebuilt.
        /// </summary>
        private List<ScoreMallShopItemData> m_shopScoreAbleItemsList;
        private bool m_isConsigneeRealDataReceived = false;
        private bool m_isConsigneeVirtualDataReceived = false;
        public Dictionary<uint, IntegralMapData> dicMapInfo;
        public LotteryResultData lotResultData;
        public LoginChestData loginChestData;
        public QueryCheatData queryChestData;
        public OpenChestData openChestData;

        public bool IsConsigneeRealDataReceived
        {
            get { return m_isConsigneeRealDataReceived; }
        }

        public bool IsConsigneeVirtualDataReceived
        {
            get { return m_isConsigneeVirtualDataReceived; }
        }

        /// <summary>
        /// Appends a random item for testing. The int Random.Range excludes its maximum, so idItem
        /// falls in 1000..1999. Unlike UpdateScoreMallShopItem, it does not check for an existing
        /// idItem, so duplicates can occur.
        /// </summary>
        public void AddTestRealItem()
        {
            if (m_shopItemsList == null)
            {
                m_shopItemsList = new List<ScoreMallShopItemData>();
            }
            
            ScoreMallShopItemData data = new ScoreMallShopItemData();
            data.idItem = (uint)Random.Range(1000, 2000);
            data.iPageIndex = 0;
            data.integral = Random.Range(1, 1000);
            data.itemCount = Random.Range(100, 200);
            data.persionalRemainCount = Random.Range(1, 100);
            data.personalItemCount = Random.Range(100, 200);
            data.personalResetType = 1;
            data.remainCount = Random.Range(1, 100);
            data.resetType = 1;
            data.type = 1;
            m_shopItemsList.Add(data);
        }

        public ScoreMallShopItemData GetShopItemByIdItem(uint uid, bool isEnoughScoreItemCheck)
        {
            if (isEnoughScoreItemCheck)
            {
                if (m_shopScoreAbleItemsList == null)
                {
                    return null;
                }

                // Find returns the first item with a matching idItem, or null if there is none.
                return m_shopScoreAbleItemsList.Find((item) => { return uid == item.idItem; });
            }
            else
            {
                if (m_shopItemsList == null)
                {
                    return null;
                }

                return m_shopItemsList.Find((item) => { return uid == item.idItem; });
            }
        }

        public ScoreMallShopItemData GetShopItemByIndex(int idx, bool isEnoughScoreItemCheck)
        {
            if (isEnoughScoreItemCheck)
            {
                // An index at or past the end returns null instead of throwing.
                if (m_shopScoreAbleItemsList == null || idx >= m_shopScoreAbleItemsList.Count)
                {
                    return null;
                }
                return m_shopScoreAbleItemsList[idx];
            }
            else
            {
                if (m_shopItemsList == null || idx >= m_shopItemsList.Count)
                {
                    return null;
                }
                return m_shopItemsList[idx];
            }
        }

        public int GetShopItemsCount(bool isEnoughScoreItemCheck)
        {
            if (isEnoughScoreItemCheck)
            {
                if (m_shopScoreAbleItemsList == null)
                {
                    return 0;
                }

                return m_shopScoreAbleItemsList.Count;
            }
            else
            {
                if (m_shopItemsList == null)
                {
                    return 0;
                }

                return m_shopItemsList.Count;
            }
        }

        public bool CheckIsLastItemInItemListByIdItem(uint idItem, bool isEnoughScoreItemCheck)
        {
            bool isLastOne = false;
            if (isEnoughScoreItemCheck)
            {
                // Returns true only when the first item with this idItem is the final element.
                // When nothing matches, it returns false.
                ScoreMallShopItemData item = m_shopScoreAbleItemsList.Find((t) => {return t.idItem == idItem;});
                if (item != null && m_shopScoreAbleItemsList.IndexOf(item) == m_shopScoreAbleItemsList.Count - 1)
                {
                    isLastOne = true;
                }
            }
            else
            {
                ScoreMallShopItemData item = m_shopItemsList.Find((t) => { return t.idItem == idItem;});
                if (item != null && m_shopItemsList.IndexOf(item) == m_shopItemsList.Count - 1)
                {
                    isLastOne = true;
                }
            }
            return isLastOne;
        }

        /// <summary>
        /// Sets the collections to null rather than just emptying them, so the getters afterwards
        /// report null or 0 until new data arrives. debugCVData and iMallTotalPage are left as they
        /// are.
        /// </summary>
        public void ClearAll()
        {
            if (dicConsigneeReal != null)
            {
                dicConsigneeReal.Clear();
                dicConsigneeReal = null;
            }
            if (dicConsigneeVirtual != null)
            {
                dicConsigneeVirtual.Clear();
                dicConsigneeVirtual = null;
            }
            if (m_shopItemsList != null)
            {
                m_shopItemsList.Clear();
                m_shopItemsList = null;
            }
            if (m_shopScoreAbleItemsList != null)
            {
                m_shopScoreAbleItemsList.Clear();
                m_shopScoreAbleItemsList = null;
            }
            dicRoleInfoXml = null;
            cachedTempRoleInfo = null;

            if (dicMapInfo != null)
            {
                dicMapInfo.Clear();
                dicMapInfo = null;
            }
            if (lotResultData != null)
            {
                lotResultData = null;
            }

            if (loginChestData != null)
            {
                loginChestData = null;
            }

            if (queryChestData != null)
            {
                queryChestData = null;
            }

            if (openChestData != null)
            {
                openChestData = null;
            }


            iTotalIntegral = 0;
            iIntegralHeaven = 0;
            m_isConsigneeRealDataReceived = false;
            m_isConsigneeVirtualDataReceived = false;

            cachedServerData = null;
            cachedShopItemData = null;
            // -1 is both the initial value and the cleared value of these ids.
            cachedVirtualId = -1;
            cachedRealId = -1;
            debugVirtualId = -1;
        }

        /// <summary>
        /// Builds a fresh item from the message. An item with the same idItem is replaced in place,
        /// keeping its position; otherwise the item is appended. A null message changes nothing.
        /// </summary>
        public void UpdateScoreMallShopItem(IntegralShopItem shopItemMsg, int pageIndex)
        {
            if (shopItemMsg == null)
            {
                return;
            }

            ScoreMallShopItemData data = new ScoreMallShopItemData();
            data.idItem = (uint)(shopItemMsg.idItem);
            data.integral = shopItemMsg.integral;
            data.remainCount = shopItemMsg.remainCount;
            data.type = shopItemMsg.type;
            data.persionalRemainCount = shopItemMsg.persionalRemainCount;
            data.resetType = shopItemMsg.resetType;
            data.personalResetType = shopItemMsg.persionalResetType;
            data.itemCount = shopItemMsg.itemCount;
            data.personalItemCount = shopItemMsg.persionalItemCount;
            data.iPageIndex = pageIndex;
            if (m_shopItemsList == null)
            {
                m_shopItemsList = new List<ScoreMallShopItemData>();
            }
            int findIdx = m_shopItemsList.FindIndex(t => t.idItem == data.idItem);
            if (findIdx >= 0)
            {
                m_shopItemsList[findIdx] = data;
                return;
            }
            m_shopItemsList.Add(data);
        }

        /// <summary>
        /// Removes items in place using the same test as MakeShopScoreAbleItemsList. It only
        /// removes: items that become affordable after iTotalIntegral rises are not added back
        /// without a rebuild.
        /// </summary>
        public void ShopScoreAbleItemsListCleanUp()
        {
            if (m_shopScoreAbleItemsList == null || m_shopScoreAbleItemsList.Count == 0)
            {
                return;
            }

            // Enumerates a ToArray copy so that Remove on the live list does not break the
            // enumeration.
            foreach (ScoreMallShopItemData data in m_shopScoreAbleItemsList.ToArray())
            {
                if (data.integral > iTotalIntegral || data.persionalRemainCount <= 0 || data.remainCount <= 0)
                {
                    m_shopScoreAbleItemsList.Remove(data);
                }
            }
        }

        /// <summary>
        /// Rebuilds the affordable list from the full list. An empty or null source sets it to
        /// null, so GetShopItemsCount(true) returns 0.
        /// </summary>
        public void MakeShopScoreAbleItemsList()
        {
            if (m_shopItemsList == null || m_shopItemsList.Count == 0)
            {
                m_shopScoreAbleItemsList = null;
                return;
            }

            if (m_shopScoreAbleItemsList == null)
            {
                m_shopScoreAbleItemsList = new List<ScoreMallShopItemData>();
            }
            else
            {
                m_shopScoreAbleItemsList.Clear();
            }

            for (int i = 0; i < m_shopItemsList.Count; i++)
            {
                ScoreMallShopItemData itemData = m_shopItemsList[i];
                // Example: with iTotalIntegral 500, an item costing 500 with both remaining counts
                // above 0 is kept. An item costing 501, or one with either count at 0, is skipped.
                if (itemData.integral <= iTotalIntegral && itemData.persionalRemainCount > 0 && itemData.remainCount > 0)
                {
                    m_shopScoreAbleItemsList.Add(itemData);
                }
            }
        }

        public void UpdateConsigneeRealItem(IntegralConsigneeReal msgItem)
        {
            if (msgItem == null)
            {
                return;
            }

            // Keyed by id, so a later message with the same id overwrites the earlier address.
            ConsigneeRealData crData = new ConsigneeRealData();

            crData.id = msgItem.id;
            crData.name = msgItem.name;
            Encoding.Unicode.GetBytes(msgItem.name);
            crData.phone = msgItem.phone;
            crData.addr = msgItem.addr;

            if (dicConsigneeReal == null)
            {
                dicConsigneeReal = new Dictionary<long, ConsigneeRealData>();
            }

            dicConsigneeReal[crData.id] = crData;
        }

        public void UpdateConsigneeVirtualItem(IntegralConsigneeVirtual msgItem)
        {
            if (msgItem == null)
            {
                return;
            }

            // Keyed by id as well; a repeated id replaces the previous entry.
            ConsigneeVirtualData crData = new ConsigneeVirtualData();
            crData.id = msgItem.id;
            crData.passport_account = msgItem.passport_account;
            crData.game_type = msgItem.game_type;
            crData.region_id = msgItem.region_id;
            crData.server_id = msgItem.server_id;

            if (dicConsigneeVirtual == null)
            {
                dicConsigneeVirtual = new Dictionary<long, ConsigneeVirtualData>();
            }

            dicConsigneeVirtual[crData.id] = crData;
        }

        public ConsigneeRealData GetConsigneeRealDataById(long id)
        {
            if (dicConsigneeReal == null)
            {
                return null;
            }

            ConsigneeRealData data;
            dicConsigneeReal.TryGetValue(id, out data);
            return data;
        }

        public ConsigneeVirtualData GetConsigneeVirtualDataById(long id)
        {
            if (dicConsigneeVirtual == null)
            {
                return null;
            }

            ConsigneeVirtualData data;
            dicConsigneeVirtual.TryGetValue(id, out data);
            return data;
        }

        public bool CheckIsConsigneeVirtualDataEmpty()
        {
            return dicConsigneeVirtual == null || dicConsigneeVirtual.Count == 0;
        }

        public bool CheckIsConsigneeRealDataEmpty()
        {
            return dicConsigneeReal == null || dicConsigneeReal.Count == 0;
        }

        public void ClearScoreMallItemsCache()
        {
            if (m_shopItemsList != null)
            {
                m_shopItemsList.Clear();
                m_shopItemsList = null;
            }
        }

        public void UpdateRoleInfoXml(string passportName, RoleInfoXml roleInfo)
        {
            // Only error-free results are stored. On an error, any earlier entry for the key
            // stays.
            if (roleInfo.iError == 0)
            {
                if (dicRoleInfoXml == null)
                {
                    dicRoleInfoXml = new Dictionary<string, RoleInfoXml>();
                }

                dicRoleInfoXml[passportName] = roleInfo;
            }
        }
		// 角色名 是玩家虚拟帐号，而不是服务器的角色昵称
        public void UpdateRoleInfoXml(RoleInfoXml roleInfo)
        {
            if (roleInfo.iError == 0)
            {
                if (dicRoleInfoXml == null)
                {
                    dicRoleInfoXml = new Dictionary<string, RoleInfoXml>();
                }

                dicRoleInfoXml[roleInfo.strAccount] = roleInfo;
            }
        }

        public RoleInfoXml GetRoleInfo(string passportName)
        {
            RoleInfoXml role = null;
            if (dicRoleInfoXml != null)
            {
                dicRoleInfoXml.TryGetValue(passportName, out role);
            }
            return role;
        }

        /// <summary>
        /// Replaces the map table with the message's maps, inserted in ascending cost order.
        /// </summary>
        public void UpdateIntegralMapData(MsgQueryIntegralMapInfoS2C msg)
        {
            if (dicMapInfo == null)
            {
                dicMapInfo = new Dictionary<uint, IntegralMapData>();
            }
            List<IntegralMapData> dataTempList = new List<IntegralMapData>();
            // Clearing first drops map ids that an older message had and this one lacks.
            dicMapInfo.Clear();
            
            for (int i = 0; i < msg.mapInfos.Count; i++)
			{
                IntegralMapData dataTemp = new IntegralMapData();
                dataTemp.mapId = msg.mapInfos[i].mapId;
                dataTemp.cost = msg.mapInfos[i].cost;
                dataTempList.Add(dataTemp); 
			}

            IntegralMapData tempData = new IntegralMapData();
            // Bubble sort that swaps only on strictly greater cost, so equal costs keep message
            // order. Example: costs 30,10,20 become 10,30,20 and then 10,20,30 in the first pass;
            // the second pass makes no swaps.
            for (int i = 0; i < dataTempList.Count - 1; i++)
            {
                for (int j = 0; j < dataTempList.Count - i - 1; j++)
                {
                    if (dataTempList[j].cost > dataTempList[j + 1].cost)
                    {
                        tempData = dataTempList[j];
                        dataTempList[j] = dataTempList[j + 1];
                        dataTempList[j + 1] = tempData;
                    }
                }
            }

            for (int i = 0; i < dataTempList.Count; i++)
            {

                // Add throws on a repeated key, so mapIds must be unique within one message.
                dicMapInfo.Add(dataTempList[i].mapId, dataTempList[i]);
            }
        }

        public void UpdateLotteryResultData(MsgIntegralLotteryS2C msg)
        {
            // One instance is reused and its fields are overwritten, so a reference taken earlier
            // sees the newest result. The three sign-in and chest methods below work the same way.
            if (lotResultData == null)
            {
                lotResultData = new LotteryResultData();
            }

            lotResultData.awardId = msg.awardId;
            lotResultData.errorCode = msg.errorCode;
            lotResultData.integral = msg.integral;
        }

        public void AwakeSignInNote(MsgLoginChestS2C msg)
        {
            if (loginChestData == null)
            {
                loginChestData = new LoginChestData();
            }

            loginChestData.errCode = msg.returnValue;
            loginChestData.curIntegral = msg.curIntegral;
            loginChestData.curSignDay = msg.curSign;
            loginChestData.chestType = msg.chestType;

        }


        public void UpdateSignInMain(MsgQueryChestS2C msg)
        {
            if (queryChestData == null)
            {
                queryChestData = new QueryCheatData();
            }
            queryChestData.errCode = msg.returnValue;
            queryChestData.totalIntegral = msg.totalIntegral;
            queryChestData.totalSign = msg.totalSign;
            queryChestData.curSignDay = msg.curSign;
            queryChestData.chestInfo = msg.chestInfo;
        }

        public void GetOpenChestResult(MsgOpenChestS2C msg)
        {
            if (openChestData == null)
            {
                openChestData = new OpenChestData();
            }

            openChestData.errCode = msg.returnValue;
            openChestData.integral = msg.integral;
            openChestData.totalIntegral = msg.totalIntegral;
        }

		/// <summary>
		/// Ids start at -1, and ClearAll sets them back to -1.
		/// </summary>
		public long debugVirtualId = -1;
        public long cachedVirtualId = -1;
        public long cachedRealId = -1;
    }
    
}
