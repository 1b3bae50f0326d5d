/*
 * Enforces a cooldown between secure-lock operations for each passport, kept separately for game
 * lock and login lock. Per-type data lives in arrays indexed by the SecureLockType value: the last
 * operation time per passport, the interval in ticks, and the text id of the refusal message. The
 * constructor loads both types from XML files under a directory named after the current box
 * account. SaveLastReqTime stamps one passport and rewrites only that type's file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XMLParse;

namespace AppLogic
{
    class SecureLockOperIntervalMgr : Singleton<SecureLockOperIntervalMgr>
    {
        /// <summary>
        /// Index 0 is GameLock and 1 is LogingLock; each dictionary maps a passport name to its
        /// last operation time in ticks. All three arrays have length 2, one slot per enum value.
        /// </summary>
        readonly Dictionary<string, long>[] m_DictIntervalInfos = new Dictionary<string, long>[2];
        long[] m_LOperIntervals = new long[2];
        uint[] m_NErrorTips = new uint[2];
        string m_StrRootTag = "root";
        string m_StrItemTag = "item";
        string m_StrPassportTag = "passport";
        string m_StrOperTime = "time";
        public enum SecureLockType
        {
            GameLock,//=0
            LogingLock,//=1
        }

        public SecureLockOperIntervalMgr()
        {
            m_LOperIntervals[(int)SecureLockType.GameLock] = Singleton<GameContents>.Instance.commonConfig.GetNValue(
                "GameLockOperInterval");
            // Converts config seconds to ticks at 10,000,000 ticks per second, so 300 becomes
            // 3,000,000,000.
            m_LOperIntervals[(int)SecureLockType.GameLock] = m_LOperIntervals[(int)SecureLockType.GameLock] * 1000L * 10000L;
            m_LOperIntervals[(int)SecureLockType.LogingLock] = Singleton<GameContents>.Instance.commonConfig.GetNValue(
                "LogonLockInterval");
            m_LOperIntervals[(int)SecureLockType.LogingLock] = m_LOperIntervals[(int)SecureLockType.LogingLock] * 1000L * 10000L;

            m_NErrorTips[(int)SecureLockType.GameLock] = 10327u;
            m_NErrorTips[(int)SecureLockType.LogingLock] = 10328u;

            m_DictIntervalInfos[0] = new Dictionary<string, long>();
            m_DictIntervalInfos[1] = new Dictionary<string, long>();

            LoadFromFile(SecureLockType.GameLock);
            LoadFromFile(SecureLockType.LogingLock);

        }
        public float GetLeaveTime(string strPassportName, SecureLockType lockType)
        {
            long lLastOperTime = 0;
            // A passport with no recorded operation may proceed at once.
            if(m_DictIntervalInfos[(int)lockType].TryGetValue(strPassportName, out lLastOperTime))
            {
                long lInterval = DateTime.Now.Ticks - lLastOperTime;
                if(lInterval >= m_LOperIntervals[(int)lockType])
                {
                    return 0;
                }
                else
                {
                    // Remaining ticks converted to seconds; for example, a 300 s interval with 120
                    // s elapsed returns 180.0.
                    return (m_LOperIntervals[(int)lockType] - lInterval) / 1000f / 10000f;
                }

            }
            return 0;
        }
        public void SaveLastReqTime(string strPassportName, SecureLockType lockType)
        {
            // Overwrites or adds the stamp for this passport, then saves only this lock type's
            // file.
            if (m_DictIntervalInfos[(int)lockType].ContainsKey(strPassportName))
            {
                m_DictIntervalInfos[(int)lockType][strPassportName] = DateTime.Now.Ticks;
            }
            else
            {
                m_DictIntervalInfos[(int)lockType].Add(strPassportName, DateTime.Now.Ticks);
            }

            SaveToFile(lockType);

        }
        public bool CanReqCheck(string strPassportName, SecureLockType lockType)
        {
            float fLeaveTime = GetLeaveTime(strPassportName, lockType);
            if(fLeaveTime > 1e-05f)
            {
                // The message gets only the full interval in whole minutes, by integer division:
                // 300 s gives 5 and 90 s gives 1.
                ND.ShowOk(ND.GET_STR(m_NErrorTips[(int)lockType]), (int)(m_LOperIntervals[(int)lockType] / 1000L / 10000L / 60L));
                return false;
            }
            else
            {
                return true;
            }
        }
        private void LoadFromFile(SecureLockType lockType)
        {
            // The path is persistent data / current box account / <enum name>OperInterval.xml, for
            // example GameLockOperInterval.xml. The account is read when this runs, which is in
            // the constructor.
            string strFilePath = string.Format("{0}/{1}/{2}OperInterval.xml", Base.PahtUtils.PersistentDataPath(),
                CppInterface.CppInfoGetter.GetCurrBoxAccount(), lockType);
            if(FileUtils.IsFileExist(strFilePath))
            {
                FileStream fileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader kStreamReader = new StreamReader(fileStream);

                string strFileContent = kStreamReader.ReadToEnd();
                kStreamReader.Close();
                fileStream.Close();

                XMLTag kRoot = XML.parseAsXML(strFileContent);
                if (String.Equals(kRoot.name, m_StrRootTag, StringComparison.OrdinalIgnoreCase))
                {
                    List<XMLTag> kItemList = kRoot.allInside(m_StrItemTag);
                    for (int nIndex = 0; nIndex < kItemList.Count; ++nIndex)
                    {
                        XMLTag kPassportTag = kItemList[nIndex].inside(m_StrPassportTag);
                        XMLTag kOperTimeTag = kItemList[nIndex].inside(m_StrOperTime);
                        // Items missing either tag, or with a non-numeric time, are skipped; a
                        // passport that appears twice keeps the later item's time.
                        if(kPassportTag != null && kOperTimeTag != null)
                        {
                            long lTime = 0;
                            if(long.TryParse(kOperTimeTag.content,out lTime))
                            {
                                if(m_DictIntervalInfos[(int)lockType].ContainsKey(kPassportTag.content))
                                {
                                    m_DictIntervalInfos[(int)lockType][kPassportTag.content] = lTime;
                                }
                                else
                                {
                                    m_DictIntervalInfos[(int)lockType].Add(kPassportTag.content, lTime);
                                }
                            }
                        }
                    }
                }
            }
        }
        private void SaveToFile(SecureLockType lockType)
        {
            string strDirectoryPath = string.Format("{0}/{1}", Base.PahtUtils.PersistentDataPath(),
                 CppInterface.CppInfoGetter.GetCurrBoxAccount());
            // The account directory is passed to FileUtils.CheckTargetDirectory before the file is
            // written into it.
            FileUtils.CheckTargetDirectory(strDirectoryPath);

            string strFilePath = string.Format("{0}/{1}OperInterval.xml", strDirectoryPath, lockType);

            XMLTag kRoot = new XMLTag(m_StrRootTag);

            // Writes one item tag per passport in this type's dictionary, in the layout
            // LoadFromFile reads.
            foreach (KeyValuePair<string, long> item in m_DictIntervalInfos[(int)lockType])
			{
                XMLTag kItem = new XMLTag(m_StrItemTag);
                kRoot.insert(kItem);
                XMLTag kPassPortName = new XMLTag(m_StrPassportTag, item.Key);
                kItem.insert(kPassPortName);
                XMLTag kOperTime = new XMLTag(m_StrOperTime, item.Value.ToString());
                kItem.insert(kOperTime);
			}
           
            FileUtils.WriteStringToFile(strFilePath, kRoot.ToString());
        }
    }
}
