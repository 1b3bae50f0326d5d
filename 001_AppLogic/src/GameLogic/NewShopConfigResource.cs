/*
 * Singleton component that loads the local shop configs in Awake, for shop versions 1, 2, 3 and 5,
 * into a dictionary keyed by version. Every query goes to the config for the server's
 * currentVersionID. When that version has no config, it falls back to SHOP_VERSION_NORMAL. When
 * neither is present, a query returns null or 0, or does nothing. A config's item cache is filled
 * only by Reload, so LoadShopInfo has to run before the count or any index or type lookup returns
 * data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AppLogic;
using System;
using MyGUI.GUICtrl;
using Base;

namespace GameLogic
{
    namespace Market
    {
        public class NewShopConfigResource : MonoBehaviour
        {

            /// <summary>
            /// Set in Awake. When no instance exists, GetInstance creates a GameObject and adds
            /// this component, and Unity runs Awake during AddComponent on an active object, which
            /// loads the configs.
            /// </summary>
            public static NewShopConfigResource s_Instance;

            void Awake()
            {
                s_Instance = this;
                string filePath = "DataConfigs/NewShop.bytes";
                string filePath2 = "DataConfigs/NewShop2.bytes";
                string filePath3 = "DataConfigs/NewShop3.bytes";
                string filePath5 = "DataConfigs/NewShop5.bytes";
                // Each file has its own try block, so one failed load does not stop the others. A
                // config whose parser stayed null because its asset was not found is not added.
                try
                {
                    NewShopItemsLocalConfig config = new NewShopItemsLocalConfig(filePath, 1);
                    if (config.iniParserNewShop != null)
                        dicConfigs.Add(1, config);
                }
                catch (Exception ex)
                {
                    LogModule.LogDebug("Failed to load:{0}, Except:{1} Stack:{2} ", filePath, ex.ToString(), ex.StackTrace);
                }
                try
                {
                    NewShopItemsLocalConfig config = new NewShopItemsLocalConfig(filePath2, 2);
                    if (config.iniParserNewShop != null)
                        dicConfigs.Add(2, config);
                }
                catch (Exception ex)
                {
                    LogModule.LogDebug("Failed to load:{0}, Except:{1} Stack:{2} ", filePath2, ex.ToString(), ex.StackTrace);
                }
                try
                {
                    NewShopItemsLocalConfig config = new NewShopItemsLocalConfig(filePath3, 3);
                    if (config.iniParserNewShop != null)
                        dicConfigs.Add(3, config);
                }
                catch (Exception ex)
                {
                    LogModule.LogDebug("Failed to load:{0}, Except:{1} Stack:{2} ", filePath3, ex.ToString(), ex.StackTrace);
                }

                try
                {
                    NewShopItemsLocalConfig config = new NewShopItemsLocalConfig(filePath5, 5);
                    if (config.iniParserNewShop != null)
                        dicConfigs.Add(5, config);
                }
                catch (Exception ex)
                {
                    LogModule.LogDebug("Failed to load:{0}, Except:{1} Stack:{2} ", filePath5, ex.ToString(), ex.StackTrace);
                }
            }

            public static NewShopConfigResource GetInstance()
            {
                if (s_Instance == null)
                {
                    s_Instance = new GameObject("NewShopConfigResource").AddComponent<NewShopConfigResource>();
                }
                return s_Instance;
            }

            /// <summary>
            /// The field initializer runs before Awake, so the dictionary already exists when Awake
            /// adds to it.
            /// </summary>
            Dictionary<int, NewShopItemsLocalConfig> dicConfigs = new Dictionary<int, NewShopItemsLocalConfig>();

            /// <summary>
            /// For example, with currentVersionID 4 and no version-4 config, the version-1 config
            /// is reloaded if it exists. Only the selected config is reloaded; the others keep
            /// their caches unchanged.
            /// </summary>
            public void LoadShopInfo()
            {
                int iCurrent = GameManager.Instance.serverListData.currentVersionID;
                NewShopItemsLocalConfig config = null;
                if (dicConfigs.ContainsKey(iCurrent))
                {
                    config = dicConfigs[iCurrent];
                }else if (iCurrent != ShopData.SHOP_VERSION_NORMAL && dicConfigs.ContainsKey(ShopData.SHOP_VERSION_NORMAL))
                {
                    config = dicConfigs[ShopData.SHOP_VERSION_NORMAL];
                }

                if(config != null)
                {
                    config.Reload();
                }
            }

            public VipShopEx_Item_Info GetItemInfo(uint uItemType)
            {
                int iCurrent = GameManager.Instance.serverListData.currentVersionID;
                if (dicConfigs.ContainsKey(iCurrent))
                {
                   return dicConfigs[iCurrent].GetItemInfoFromCache(uItemType);
                }else if (iCurrent != ShopData.SHOP_VERSION_NORMAL && dicConfigs.ContainsKey(ShopData.SHOP_VERSION_NORMAL))
                {
                    return dicConfigs[ShopData.SHOP_VERSION_NORMAL].GetItemInfoFromCache(uItemType);
                }

                return null;
            }

            /// <summary>
            /// Returns null when the index is at or beyond the cached count of the chosen config.
            /// </summary>
            public VipShopEx_Item_Info GetItemInfoByIndex(int idx)
            {
                int iCurrent = GameManager.Instance.serverListData.currentVersionID;
                if (dicConfigs.ContainsKey(iCurrent))
                {
                    return dicConfigs[iCurrent].GetItemInfoFromCacheByIndex(idx);
                }
                else if (iCurrent != ShopData.SHOP_VERSION_NORMAL && dicConfigs.ContainsKey(ShopData.SHOP_VERSION_NORMAL))
                {
                    return dicConfigs[ShopData.SHOP_VERSION_NORMAL].GetItemInfoFromCacheByIndex(idx);
                }

                return null;
            }

            public int GetItemAmount()
            {
                int iCurrent = GameManager.Instance.serverListData.currentVersionID;
                NewShopItemsLocalConfig config = null;
                if (dicConfigs.ContainsKey(iCurrent))
                {
                    config = dicConfigs[iCurrent];
                }else if (iCurrent != ShopData.SHOP_VERSION_NORMAL && dicConfigs.ContainsKey(ShopData.SHOP_VERSION_NORMAL))
                {
                    config = dicConfigs[ShopData.SHOP_VERSION_NORMAL];
                }

                if (config == null)
                {
                    return 0;
                }

                return config.GetAmount();
            }

            /// <summary>
            /// Moves the matching item to index 0 of the chosen config's cache, so index-based
            /// cells show it first after their next refresh.
            /// </summary>
            public void SortItemToFirst(uint iditemtype)
            {
                int iCurrent = GameManager.Instance.serverListData.currentVersionID;
                NewShopItemsLocalConfig config = null;
                if (dicConfigs.ContainsKey(iCurrent))
                {
                    config = dicConfigs[iCurrent];
                }
                else if (iCurrent != ShopData.SHOP_VERSION_NORMAL && dicConfigs.ContainsKey(ShopData.SHOP_VERSION_NORMAL))
                {
                    config = dicConfigs[ShopData.SHOP_VERSION_NORMAL];
                }

                if(config != null)
                {
                    config.SortItemToFirst(iditemtype);
                }
            }


        }

        

    }
}
