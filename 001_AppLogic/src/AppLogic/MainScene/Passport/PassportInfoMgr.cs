/*
 * Keeps the list of passports bound to the current box account, as delivered through
 * CppMsgReceiver, and mirrors that list to a per-account XML file. Init registers handlers for two
 * message ids. A list message replaces the in-memory list, broadcasts Disconnect when the current
 * passport vanished, changed or became UNVALID, saves the file and broadcasts
 * PassportInfoHadReflash. A request made within a second of the last one is not sent again;
 * OnUpdate rebroadcasts the existing data instead. LoadInfoFromFile restores the list from disk
 * when the account changes, with each entry stored as AOTDataConfig-serialized bytes in Base64
 * under a tag named by its index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.Common;
using static AppLogic.AppMainScene;
using Base;
using CppInterface;
using CppMsg;
using MyGUI.CommonDlg;
using ProtoBuf;
using UnityEngine;
using XMLParse;

namespace AppLogic.MainScene.Passport
{
    public class PassportInfoMgr : Singleton<PassportInfoMgr>
    {
        /// <summary>
        /// Kept in the order received or loaded; GetInfo(int) indexes into this order and the file
        /// tags use the same indices.
        /// </summary>
        readonly List<CppMsgPassportInfo> m_PassportInfos = new List<CppMsgPassportInfo>();
        private bool m_BShowWaiting;
        private float m_FLastFlashTime;
        /// <summary>
        /// Set by a throttled ReqPassportInfo and consumed once by OnUpdate, so the deferred
        /// broadcast happens only if OnUpdate keeps being called.
        /// </summary>
        private bool m_BBroadcastNextFrame;
        /// <summary>
        /// The account whose file last filled the list; LoadInfoFromFile reloads only when the
        /// current account differs from it.
        /// </summary>
        private string m_SCurrPassportOwner = string.Empty;
        bool m_BHavePassportInfoOnServer = false;
        /// <summary>
        /// Scratch buffer for SerializeInfo; it grows to the largest message seen and is then
        /// reused.
        /// </summary>
        private byte[] m_ArrBufBytes = new byte[128];
        private readonly AOTDataConfig m_AotDataConfig = new AOTDataConfig();
        /// <summary>
        /// Shared by SerializeInfo and DeserializeInfo, each of which rewinds it first, so their
        /// calls must not interleave.
        /// </summary>
        private readonly MemoryStream m_MemoryStream = new MemoryStream();
        private static StringBuilder sbBuilder = new StringBuilder();
        private const string kSFileName = "PassportInfo.xml";
        private const string kSRootTag = "PassportInfo";
        private const string kSCountTag = "Count";
        private const string kSItemSizeTag = "Size";
        private const string kSItemContentTag = "Content";

        public  void Init()
        {
            CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgPassportInfoList>(104,new Network.HandleMsgDelegate<CppMsgPassportInfoList>(ReflashPassportInfo));
            CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(115,new Network.HandleMsgDelegate<CppMsgStrInfo>(OnChangeDefaultPassportResult));
        }

        public void OnUpdate()
        {
            if (m_BBroadcastNextFrame)
            {
                MessageHelper.Broadcast(MessageName.PassportInfoHadReflash);
                m_BBroadcastNextFrame = false;
            }
        }

        /// <summary>
        /// True whenever any passport is held; otherwise it returns the last stored value.
        /// ReflashPassportInfo resets that stored flag to false, so after a server reply the result
        /// depends only on the list count until the setter is used again.
        /// </summary>
        public bool HavePassportInfoOnServer
        {
            get
            {
                if (GetBingPassportCount() > 0)
                {
                    return true;
                }

                return m_BHavePassportInfoOnServer;
            }
            set { m_BHavePassportInfoOnServer = value; }
        }

        public void ReqPassportInfo(bool bShowWaiting)
        {
            // The first call always goes through because the time starts at 0. For example, a
            // request at 10.0 s followed by another at 10.5 s gives 0.5 < 1. The second request
            // then only schedules a rebroadcast of the current list; it neither changes
            // m_BShowWaiting nor shows the wait box.
            if (m_FLastFlashTime > 0.001 && Time.time - m_FLastFlashTime < 1 )//距离上次刷新时间小于1秒
            {
                m_BBroadcastNextFrame = true;
                return;
            }

            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.AppMain_PassportListDlg, EnumGuiEventType.Command, new string[] { "ReqPassportInfo" });
            m_FLastFlashTime = Time.time;
            m_BShowWaiting = bShowWaiting;
            if (m_BShowWaiting)
            {
                GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10060),
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012), null, 20f, 1f);
            }
        }

        private void ReflashPassportInfo(CppMsgPassportInfoList msg)
        {
            // m_BShowWaiting comes from the last request actually sent, so the wait box is closed
            // only when that request opened it.
            if (m_BShowWaiting)
            {
                GuiCommonDlg.Instance.dlgWait.Close();
            }

            m_BHavePassportInfoOnServer = false;

            //设置数据
            SetInfos(msg);

            //发送广播
            MessageHelper.Broadcast(MessageName.PassportInfoHadReflash);

        }

        public void AddInfo(CppMsgPassportInfo info)
        {
            m_PassportInfos.Add(info);
        }

        /// <summary>
        /// The current passport is captured before the list is cleared, so the old and new current
        /// entries can be compared afterwards. Each UNVALID entry is marked for another check with
        /// PassportExamDataManager. A null list just empties the list, and the file is rewritten in
        /// every case.
        /// </summary>
        public void SetInfos(CppMsgPassportInfoList infos)
        {
            CppMsgPassportInfo oldPassportInfo = GetCurrPassport();

            ClearInfo();
            if (infos != null)
            {
                for (int i = 0; i < infos.infos.Count; i++)
                {
                    AddInfo(infos.infos[i]);
                    if (infos.infos[i].state == CppMsgPassportInfo.PassportState.UNVALID)
                    {
                        Singleton<PassportExamDataManager>.Instance.SetNeedChecKAgain(infos.infos[i].passportName);
                    }
                }
            }
            // Disconnect is considered only when a current passport existed before. It is
            // broadcast when there is now none, when it is UNVALID, or when its name differs. For
            // example, current 'a' replaced by current 'b' disconnects, while 'a' still current
            // and NORMAL does not.
            if (oldPassportInfo != null)
            {
                CppMsgPassportInfo currPassportInfo = GetCurrPassport();
                if(currPassportInfo == null || currPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
                {
                    //如果当前背景改成有问题的状态
                    MessageHelper.Broadcast(MessageName.Disconnect);
                }
                else if(currPassportInfo != null)
                {
                    if (oldPassportInfo.passportName != currPassportInfo.passportName)
                    {
                        //如果当前背景改变
                        MessageHelper.Broadcast(MessageName.Disconnect);
                    }
                    else
                    {
                        if(currPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
                        {
                            MessageHelper.Broadcast(MessageName.Disconnect);
                        }
                    }
                }
            }

            SaveToFile();
        }

        public void ClearInfo()
        {
            m_PassportInfos.Clear();
        }

        /// <summary>
        /// Returns the first entry flagged as current, or null when none is, including when the
        /// list is empty.
        /// </summary>
        public CppMsgPassportInfo GetCurrPassport()
        {
            foreach (var item in m_PassportInfos)
            {
                if (item.bIsCurrPassport)
                {
                    return item;
                }
            }
            return null;
        }

        public string GetCurrPassportName()
        {
            CppMsgPassportInfo currPassportInfo = GetCurrPassport();
            if (currPassportInfo != null)
            {
                return currPassportInfo.passportName;
            }

            // Returns an empty string, not null, when there is no current passport.
            return "";
        }

        public int GetBingPassportCount()
        {
            return m_PassportInfos.Count;
        }

        public CppMsgPassportInfo GetInfo(string strPassportName)
        {
            foreach (var item in m_PassportInfos)
            {
                if (item.passportName == strPassportName)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the default passport.
        /// </summary>
        /// <returns>The default passport.</returns>
        public CppMsgPassportInfo GetDefaultPassport()
        {
            // A current passport that is not UNVALID wins. Otherwise the first NORMAL entry in
            // list order is used, and the result is null when no entry is NORMAL.
            CppMsgPassportInfo currPassport = PassportInfoMgr.Instance.GetCurrPassport();
            if (currPassport == null || currPassport.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                foreach (var item in m_PassportInfos)
                {
                    if (item.state == CppMsgPassportInfo.PassportState.NORMAL)
                    {
                        return item;
                    }
                }
            }
            else
            {
                return currPassport;
            }

            return null;
        }


        public CppMsgPassportInfo GetInfo(int nIndex)
        {
            // An index past the end gives null instead of an exception.
            if (nIndex >= m_PassportInfos.Count)
            {
                return null;
            }

            return m_PassportInfos[nIndex];
        }

        public void LoadInfoFromFile()
        {
            string sCurrBoxAccount = CppInfoGetter.GetCurrBoxAccount();
            // Without an account no path can be built, so nothing is loaded and the list is left
            // as it was.
            if (string.IsNullOrEmpty(sCurrBoxAccount))
            {
                return;
            }

            // With the same account as last time this returns at once and keeps the in-memory
            // list, so the file is read at most once per account change.
            if (string.IsNullOrEmpty(m_SCurrPassportOwner) || sCurrBoxAccount != m_SCurrPassportOwner)
            {
                //账号和原来的不一致，需要清空原有数据
                m_SCurrPassportOwner = sCurrBoxAccount;
                m_PassportInfos.Clear();

                string sDirPath = PahtUtils.PersistentDataPath() + "/" + sCurrBoxAccount;
                FileUtils.CheckTargetDirectory(sDirPath);

                string sFilePath = sDirPath + "/" + kSFileName;
                // The owner is already recorded, so a missing file leaves an empty list and later
                // calls for this account do not look for the file again.
                if (!FileUtils.IsFileExist(sFilePath))
                {
                    return;
                }

                FileStream fileStream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(fileStream);
                var strBuilder = new StringBuilder();
                // Reads the whole file one character at a time into a single string for the XML
                // parser.
                int ii = sr.Read();
                while (ii != -1)
                {
                    strBuilder.Append(Convert.ToChar(ii));
                    ii = sr.Read();
                }
                sr.Close();
                fileStream.Close();

                XMLTag headTag = XML.parseAsXML(strBuilder.ToString());
                // The root tag is compared case-insensitively; any other root leaves the list
                // empty.
                if (!String.Equals(headTag.name, kSRootTag, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                XMLTag tagCount = headTag.inside(kSCountTag);
                if (tagCount == null)
                {
                    return;
                }
                int nTotal = Convert.ToInt32(tagCount.content);
                // Entries are looked up by tags named '0' to Count-1, and a missing tag is
                // skipped. This matches SaveToFile, which counts entries that failed to serialize
                // but writes no tag for them.
                for (int i = 0; i < nTotal; ++i)
                {
                    string sIndexTag = string.Format("{0}", i);
                    XMLTag tagInfo = headTag.inside(sIndexTag);
                    if (tagInfo == null)
                    {
                        continue;
                    }

                    XMLTag tagSize = tagInfo.inside(kSItemSizeTag);
                    XMLTag tagContent = tagInfo.inside(kSItemContentTag);
                    if (tagSize == null || tagContent == null)
                    {
                        continue;
                    }

                    int nLen = Convert.ToInt32(tagSize.content);
                    // Content holds the serialized bytes in Base64; Size gives their count.
                    byte[] bufBytes = Convert.FromBase64String(tagContent.content);
                    // A Size larger than the decoded bytes is rejected; a smaller one deserializes
                    // only the first Size bytes.
                    if (nLen > bufBytes.Length)
                    {
                        continue;
                    }

                    CppMsgPassportInfo pPacket = DeserializeInfo(bufBytes, nLen);
                    // Entries that fail to deserialize come back as null and are dropped, so the
                    // loaded list can be shorter than Count.
                    if (pPacket != null)
                    {
                        m_PassportInfos.Add(pPacket);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the whole file from the list each time. Count is the full list size, even when
        /// some entries are skipped below.
        /// </summary>
        private void SaveToFile()
        {
            string sCurrBoxAccount = CppInfoGetter.GetCurrBoxAccount();
            if (string.IsNullOrEmpty(sCurrBoxAccount))
            {
                return;
            }

            string sDirPath = PahtUtils.PersistentDataPath() + "/" + sCurrBoxAccount;
            FileUtils.CheckTargetDirectory(sDirPath);

            string sFilePath = sDirPath + "/" + kSFileName;

            XMLTag xml = new XMLTag(kSRootTag);

            XMLTag xmlCount = new XMLTag(kSCountTag, m_PassportInfos.Count.ToString());
            xml.insert(xmlCount);

            int nLen = 0;
            for (int i = 0; i < m_PassportInfos.Count; ++i)
            {
                string sString = SerializeInfo(m_PassportInfos[i], out nLen);
                // nLen is 0 only when the entry is null or serialization threw, so that index gets
                // no tag.
                if (nLen == 0)
                {
                    continue;
                }

                XMLTag xmlItem = new XMLTag(string.Format("{0}", i));
                xml.insert(xmlItem);

                XMLTag xmlSize = new XMLTag(kSItemSizeTag, nLen.ToString());
                xmlItem.insert(xmlSize);

                XMLTag xmlContent = new XMLTag(kSItemContentTag, sString);

                xmlItem.insert(xmlContent);
            }

            FileUtils.WriteStringToFile(sFilePath, xml.ToString());
        }

        /// <summary>
        /// Serializes into the shared stream from position 0, copies back Position bytes and
        /// returns them as Base64 with nLen set to that count. Any exception is logged and yields
        /// an empty string with nLen 0.
        /// </summary>
        public string SerializeInfo(object pPacket, out int nLen)
        {
            try
            {
                if (pPacket != null)
                {
                    m_MemoryStream.Seek(0, SeekOrigin.Begin);
                    m_AotDataConfig.Serialize(m_MemoryStream, pPacket);

                    // After writing from offset 0, the position equals the message length. Bytes
                    // left over from an earlier, longer message sit beyond it and are not read
                    // back.
                    short nOffset = (short)m_MemoryStream.Position;

                    // The shared buffer only grows; only its first nOffset bytes are written out.
                    if (nOffset > m_ArrBufBytes.Length)
                    {
                        m_ArrBufBytes = new byte[nOffset];
                    }

                    m_MemoryStream.Seek(0, SeekOrigin.Begin);
                    m_MemoryStream.Read(m_ArrBufBytes, 0, nOffset);
                    nLen = nOffset;
                    // Base64, so any bytes come back as they were and stay plain XML text.
                    return Convert.ToBase64String(m_ArrBufBytes, 0, nOffset);
                }
            }
            catch (System.Exception e)
            {
                LogModule.Warn("SerializeInfo PassportInfo Exception:{0}", e.ToString());
            }
            nLen = 0;
            return string.Empty;
        }

        /// <summary>
        /// Copies the nLen bytes to the start of the shared stream and deserializes with nLen as
        /// the length, so older bytes further along the stream are not read. It returns null when
        /// deserialization throws or gives another type.
        /// </summary>
        public CppMsgPassportInfo DeserializeInfo(byte[] bufBytes, int nLen)
        {
            try
            {
                m_MemoryStream.Position = 0;
                m_MemoryStream.Write(bufBytes, 0, nLen);
                m_MemoryStream.Position = 0;

                return m_AotDataConfig.Deserialize(m_MemoryStream, null, typeof(CppMsgPassportInfo), nLen) as CppMsgPassportInfo;
            }
            catch (System.Exception e)
            {
                LogModule.Warn("DeserializeInfo PassportInfo Exception:{0}", e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Masks a passport name for display, keeping a few characters at each end. Examples: 'a'
        /// gives '*', 'ab' gives 'a*', 'abc' gives 'a*c' and 'abcd' gives 'ab*d'. Names of five or
        /// more characters keep two at each end, so 'abcdef' gives 'ab**ef'. Null or empty input is
        /// returned as is, and the static builder shared by all calls is reset first.
        /// </summary>
        public static string TransForShow(string strPassportName)
        {
            if (string.IsNullOrEmpty(strPassportName))
            {
                return strPassportName;
            }

            sbBuilder.Length = 0;
            //计算出前面的可见明文长度和后面的可见明文长度
            //一旦可见明文长度计算出来就不能在更改了，否则会造成特殊的背景无法处理

            int nPrefixLen = 2;
            int nSaffixLen = 2;
            if (strPassportName.Length <= 4)
            {
                if (strPassportName.Length == 4)
                {
                    nPrefixLen = 2;
                    nSaffixLen = 1;
                }
                else if (strPassportName.Length == 3)
                {
                    nSaffixLen = 1;
                    nPrefixLen = 1;
                }
                else if (strPassportName.Length == 2)
                {
                    nPrefixLen = 1;
                    nSaffixLen = 0;
                }
                else if (strPassportName.Length == 1)
                {
                    return "*";
                }
            }

            sbBuilder.Append(strPassportName.Substring(0, nPrefixLen));

            // One star is added per hidden character, so the masked text always has the same
            // length as the name.
            for (int i = nPrefixLen; i < strPassportName.Length - nSaffixLen; ++i)
            {
                sbBuilder.Append('*');
            }
            if (nSaffixLen > 0)
            {
                sbBuilder.Append(strPassportName.Substring(strPassportName.Length - nSaffixLen, nSaffixLen));
            }

            return sbBuilder.ToString();
        }


        /// <summary>
        /// Closes the wait box unconditionally. Only a first string of exactly 'success' changes
        /// state, recording the game main dialog as the main bottom panel's last shown panel; any
        /// other reply, or an empty list, changes nothing else.
        /// </summary>
        public void OnChangeDefaultPassportResult(CppMsgStrInfo msg)
        {
            GuiCommonDlg.Instance.dlgWait.Close();
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    AppLogic.MainScene.Common.GuiMainBottomPanel.myGameLastShowPanel = EnumSubDlg.GameMainDlg;
                }
            }
        }
    }
}
