/*
 * Holds a market booth's items and the player's favorite booth numbers, and saves the favorites as
 * a comma-separated text file under the persistent data path. Booth keeps items that are unique by
 * m_id, plus an NPC id and a name. BoothData groups a current, a previous and a next Booth with
 * the last opened booth id. Each class keeps its own static favorites list of numbers from 1 to
 * 98, sorted on add and toggled by SwitchFavorite, which then rewrites the file. Booth's file sits
 * under the account and passport name, and BoothData adds the hero user id as a further folder.
 */
using Base;
using CppInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GameLogic
{
    namespace Market
    {
        public class Booth
        {
            private string m_szName = "";
            private uint m_idNpc;
            /// <summary>
            /// AddItem creates this list when it is needed and Clear sets it back to null, so every
            /// reader treats null as a booth with no items.
            /// </summary>
            private List<Item> m_dequeItem;

            /// <summary>
            /// This field is static, so every Booth instance shares it; it is a separate field from
            /// BoothData.favoriteList, although both save to a file with this name.
            /// </summary>
            public static List<uint> favoriteList;
            private const string filenameBooth = "BoothFavorite.txt";

            // item
            public int GetItemAmount()
            {
                // A booth with no items yet, or one that was cleared, counts as zero items rather
                // than throwing.
                if (null == m_dequeItem)
                {
                    return 0;
                }
                return m_dequeItem.Count;
            }

            public void AddItem(Item pItem)
            {
                if (null == pItem) { return; }
                if (null == m_dequeItem)
                {
                    m_dequeItem = new List<Item>();
                }

                // Items are unique by m_id. A second item with an id that is already present is
                // ignored, not swapped in, so the first instance stays.
                if (m_dequeItem.Exists(item => item.m_id == pItem.m_id) == false)
                {
                    m_dequeItem.Add(pItem);
                }
            }

            public void DelItem(uint idItem)
            {
                if (null == m_dequeItem) { return; }
                // Only the first item with a matching m_id is removed; an unknown id leaves the
                // list unchanged.
                var index = m_dequeItem.FindIndex(item => item.m_id.Equals(idItem));
                if (index >= 0)
                {
                    m_dequeItem.RemoveAt(index);
                }
            }

            public void SetID(uint id)
            {
                m_idNpc = id;
            }
            public uint GetID()
            {
                return m_idNpc;
            }
            public void SetName(String strName)
            {
                m_szName = strName;
            }
            public String GetName()
            {
                return m_szName;
            }

            public Item GetItemByID(uint id)
            {
                if (null == m_dequeItem) { return null; }
                // List.Find returns null when no item has this id, so the caller gets null for
                // both a missing item and an empty booth.
                var itemIndex = m_dequeItem.Find(item => item.m_id.Equals(id));

                return itemIndex;
            }
            public Item GetItemByIndex(int nIndex)
            {
                // Returns null when there are no items or when nIndex is at or past the end; for
                // example, with 3 items, index 3 gives null.
                if (null == m_dequeItem || m_dequeItem.Count <= nIndex) { return null; }
                var itemIndex = m_dequeItem[nIndex];

                return itemIndex;
            }

            public void Close()
            {
                Clear();
            }

            /// <summary>
            /// Clear drops the list rather than emptying it, so the next AddItem starts a new one.
            /// It also resets the id to 0 and the name to "", and leaves the static favorites
            /// untouched.
            /// </summary>
            public void Clear()
            {
                if (null != m_dequeItem)
                {
                    m_dequeItem = null;
                }

                m_idNpc = 0;
                m_szName = "";
            }

            public int GetFavoriteAmount()
            {
                if (null == favoriteList)
                {
                    return 0;
                }
                return favoriteList.Count;
            }

            public void SortFavoriteList()
            {
                if (null == favoriteList ||
                    favoriteList.Count < 1)
                {
                    return;
                }

                // Sorts in ascending numeric order, so [42, 7, 19] becomes [7, 19, 42]; equal
                // values compare as 0.
                favoriteList.Sort(delegate(uint left, uint right)
                {
                    int result = 1;
                    if (left < right)
                    {
                        result = -1;
                    }
                    else if (left == right)
                    {
                        result = 0;
                    }
                    return result;
                });
            }

            public void AddToFavoriteList(uint value)
            {
                // Only 1 to 98 is accepted, and 0 or 99 and above are dropped without notice. No
                // duplicate check is made here; SwitchFavorite asks CheckFavorite first.
                if (value <= 0 ||
                    value > 98)
                {
                    return;
                }

                if (null == favoriteList)
                {
                    favoriteList = new List<uint>();
                }

                favoriteList.Add(value);

                // Sort the elements after adding
                SortFavoriteList();
            }

            private void DeleteFromFavoriteList(uint value)
            {
                if (null == favoriteList ||
                    favoriteList.Count == 0)
                {
                    return;
                }

                // Only the first matching entry is removed.
                var index = favoriteList.FindIndex(item => item == value);
                if (index >= 0)
                {
                    favoriteList.RemoveAt(index);
                }
            }

            /// <summary>
            /// Toggles uid: if uid is absent it is added and the method returns true, and if it is
            /// present it is removed and the method returns false. In both cases the whole list is
            /// then written to disk.
            /// </summary>
            public bool SwitchFavorite(uint uid)
            {
                // return value: If we should add to favorite list
                bool result = false;

                if (false == CheckFavorite(uid))
                {
                    AddToFavoriteList(uid);

                    result = true;
                }
                else
                {
                    DeleteFromFavoriteList(uid);
                }

                // Save local data
                SaveFavoriteListData();

                return result;
            }

            public bool CheckFavorite(uint uid)
            {
                bool result = false;

                if (null != favoriteList &&
                    favoriteList.Count > 0)
                {
                    result = favoriteList.Exists(item => item == uid);
                }

                return result;
            }

            public uint GetFavoriteByIndex(int index)
            {
                // Indexes the list directly, so the list must be non-null and index must be within
                // 0 to GetFavoriteAmount() - 1, or List throws.
                return favoriteList[index];
            }

            public void ClearAllFavorites()
            {
                // Setting the list to null and then saving writes an empty file, so the next load
                // produces no favorites.
                favoriteList = null;
                SaveFavoriteListData();
            }

            /// <summary>
            /// Replaces the in-memory list with the file's contents. Any existing entries are
            /// cleared first. If the file is missing, the list stays empty, or stays null if it was
            /// never created.
            /// </summary>
            public void LoadFavoriteListData()
            {
                if (null != favoriteList &&
                    favoriteList.Count > 0)
                {
                    favoriteList.Clear();
                }


                string pathStr = PahtUtils.PersistentDataPath();
                // The folder is persistent path / box account / passport name /, so each pair of
                // account and passport has its own favorites file.
                pathStr = pathStr + "/" + CppInfoGetter.GetCurrBoxAccount()
                    + "/" + AppLogic.MainScene.Passport.PassportInfoMgr.Get().GetCurrPassportName() + "/";
                FileUtils.CheckTargetDirectory(pathStr);

                string filePathName = pathStr + filenameBooth;
                if (FileUtils.IsFileExist(filePathName))
                {
                    FileStream tmpFS = new FileStream(filePathName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    StreamReader tmpSR = new StreamReader(tmpFS);
                    StringBuilder tmpBuilder = new StringBuilder();
                    int tmpInt;
                    // Reads one character at a time until Read returns -1 at the end of the
                    // stream, collecting the whole text.
                    while ((tmpInt = tmpSR.Read()) != -1)
                    {
                        tmpBuilder.Append(Convert.ToChar(tmpInt));
                    }
                    tmpSR.Close();
                    tmpFS.Close();

                    // Parses the "7,19,42" format that SaveFavoriteListData writes. Each piece
                    // goes through ushort.TryParse, and a piece that fails, such as the empty text
                    // from an empty file, leaves 0 and is skipped. Parsed values are added in file
                    // order, without the 1 to 98 check or a sort.
                    string[] tmpSplitStr = tmpBuilder.ToString().Split(',');
                    foreach (string tmpString in tmpSplitStr)
                    {
                        ushort tmpFavoriteNumber = 0;
                        ushort.TryParse(tmpString, out tmpFavoriteNumber);
                        if (tmpFavoriteNumber > 0)
                        {
                            if (null == favoriteList)
                                favoriteList = new List<uint>();

                            favoriteList.Add(tmpFavoriteNumber);
                        }
                    }
                }
            }

            public void SaveFavoriteListData()
            {
                string pathStr = PahtUtils.PersistentDataPath();
                pathStr = pathStr + "/" + CppInfoGetter.GetCurrBoxAccount()
                    + "/" + AppLogic.MainScene.Passport.PassportInfoMgr.Get().GetCurrPassportName() + "/";
                FileUtils.CheckTargetDirectory(pathStr);

                string filePathName = pathStr + filenameBooth;
                // A null or empty list writes an empty file rather than removing it, so the next
                // load finds the file but reads no numbers.
                if (null == favoriteList ||
                    favoriteList.Count == 0)
                {
                    FileUtils.WriteStringToFile(filePathName, string.Empty);
                    return;
                }

                StringBuilder tmpBuilder = new StringBuilder();
                // Commas go only between entries: [7, 19, 42] gives "7,19,42", and a single entry
                // gives "7" with no trailing comma.
                for (int i = 0; i < favoriteList.Count; i++)
                {
                    if (i > 0)
                    {
                        tmpBuilder.Append(',');
                    }

                    tmpBuilder.Append(favoriteList[i]);
                }

                FileUtils.WriteStringToFile(filePathName, tmpBuilder.ToString());
            }
        }

        /// <summary>
        /// Holds the current, previous and next booths and the id of the last booth shown. It also
        /// has its own static favorites list, kept apart from Booth.favoriteList and saved per
        /// hero.
        /// </summary>
        public class BoothData
        {
            public Booth currentBooth;
            public Booth prevBooth;
            public Booth nextBooth;

            /// <summary>
            /// A value of 0 means there is no booth to reopen. GUIBoothDlg reopens this booth on
            /// return when the value is above 0, and sets it to 0 when leaving for the main dialog.
            /// </summary>
            public uint uLastBoothId = 0;

            /// <summary>
            /// This field is static, so every BoothData instance shares it; it is a separate field
            /// from Booth.favoriteList.
            /// </summary>
            public static List<uint> favoriteList;
            private const string filenameBooth = "BoothFavorite.txt";

            /// <summary>
            /// All three booths are created here, so Reset and other callers can use them without
            /// null checks.
            /// </summary>
            public BoothData()
            {
                currentBooth = new Booth();
                prevBooth = new Booth();
                nextBooth = new Booth();
            }

            /// <summary>
            /// Clears the items, ids and names of all three booths and forgets the last booth; the
            /// favorites are kept.
            /// </summary>
            public void Reset()
            {
                currentBooth.Clear();
                prevBooth.Clear();
                nextBooth.Clear();
                uLastBoothId = 0;
            }

            public int GetFavoriteAmount()
            {
                if (null == favoriteList)
                {
                    return 0;
                }
                return favoriteList.Count;
            }

            public void SortFavoriteList()
            {
                if(null == favoriteList ||
                    favoriteList.Count < 1)
                {
                    return;
                }
                
                // Uses the same ascending order as Booth.SortFavoriteList, so [42, 7] becomes [7,
                // 42].
                favoriteList.Sort(delegate(uint left, uint right)
                {
                    int result = 1;
                    if (left < right)
                    {
                        result = -1;
                    }
                    else if (left == right)
                    {
                        result = 0;
                    }
                    return result;
                });
            }

            public void AddToFavoriteList(uint value)
            {
                // Uses the same 1 to 98 range as Booth. Duplicates are left to SwitchFavorite,
                // which checks with CheckFavorite before adding.
                if (value <= 0 ||
                    value > 98)
                {
                    return;
                }

                if (null == favoriteList)
                {
                    favoriteList = new List<uint>();
                }

                favoriteList.Add(value);

                // Sort the elements after adding
                SortFavoriteList();
            }

            private void DeleteFromFavoriteList(uint value)
            {
                if (null == favoriteList ||
                    favoriteList.Count == 0)
                {
                    return;
                }

                var index = favoriteList.FindIndex(item => item == value);
                if (index >= 0)
                {
                    favoriteList.RemoveAt(index);
                }
            }

            /// <summary>
            /// Toggles uid in the same way as Booth.SwitchFavorite, but the file is written under
            /// the hero's own folder.
            /// </summary>
            public bool SwitchFavorite(uint uid)
            {
                // return value: If we should add to favorite list
                bool result = false;

                if (false == CheckFavorite(uid))
                {
                    AddToFavoriteList(uid);

                    result = true;
                }
                else
                {
                    DeleteFromFavoriteList(uid);
                }

                // Save local data
                SaveFavoriteListData();

                return result;
            }

            public bool CheckFavorite(uint uid)
            {
                bool result = false;

                if (null != favoriteList &&
                    favoriteList.Count > 0)
                {
                    result = favoriteList.Exists(item => item == uid);
                }

                return result;
            }

            public uint GetFavoriteByIndex(int index)
            {
                return favoriteList[index];
            }

            public void ClearAllFavorites()
            {
                favoriteList = null;
                SaveFavoriteListData();
            }

            public void LoadFavoriteListData()
            {
                if (null != favoriteList &&
                    favoriteList.Count > 0)
                {
                    favoriteList.Clear();
                }
                

                string pathStr = PahtUtils.PersistentDataPath();
                // Adds HeroUserId as one more folder, so each hero under the same account and
                // passport gets its own file. SaveFavoriteListData builds the identical path,
                // which keeps loads and saves matched.
                pathStr = pathStr + "/" + CppInfoGetter.GetCurrBoxAccount()
                    + "/" + AppLogic.MainScene.Passport.PassportInfoMgr.Get().GetCurrPassportName() 
                    + "/" + GameManager.Get().heroDataPool.HeroUserId + "/";
                FileUtils.CheckTargetDirectory(pathStr);

                string filePathName = pathStr + filenameBooth;
                if(FileUtils.IsFileExist(filePathName))
                {
                    FileStream tmpFS = new FileStream(filePathName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    StreamReader tmpSR = new StreamReader(tmpFS);
                    StringBuilder tmpBuilder = new StringBuilder();
                    int tmpInt;
                    while ((tmpInt = tmpSR.Read()) != -1)
                    {
                        tmpBuilder.Append(Convert.ToChar(tmpInt));
                    }
                    tmpSR.Close();
                    tmpFS.Close();

                    // Uses the same parsing rules as Booth: pieces that are unparseable or 0 are
                    // skipped, and values are kept in file order.
                    string[] tmpSplitStr = tmpBuilder.ToString().Split(',');
                    foreach(string tmpString in tmpSplitStr)
                    {
                        ushort tmpFavoriteNumber = 0;
                        ushort.TryParse(tmpString, out tmpFavoriteNumber);
                        if(tmpFavoriteNumber > 0)
                        {
                            if(null == favoriteList)
                                favoriteList = new List<uint>();

                            favoriteList.Add(tmpFavoriteNumber);
                        }
                    }
                }
            }

            public void SaveFavoriteListData()
            {
                string pathStr = PahtUtils.PersistentDataPath();
                pathStr = pathStr + "/" + CppInfoGetter.GetCurrBoxAccount()
                    + "/" + AppLogic.MainScene.Passport.PassportInfoMgr.Get().GetCurrPassportName() 
                    + "/" + GameManager.Get().heroDataPool.HeroUserId + "/";
                FileUtils.CheckTargetDirectory(pathStr);

                string filePathName = pathStr + filenameBooth;
                // An empty or null list leaves an empty file, which loads back as no favorites.
                if(null == favoriteList ||
                    favoriteList.Count == 0)
                {
                    FileUtils.WriteStringToFile(filePathName, string.Empty);
                    return;
                }

                StringBuilder tmpBuilder = new StringBuilder();
                for(int i = 0; i < favoriteList.Count; i++)
                {
                    if(i > 0)
                    {
                        tmpBuilder.Append(',');
                    }

                    tmpBuilder.Append(favoriteList[i]);
                }

                FileUtils.WriteStringToFile(filePathName, tmpBuilder.ToString());
            }
        }
    }
}
