/*
 * Keeps per-passport login history and saves it as XML at the persistent data path, under the
 * current box account, under the passport name, in LoginRecord.xml. Two parallel stores exist: the
 * "current" passport's list and per-channel latest times held in plain fields (LoadFile, SaveFile,
 * AddRecord, SortList, GetLastLogTime), and dictionaries keyed by passport name
 * (LoadFileByPassportName, SaveFileByPassportName, SetData). Server replies arrive through
 * SetData, which converts the records, starts an asynchronous IP-to-region lookup for each one and
 * merges the latest timestamps. Once no receiving flag is set for that passport, it sorts the list
 * newest first, saves it and broadcasts LoginRecordReceived. Each finished IP lookup patches one
 * record's location, then saves and broadcasts again. Both save paths trim the list to
 * iMaxRecordCount entries first.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using CppInterface;
using XMLParse;

namespace AppLogic.MainScene.ConnectionLog
{
    public class LoginRecordData
    {
        /// <summary>
        /// Latest game-channel login time of the current passport. LoadFile resets it, AddRecord
        /// only raises it and SaveFile writes it.
        /// </summary>
        private uint uGameLastLogTime;

        /// <summary>
        /// Same as uGameLastLogTime, but for the web channel.
        /// </summary>
        private uint uWebLastLogTime;

        /// <summary>
        /// Records of the passport last given to LoadFile. AddRecord inserts at index 0, so it
        /// reads newest first when records are added in time order.
        /// </summary>
        public List<LoginRecordLog> m_LogList = new List<LoginRecordLog>();

        public List<LoginRecordLog> LogList
        {
            get
            {
                return this.m_LogList;
            }
        }

        public string CurrentPassport
        {
            get
            {
                return this.m_StrCurrentPassport;
            }
        }

        /// <summary>
        /// Per-passport record lists, filled by LoadFileByPassportName and SetData and written by
        /// SaveFileByPassportName.
        /// </summary>
        public Dictionary<String, List<LoginRecordLog>> LoginRecordDic = new Dictionary<String,List<LoginRecordLog>>();

        /// <summary>
        /// Per-passport flags. While either channel's flag is set for a passport, SetData holds
        /// back sorting, saving and broadcasting.
        /// </summary>
        private Dictionary<String, bool> bIsReceivingMessageGameChannelDic = new Dictionary<String,bool>();

        private Dictionary<String, bool> bIsReceivingMessageWebChannelDic = new Dictionary<String, bool>();

        /// <summary>
        /// Cap applied before saving. Example: 25 records become the first 20, with RemoveRange(20,
        /// 5) dropping the last five.
        /// </summary>
        public int iMaxRecordCount = 20;

        private string m_StrCurrentPassport = string.Empty;

        /// <summary>
        /// Per-passport latest game-channel time, kept as a running maximum by
        /// UpdateLastLogTimeByPassportName.
        /// </summary>
        private Dictionary<String, uint> uGameLastLogTimeDic = new Dictionary<String, uint>();

        private Dictionary<String, uint> uWebLastLogTimeDic = new Dictionary<String, uint>();

        /// <summary>
        /// Root folder. The box account and passport name are appended as subfolders before the
        /// file name.
        /// </summary>
        private string _strFilePath = Base.PahtUtils.PersistentDataPath() + "/";

        private string _strFileName = "LoginRecord.xml";

        private const string rootTag = "root";

        private const string recordTag = "record";

        private const string ipTag = "ip";

        private const string serverTag = "server";

        private const string deviceTag = "device";

        private const string timestampTag = "timestamp";

        private const string locationTag = "location";

        private const string deviceModelTag = "model";

        private const string logchannelTag = "logchannel";

        private const string gameLastLogTimeTag = "gamelastlogtime";

        private const string webLastLogTimeTag = "weblastlogtime";

        /// <summary>
        /// Records whose location still holds the raw IP. Each entry stays until an IP lookup
        /// callback with a matching IP removes it.
        /// </summary>
        private List<LoginRecordLog> m_LoginInfosWaitingIpTranslate = new List<LoginRecordLog>();


        /// <summary>
        /// A name missing from a dictionary counts as false, because TryGetValue leaves its out
        /// value false. The result is true if either channel is receiving.
        /// </summary>
        public bool GetIsReceivingMessageByName(string passportName)
        {
            bool bRet = false;
            bIsReceivingMessageGameChannelDic.TryGetValue(passportName, out bRet);
            bool bIsSms = false;
            bIsReceivingMessageWebChannelDic.TryGetValue(passportName, out bIsSms);
            return bRet|| bIsSms;
        }

        /// <summary>
        /// Writes the same flag for both channels. The game and web flags cannot be set separately
        /// from outside.
        /// </summary>
        public void SetIsReceivingMessageByName(string passportName, bool flag)
        {
            bIsReceivingMessageGameChannelDic[passportName] = flag;
            bIsReceivingMessageWebChannelDic[passportName] = flag;
        }

        /// <summary>
        /// The current passport and both last-log times are set before the empty-name check. An
        /// empty name therefore zeros the times, but returns before LogList is cleared or read.
        /// </summary>
        public void LoadFile(string strPassportName)
        {
            m_StrCurrentPassport = strPassportName;
            uGameLastLogTime = 0;
            uWebLastLogTime = 0;
            if (string.IsNullOrEmpty(m_StrCurrentPassport)) return;

            string boxName = CppInfoGetter.GetCurrBoxAccount();

            if (null != m_LogList)
                m_LogList.Clear();
            // Same folder layout that SaveFile writes to, so a save followed by a load with the
            // same box account and passport round-trips.
            string path = _strFilePath + boxName + "/" + m_StrCurrentPassport;
            // The directory is created even on read, so a first load for a new passport leaves an
            // empty folder and an empty list.
            FileUtils.CheckTargetDirectory(path);

            string strFilePath = path + "/" + _strFileName;
            if (FileUtils.IsFileExist(strFilePath))
            {
                FileStream fsRead = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader strReader = new StreamReader(fsRead);
                StringBuilder sbContent = new StringBuilder();
                // Reads the whole file one character at a time into a single string before
                // parsing.
                int i = strReader.Read();
                while (i != -1)
                {
                    sbContent.Append(Convert.ToChar(i));
                    i = strReader.Read();
                }
                XMLTag aXMLTag = XML.parseAsXML(sbContent.ToString());
                // The root name is compared case-insensitively. Any other root leaves LogList
                // empty and both times at zero.
                if (String.Equals(aXMLTag.name, LoginRecordData.rootTag, StringComparison.OrdinalIgnoreCase) == true)
                {
                    List<XMLTag> aList = new List<XMLTag>();
                    aList = aXMLTag.allInside(recordTag);
                    if (aList.Count > 0)
                    {
                        for (int i2 = 0; i2 < aList.Count; i2++)
                        {
                            var data = new LoginRecordLog();
                            var record = aList[i2];
                            XMLTag tag = record.inside(ipTag);
                            if (null != tag)//IP
                            {
                                data.ip = tag.content;
                            }
                            XMLTag tag2 = record.inside(serverTag);
                            if (null != tag2)//服务器名
                            {
                                data.serverName = tag2.content;
                            }
                            XMLTag tag3 = record.inside(timestampTag);
                            if (null != tag3)//时间戳
                            {
                                // Convert.ToUInt32 and Convert.ToInt32 throw FormatException on
                                // non-numeric text. The channel below instead falls back to 0
                                // through TryParse.
                                data.loginTimestamp = Convert.ToUInt32(tag3.content);
                            }
                            XMLTag tag4 = record.inside(deviceTag);
                            if (null != tag4)//设备
                            {
                                data.loginDevice = Convert.ToInt32(tag4.content);
                            }
                            XMLTag tag5 = record.inside(locationTag);
                            if (null != tag5)//地址
                            {
                                data.location = tag5.content;
                            }
                            XMLTag tag6 = record.inside(deviceModelTag);
                            if (null != tag6)//设备型号
                            {
                                data.deviceModel = tag6.content;
                            }
                            XMLTag tag7 = record.inside(logchannelTag);
                            if (null != tag7)
                            {
                                // Unparsable channel text becomes 0, which is LOG_CHANNEL_GAME.
                                if (!int.TryParse(tag7.content, out data.logChannel))
                                    data.logChannel = 0;
                            }

                            // The passport name is not stored in the file; it is restored from the
                            // passport being loaded.
                            data.passportName = m_StrCurrentPassport;
                            LogList.Add(data);
                        }
                    }
                    // The last-log times are children of the root next to the records, not inside
                    // them, so they are read even when there are no records.
                    XMLTag xmlTag1 = aXMLTag.inside(LoginRecordData.gameLastLogTimeTag);
                    if (xmlTag1 != null)
                    {
                        if (!uint.TryParse(xmlTag1.content, out uGameLastLogTime))
                            uGameLastLogTime = 0;
                    }
                    XMLTag xmlTag2 = aXMLTag.inside(LoginRecordData.webLastLogTimeTag);
                    if (xmlTag2 != null)
                    {
                        if (!uint.TryParse(xmlTag2.content, out uWebLastLogTime))
                            uWebLastLogTime = 0;
                    }
                }
                strReader.Close();
                fsRead.Close();
            }

        }

        /// <summary>
        /// The file is built from LogList and the two fields, whatever passport name is passed in,
        /// so callers must pass the current passport to keep file and data matched.
        /// </summary>
        public void SaveFile(string passportName)
        {
            if (string.IsNullOrEmpty(passportName)) return;

            string directory = _strFilePath + CppInfoGetter.GetCurrBoxAccount() + "/" + passportName;
            FileUtils.CheckTargetDirectory(directory);

            string strFilePath = directory + "/" + _strFileName;

            // Trims LogList in place, so saving also shrinks the in-memory list to
            // iMaxRecordCount.
            CutOutRange();

            // This local shadows the rootTag constant, so the constant must be named as
            // LoginRecordData.rootTag here. recordTag and the other locals below shadow their
            // constants the same way.
            XMLTag rootTag = new XMLTag(LoginRecordData.rootTag);

            if (null != LogList)
            {
                for (int i = 0; i < LogList.Count; i++)
                {
                    var localData = LogList[i];
                    XMLTag recordTag = new XMLTag(LoginRecordData.recordTag);
                    rootTag.insert(recordTag);

                    XMLTag ipTag = new XMLTag(LoginRecordData.ipTag, localData.ip);
                    recordTag.insert(ipTag);

                    XMLTag serverTag = new XMLTag(LoginRecordData.serverTag, localData.serverName);
                    recordTag.insert(serverTag);

                    // No local is named timestampTag, so the bare name still refers to the
                    // constant.
                    XMLTag timeTag = new XMLTag(timestampTag, localData.loginTimestamp.ToString());
                    recordTag.insert(timeTag);

                    XMLTag deviceTag = new XMLTag(LoginRecordData.deviceTag, localData.loginDevice.ToString());
                    recordTag.insert(deviceTag);

                    XMLTag locationTag = new XMLTag(LoginRecordData.locationTag, localData.location);
                    recordTag.insert(locationTag);

                    XMLTag modelTag = new XMLTag(LoginRecordData.deviceModelTag, localData.deviceModel);
                    recordTag.insert(modelTag);

                    XMLTag logchannelTag = new XMLTag(LoginRecordData.logchannelTag, localData.logChannel.ToString());
                    recordTag.insert(logchannelTag);
                }
                // The times are written after all records, matching where LoadFile looks for them.
                XMLTag gameLastLogTimeTag = new XMLTag(LoginRecordData.gameLastLogTimeTag, uGameLastLogTime.ToString());
                rootTag.insert(gameLastLogTimeTag);
                XMLTag webLastLogTimeTag = new XMLTag(LoginRecordData.webLastLogTimeTag, uWebLastLogTime.ToString());
                rootTag.insert(webLastLogTimeTag);

                // The whole file is replaced by the serialized tree each time.
                FileUtils.WriteStringToFile(strFilePath, rootTag.ToString());

            }
        }

        /// <summary>
        /// Records for any other passport are ignored; a null passportName never equals the current
        /// one. Example: with uGameLastLogTime at 100, a game record stamped 90 is still inserted
        /// at the front, but the time stays 100.
        /// </summary>
        public void AddRecord(LoginRecordLog log)
        {
            if (!m_StrCurrentPassport.Equals(log.passportName)) return;
            LogList.Insert(0, log);

            switch (log.logChannel)
            {
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_GAME:
                    if (log.loginTimestamp > uGameLastLogTime)
                        uGameLastLogTime = log.loginTimestamp;
                    break;
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_WEB:
                    if (log.loginTimestamp > uWebLastLogTime)
                        uWebLastLogTime = log.loginTimestamp;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks only the in-memory dictionary, not whether a file exists on disk.
        /// </summary>
        public bool IsLogExist(string passportName)
        {
            return LoginRecordDic.ContainsKey(passportName);
        }

        /// <summary>
        /// An existing list is cleared in place rather than replaced, so anyone holding that list
        /// sees it emptied and then refilled.
        /// </summary>
        public void LoadFileByPassportName(string passportName)
        {
            if (string.IsNullOrEmpty(passportName))
                return;

            List<LoginRecordLog> loginRecordList = null;
            if (LoginRecordDic.TryGetValue(passportName, out loginRecordList))
            {
                loginRecordList.Clear();
            }
            string boxName = CppInfoGetter.GetCurrBoxAccount();

            string path = _strFilePath + boxName + "/" + passportName;
            FileUtils.CheckTargetDirectory(path);

            string strFilePath = path + "/" + _strFileName;
            if (FileUtils.IsFileExist(strFilePath))
            {
                FileStream fsRead = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader strReader = new StreamReader(fsRead);
                StringBuilder sbContent = new StringBuilder();
                int i = strReader.Read();
                while (i != -1)
                {
                    sbContent.Append(Convert.ToChar(i));
                    i = strReader.Read();
                }
                XMLTag aXMLTag = XML.parseAsXML(sbContent.ToString());
                if (String.Equals(aXMLTag.name, LoginRecordData.rootTag, StringComparison.OrdinalIgnoreCase) == true)
                {
                    List<XMLTag> aList = new List<XMLTag>();
                    aList = aXMLTag.allInside(recordTag);
                    if (aList.Count > 0)
                    {
                        for (int i2 = 0; i2 < aList.Count; i2++)
                        {
                            var data = new LoginRecordLog();
                            var record = aList[i2];
                            XMLTag tag = record.inside(ipTag);
                            if (null != tag)//IP
                            {
                                data.ip = tag.content;
                            }
                            XMLTag tag2 = record.inside(serverTag);
                            if (null != tag2)//服务器名
                            {
                                data.serverName = tag2.content;
                            }
                            XMLTag tag3 = record.inside(timestampTag);
                            if (null != tag3)//时间戳
                            {
                                data.loginTimestamp = Convert.ToUInt32(tag3.content);
                            }
                            XMLTag tag4 = record.inside(deviceTag);
                            if (null != tag4)//设备
                            {
                                data.loginDevice = Convert.ToInt32(tag4.content);
                            }
                            XMLTag tag5 = record.inside(locationTag);
                            if (null != tag5)//地址
                            {
                                data.location = tag5.content;
                            }
                            XMLTag tag6 = record.inside(deviceModelTag);
                            if (null != tag6)//设备型号
                            {
                                data.deviceModel = tag6.content;
                            }
                            XMLTag tag7 = record.inside(logchannelTag);
                            if (null != tag7)
                            {
                                if (!int.TryParse(tag7.content, out data.logChannel))
                                    data.logChannel = 0;
                            }

                            data.passportName = passportName;
                            // The list is created only when at least one record exists. A file
                            // with no records creates no dictionary entry, and an earlier entry is
                            // left cleared.
                            if (null == loginRecordList)
                                loginRecordList = new List<LoginRecordLog>();
                            loginRecordList.Add(data);
                        }
                        LoginRecordDic[passportName] = loginRecordList;
                    }
                    uint gameLastLogTime = 0;
                    XMLTag xmlTag1 = aXMLTag.inside(LoginRecordData.gameLastLogTimeTag);
                    if (xmlTag1 != null)
                    {
                        // Set only when the tag exists, so a missing tag keeps whatever time the
                        // dictionary already held. Unparsable text stores 0.
                        uGameLastLogTimeDic[passportName] = uint.TryParse(xmlTag1.content, out gameLastLogTime) ? gameLastLogTime : 0;
                    }
                    uint webLastLogTime = 0;
                    XMLTag xmlTag2 = aXMLTag.inside(LoginRecordData.webLastLogTimeTag);
                    if (xmlTag2 != null)
                    {
                        uWebLastLogTimeDic[passportName] = uint.TryParse(xmlTag2.content, out webLastLogTime) ? webLastLogTime : 0;
                    }
                }
                strReader.Close();
                fsRead.Close();
            }

        }

        /// <summary>
        /// Uses the dictionary list and the per-passport times instead of LogList. Without a list
        /// for the passport nothing is written, though the directory is still created.
        /// </summary>
        public void SaveFileByPassportName(string passportName)
        {
            if (string.IsNullOrEmpty(passportName)) return;

            string boxName = CppInfoGetter.GetCurrBoxAccount();
            string directory = _strFilePath + boxName + "/" + passportName;
            FileUtils.CheckTargetDirectory(directory);

            string strFilePath = directory + "/" + _strFileName;

            List<LoginRecordLog> loginRecordList = null;
            LoginRecordDic.TryGetValue(passportName, out loginRecordList);

            if (null != loginRecordList && loginRecordList.Count > iMaxRecordCount)
            {
                // Trims the shared dictionary list in place, keeping its first iMaxRecordCount
                // entries.
                loginRecordList.RemoveRange(iMaxRecordCount, loginRecordList.Count - iMaxRecordCount);
            }

            XMLTag rootTag = new XMLTag(LoginRecordData.rootTag);

            if (null != loginRecordList)
            {
                for (int i = 0; i < loginRecordList.Count; i++)
                {
                    var localData = loginRecordList[i];
                    XMLTag recordTag = new XMLTag(LoginRecordData.recordTag);
                    rootTag.insert(recordTag);

                    XMLTag ipTag = new XMLTag(LoginRecordData.ipTag, localData.ip);
                    recordTag.insert(ipTag);

                    XMLTag serverTag = new XMLTag(LoginRecordData.serverTag, localData.serverName);
                    recordTag.insert(serverTag);

                    XMLTag timeTag = new XMLTag(timestampTag, localData.loginTimestamp.ToString());
                    recordTag.insert(timeTag);

                    XMLTag deviceTag = new XMLTag(LoginRecordData.deviceTag, localData.loginDevice.ToString());
                    recordTag.insert(deviceTag);

                    XMLTag locationTag = new XMLTag(LoginRecordData.locationTag, localData.location);
                    recordTag.insert(locationTag);

                    XMLTag modelTag = new XMLTag(LoginRecordData.deviceModelTag, localData.deviceModel);
                    recordTag.insert(modelTag);

                    XMLTag logchannelTag = new XMLTag(LoginRecordData.logchannelTag, localData.logChannel.ToString());
                    recordTag.insert(logchannelTag);
                }
                // Reads the per-passport dictionaries, which give 0 for a passport with no stored
                // time.
                uint gameLastLogTime = GetLastLogTimeByPassportName(passportName, (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_GAME);
                XMLTag gameLastLogTimeTag = new XMLTag(LoginRecordData.gameLastLogTimeTag, gameLastLogTime.ToString());
                rootTag.insert(gameLastLogTimeTag);

                uint webLastLogTime = GetLastLogTimeByPassportName(passportName, (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_WEB);
                XMLTag webLastLogTimeTag = new XMLTag(LoginRecordData.webLastLogTimeTag, webLastLogTime.ToString());
                rootTag.insert(webLastLogTimeTag);

                FileUtils.WriteStringToFile(strFilePath, rootTag.ToString());

            }
        }

        /// <summary>
        /// 网络消息对数据的填充操作
        /// </summary>
        /// <param name="msg"></param>
        public void SetData(NetMsg.MsgQueryLoginRecordS2C msg)
        {
            // New records are appended after any existing ones for the passport. Newest-first
            // order is restored by the sort below, not by this insertion.
            List<LoginRecordLog> loginRecordList = null;
            LoginRecordDic.TryGetValue(msg.passportName, out loginRecordList);
            for (int i = 0; i < msg.records.Count; i++)
            {
                NetMsg.LoginRecord data = msg.records[i];
                var logData = new LoginRecordLog();
                logData.ip = data.LoginIp;
                logData.serverName = data.ServerName;
                logData.loginTimestamp = data.LoginTime;
                logData.loginDevice = data.LoginDevice;
                logData.deviceModel = data.DeviceModel;
                logData.logChannel = msg.logChannel;
                logData.passportName = msg.passportName;
                // The location starts as the IP itself, so something shows until the region lookup
                // replaces it.
                logData.location = logData.ip;
                m_LoginInfosWaitingIpTranslate.Add(logData);
                // One asynchronous lookup starts for every record, even when several records share
                // an IP.
                Base.IpTranslate.GetIpRegionAsync(logData.ip, new Base.IpTranslate.DelIpTranslateFinish(OnIpTranslateFinish));
                if (null == loginRecordList)
                    loginRecordList = new List<LoginRecordLog>();
                loginRecordList.Add(logData);
                //更新最近登录时间
                UpdateLastLogTimeByPassportName(logData.passportName, msg.logChannel, logData.loginTimestamp);
            }
            // A reply with zero records for an unknown passport adds no dictionary entry.
            if (null != loginRecordList)
                LoginRecordDic[msg.passportName] = loginRecordList;

            switch (msg.logChannel)
            {
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_GAME:
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_WEB:
                    // A reply on either known channel clears both channels' flags. Any other
                    // channel value leaves the flags as they were.
                    bIsReceivingMessageGameChannelDic[msg.passportName] = false;
                    bIsReceivingMessageWebChannelDic[msg.passportName] = false;
                    break;
                default:
                    break;
            }

            // After a game or web reply this is always false. For another channel value it depends
            // on flags set earlier, and while any flag is set the sort, save and broadcast are
            // skipped.
            bool bIsReceiving = GetIsReceivingMessageByName(msg.passportName);
            if(!bIsReceiving)
            {
                SortLogListByPassportName(msg.passportName);
                SaveFileByPassportName(msg.passportName);
                MessageHelper.Broadcast<string>(MessageName.LoginRecordReceived, msg.passportName);
            }
        }

        /// <summary>
        /// Only the first pending record with a matching IP is updated per callback. With three
        /// pending records on one IP, the first callback updates one and the other two wait for
        /// later callbacks.
        /// </summary>
        private void OnIpTranslateFinish(string strIp, string strTranslate)
        {
            foreach (var info in m_LoginInfosWaitingIpTranslate)
            {
                if (info.ip == strIp)
                {
                    info.location = strTranslate;
                    // Removing from the list being walked by foreach is allowed only because the
                    // loop breaks right after. Continuing would throw InvalidOperationException at
                    // the next step.
                    m_LoginInfosWaitingIpTranslate.Remove(info);
                    // LoginRecordLog is a class, so the location change is already in the
                    // dictionary list that SaveFileByPassportName writes out.
                    SaveFileByPassportName(info.passportName);
                    MessageHelper.Broadcast(MessageName.LoginRecordReceived, info.passportName);
                    break;
                }
            }
        }

        private void SortLogListByPassportName(string passportName)
        {
            List<LoginRecordLog> loginRecordList = null;
            if (string.IsNullOrEmpty(passportName) || !LoginRecordDic.TryGetValue(passportName, out loginRecordList) || null == loginRecordList)
                return;
            // Sorts newest first. Example: timestamps 5, 9, 7 become 9, 7, 5. List.Sort is
            // unstable, so records with equal timestamps may swap places.
            if (loginRecordList.Count > 1)
                loginRecordList.Sort(delegate(LoginRecordLog left, LoginRecordLog right)
                {
                    int returnvalue = 1;
                    if (left.loginTimestamp > right.loginTimestamp)
                        returnvalue = -1;
                    else if (left.loginTimestamp == right.loginTimestamp)
                        returnvalue = 0;
                    return returnvalue;
                });
        }

        /// <summary>
        /// Returns the current passport's field value. Any channel other than game or web gives 0.
        /// </summary>
        public uint GetLastLogTime(int logChannel)
        {
            uint time = 0;
            switch (logChannel)
            {
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_GAME:
                    time = uGameLastLogTime;
                    break;
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_WEB:
                    time = uWebLastLogTime;
                    break;
                default:
                    break;
            }
            return time;
        }

        /// <summary>
        /// The first time seen for a passport is stored as it is, even 0. Later values replace it
        /// only when strictly greater. Unknown channels are ignored.
        /// </summary>
        public void UpdateLastLogTimeByPassportName(string passportName, int logChannel, uint ts)
        {
            switch (logChannel)
            {
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_GAME:
                    var gametimestamp = 0u;
                    if (uGameLastLogTimeDic.TryGetValue(passportName, out gametimestamp))
                    {
                        if (gametimestamp < ts)
                            uGameLastLogTimeDic[passportName] = ts;
                    }
                    else
                    {
                        uGameLastLogTimeDic[passportName] = ts;
                    }
                    break;
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_WEB:
                    var webtimestamp = 0u;
                    if (uWebLastLogTimeDic.TryGetValue(passportName, out webtimestamp))
                    {
                        if (webtimestamp < ts)
                            uWebLastLogTimeDic[passportName] = ts;
                    }
                    else
                    {
                        uWebLastLogTimeDic[passportName] = ts;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The default channel 0 is LOG_CHANNEL_GAME. Unknown channels and unknown passports give
        /// 0.
        /// </summary>
        public uint GetLastLogTimeByPassportName(string passportName, int channel = 0)
        {
            uint time = 0;
            switch (channel)
            {
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_GAME:
                    uGameLastLogTimeDic.TryGetValue(passportName, out time);
                    break;
                case (int)MsgLoginRecord.LogChannel.LOG_CHANNEL_WEB:
                    uWebLastLogTimeDic.TryGetValue(passportName, out time);
                    break;
            }
            return time;
        }

        /// <summary>
        /// 切除最大登录记录项外的数据
        /// </summary>
        private void CutOutRange()
        {
            if (null == LogList) return;
            if (LogList.Count > iMaxRecordCount)
            {
                LogList.RemoveRange(iMaxRecordCount, LogList.Count - iMaxRecordCount);
            }
        }

        /// <summary>
        /// 当前名下角色对登录记录进行一次排序
        /// </summary>
        public void SortList()
        {
            if (null != LogList && LogList.Count > 1)
                LogList.Sort(delegate(LoginRecordLog left, LoginRecordLog right)
                {
                    int returnvalue = 1;
                    if (left.loginTimestamp > right.loginTimestamp)
                        returnvalue = -1;
                    else if (left.loginTimestamp == right.loginTimestamp)
                        returnvalue = 0;
                    return returnvalue;
                });
        }

        /// <summary>
        /// Empties the per-passport record lists and receiving flags. LogList, the current passport
        /// and every last-log time, field or dictionary, are left as they are.
        /// </summary>
        public void Clear()
        {
            LoginRecordDic.Clear();
            bIsReceivingMessageGameChannelDic.Clear();
            bIsReceivingMessageWebChannelDic.Clear();
        }
    }

    /// <summary>
    /// One login entry. It is a reference type, so the pending-lookup list and LoginRecordDic can
    /// hold the same object.
    /// </summary>
    public class LoginRecordLog
    {
        public string ip;
        public string serverName;
        public int loginDevice;
        public uint loginTimestamp;
        public string location;
        public string passportName;
        public string deviceModel;
        /// <summary>
        /// Holds a MsgLoginRecord.LogChannel value: 0 for game, 1 for web.
        /// </summary>
        public int logChannel;
    }
}
