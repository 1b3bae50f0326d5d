/*
 * Keeps a per-passport security check result from the server, both in memory and on disk.
 * SendQuery asks the server about one passport. The reply comes back through HandleStructMsg, and
 * PassportExamDataManager.SaveCheckResult then copies the reply into a PassportExamData, stamps it
 * with the current time, works out the pass flags, writes it as XML and broadcasts
 * PassportExamHadReflash. Lookups go through GetExamData, which checks the in-memory dictionary
 * first and then falls back to the XML file under the current box account. IsNeedCheck uses the
 * cached entry to decide whether a new query is due.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using XMLParse;

namespace AppLogic.MainScene.AppSafetyCheck
{
    /// <summary>
    /// Static send and receive entry points for the passport check message; RegisterHandler must
    /// run before any reply can reach HandleStructMsg.
    /// </summary>
    public class MsgPassportExam
    {
        #region Register

        public static void RegisterHandler()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgPassportExamS2C>((int)Network.MessageId.MsgPassportExamS2C, HandleStructMsg);
        }

        #endregion

        #region Handle

        /// <summary>
        /// Replies carrying the server or time error code are dropped, so the cached result and its
        /// timestamp stay as they were. Every other error code is saved and broadcast.
        /// </summary>
        private static void HandleStructMsg(NetMsg.MsgPassportExamS2C msg)
        {
            if (msg.returnValue.errcode != (int)EnumPassportExamErrCode.kErrCode_Server
                && msg.returnValue.errcode != (int)EnumPassportExamErrCode.kErrCode_Time)
            {
                PassportExamDataManager.Instance.SaveCheckResult(msg);
            }
        }

        #endregion

        #region Send

        /// <summary>
        /// Only sends the request and changes no local state; the answer arrives later through
        /// HandleStructMsg.
        /// </summary>
        public static void SendQuery(string passport)
        {
            NetMsg.MsgPassportExamC2S msg = new NetMsg.MsgPassportExamC2S()
            {
                passport = passport,
            };

            Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (int)Network.MessageId.MsgPassportExamC2S);
        }

        #endregion

    }

    /// <summary>
    /// Caches PassportExamData by passport name and loads entries from disk on demand; Clear
    /// empties the cache, so the next GetExamData reads the file again.
    /// </summary>
    public class PassportExamDataManager : Singleton<PassportExamDataManager>
    {

        private readonly Dictionary<string, PassportExamData> m_PassportExamDatas = new Dictionary<string, PassportExamData>();

        /// <summary>
        /// Returns true when there is no data to go on (no cache entry and no readable file), when
        /// the entry is flagged for a recheck, or when its timestamp falls on an earlier day than
        /// today.
        /// </summary>
        public bool IsNeedCheck(string strPassprotName)
        {
            PassportExamData data = GetExamData(strPassprotName);
            if (data != null)
            {
                if (data.isNeedCheckAgain)
                {
                    return true;
                }
                DateTime cacheDataDate = Base.TimeStamp.StampToDateTime(data.strTimestamp);
                // Only the calendar day counts: a result saved earlier today is fresh at any hour,
                // and one saved on any earlier day is stale.
                return cacheDataDate.Date != DateTime.Today.Date;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when no data exists for the passport. It also returns early when the flag
        /// is already set, which avoids rewriting the file.
        /// </summary>
        public void SetNeedChecKAgain(string strPassprotName)
        {
            PassportExamData data = GetExamData(strPassprotName);
            if (data != null)
            {
                if (data.isNeedCheckAgain) return;
                data.isNeedCheckAgain = true;
                // Persisting the flag keeps the recheck request alive after a restart, because
                // LoadFromFile reads needcheckagain back.
                data.SaveFile();
            }
        }

        /// <summary>
        /// Creates the entry when it is missing, overwrites the raw fields from the reply, clears
        /// the recheck flag and stamps the current time. It then derives the pass flags, saves the
        /// file and notifies listeners, in that order, so listeners see the finished data.
        /// </summary>
        public void SaveCheckResult(NetMsg.MsgPassportExamS2C msg)
        {
            PassportExamData data = GetExamData(msg.passport);
            if (data == null)
            {
                data = new PassportExamData();
                // Add cannot hit a duplicate key here: GetExamData returns null only when the
                // passport is neither cached nor loadable, and in that case it adds nothing.
                m_PassportExamDatas.Add(msg.passport, data);
            }
            data.passport = msg.passport;
            data.loginLock = msg.logonLock;
            data.idCardStatus = msg.idCardStatus;
            data.secKey = msg.secKey;
            data.secQuestion = msg.secQuestion;
            data.pwdLevel = msg.pwdLevel;
            data.vip = msg.vip;
            data.accountLevel = msg.accountLevel;
            data.secPhone = msg.secPhone;
            data.secEmail = msg.secEmail;
            //重新获取数据后标记需要检测为false
            data.isNeedCheckAgain = false;
            // This timestamp is what IsNeedCheck compares with today's date.
            data.strTimestamp = Base.TimeStamp.GetUtcNowTimeStamp();
            data.ProcessData();
            data.SaveFile();

            MessageHelper.Broadcast(MessageName.PassportExamHadReflash, data.passport);
        }

        /// <summary>
        /// Only successful loads are cached. A passport with no file is therefore looked up on disk
        /// again on every call.
        /// </summary>
        public PassportExamData GetExamData(string strPassportName)
        {
            PassportExamData data = null;
            if (!m_PassportExamDatas.TryGetValue(strPassportName, out data))
            {
                data = PassportExamData.LoadFromFile(strPassportName);
                if (data != null)
                {
                    m_PassportExamDatas.Add(strPassportName, data);
                }
            }
            return data;
        }

        public void Clear()
        {
            m_PassportExamDatas.Clear();
        }

    }

    /// <summary>
    /// Holds the raw check fields received from the server, the pass flags and failure counts
    /// derived from them by ProcessData, and the XML save and load code for one passport.
    /// </summary>
    public class PassportExamData
    {
        #region enum

        /// <summary>
        /// Equals the number of checks that ProcessData evaluates, so nNotPasscont ranges from 0 to
        /// this value.
        /// </summary>
        public const int kNTotalCheckCount = 7;

        #endregion

        #region 保存用的XML的Tag

        /// <summary>
        /// Files are written to &lt;persistent data path&gt;/&lt;box
        /// account&gt;/&lt;passport&gt;/PassportExamData.xml.
        /// </summary>
        private static readonly string s_StrFilePath = Base.PahtUtils.PersistentDataPath() + "/";
        private static readonly string s_StrFileName = "PassportExamData.xml";
        /// <summary>
        /// SaveFile and LoadFromFile share these tag names, so renaming one leaves existing files
        /// unreadable for that field.
        /// </summary>
        private const string rootTag = "root";
        private const string secKeyTag = "secKey";
        private const string loginLockTag = "loginLock";
        private const string idCardStatusTag = "idCardStatus";
        private const string secPhoneTag = "secPhone";
        private const string secQuestionTag = "secQuestion";
        private const string secEmailTag = "secEmail";
        private const string pwdLevelTag = "pwdLevel";
        private const string accountLevelTag = "accountLevel";
        private const string timestampTag = "timestamp";
        private const string NeedCheckAgainTag = "needcheckagain";

        #endregion

        #region 保存

        #region 原始数据

        #region members
        public string passport;
        public int loginLock;
        public int idCardStatus;
        public int secKey;
        public int secQuestion;
        public int pwdLevel;
        public int vip;
        public int accountLevel;
        public string secPhone;
        public string secEmail;
        #endregion
        #endregion

        #region 计算数据

        #region members
        public int nLevel;
        /// <summary>
        /// nNotPasscont counts every failed check, while nShowNotPasscont counts all of them except
        /// secKey, so it is at most 6.
        /// </summary>
        public int nNotPasscont;
        public int nShowNotPasscont;
        public bool isloginLockPass;
        public bool isidCardStatusPass;
        public bool issecKeyPass;
        public bool issecQuestionPass;
        public bool ispwdLevelPass;
        public bool isvipPass;
        public bool isaccountLevelPass;
        public bool issecPhonePass;
        public bool issecEmailPass;
        /// <summary>
        /// 上一次更新数据的时间
        /// </summary>
        public string strTimestamp;

        /// <summary>
        /// 需要再次检测
        /// </summary>
        public bool isNeedCheckAgain = false;
        #endregion

        #endregion

        /// <summary>
        /// Returns without writing when the current box account or the passport is empty. The
        /// passport itself is not stored as a tag; it only forms the directory name.
        /// </summary>
        public void SaveFile()
        {
            string strCurrBoxAccount = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            if (string.IsNullOrEmpty(strCurrBoxAccount) || string.IsNullOrEmpty(passport))
            {
                return;
            }
            string savePath = s_StrFilePath + strCurrBoxAccount + "/" + passport;
            FileUtils.CheckTargetDirectory(savePath);
            string filePath = savePath + "/" + s_StrFileName;

            XMLTag root = new XMLTag(rootTag);
            XMLTag secKeyTmp = new XMLTag(secKeyTag, secKey.ToString());
            root.insert(secKeyTmp);
            XMLTag loginLockTmp = new XMLTag(loginLockTag, loginLock.ToString());
            root.insert(loginLockTmp);
            XMLTag idCardStatusTmp = new XMLTag(idCardStatusTag, idCardStatus.ToString());
            root.insert(idCardStatusTmp);
            XMLTag secPhoneTmp = new XMLTag(secPhoneTag, secPhone);
            root.insert(secPhoneTmp);
            XMLTag secQuestionTmp = new XMLTag(secQuestionTag, secQuestion.ToString());
            root.insert(secQuestionTmp);
            XMLTag secEmailTmp = new XMLTag(secEmailTag, secEmail);
            root.insert(secEmailTmp);
            XMLTag pwdLevelTmp = new XMLTag(pwdLevelTag, pwdLevel.ToString());
            root.insert(pwdLevelTmp);
            XMLTag accountLevelTmp = new XMLTag(accountLevelTag, accountLevel.ToString());
            root.insert(accountLevelTmp);
            // bool.ToString writes "True" or "False", which Convert.ToBoolean parses back in
            // LoadFromFile.
            XMLTag NeedCheckAgainTmp = new XMLTag(NeedCheckAgainTag,isNeedCheckAgain.ToString());
            root.insert(NeedCheckAgainTmp);
            XMLTag timestampTmp = new XMLTag(timestampTag, strTimestamp);
            root.insert(timestampTmp);

            // Writes the file again in full on every save, rather than merging with its old
            // contents.
            FileUtils.WriteStringToFile(filePath, root.ToString());
            LogModule.LogDebug(string.Format("PassportExamData {0} written.", filePath));
        }

        /// <summary>
        /// Returns null when the box account or passport is empty, when the file is missing, or
        /// when the root tag is not "root" (compared ignoring case). A missing child tag leaves
        /// that field at its default of 0, null or false. Convert.ToInt32 returns 0 for null
        /// content but throws FormatException for non-numeric text.
        /// </summary>
        public static PassportExamData LoadFromFile(string strPassport)
        {
            string strCurrBoxAccount = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            if (string.IsNullOrEmpty(strCurrBoxAccount) || string.IsNullOrEmpty(strPassport))
            {
                return null;
            }
            string savePath = s_StrFilePath + strCurrBoxAccount + "/" + strPassport;
            FileUtils.CheckTargetDirectory(savePath);
            string filePath = savePath + "/" + s_StrFileName;

            if (FileUtils.IsFileExist(filePath))
            {
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader sr = new StreamReader(fileStream);
                StringBuilder stringBuilder = new StringBuilder();
                // Reads the file one character at a time until Read returns -1 at end of stream.
                int readInt = sr.Read();
                while (readInt != -1)
                {
                    stringBuilder.Append(System.Convert.ToChar(readInt));
                    readInt = sr.Read();
                }
                sr.Close();
                fileStream.Close();

                XMLTag root = XML.parseAsXML(stringBuilder.ToString());
                if (string.Equals(root.name, rootTag, StringComparison.OrdinalIgnoreCase))
                {
                    PassportExamData data = new PassportExamData();

                    XMLTag secKeyTmp = root.inside(secKeyTag);
                    if (secKeyTmp != null)
                    {
                        data.secKey = Convert.ToInt32(secKeyTmp.content);
                    }
                    XMLTag loginLockTmp = root.inside(loginLockTag);
                    if (loginLockTmp != null)
                    {
                        data.loginLock = Convert.ToInt32(loginLockTmp.content);
                    }
                    XMLTag idCardStatusTmp = root.inside(idCardStatusTag);
                    if (idCardStatusTmp != null)
                    {
                        data.idCardStatus = Convert.ToInt32(idCardStatusTmp.content);
                    }
                    XMLTag secPhoneTmp = root.inside(secPhoneTag);
                    if (secPhoneTmp != null)
                    {
                        data.secPhone = secPhoneTmp.content;
                    }
                    XMLTag secQuestionTmp = root.inside(secQuestionTag);
                    if (secQuestionTmp != null)
                    {
                        data.secQuestion = Convert.ToInt32(secQuestionTmp.content);
                    }
                    XMLTag secEmailTmp = root.inside(secEmailTag);
                    if (secEmailTmp != null)
                    {
                        data.secEmail = secEmailTmp.content;
                    }
                    XMLTag pwdLevelTmp = root.inside(pwdLevelTag);
                    if (pwdLevelTmp != null)
                    {
                        data.pwdLevel = Convert.ToInt32(pwdLevelTmp.content);
                    }
                    XMLTag accountLevelTmp = root.inside(accountLevelTag);
                    if (accountLevelTmp != null)
                    {
                        data.accountLevel = Convert.ToInt32(accountLevelTmp.content);
                    }
                    XMLTag NeedCheckAgainTmp = root.inside(NeedCheckAgainTag);
                    if (NeedCheckAgainTmp != null)
                    {
                        data.isNeedCheckAgain = Convert.ToBoolean(NeedCheckAgainTmp.content);
                    }
                    XMLTag timestampTmp = root.inside(timestampTag);
                    if (timestampTmp != null)
                    {
                        data.strTimestamp = timestampTmp.content;
                    }

                    // Derives the flags and counts so that loaded data can be used in the same way
                    // as a fresh server result.
                    data.ProcessData();

                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Resets both counters, then runs seven checks. Example: loginLock 1, idCardStatus
        /// NOTBIND, secKey 0, secQuestion 1, pwdLevel NORMAL_PASSWD, secPhone "x" and secEmail
        /// empty fail the id card, secKey and email checks, giving nNotPasscont 3 and
        /// nShowNotPasscont 2.
        /// </summary>
        public void ProcessData()
        {
            nNotPasscont = 0;
            nShowNotPasscont = 0;
            // Only the exact value 1 passes; 0 or any other value counts as a failure.
            isloginLockPass = loginLock == 1;
            if (!isloginLockPass)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
            // Passes only when idCardStatus is numerically greater than NOTBIND.
            isidCardStatusPass = idCardStatus > (int)NetMsg.EnumIDCardDetectState.NOTBIND;
            if (!isidCardStatusPass)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
            issecKeyPass = secKey == 1;
            if (!issecKeyPass)
            {
                // A secKey failure raises nNotPasscont but not nShowNotPasscont.
                nNotPasscont++;
            }
            issecQuestionPass = secQuestion == 1;
            if (!issecQuestionPass)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
            ispwdLevelPass = pwdLevel == (int)NetMsg.EnumPwdLevelType.NORMAL_PASSWD;
            if (!ispwdLevelPass)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
            // The phone and email checks pass on any non-empty string, whatever its content.
            issecPhonePass = !string.IsNullOrEmpty(secPhone);
            if (!issecPhonePass)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
            issecEmailPass = !string.IsNullOrEmpty(secEmail);
            if (!issecEmailPass)
            {
                nNotPasscont++;
                nShowNotPasscont++;
            }
        }

        #endregion
    }
}
