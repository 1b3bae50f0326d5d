/*
 * Enforces a waiting time between requests for SMS verification codes and keeps the last request
 * times across runs. Records are kept per operation type: BoxLogin has one shared record, and
 * PassportOper has one record per passport. The constructor reads both intervals from config,
 * converts them to ticks and loads the saved records. CanReqCheck and GetLeaveTime compare the
 * stored time with DateTime.Now, and SaveLastReqTime stamps the current time and rewrites the
 * whole XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XMLParse;

namespace AppLogic
{
    class SMSCheckCodeMgr : Singleton<SMSCheckCodeMgr>
    {
        /// <summary>
        /// Stored as a 16-bit number in the XML file; a record with None is never matched by
        /// GetReqInfo.
        /// </summary>
        public enum EnumOperType : short
        { 
            None = 0,

            BoxLogin = 1,
            PassportOper = 2,
        }

        // 请求验证码的信息
        private class SMSReqInfo
        {
            public EnumOperType operType;
            public string strPassport;
            /// <summary>
            /// A value of 0 means no request has been recorded.
            /// </summary>
            public Int64 lLastReqTime; // 上次申请验证码时间。DateTime.Now
        }


        // save as xml
        // path: PersistentDataPath + "/SMSCheckCode2.xml"
        private List<SMSReqInfo> m_SmsReqInfos = new List<SMSReqInfo>();
        private string m_StrFilePath = Base.PahtUtils.PersistentDataPath() + "/SMSCheckCode2.xml";
        private string m_StrRootTag = "root";
        private string m_StrCountTag = "count";
        private string m_StrOpertypeTag = "opertype";
        private string m_StrPassportTag = "passport";
        private string m_StrTimeTag = "time";
        private Int64 m_LBoxLoginInterval;
        private Int64 m_LPassportOperInterval;
        public SMSCheckCodeMgr()
        {
            m_LBoxLoginInterval = Singleton<GameContents>.Get().commonConfig.GetNValue(GameContent.Config.CommonConfig.key_VeriCodeInterval);
            // Intervals are kept in ticks: config seconds × 1000 × 10000, since one tick is 100
            // nanoseconds. For example, 60 becomes 600,000,000.
            m_LBoxLoginInterval = m_LBoxLoginInterval * 1000L * 10000L;
            m_LPassportOperInterval = Singleton<GameContents>.Get().commonConfig.GetNValue(GameContent.Config.CommonConfig.key_VeriCodeInterval_Passport);
            m_LPassportOperInterval = m_LPassportOperInterval * 1000L * 10000L;
            LoadFromFile();

        }

        /// <summary>
        /// Finds the record for the operation, creating and appending an empty one when none
        /// exists, so BoxLogin and PassportOper never yield null. BoxLogin ignores the passport and
        /// always shares one record, while PassportOper matches the exact passport string. New
        /// records stay in memory until SaveLastReqTime writes the file. Any other type returns
        /// null.
        /// </summary>
        private SMSReqInfo GetReqInfo(EnumOperType operType, string strPassport)
        {
            switch (operType)
            {
                case EnumOperType.BoxLogin:
                    {
                        foreach (var info in m_SmsReqInfos)
                        {
                            if (info.operType == operType)
                            {
                                return info;
                            }
                        }

                        SMSReqInfo item = new SMSReqInfo();
                        item.operType = operType;
                        item.strPassport = "";
                        item.lLastReqTime = 0;
                        m_SmsReqInfos.Add(item);

                        return item;
                    }
                case EnumOperType.PassportOper:
                    {
                        foreach (var info in m_SmsReqInfos)
                        {
                            if (info.operType == operType &&  info.strPassport == strPassport)
                            {
                                return info;
                            }
                        }

                        SMSReqInfo item = new SMSReqInfo();
                        item.operType = operType;
                        item.strPassport = strPassport;
                        item.lLastReqTime = 0;
                        m_SmsReqInfos.Add(item);

                        return item;
                    }
                default:
                    return null;
            }
        }

        private Int64 GetInterval(EnumOperType operType)
        {
            switch (operType)
            {
                case EnumOperType.BoxLogin:
                    return m_LBoxLoginInterval;
                case EnumOperType.PassportOper:
                    return m_LPassportOperInterval;
                default:
                    return 0;
            }
        }

        // 返回还剩多长时间可以申请验证码（单位：秒）
        public float GetLeaveTime(EnumOperType operType, string strPassport)
        {
            SMSReqInfo reqInfo = GetReqInfo(operType, strPassport);
            if (reqInfo == null)
            {
                return 0;
            }
            Int64 lInterval = GetInterval(operType);

            // A record that was never stamped allows a request at once.
            if (reqInfo.lLastReqTime == 0)  
            {
                return 0;
            }

            // Worked example with a 60 s interval (600,000,000 ticks): 15 s elapsed is 150,000,000
            // ticks, leaving 450,000,000 ticks, which is returned as 45.0 seconds.
            Int64 leave = DateTime.Now.Ticks - reqInfo.lLastReqTime;
            if (leave >= lInterval)
            {
                return 0;
            }

            // A stored time later than now, for example after the clock moved back, gives a
            // negative elapsed time and is treated as no wait.
            if (leave < 0)
            {
                return 0;
            }

            return (lInterval - leave) / 1000f / 10000f;
        }

        public void SaveLastReqTime(EnumOperType operType, string strPassport)
        {
            SMSReqInfo reqInfo = GetReqInfo(operType, strPassport); 
            if (reqInfo == null)
            {
                return;
            }

            reqInfo.lLastReqTime = DateTime.Now.Ticks;

            SaveToFile();
        }

        public bool CanReqCheck(EnumOperType operType, string strPassport)
        {
            float fLeaveTime = GetLeaveTime(operType, strPassport);
            // Anything above 1e-5 seconds counts as still waiting. The message gets the interval
            // in whole minutes (90 s gives 1) and the remaining whole seconds, raised to 1 when
            // under one second so it never shows 0.
            if (fLeaveTime > 1e-05f)
            {
                ND.ShowOk(ND.GET_STR((uint)10326), (int)(GetInterval(operType) / 1000L / 10000L / 60L), ((int)fLeaveTime == 0 ? (int)1 : (int)fLeaveTime));
                return false;
            }
            else
            {
                return true;
            }
        }

        private void LoadFromFile()
        {
            // Without a file the list stays empty.
            if (FileUtils.IsFileExist(m_StrFilePath))
            {
                FileStream fileStream = new FileStream(m_StrFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader kStreamReader = new StreamReader(fileStream);

                string strFileContent = kStreamReader.ReadToEnd();
                kStreamReader.Close();
                fileStream.Close();

                // The list is cleared before parsing. A root tag other than "root" (compared
                // case-insensitively), or a count that is non-numeric or 0, therefore leaves no
                // records.
                m_SmsReqInfos.Clear();
                XMLTag kRoot = XML.parseAsXML(strFileContent);
                if (String.Equals(kRoot.name, m_StrRootTag, StringComparison.OrdinalIgnoreCase))
                {
                    XMLTag kCount = kRoot.inside(m_StrCountTag);
                    Int32 nCount = 0;
                    if (!Int32.TryParse(kCount.content, out nCount) || nCount == 0)
                    {
                        return;
                    }

                    for (int i = 0; i < nCount; ++i)
                    {
                        // Items are stored under tags named by their index, "0" up to count-1,
                        // matching SaveToFile; a missing index is skipped.
                        XMLTag kItem = kRoot.inside(i.ToString());
                        if (kItem != null)
                        {
                            // create SMSReqInfo 
                            SMSReqInfo reqInfo = new SMSReqInfo();
                            m_SmsReqInfos.Add(reqInfo);

                            XMLTag kOperTypeTag = kItem.inside(m_StrOpertypeTag);
                            Int32 nOperType = 0;
                            // A field whose tag is absent or unparsable keeps its default:
                            // operType None, a null passport, or time 0.
                            if (kOperTypeTag != null && Int32.TryParse(kOperTypeTag.content, out nOperType))
                            {
                                // Cast through Int16 because the enum's underlying type is short.
                                reqInfo.operType = (EnumOperType)(Int16)nOperType;
                            }

                            XMLTag kPassPortTag = kItem.inside(m_StrPassportTag);
                            if (kPassPortTag != null)
                            {
                                reqInfo.strPassport = kPassPortTag.content;
                            }

                            XMLTag kTimeTag = kItem.inside(m_StrTimeTag);
                            if (kTimeTag != null)
                            {
                                Int64.TryParse(kTimeTag.content, out reqInfo.lLastReqTime);
                            }

                        }
                    }
                }
            }
        }

        private void SaveToFile()
        {
            // Writes every in-memory record, including ones created by lookups and never stamped.
            // The layout is the one LoadFromFile reads: root, count, then one tag per index
            // holding opertype, passport and time.
            XMLTag kRoot = new XMLTag(m_StrRootTag);
            
            // count tag
            XMLTag kCountTag = new XMLTag(m_StrCountTag, m_SmsReqInfos.Count.ToString());
            kRoot.insert(kCountTag);
            for (int i = 0; i < m_SmsReqInfos.Count; ++i)
            {
                XMLTag kItem = new XMLTag(i.ToString());
                kRoot.insert(kItem);
                
                XMLTag kOperType = new XMLTag(m_StrOpertypeTag, ((Int16)m_SmsReqInfos[i].operType).ToString());
                kItem.insert(kOperType);

                XMLTag kPassPort = new XMLTag(m_StrPassportTag, m_SmsReqInfos[i].strPassport);
                kItem.insert(kPassPort);

                XMLTag kTime = new XMLTag(m_StrTimeTag, m_SmsReqInfos[i].lLastReqTime.ToString());
                kItem.insert(kTime);
            }

            FileUtils.WriteStringToFile(m_StrFilePath, kRoot.ToString());
        }
    }
}
