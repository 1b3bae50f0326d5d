/*
 * Holds one shop version's configuration. The constructor loads a decrypted asset into an
 * IniParser. Reload then rebuilds the in-memory item list from sections Item1 through ItemN, where
 * N is the ShopInfo ItemAmount. Entries whose ItemType is 0, or whose Version mask lacks the bit
 * for shopVer, are skipped. Lookup by type, lookup by index, GetAmount and SortItemToFirst all
 * work on that cached list, which stays null until a reload keeps at least one item.
 */
using UnityEngine;
using System.Collections.Generic;
using AppLogic;
using System;
using MyGUI.GUICtrl;
using Base;

namespace GameLogic
{
    namespace Market
    {
        public class NewShopItemsLocalConfig
        {
            public IniParser iniParserNewShop;
            public int itemAmount = 0;
            public int shopVer;

            List<VipShopEx_Item_Info> m_listShopCachedData;
            string m_path;
            /// <summary>
            /// The parser is assigned inside the read callback only when the asset loads; otherwise
            /// it stays null. Exceptions from reading or parsing propagate to the caller.
            /// </summary>
            public NewShopItemsLocalConfig(string path, int ver)
            {
                m_path = path;
                shopVer = ver;
                try
                {
                    ReadFileFromStreamming(path, delegate (byte[] stream)
                    {
                        iniParserNewShop = new IniParser(path, stream);
                    }, true);
                }
                catch(Exception)
                {
                    throw;
                }


            }

            /// <summary>
            /// Resetting the count and clearing the list before loading means repeated reloads do
            /// not add duplicate entries.
            /// </summary>
            public void Reload()
            {
                if (string.IsNullOrEmpty(m_path))
                {
                    return;
                }
                itemAmount = 0;
                if(m_listShopCachedData!=null)
                    m_listShopCachedData.Clear();
                LoadShopInfo(m_path);
            }

            void LoadShopInfo(string path)
            {
                if (iniParserNewShop != null)
                {
                    string section = "ShopInfo";
                    itemAmount = Convert.ToInt32(iniParserNewShop.GetSetting(section, "ItemAmount"));
                    for (int i = 1; i <= itemAmount; ++i)
                    {
                        VipShopEx_Item_Info itemData = GetItemInfoFromConfig(i);
                        if (itemData == null)
                            continue;
                        // For example, shopVer 3 maps to the flag 4, so an item with Version 5
                        // (bits 1 and 4) is kept and one with Version 2 is skipped.
                        if ((itemData.version & ShopData.GetVersion(shopVer))==0)
                            continue;
                        if(m_listShopCachedData == null)
                        {
                            m_listShopCachedData = new List<VipShopEx_Item_Info>();
                        }
                        m_listShopCachedData.Add(itemData);
                    }
                }
                else
                {
                    LogModule.LogDebug("Failed to load ItemInfo at path " + path);
                }
            }

            public int GetAmount()
            {
                if (m_listShopCachedData == null)
                {
                    return 0;
                }
                return m_listShopCachedData.Count;
            }

            public VipShopEx_Item_Info GetItemInfoFromConfig(int index)
            {

                if (iniParserNewShop == null)
                {
                    return null;
                }
                // Builds section names such as "Item7". Each numeric key goes through Convert, so
                // a value that is not a number throws a FormatException out of this method.
                string section = "Item" + index;
                VipShopEx_Item_Info itemInfo = new VipShopEx_Item_Info();
                itemInfo.itemType = Convert.ToUInt32(iniParserNewShop.GetSetting(section, "ItemType"));
                if (itemInfo.itemType == 0) //有时候ini的最后一位配置会为空
                    return null;
                itemInfo.costType = Convert.ToInt32(iniParserNewShop.GetSetting(section, "CostType"));
                itemInfo.version = Convert.ToInt32(iniParserNewShop.GetSetting(section, "Version"));
                itemInfo.iNew = Convert.ToInt32(iniParserNewShop.GetSetting(section, "New"));
                itemInfo.commend = Convert.ToInt32(iniParserNewShop.GetSetting(section, "Commend"));
                itemInfo.OEM = Convert.ToInt32(iniParserNewShop.GetSetting(section, "OEM"));
                itemInfo.describe = iniParserNewShop.GetSetting(section, "Describe");
                itemInfo.returnEmoney = Convert.ToInt32(iniParserNewShop.GetSetting(section, "ReturnEmoney"));
                itemInfo.BeginTime = Convert.ToInt32(iniParserNewShop.GetSetting(section, "BeginTime"));
                itemInfo.EndTime = Convert.ToInt32(iniParserNewShop.GetSetting(section, "EndTime"));
                return itemInfo;
            }

            public VipShopEx_Item_Info GetItemInfoFromCache(uint uItemType)
            {
                if (m_listShopCachedData == null)
                {
                    return null;
                }
                // Find returns the first entry with a matching type, or null when none matches.
                return m_listShopCachedData.Find(item=> {
                    return item.itemType == uItemType;
                });
            }

            public VipShopEx_Item_Info GetItemInfoFromCacheByIndex(int index)
            {
                if (m_listShopCachedData == null)
                {
                    return null;
                }

                // Returns null for an index at or beyond the end of the list.
                if(index >= m_listShopCachedData.Count)
                {
                    return null;
                }

                return m_listShopCachedData[index];
            }

            public void SortItemToFirst(uint iditemtype)
            {
                if (m_listShopCachedData == null)
                {
                    return;
                }
                int idx = -1;
                idx = m_listShopCachedData.FindIndex(item=> {
                    return iditemtype == item.itemType;
                });
                // An index of 0 is already first and -1 means the type was not found; both leave
                // the list unchanged. Otherwise the item moves to the front and the rest keep
                // their order: [A,B,C] with C becomes [C,A,B].
                if (idx > 0)
                {
                    VipShopEx_Item_Info info = m_listShopCachedData[idx];
                    m_listShopCachedData.RemoveAt(idx);
                    m_listShopCachedData.Insert(0, info);
                }
            }



            /// <summary>
            /// Forwards unchanged to ReadFileFromStream.
            /// </summary>
            public void ReadFileFromStreamming(string SourceFile, Action<byte[]> action, bool isFileEncrypted)
            {
                ReadFileFromStream(SourceFile, action, isFileEncrypted);
            }

            public void ReadFileFromStream(string SourceFile, Action<byte[]> action, bool isFileEncrypted)
            {
                // When the asset is not found, the action is never invoked, so whatever it would
                // have set is left untouched.
                var configTextAsset = ResManager.LoadAsset<TextAsset>(SourceFile);
                if (configTextAsset != null)
                {
                    if (isFileEncrypted)
                    {
                        AesCryptography aesCryptography = new AesCryptography();
                        byte[] configBytes = aesCryptography.Decrypt(configTextAsset.bytes);

                        action(configBytes);

                    }
                    else
                    {
                        action(configTextAsset.bytes);
                    }
                }
            }
        }
    }
}
