/*
 * Turns server-list XML text into section and server records for two separate sets, a normal set
 * and a CHSJ set. It groups those records by version and by parent section key, and it keeps a
 * per-account, per-passport list of recent logins in an XML file. deserilizeXml and
 * deserilizeCHSJXml fill the flat lists and add each distinct server version to a shared
 * versionList. SortData and SortSectionData then build the lookup dictionaries from those lists,
 * and they read both sets, so both lists of a set must exist first. LoadRecentListState fills
 * RecentList, and every change made through AddLoginRecord, DelLoginRecord or ClearLoginRecord
 * rewrites the whole file through SaveRecentListState.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Base;
using CppInterface;
using XMLParse;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;

namespace Data
{
    /// <summary>
    /// Bundles a version record with one section record and one server record.
    /// </summary>
    class GameServerData
    {
        public VersionXmlData versionData;
        public MySectionXmlData sectionData;
        public MyServerXmlData serverXmlData;
    }

	public class MyXmlData
	{
        /// <summary>
        /// Starts true and becomes false only after a recent-login file with a matching root
        /// element is read, or after any save.
        /// </summary>
        private bool _isAppFirstRun = true;

        /// <summary>
        /// Stays null until deserilizeXml parses a document whose root element matches rootTag, so
        /// IsDataLoaded can test it.
        /// </summary>
        private List<MySectionXmlData> sectionList;

        private List<MySectionXmlData> sectionCHSJList;

        private List<MyServerXmlData> serverList;

        private List<MyServerXmlData> serverCHSJList;

        private List<RecentLoginServerXmlData> _recentList;

        /// <summary>
        /// Distinct server version numbers from both sets, in first-seen order. Entries are only
        /// ever added, so versions from earlier parses stay in the list and drive SortSectionData.
        /// </summary>
        private List<int> versionList = new List<int>();

        /// <summary>
        /// Maps a version to its sections. SortData appends to these lists and SortSectionData
        /// replaces a version's list outright; only deserilizeXml clears the dictionary.
        /// </summary>
        private Dictionary<int, List<MySectionXmlData>> sortedSectionData = new Dictionary<int, List<MySectionXmlData>>();

        /// <summary>
        /// Maps a normal section key to the servers whose parentKey equals it, in server-list
        /// order; SortData fills it.
        /// </summary>
        private Dictionary<int, List<MyServerXmlData>> sortedServerData = new Dictionary<int, List<MyServerXmlData>>();

        /// <summary>
        /// Same grouping as sortedServerData, but built from the CHSJ section and server lists.
        /// </summary>
        private Dictionary<int, List<MyServerXmlData>> sortedCHSJServerData = new Dictionary<int, List<MyServerXmlData>>();

        private string rootTag = "root";

        /// <summary>
        /// Each server record is a SubTable element and each section record is a MainTable element.
        /// Both kinds use the same "key", "name" and "showname" child names.
        /// </summary>
        private string serverTag = "SubTable";

        private string serverkeyTag = "key";

        private string serverNameTag = "name";

        private string serverShowNameTag = "showname";

        private string serverparentkeyTag = "parentKey";

        private string ipAddrTag = "ip";

        private string ipAddrTag2 = "ip2";

        private string ipAddrTag3 = "ip3";

        private string serverportTag = "port";

        private string serverdomainTag = "domain";

        private string serveropenDateTag = "openDate";

        private string serverversionTag = "version";

        private string maintableTag = "MainTable";

        private string sectionkeyTag = "key";

        private string sectionNameTag = "name";

        private string sectionShowNameTag = "showname";

        private string accountipTag = "accountip";

        private string accountportTag = "accountport";

        /// <summary>
        /// Stored at PersistentDataPath/&lt;box account&gt;/&lt;passport name&gt;/RecentList.xml,
        /// so each account and passport pair has its own list.
        /// </summary>
        private const string LoginRecordFilename = "RecentList.xml";

        private string recentlistServerPlayerNameTag = "playername";

        private string recentlistServerTimestampTag = "timestamp";

        private string recentlistServerPlayerLookFace = "lookface";
        private string serverSectionTag = "section";
        public int currentVersionID;

        /// <summary>
        /// Root of the last recent-login document that was read or built; SaveRecentListState
        /// replaces it on each save.
        /// </summary>
        private XMLParse.XMLTag rootRecentListXmlTag;
        /// <summary>
        /// The getter creates an empty list on first use, so it never returns null.
        /// </summary>
        public List<RecentLoginServerXmlData> RecentList
        {
            get
            {
                if (_recentList == null)
                {
                    _recentList = new List<RecentLoginServerXmlData>();
                }
                return _recentList;
            }

            private set { _recentList = value; }
        }

        public bool IsAppFirstRun
        {
            get { return this._isAppFirstRun; }

            private set { _isAppFirstRun = value; }
        }

        /// <summary>
        /// Set false at the start of a load and by Reset, and true at the end of
        /// LoadRecentListState. When there is no current passport the load returns early and this
        /// flag is left as it was.
        /// </summary>
        public bool IsRecentListLoadComplete { get; private set; }

        public Dictionary<int, List<MySectionXmlData>> SortedSectionData
        {
            get
            {
                return sortedSectionData;
            }
        }

        public Dictionary<int, List<MyServerXmlData>> SortedServerData
        {
            get
            {
                return sortedServerData;
            }
        }

        public Dictionary<int, List<MyServerXmlData>> SortedCHSJServerData
        {
            get
            {
                return sortedCHSJServerData;
            }
        }

        /// <summary>
        /// Becomes true once deserilizeXml has seen a matching root, even if that document held no
        /// MainTable or SubTable elements.
        /// </summary>
        public bool IsDataLoaded
        {
            get
            {
                return (sectionList != null && serverList != null);
            }
        }

        /// <summary>
        /// Becomes true after any deserilizeCHSJXml call, because that method creates its lists
        /// before it checks the root name.
        /// </summary>
        public bool IsCHSJDataLoaded
        {
            get
            {
                return (sectionCHSJList != null && serverCHSJList != null);
            }
        }
 
        /// <summary>
        /// Reads the normal set. The lists are reset only when the root name matches "root"
        /// case-insensitively, so any other root leaves the earlier data in place. A missing child
        /// element leaves the field at its default of 0 or null. Non-numeric text in a numeric
        /// field makes Convert.ToInt32 throw and leaves the lists partly filled.
        /// </summary>
        public void deserilizeXml(string content)
        {
            LogModule.LogDebug("Deserilizing Xml");

            XMLTag rootxml = XML.parseAsXML(content);

            if (string.Equals(rootxml.name, rootTag, StringComparison.OrdinalIgnoreCase))
            {
                if (sectionList != null)
                {
                    sectionList.Clear();
                }
                else
                {
                    sectionList = new List<MySectionXmlData>();
                }

                if (serverList != null)
                {
                    serverList.Clear();
                }
                else
                {
                    serverList = new List<MyServerXmlData>();
                }

                // The version grouping is cleared here because SortData only appends to it.
                // sortedServerData is not cleared here; SortData overwrites each key it finds.
                sortedSectionData.Clear();
                List<XMLTag> sectionTempTags = new List<XMLTag>();
                // Every MainTable element under the root becomes one MySectionXmlData, in document
                // order.
                sectionTempTags = rootxml.allInside(maintableTag);

                if (sectionTempTags.Count > 0)
                {
                    for (int i = 0; i < sectionTempTags.Count; i++)
                    {
                        MySectionXmlData sectionData = new MySectionXmlData();

                        XMLTag section = sectionTempTags[i];

                        XMLTag sectionKeyTag = section.inside(sectionkeyTag);
                        if (sectionKeyTag != null)
                        {
                            // This key is what each server's parentKey is matched against when
                            // records are grouped.
                            sectionData.key = Convert.ToInt32(sectionKeyTag.content);
                        }

                        XMLTag sectionNameXMLTag = section.inside(sectionNameTag);
                        if (sectionNameXMLTag != null)
                        {
                            sectionData.name = sectionNameXMLTag.content;
                        }

                        XMLTag sectionShowNameXMLTag = section.inside(sectionShowNameTag);
                        if (sectionShowNameXMLTag != null)
                        {
                            sectionData.showname = sectionShowNameXMLTag.content;
                        }

                        XMLTag accountipXMLTag = section.inside(accountipTag);
                        if (accountipXMLTag != null)
                        {
                            sectionData.accountip = accountipXMLTag.content;
                        }

                        XMLTag accountportXMLTag = section.inside(accountportTag);
                        if (accountportXMLTag != null)
                        {
                            sectionData.accountport = accountportXMLTag.content;
                        }

                        sectionList.Add(sectionData);
                    }
                }


                List<XMLTag> serverTempTags = new List<XMLTag>();
                // Every SubTable element becomes one MyServerXmlData, in document order.
                serverTempTags = rootxml.allInside(serverTag);

                //解析得到的所有serverTag
                if (serverTempTags.Count > 0)
                {
                    for (int i = 0; i < serverTempTags.Count; i++)
                    {
                        MyServerXmlData serverData = new MyServerXmlData();

                        XMLTag server = serverTempTags[i];

                        XMLTag serverKeyXMLTag = server.inside(serverkeyTag);
                        if (serverKeyXMLTag != null)
                        {
                            serverData.key = Convert.ToInt32(serverKeyXMLTag.content);
                        }

                        XMLTag serverNameXMLTag = server.inside(serverNameTag);
                        if (serverNameXMLTag != null)
                        {
                            serverData.name = serverNameXMLTag.content;
                        }

                        XMLTag serverShowNameXMLTag = server.inside(serverShowNameTag);
                        if (serverShowNameXMLTag != null)
                        {
                            serverData.showname = serverShowNameXMLTag.content;
                        }

                        XMLTag serverparentKeyXMLTag = server.inside(serverparentkeyTag);
                        if (serverparentKeyXMLTag != null)
                        {
                            // parentKey ties the server to the section with the same key; it stays
                            // 0 when the element is absent.
                            serverData.parentKey = Convert.ToInt32(serverparentKeyXMLTag.content);
                        }

                        XMLTag ipAddrXMLTag = server.inside(ipAddrTag);
                        if (ipAddrXMLTag != null)
                        {
                            serverData.ip = ipAddrXMLTag.content;
                        }

                        XMLTag ipAddrTagXMLTag = server.inside(ipAddrTag2);
                        if (ipAddrTagXMLTag != null)
                        {
                            serverData.ip2 = ipAddrTagXMLTag.content;
                        }

                        XMLTag ip3AddrTagXMLTag = server.inside(ipAddrTag3);
                        if (ip3AddrTagXMLTag != null)
                        {
                            serverData.ip3 = ip3AddrTagXMLTag.content;
                        }

                        XMLTag serverportXMLTag = server.inside(serverportTag);
                        if (serverportXMLTag != null)
                        {
                            serverData.port = Convert.ToInt32(serverportXMLTag.content);
                        }

                        XMLTag serverdomainXMLTag = server.inside(serverdomainTag);
                        if (serverdomainXMLTag != null)
                        {
                            serverData.domain = serverdomainXMLTag.content;
                        }

                        XMLTag serveropenDateXMLTag = server.inside(serveropenDateTag);
                        if (serveropenDateXMLTag != null)
                        {
                            serverData.openDate = serveropenDateXMLTag.content;
                        }

                        XMLTag serverversionXMLTag = server.inside(serverversionTag);
                        if (serverversionXMLTag != null)
                        {
                            // The version decides which section bucket the server's section lands
                            // in. Only servers that carry a version element add to versionList.
                            serverData.version = Convert.ToInt32(serverversionXMLTag.content);

                            // Each version is added once; for example, versions 1, 2, 1 leave
                            // versionList as [1, 2].
                            if (!this.versionList.Exists(item => item.Equals(serverData.version)))
                            {
                                this.versionList.Add(serverData.version);
                            }
                        }

                        serverList.Add(serverData);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the CHSJ set in the same way as deserilizeXml, but with three differences. The
        /// CHSJ lists are reset even when the root name does not match. sortedSectionData is not
        /// cleared. New versions go into the same versionList the normal set uses.
        /// </summary>
        public void deserilizeCHSJXml(string content)
        {
            LogModule.LogDebug("Deserilizing CHSJXml");
            XMLTag rootxml = XML.parseAsXML(content);

            if (sectionCHSJList != null)
            {
                sectionCHSJList.Clear();
            }
            else
            {
                sectionCHSJList = new List<MySectionXmlData>();
            }

            if (serverCHSJList != null)
            {
                serverCHSJList.Clear();
            }
            else
            {
                serverCHSJList = new List<MyServerXmlData>();
            }

            if (string.Equals(rootxml.name, rootTag, StringComparison.OrdinalIgnoreCase))
            {
                List<XMLTag> sectionTempTags = new List<XMLTag>();
                sectionTempTags = rootxml.allInside(maintableTag);

                if (sectionTempTags.Count > 0)
                {
                    for (int i = 0; i < sectionTempTags.Count; i++)
                    {
                        MySectionXmlData sectionData = new MySectionXmlData();

                        XMLTag section = sectionTempTags[i];

                        XMLTag sectionKeyTag = section.inside(sectionkeyTag);
                        if (sectionKeyTag != null)
                        {
                            sectionData.key = Convert.ToInt32(sectionKeyTag.content);
                        }

                        XMLTag sectionNameXMLTag = section.inside(sectionNameTag);
                        if (sectionNameXMLTag != null)
                        {
                            sectionData.name = sectionNameXMLTag.content;
                        }

                        XMLTag sectionShowNameXMLTag = section.inside(sectionShowNameTag);
                        if (sectionShowNameXMLTag != null)
                        {
                            sectionData.showname = sectionShowNameXMLTag.content;
                        }

                        XMLTag accountipXMLTag = section.inside(accountipTag);
                        if (accountipXMLTag != null)
                        {
                            sectionData.accountip = accountipXMLTag.content;
                        }

                        XMLTag accountportXMLTag = section.inside(accountportTag);
                        if (accountportXMLTag != null)
                        {
                            sectionData.accountport = accountportXMLTag.content;
                        }

                        sectionCHSJList.Add(sectionData);
                    }
                }

                List<XMLTag> serverTempTags = new List<XMLTag>();
                serverTempTags = rootxml.allInside(serverTag);

                //解析得到的所有serverTag
                if (serverTempTags.Count > 0)
                {
                    for (int i = 0; i < serverTempTags.Count; i++)
                    {
                        MyServerXmlData serverData = new MyServerXmlData();

                        XMLTag server = serverTempTags[i];

                        XMLTag serverKeyXMLTag = server.inside(serverkeyTag);
                        if (serverKeyXMLTag != null)
                        {
                            serverData.key = Convert.ToInt32(serverKeyXMLTag.content);
                        }

                        XMLTag serverNameXMLTag = server.inside(serverNameTag);
                        if (serverNameXMLTag != null)
                        {
                            serverData.name = serverNameXMLTag.content;
                        }

                        XMLTag serverShowNameXMLTag = server.inside(serverShowNameTag);
                        if (serverShowNameXMLTag != null)
                        {
                            serverData.showname = serverShowNameXMLTag.content;
                        }

                        XMLTag serverparentKeyXMLTag = server.inside(serverparentkeyTag);
                        if (serverparentKeyXMLTag != null)
                        {
                            serverData.parentKey = Convert.ToInt32(serverparentKeyXMLTag.content);
                        }

                        XMLTag ipAddrXMLTag = server.inside(ipAddrTag);
                        if (ipAddrXMLTag != null)
                        {
                            serverData.ip = ipAddrXMLTag.content;
                        }

                        XMLTag ipAddrTagXMLTag = server.inside(ipAddrTag2);
                        if (ipAddrTagXMLTag != null)
                        {
                            serverData.ip2 = ipAddrTagXMLTag.content;
                        }

                        XMLTag ip3AddrTagXMLTag = server.inside(ipAddrTag3);
                        if (ip3AddrTagXMLTag != null)
                        {
                            serverData.ip3 = ip3AddrTagXMLTag.content;
                        }

                        XMLTag serverportXMLTag = server.inside(serverportTag);
                        if (serverportXMLTag != null)
                        {
                            serverData.port = Convert.ToInt32(serverportXMLTag.content);
                        }

                        XMLTag serverdomainXMLTag = server.inside(serverdomainTag);
                        if (serverdomainXMLTag != null)
                        {
                            serverData.domain = serverdomainXMLTag.content;
                        }

                        XMLTag serveropenDateXMLTag = server.inside(serveropenDateTag);
                        if (serveropenDateXMLTag != null)
                        {
                            serverData.openDate = serveropenDateXMLTag.content;
                        }

                        XMLTag serverversionXMLTag = server.inside(serverversionTag);
                        if (serverversionXMLTag != null)
                        {
                            serverData.version = Convert.ToInt32(serverversionXMLTag.content);

                            if (!this.versionList.Exists(item => item.Equals(serverData.version)))
                            {
                                this.versionList.Add(serverData.version);
                            }
                        }

                        serverCHSJList.Add(serverData);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the CHSJ or the normal grouping. It returns null when the key has no servers or
        /// when SortData has not run yet.
        /// </summary>
        public List<MyServerXmlData> GetServersByParentKey(int pkey, bool isCHSJ)
        {
            List<MyServerXmlData> serverListData = null;
            if (!isCHSJ)
            {
                sortedServerData.TryGetValue(pkey,out serverListData);
                return serverListData;
            }
            else
            {
                sortedCHSJServerData.TryGetValue(pkey,out serverListData);
                return serverListData;
            }
        }

        /// <summary>
        /// Searches only the normal section list and returns the first section whose key equals
        /// pkey, or null.
        /// </summary>
        public MySectionXmlData GetSectionByServerParentKey(int pkey)
        {
            return sectionList.Find(item => item.key.Equals(pkey));
        }

        /// <summary>
        /// Searches only the normal server list by the server's own key, not by parentKey, and
        /// returns the first match or null.
        /// </summary>
        public MyServerXmlData GetServerByKey(int pkey)
        {
            return serverList.Find(item => item.key.Equals(pkey));
        }

        /// <summary>
        /// Returns the first recent record whose server name equals pname, or null when there is
        /// none.
        /// </summary>
        public RecentLoginServerXmlData GetServerByName(string pname)
        {
            return RecentList.Find(item => item.name.Equals(pname));
        }

        /// <summary>
        /// For each known version, collects the servers of that version and then the distinct
        /// sections they point to, in the order the servers first refer to them. Version 3 reads
        /// the CHSJ lists and keeps that order; every other version reads the normal lists and is
        /// then sorted by ascending key. Each version's entry in sortedSectionData is replaced
        /// outright. For example, version 1 servers with parentKeys 5, 2, 5 yield the sections [2,
        /// 5].
        /// </summary>
        public void SortSectionData()
        {
           
            for (int i =0;i< versionList.Count;i++)
            {
                List<MySectionXmlData> normalTempSectionData = new List<MySectionXmlData>();
                List<MySectionXmlData> chsjTempSectionData = new List<MySectionXmlData>();

                int ver = versionList[i];

                // Only version 3 draws its servers from the CHSJ list; every other version draws
                // from the normal list.
                List<MyServerXmlData> serverListData = ver==3? serverCHSJList.FindAll(item => item.version.Equals(ver)): serverList.FindAll(item => item.version.Equals(ver));

                for (int j = 0; j < serverListData.Count; j++)
                {
                    MyServerXmlData sdata = serverListData[j];

                    int parentkey = sdata.parentKey;

                    MySectionXmlData tempSecData = null;
                    if (ver == 3)
                    {
                        tempSecData = sectionCHSJList.Find(item => item.key.Equals(parentkey));

                        if (tempSecData != null)
                        {
                            // Deduplicates by section key, so several servers in one section add
                            // that section once.
                            if (!chsjTempSectionData.Exists(item => item.key.Equals(tempSecData.key)))
                            {
                                chsjTempSectionData.Add(tempSecData);
                            }
                        }
                    }
                    else
                    {
                        tempSecData = sectionList.Find(item => item.key.Equals(parentkey));

                        if (tempSecData != null)
                        {
                            if (!normalTempSectionData.Exists(item => item.key.Equals(tempSecData.key)))
                            {
                                normalTempSectionData.Add(tempSecData);
                            }
                        }
                    }

                }

                if (ver == 3)
                {
                    sortedSectionData[ver] = chsjTempSectionData;
                }
                else
                {
                    // Sorts by ascending key: a left key of 2 against a right key of 5 returns -1,
                    // so section 2 comes first.
                    normalTempSectionData.Sort(
                             delegate(MySectionXmlData left, MySectionXmlData right)
                             {
                                 int returnInt = -1;
                                 if (left.key > right.key)
                                     returnInt = 1;
                                 else if (left.key == right.key)
                                     returnInt = 0;
                                 return returnInt;
                             }
                         );

                    sortedSectionData[ver] = normalTempSectionData;
                }
            }
        }

        /// <summary>
        /// For each section, gathers the servers whose parentKey equals the section key and stores
        /// them under that key. The section itself is added to sortedSectionData under the version
        /// of its first matching server. Sections with no servers are skipped. The method appends
        /// to sortedSectionData, so run it once after deserilizeXml, which clears that dictionary.
        /// Both the normal and the CHSJ lists must exist before it is called.
        /// </summary>
        public void SortData()
        {
            for (int i = 0; i < sectionList.Count; i++)
            {
                MySectionXmlData sectionData = sectionList[i];
                List<MyServerXmlData> templist = null;

                for (int j = 0; j < serverList.Count; j++)
                {
                    MyServerXmlData serverData = serverList[j];

                    if (sectionData.key == serverData.parentKey)
                    {
                        if (templist == null)
                        {
                            templist = new List<MyServerXmlData>();
                            // The list is registered on the first match and replaces any list
                            // stored earlier under this key.
                            sortedServerData[sectionData.key] = templist;
                        }
                        templist.Add(serverData);
                    }
                }

                if (templist != null)
                {
                    List<MySectionXmlData> tempSectionDataList = null;

                    // Only the first matching server's version counts. For example, a section
                    // whose servers have versions 2 then 1 goes into bucket 2 only.
                    if (sortedSectionData.TryGetValue(templist[0].version, out tempSectionDataList))
                    {
                        tempSectionDataList.Add(sectionData);
                    }
                    else
                    {
                        tempSectionDataList = new List<MySectionXmlData>();
                        tempSectionDataList.Add(sectionData);
                        sortedSectionData[templist[0].version]=tempSectionDataList;
                    }
                }

            }


            // CHSJ sections go into the same sortedSectionData as the normal ones, but their
            // servers go into sortedCHSJServerData.
            for (int i = 0; i < sectionCHSJList.Count; i++)
            {
                MySectionXmlData sectionData = sectionCHSJList[i];
                List<MyServerXmlData> templist = null;

                for (int j = 0; j < serverCHSJList.Count; j++)
                {
                    MyServerXmlData serverData = serverCHSJList[j];

                    if (sectionData.key == serverData.parentKey)
                    {
                        if (templist == null)
                        {
                            templist = new List<MyServerXmlData>();
                            sortedCHSJServerData[sectionData.key] = templist;
                        }
                        templist.Add(serverData);
                    }
                }

                if (templist != null)
                {
                    List<MySectionXmlData> tempSectionDataList = null;

                    if (sortedSectionData.TryGetValue(templist[0].version,out tempSectionDataList))
                    {
                        tempSectionDataList.Add(sectionData);
                    }
                    else
                    {
                        tempSectionDataList = new List<MySectionXmlData>();
                        tempSectionDataList.Add(sectionData);
                        sortedSectionData[templist[0].version] = tempSectionDataList;
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once, with no state changed, when there is no current passport. Otherwise it
        /// empties RecentList, reads the passport's file if it exists, and parses each SubTable
        /// element into a record. It then sorts the records newest first. IsAppFirstRun becomes
        /// false only when the file exists and its root matches.
        /// </summary>
        public void LoadRecentListState()
        {
            if (Singleton<PassportInfoMgr>.Instance.GetCurrPassport() == null)
            {
                return;
            }
            // 获取当前盒子账户的名称
            string currBoxAcc = CppInfoGetter.GetCurrBoxAccount();

            // The list is emptied before loading so that a missing or unreadable file leaves no
            // records from another passport.
            RecentList.Clear();
            IsRecentListLoadComplete = false;
            //获取当前护照的名称
            string currenPassport = Singleton<PassportInfoMgr>.Instance.GetCurrPassport().passportName;
            // 从文件中加载玩家的登陆纪录
            string recordConent = string.Empty;
            if (FileUtils.IsFileExist(PahtUtils.PersistentDataPath() + "/" + currBoxAcc + "/" + currenPassport
                + "/" + LoginRecordFilename))
            {
                System.IO.FileStream fs = new System.IO.FileStream(PahtUtils.PersistentDataPath() + "/" + currBoxAcc + "/" + currenPassport + "/" + LoginRecordFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                System.IO.StreamReader sr = new System.IO.StreamReader(fs);
                System.Text.StringBuilder pwdSB = new System.Text.StringBuilder();

                // StreamReader.Read returns -1 at the end of the stream, which ends the loop after
                // every character has been appended.
                int streamInt = sr.Read();
                while (streamInt != -1)
                {
                    pwdSB.Append(Convert.ToChar(streamInt));
                    streamInt = sr.Read();
                }
                
                // The reader and stream are closed before parsing, so the file is no longer held
                // open during parsing.
                sr.Close();
                fs.Close();

                recordConent = pwdSB.ToString();
                // 解析加载到的文本
                rootRecentListXmlTag = XML.parseAsXML(recordConent);
                if (string.Equals(rootRecentListXmlTag.name, rootTag, System.StringComparison.OrdinalIgnoreCase))
                {
                    // 解析得到的所有serverTag
                    List<XMLTag> serverTempTags = new List<XMLTag>();
                    serverTempTags = rootRecentListXmlTag.allInside(serverTag);
                    if (serverTempTags.Count > 0)
                    {
                        for (int i = 0; i < serverTempTags.Count; i++)
                        {
                            RecentLoginServerXmlData recentserverData = new RecentLoginServerXmlData();
                            XMLTag server = serverTempTags[i];
                            // 解析登陆信息
                            XMLTag recentServerNameXMLTag = server.inside(serverNameTag);
                            if (recentServerNameXMLTag != null)
                            {
                                recentserverData.name = recentServerNameXMLTag.content;
                            }

                            XMLTag recentServerPlayerLookFace = server.inside(recentlistServerPlayerLookFace);
                            if (recentServerPlayerLookFace != null)
                            {
                                // Convert.ToUInt32 throws on negative or non-numeric text, which
                                // stops the load before the completion flag is set.
                                recentserverData.dwLookFace = System.Convert.ToUInt32(recentServerPlayerLookFace.content);
                            }

                            XMLTag recentServerShowNameXMLTag = server.inside(serverShowNameTag);
                            if (recentServerShowNameXMLTag != null)
                            {
                                recentserverData.showname = recentServerShowNameXMLTag.content;
                            }

                            XMLTag recentServerPlayerNameXMLTag = server.inside(recentlistServerPlayerNameTag);
                            if (recentServerPlayerNameXMLTag != null)
                            {
                                recentserverData.playername = recentServerPlayerNameXMLTag.content;
                            }

                            XMLTag recentserverVersionXMLTag = server.inside(serverversionTag);
                            if (recentserverVersionXMLTag != null)
                            {
                                // int.Parse throws on a missing value or non-numeric text, unlike
                                // Convert, which maps null to 0.
                                recentserverData.versionID = int.Parse(recentserverVersionXMLTag.content);
                            }

                            XMLTag recentserverSectionXMLTag = server.inside(serverSectionTag);
                            if (recentserverSectionXMLTag != null)
                            {
                                recentserverData.sectionID = int.Parse(recentserverSectionXMLTag.content);
                            }

                            XMLTag recentserverTimestapmXMLTag = server.inside(recentlistServerTimestampTag);
                            if (recentserverTimestapmXMLTag != null)
                            {
                                recentserverData.timestamp = System.Convert.ToInt64(recentserverTimestapmXMLTag.content);
                            }

                            // Records are added in file order and reordered by SortByTimestamp
                            // once every record has been read.
                            RecentList.Add(recentserverData);
                        }
                    }

                    SortByTimestamp();
                    this.IsAppFirstRun = false;
                }
                else
                {
                    this.IsAppFirstRun = true;
                }
            }
            else
            {
                this.IsAppFirstRun = true;
            }
            // 完成加载
            IsRecentListLoadComplete = true;


        }

        /// <summary>
        /// Orders the records by descending timestamp, so the most recent login comes first. For
        /// example, timestamps 100 and 200 compare as -1 for 200, which puts 200 ahead.
        /// </summary>
        private void SortByTimestamp()
        {
            if (RecentList.Count > 1)
            {
                RecentList.Sort(
                delegate(RecentLoginServerXmlData left, RecentLoginServerXmlData right)
                 {
                     int returnInt = 1;
                     if (left.timestamp > right.timestamp)
                         returnInt = -1;
                     else if (left.timestamp == right.timestamp)
                         returnInt = 0;
                     return returnInt;
                 }
                 );
            }
        }

        /// <summary>
        /// Returns without writing when there is no current passport, and makes sure the passport's
        /// directory exists. It builds a new root holding one SubTable per record in the list's
        /// current order and overwrites the whole file with it. The fields written match the tags
        /// that LoadRecentListState reads back.
        /// </summary>
        public void SaveRecentListState()
        {
            if (Singleton<PassportInfoMgr>.Instance.GetCurrPassport() == null)
            {
                return;
            }
            // 获取护照的名称
            string currenPassport = Singleton<PassportInfoMgr>.Instance.GetCurrPassport().passportName;
            // 获取盒子账户
            string currBoxAcc = CppInfoGetter.GetCurrBoxAccount();
            //创建文件目录
            FileUtils.CheckTargetDirectory(PahtUtils.PersistentDataPath() + "/" + currBoxAcc + "/" + currenPassport);
            rootRecentListXmlTag = new XMLTag(rootTag);
            // 存储最近登入列表登陆纪录
            for (int recentloginServerTag = 0; recentloginServerTag < RecentList.Count; recentloginServerTag++)
            {
                // The server element is attached to the root before its children are added.
                XMLTag recentServer = new XMLTag(serverTag);
                rootRecentListXmlTag.insert(recentServer);

                XMLTag recentServerNameTag = new XMLTag(serverNameTag, RecentList[recentloginServerTag].name);
                recentServer.insert(recentServerNameTag);

                XMLTag recentServerPlayerLookFaceTag = new XMLTag(recentlistServerPlayerLookFace, RecentList[recentloginServerTag].dwLookFace.ToString());
                recentServer.insert(recentServerPlayerLookFaceTag);

                XMLTag recentServerShowNameTag = new XMLTag(serverShowNameTag, RecentList[recentloginServerTag].showname);
                recentServer.insert(recentServerShowNameTag);

                XMLTag recentServerPlayerNameTag = new XMLTag(recentlistServerPlayerNameTag, RecentList[recentloginServerTag].playername);
                recentServer.insert(recentServerPlayerNameTag);

                // Numbers are written as decimal text, which is the form int.Parse and
                // Convert.ToInt64 read back on load.
                XMLTag recentUserServerVersionTag = new XMLTag(serverversionTag, RecentList[recentloginServerTag].versionID.ToString());
                recentServer.insert(recentUserServerVersionTag);
                XMLTag recentUserServerSectionTag = new XMLTag(serverSectionTag, RecentList[recentloginServerTag].sectionID.ToString());
                recentServer.insert(recentUserServerSectionTag);

                XMLTag recentServerTimestampTag = new XMLTag(recentlistServerTimestampTag, RecentList[recentloginServerTag].timestamp.ToString());
                recentServer.insert(recentServerTimestampTag);
            }

            // 写文件
            FileUtils.WriteStringToFile(PahtUtils.PersistentDataPath() + "/" + currBoxAcc + "/" + currenPassport + "/" + LoginRecordFilename, rootRecentListXmlTag.ToString());
            LogModule.LogDebug(string.Format("Login Recent List {0} file written.", currenPassport));
            // 清除标记：第一次运行游戏
            IsAppFirstRun = false;
        }

        /// <summary>
        /// A record is the same login when its server name, show name and player name all match.
        /// For such a record, only the look face and timestamp are updated; the version and section
        /// it already had are kept. Otherwise a new record is appended at the end of the list and
        /// is not re-sorted until the next load. Non-numeric timestamp text makes Convert.ToInt64
        /// throw before anything is saved.
        /// </summary>
        public void AddLoginRecord(string servername, uint dwLookfacePara, string servershowname, string playername, int ver, int section, string timestamp)
        {
            // 新纪录
            RecentLoginServerXmlData existRecord = RecentList.Find(item => item.name.Equals(servername)
                                                                    && item.showname.Equals(servershowname)
                                                                    && item.playername.Equals(playername));
            if (existRecord != null)
            {
                existRecord.dwLookFace = dwLookfacePara;
                existRecord.timestamp = System.Convert.ToInt64(timestamp);
            }
            else
            {
                RecentList.Add(new RecentLoginServerXmlData() { 
                    name = servername, 
                    dwLookFace = dwLookfacePara,
                    showname = servershowname, 
                    playername = playername, 
                    versionID = ver,
                    sectionID = section,
                    timestamp = System.Convert.ToInt64(timestamp) 
                });
            }

            // Each change is written straight to the file.
            this.SaveRecentListState();
        }

        /// <summary>
        /// Removes only the first record matching all three names, and saves even when nothing was
        /// removed.
        /// </summary>
        public void DelLoginRecord(string servername, string servershowname, string playername)
        {
            // 删除纪录
            RecentLoginServerXmlData existRecord = RecentList.Find(item => item.name.Equals(servername)
                                                                    && item.showname.Equals(servershowname)
                                                                    && item.playername.Equals(playername));
            if (existRecord != null)
            {
                RecentList.Remove(existRecord);
            }

            this.SaveRecentListState();
        }

        /// <summary>
        /// Saving an empty list writes a file with an empty root, so the next load reads zero
        /// records and sets IsAppFirstRun to false.
        /// </summary>
        public void ClearLoginRecord()
        {
            RecentList.Clear();
            this.SaveRecentListState();
        }

        /// <summary>
        /// Returns true when no records are loaded or added, whatever value IsAppFirstRun holds.
        /// </summary>
        public bool CheckFirstRunByCurrentPassportName()
        {
            if (RecentList == null || RecentList.Count == 0)
            {
                return true;
            }

            return false;
        }

        // 中断/结束游戏
        public void Reset()
        {
            // Only the load flag is cleared; RecentList and the parsed server data stay in memory.
            IsRecentListLoadComplete = false;
        }
	}

	/// <summary>
	/// One MainTable entry. Its key is what servers' parentKey refers to, and accountport is kept
	/// as text.
	/// </summary>
	public class MySectionXmlData
	{
		public int key;
		public string name;
		public string showname;
		public string accountip;
		public string accountport;
	}

	/// <summary>
	/// One SubTable entry. parentKey links it to a section, and version chooses the section bucket
	/// and, for version 3, the CHSJ lists.
	/// </summary>
	public class MyServerXmlData
	{
		public int key;
        public string name;
		public string showname;
		public int parentKey;
		public string ip;
        public string ip2;
        public string ip3;
		public int port;
        public string domain;
		public string openDate;
        public int version;
	}
	
	/// <summary>
	/// One recent login. timestamp is the sort key, and versionID and sectionID are stored as read
	/// from and written to the file.
	/// </summary>
	public class RecentLoginServerXmlData
	{
		public string name;
        public uint dwLookFace;
		public string showname;
		public string playername;
		public long timestamp;
        public int versionID;
        public int sectionID;
	}
}
