/*
 * Runs a three-step binary login handshake with the passport server on background threads and
 * leaves the outcomes in fields for the UI to poll. LoginInit fetches a session id, a DES session
 * key and an optional check-code image. GetCheckCode refreshes the id and the image. LoginSite
 * sends the account, the salted password hash and the check code, each DES-encrypted with the
 * session key. Each Start method raises a running flag that its worker clears when done, alongside
 * a result flag, ResultMsg, IsException and checkCodeImageBytes. LoginSite and GetCheckCode use
 * _sessionId and _desKey from a successful LoginInit, so LoginInit must run first.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace Base.Elroria
{
    public class ElroRiaLogin : Singleton<ElroRiaLogin>
    {
        //General SiteFlag
        ushort m_nSiteFlag=1616;
        //General BusinessCode
        ushort m_nBusinessCode=1616;

        /// <summary>
        /// Name of the encoding Std_Encrypt_MD5 uses to turn signature strings into bytes before
        /// hashing.
        /// </summary>
        string m_StrMd5CharSet="utf-8";

        /// <summary>
        /// 帐号分限权时间属性
        /// </summary>
        public enum ValidityType
        {
            /// <summary>
            /// 30分钟帐号
            /// </summary>
            Min30,
            /// <summary>
            /// 7天帐号
            /// </summary>
            Day7,
        }

        /// <summary>
        /// True only after the network or parsing step threw. Each operation resets it to false
        /// around sending.
        /// </summary>
        bool m_BIsException = false;
        public bool IsException
        {
            get { return m_BIsException; }
        }

        /// <summary>
        /// Cleared to null when each operation starts and filled only from a reply that carries a
        /// non-zero image length. Null after a finished run therefore means no image came back.
        /// </summary>
        byte[] m_ArrBytesCheckCodeImage = null;
        public byte[] checkCodeImageBytes
        {
            get
            {
                return m_ArrBytesCheckCodeImage;
            }
        }




        /// <summary>
        /// Meaningful only once IsLoginInitThreadRunning is false again. False covers error replies
        /// and exceptions as well as runs still in progress.
        /// </summary>
        bool m_BLoginInitResult = false;
        public bool LoginInitResult
        {
            get { return m_BLoginInitResult; }
        }
        bool m_BIsLoginInitThreadRunning = false;
        public bool IsLoginInitThreadRunning
        {
            get { return m_BIsLoginInitThreadRunning; }
        }
        public void StartInitLoginThread()
        {
            // The flag is raised before the thread starts, so a caller polling right after this
            // call cannot see a stale false.
            m_BIsLoginInitThreadRunning = true;
            var tInitLoginThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(InitLoginThread));
            tInitLoginThread.Start(this);
        }
        /// <summary>
        /// The argument is ignored; the worker acts on the singleton instance.
        /// </summary>
        protected static void InitLoginThread(object me)
        {
            ElroRiaLogin temp = ElroRiaLogin.Instance;
            temp.LoginInit();
        }

        bool m_BPassportLoginResult = false;
        public bool PassportLoginResult
        {
            get { return m_BPassportLoginResult; }
        }
        bool m_BIsPassportLoginThreadRunning = false;
        public bool IsPassportLoginThreadRunning
        {
            get { return m_BIsPassportLoginThreadRunning; }
        }
        /// <summary>
        /// These fields hold the parameters because the thread entry takes a single object;
        /// PassportLoginThread reads them back.
        /// </summary>
        ValidityType m_ValidityType;
        string m_StrUserName;
        string m_StrPassword;
        string m_StrLoginCheckCode;
        public void StartPassportLoginThread(string strUserName, string strPassword, string strLoginCheckCode, ValidityType valiType)
        {
            m_ValidityType = valiType;
            m_StrUserName = strUserName;
            m_StrPassword = strPassword;
            m_StrLoginCheckCode = strLoginCheckCode;
            m_BIsPassportLoginThreadRunning = true;

            var tPassportLoginThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PassportLoginThread));
            tPassportLoginThread.Start(this);
        }
        protected static void PassportLoginThread(object me)
        {
            // Credentials are read from the object handed to Start, which is this, while LoginSite
            // itself runs on the singleton instance.
            ElroRiaLogin login = me as ElroRiaLogin;
            if (login != null)
            {
                ElroRiaLogin temp = ElroRiaLogin.Instance;
                temp.LoginSite(login.m_StrUserName, login.m_StrPassword, login.m_StrLoginCheckCode, login.m_ValidityType);
            }
        }

        bool m_BGetCheckCodeResult = false;
        public bool GetCheckCodeResult
        {
            get { return m_BGetCheckCodeResult; }
        }
        bool m_BIsGetCheckCodeThreadRunning = false;
        public bool IsGetCheckCodeThreadRunning
        {
            get { return m_BIsGetCheckCodeThreadRunning; }
        }
        public void StartGetCheckCodeThread()
        {
            m_BIsGetCheckCodeThreadRunning = true;
            var tGetCheckCodeThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(GetCheckCodeThread));
            tGetCheckCodeThread.Start(this);
        }
        protected static void GetCheckCodeThread(object me)
        {
            ElroRiaLogin temp = ElroRiaLogin.Instance;
            temp.GetCheckCode();
        }

        /// <summary>
        /// Picks the debug or release server address from the common config on every access, so
        /// each Request follows the current IsDebug setting.
        /// </summary>
        string ServerUrl
        {
            get
            {
                if (AppManager.Instance.IsDebug)
                {
                    return GameContents.Instance.commonConfig.GetStrValue("Debug_99PasportUrl");
                }
                return GameContents.Instance.commonConfig.GetStrValue("99PasportUrl");
                
            }
        }
        /// <summary>
        /// Session key decrypted from the LoginInit reply. It encrypts the LoginSite fields,
        /// decrypts the LoginSite reply message and ends the LoginSite and GetCheckCode signatures.
        /// It stays null until LoginInit succeeds.
        /// </summary>
        string _desKey = null;
        /// <summary>
        /// Fixed key that ends the LoginInit signature and decrypts the session key carried by its
        /// reply.
        /// </summary>
        private const string desKeyDefault = "<DESKEY>";

        /// <summary>
        /// Eight bytes of text taken from each successful reply and sent back as UTF-8 in the next
        /// request. It is empty before LoginInit, which sends eight zero bytes instead.
        /// </summary>
        string _sessionId;

        /// <summary>
        /// After a failed run, holds one of: the reply's code or id as decimal text, a server error
        /// text, a localized string, or "Exception:" plus the exception message.
        /// </summary>
        string m_StrResultMsg;
        public string ResultMsg
        {
            get { return m_StrResultMsg; }
        }

        /// <summary>
        /// Posts the packet to ServerUrl and returns the whole response body. Network errors
        /// propagate to the calling method's catch.
        /// </summary>
        byte[] Request(byte[] requestData)
        {
            return SyvatiaReqHelper.Request(ServerUrl, requestData);
        }

        /// <summary>
        /// Sends message 13001 and expects reply 14001 with code 20180; a 12001 reply carries error
        /// text instead. On success it stores the session id, the decrypted session key and any
        /// check-code image, sets LoginInitResult and clears the running flag. Every other outcome
        /// falls through to the failure tail at the end.
        /// </summary>
        public void LoginInit()
        {
            try
            {
                m_ArrBytesCheckCodeImage = null;

                ushort msgId = 13001;
                // Whole seconds since the Unix epoch in UTC, truncated to 32 bits; one minute
                // after the epoch gives 60.
                uint msgbornsec = (uint)((DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
                _sessionId = string.Empty;
                byte msgversion = 1;
                // The decimal fields are run together and then followed by the default key. With
                // time 100 the text starts "13001", "100", "" (empty session id), "1616", "1",
                // which gives "1300110016161". Its MD5 hex is what gets sent.
                string signContent = string.Format("{0}{1}{2}{3}{4}{5}", msgId, msgbornsec, _sessionId, m_nSiteFlag, msgversion, desKeyDefault);
                signContent = Elroria.PDesc.Std_Encrypt_MD5(signContent, m_StrMd5CharSet).ToLower();

                // BitConverter writes native byte order, and replies are parsed with BitConverter
                // too, so both directions use the same order.
                byte[] byMsgId = BitConverter.GetBytes(msgId);
                byte[] byMsgBornsec = BitConverter.GetBytes(msgbornsec);
                // The session id field is fixed at 8 bytes; none exists yet, so zeros are sent.
                byte[] bySessionId = new byte[8];
                byte[] byGeneralSiteFlag = BitConverter.GetBytes(m_nSiteFlag);
                byte[] byMsgVersion = new byte[] { msgversion };
                // Packet layout: id 2, time 4, session 8, site flag 2, version 1, then the
                // 32-character MD5 hex, 49 bytes in all.
                byte[] bySignContent = Encoding.UTF8.GetBytes(signContent);

                //封装request包数据
                byte[] requestData = SyvatiaReqHelper.GetRequestData(
                    byMsgId,
                    byMsgBornsec,
                    bySessionId,
                    byGeneralSiteFlag,
                    byMsgVersion,
                    bySignContent
                );
                m_StrResultMsg = "";
                byte[] responseData = Request(requestData);
                m_BIsException = false;
                // Replies of two bytes or fewer skip parsing and end as a failure with an empty
                // ResultMsg.
                if (responseData.Length > 2)
                {
                    int findex = 0;
                    ushort msgIdRet = BitConverter.ToUInt16(responseData, findex);
                    findex += 2;
                    if (msgIdRet == 14001)
                    {
                        // Reply layout after the 2-byte id: time 4, code 2; on success, session id
                        // 8, key length 2, encrypted key, image length 2, image bytes. The
                        // returned time is read only to advance the offset.
                        uint msgBornsecRet = BitConverter.ToUInt32(responseData, findex); findex += 4;
                        ushort codeId = BitConverter.ToUInt16(responseData, findex); findex += 2;
                        if (20180 == codeId)
                        {
                            // The session id occupies offsets 8 to 15; the key length follows at
                            // 16 and the key text at 18.
                            _sessionId = Encoding.UTF8.GetString(responseData, findex, 8); findex += 8;
                            ushort desKeyLen = BitConverter.ToUInt16(responseData, findex); findex += 2;
                            string desKey = Encoding.UTF8.GetString(responseData, findex, desKeyLen);
                            // The key arrives as DES-encrypted hex and is decrypted with the
                            // default key.
                            _desKey = Elroria.PDesc.Decrypt(desKey, desKeyDefault);
                            findex += desKeyLen;
                            ushort checkCodeImageLen = BitConverter.ToUInt16(responseData, findex);
                            // A zero image length leaves the image null, as cleared at the start.
                            if (checkCodeImageLen != 0)
                            {
                                findex += 2;
                                m_ArrBytesCheckCodeImage = new byte[checkCodeImageLen];
                                for (int j = 0; j < checkCodeImageLen; j++)
                                {
                                    m_ArrBytesCheckCodeImage[j] = responseData[findex + j];
                                }
                            }
                            // Returning here skips the failure tail that resets the result to
                            // false.
                            m_BLoginInitResult = true;
                            m_BIsLoginInitThreadRunning = false;
                            return;
                        }
                        else
                        {
                            // Codes other than 20180 are reported as their decimal value.
                            m_StrResultMsg = string.Format("{0}", codeId);
                        }
                    }
                    else if (msgIdRet == 12001)
                    {
                        // Everything after the 2-byte id is error text, so a 10-byte reply yields
                        // 8 bytes of text from offset 2.
                        string msg = Encoding.UTF8.GetString(responseData, findex, responseData.Length - BitConverter.GetBytes(msgIdRet).Length);
                        m_StrResultMsg = msg;
                    }
                    else
                    {
                        // Unknown reply ids are reported as their decimal value.
                        m_StrResultMsg = string.Format("{0}", msgIdRet);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any throw lands here, including network failures and reads past the end of a
                // short reply.
                m_BIsException = true;
                m_StrResultMsg = "Exception:" + ex.Message;
                LogModule.Warn("99 Passport Login Init Exception:{0}", ex.Message);
            }
            // All non-success paths end here with the result false and the running flag cleared.
            m_BLoginInitResult = false;
            m_BIsLoginInitThreadRunning = false;
        }

        /// <summary>
        /// Sends the login request as message 13002 for Min30 or 13009 for Day7; both are answered
        /// by 14002, and code 20050 means success. strUserName and strLoginCheckCode must not be
        /// null, because the trimming and encryption run before the try.
        /// </summary>
        public void LoginSite(string strUserName, string strPassword, string strLoginCheckCode, ValidityType valiType)
        {
            m_ArrBytesCheckCodeImage = null;

            ushort msgId = 13002;
            // Any ValidityType other than Day7 keeps 13002.
            if (valiType == ValidityType.Day7)
            {
                msgId = 13009;
            }
            uint msgBornsec = (uint)((DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
            byte msgVersion = 1;
            // Trimmed, then DES-encrypted with the session key into uppercase hex text.
            strUserName = strUserName.Trim();
            strUserName = Elroria.PDesc.Encrypt(strUserName, _desKey);
            // The password is first salted and MD5-hashed to 32 lowercase hex characters, and that
            // text is then DES-encrypted.
            strPassword = Elroria.SyvatiaReqHelper.MD5ForPassword(strPassword);
            strPassword = Elroria.PDesc.Encrypt(strPassword, _desKey);
            strLoginCheckCode = strLoginCheckCode.Trim();
            strLoginCheckCode = Elroria.PDesc.Encrypt(strLoginCheckCode, _desKey);
            // The signature covers the encrypted account, password and check code, and ends with
            // the session key rather than the default key.
            string signContent = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}",
                msgId, msgBornsec, _sessionId, m_nSiteFlag, msgVersion, strUserName, strPassword, strLoginCheckCode, _desKey);
            signContent = Elroria.PDesc.Std_Encrypt_MD5(signContent, m_StrMd5CharSet).ToLower();
            // Sent as a zero length prefix followed by no bytes.
            string iopChecksum = string.Empty;

            byte[] byMsgId = BitConverter.GetBytes(msgId);
            byte[] byMsgBornsec = BitConverter.GetBytes(msgBornsec);
            byte[] bySessionId = Encoding.UTF8.GetBytes(_sessionId);
            byte[] byGeneralSiteFlag = BitConverter.GetBytes(m_nSiteFlag);
            byte[] byMsgVersion = new byte[] { msgVersion };
            byte[] byBusinessCode = BitConverter.GetBytes(m_nBusinessCode);
            // byaccountLen holds the encrypted account text and byaccountBytes its 2-byte length.
            // The packet puts each length before its text, and the password and check code follow
            // the same pairing.
            byte[] byaccountLen = Encoding.UTF8.GetBytes(strUserName);
            byte[] byaccountBytes = BitConverter.GetBytes((ushort)byaccountLen.Length);
            byte[] bypasswordDescLen = Encoding.UTF8.GetBytes(strPassword);
            byte[] bypasswordDescBytes = BitConverter.GetBytes((ushort)bypasswordDescLen.Length);
            byte[] bycheckCodeLen = Encoding.UTF8.GetBytes(strLoginCheckCode);
            byte[] bycheckCodeLenBytes = BitConverter.GetBytes((ushort)bycheckCodeLen.Length);
            // Packet order: id 2, time 4, session 8, site flag 2, version 1, business code 2,
            // three length-prefixed strings, the 32-byte signature, then the empty checksum with
            // its length.
            byte[] bySignContent = Encoding.UTF8.GetBytes(signContent);
            byte[] byiopChecksumLen = BitConverter.GetBytes((ushort)iopChecksum.Length);//needUpgradeFlag 0
            byte[] byiopChecksum = Encoding.UTF8.GetBytes(iopChecksum);

            //封装request包数据
            byte[] requestData = Elroria.SyvatiaReqHelper.GetRequestData(
                 byMsgId,
                 byMsgBornsec,
                 bySessionId,
                 byGeneralSiteFlag,
                 byMsgVersion,
                 byBusinessCode,
                 byaccountBytes,
                 byaccountLen,
                 bypasswordDescBytes,
                 bypasswordDescLen,
                 bycheckCodeLenBytes,
                 bycheckCodeLen,
                 bySignContent,
                 byiopChecksumLen,
                 byiopChecksum
            );
            // Both are reset before sending so a poller does not read results left from an earlier
            // run.
            m_BIsException = false;
            m_StrResultMsg = "";
            try
            {
                byte[] responseData = Request(requestData);
                if (responseData.Length > 2)
                {
                    int findex = 0;
                    ushort responseId = BitConverter.ToUInt16(responseData, findex);
                    findex += 2;
                    if (responseId == 14002)
                    {
                        uint msgBornsecRet = BitConverter.ToUInt32(responseData, findex); findex += 4;
                        ushort codeIdRet = BitConverter.ToUInt16(responseData, findex); findex += 2;
                        // The session id is replaced on every 14002 reply, whatever the code.
                        _sessionId = Encoding.UTF8.GetString(responseData, findex, 8); findex += 8;
                        // The message field is DES-encrypted hex. It is decrypted with the session
                        // key before the code is checked, so every code keeps it unless it is
                        // replaced below.
                        ushort fieldLen = BitConverter.ToUInt16(responseData, findex); findex += 2;
                        m_StrResultMsg = Encoding.UTF8.GetString(responseData, findex, fieldLen);
                        m_StrResultMsg = Elroria.PDesc.Decrypt(m_StrResultMsg, _desKey);
						if (20050 == codeIdRet)
						{
							//进入游戏-同时为登陆成功
							m_BIsPassportLoginThreadRunning = false;
							m_BPassportLoginResult = true;
							return;
						}
                        else if (20005 == codeIdRet)
                        {
                            //产生第三方邮件提示
                            m_StrResultMsg = "20005";
                        }
                        else 
                        {
                            // Codes 20042 and 20001 swap the server message for localized strings
                            // 10260 and 10261; other codes keep the server text.
                            if (20042 == codeIdRet)
                            {
                                m_StrResultMsg = GameContents.Instance.strDefConfig.GetStrById(10260);
                            }
                            else if (20001 == codeIdRet)
                            {
                                m_StrResultMsg = GameContents.Instance.strDefConfig.GetStrById(10261);
                            }
                            // Skips past the message to a fresh check-code image, which is read
                            // for every code except 20050 and 20005.
                            findex += fieldLen;
                            ushort checkCodeImageLen = BitConverter.ToUInt16(responseData, findex);
                            if (checkCodeImageLen != 0)
                            {
                                findex += 2;
                                m_ArrBytesCheckCodeImage = new byte[checkCodeImageLen];
                                for (int j = 0; j < checkCodeImageLen; j++)
                                {
                                    m_ArrBytesCheckCodeImage[j] = responseData[findex + j];
                                }
                            }
                        }
                    }
                    else if (responseId == 12001)
                    {
                        // Same error-text rule as in LoginInit: everything after the 2-byte id.
                        string msg = Encoding.UTF8.GetString(responseData, findex, responseData.Length - BitConverter.GetBytes(responseId).Length);
                        m_StrResultMsg = msg;
                    }
                    else
                    {
                        m_StrResultMsg = string.Format("{0}", responseId);
                    }
                }
            }
            catch (Exception ex)
            {
                m_BIsException = true;
                m_StrResultMsg = "Exception:" + ex.Message;
                LogModule.Warn("99 Passport Login Exception:{0}", ex.Message);
            }
            // Any path except the 20050 return ends here with the result false.
            m_BIsPassportLoginThreadRunning = false;
            m_BPassportLoginResult = false;
        }

        /// <summary>
        /// Requests a fresh check-code image with message 13003, signed with the session key. A
        /// 14003 reply with code 20182 replaces the session id and the image and sets
        /// GetCheckCodeResult. Failure replies are logged and set ResultMsg to localized string
        /// 10263. ResultMsg is not cleared here, so after an exception it keeps its earlier value.
        /// </summary>
        void GetCheckCode()
        {
            m_ArrBytesCheckCodeImage = null;

            ushort msgId = 13003;
            uint msgBornsec = (uint)((DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
            byte msgVersion = 1;
            string signContent = string.Format("{0}{1}{2}{3}{4}{5}", msgId, msgBornsec, _sessionId, m_nSiteFlag, msgVersion, _desKey);
            signContent = Elroria.PDesc.Std_Encrypt_MD5(signContent, m_StrMd5CharSet).ToLower();

            byte[] byMsgId = BitConverter.GetBytes(msgId);
            byte[] byMsgBornsec = BitConverter.GetBytes(msgBornsec);
            byte[] bySessionId = Encoding.UTF8.GetBytes(_sessionId);
            byte[] byGeneralSiteFlag = BitConverter.GetBytes(m_nSiteFlag);
            byte[] byMsgVersion = new byte[] { msgVersion };
            byte[] bySignContent = Encoding.UTF8.GetBytes(signContent);

            //封装request包数据
            byte[] requestData = Elroria.SyvatiaReqHelper.GetRequestData(
                 byMsgId,
                 byMsgBornsec,
                 bySessionId,
                 byGeneralSiteFlag,
                 byMsgVersion,
                 bySignContent
            );
            m_BIsException = false;
            try
            {
                byte[] responseData = Request(requestData);
                if (responseData.Length > 2)
                {
                    int findex = 0;
                    ushort responseId = BitConverter.ToUInt16(responseData, findex);
                    findex += 2;
                    if (responseId == 14003)
                    {
                        uint msgBornsecRet = BitConverter.ToUInt32(responseData, findex); findex += 4;
                        ushort codeId = BitConverter.ToUInt16(responseData, findex); findex += 2;
                        if (20182 == codeId)
                        {
                            // Reply layout: id 2, time 4, code 2, session id 8 at offset 8, image
                            // length 2 at offset 16, image from offset 18.
                            _sessionId = Encoding.UTF8.GetString(responseData, findex, 8); findex += 8;
                            ushort checkCodeImageLen = BitConverter.ToUInt16(responseData, findex);
                            if (checkCodeImageLen != 0)
                            {
                                findex += 2;
                                m_ArrBytesCheckCodeImage = new byte[checkCodeImageLen];
                                for (int j = 0; j < checkCodeImageLen; j++)
                                {
                                    m_ArrBytesCheckCodeImage[j] = responseData[findex + j];
                                }
                            }
                            m_BGetCheckCodeResult = true;
                            m_BIsGetCheckCodeThreadRunning = false;
                            return;
                        }
                        else
                        {
                            LogModule.LogDebug("Elroria GetCheckCode Fail, Code:{0}", codeId);
                            m_StrResultMsg = GameContents.Instance.strDefConfig.GetStrById(10263);
                        }
                    }
                    else if (responseId == 12001)
                    {
                        string msg = Encoding.UTF8.GetString(responseData, findex, responseData.Length - BitConverter.GetBytes(responseId).Length);
                        LogModule.LogDebug("Elroria GetCheckCode Fail, ResultMsg:{0}", msg);
                        m_StrResultMsg = GameContents.Instance.strDefConfig.GetStrById(10263);
                    }
                    else
                    {
                        LogModule.LogDebug("Elroria GetCheckCode Fail, return packet:{0}", responseId);
                        m_StrResultMsg = GameContents.Instance.strDefConfig.GetStrById(10263);
                    }
                }
            }
            catch (Exception ex)
            {
                m_BIsException = true;
                LogModule.Warn("Elroria GetCheckCode Exception:{0}", ex.Message);
            }
            m_BGetCheckCodeResult = false;
            m_BIsGetCheckCodeThreadRunning = false;
        }
    }

    /// <summary>
    /// 99PDesc
    /// </summary>
    public class PDesc
    {
        #region 获取DES加密Key
        public static string Key
        {
            get
            {
                return "<DES_KEY>";
            }
        }
        #endregion

        #region DES加密
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="source">需要加密的字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>返回加密字符串</returns>
        public static string Encrypt(string source, string key)
        {
            // Without an explicit encoding, GB2312 is used for the text, the key and the IV.
            return Encrypt(source, Encoding.GetEncoding("gb2312"), key);
        }

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="source">需要加密的字符串</param>
        /// <param name="encoding">编码类型</param>
        /// <param name="key">密钥</param>
        /// <returns>返回加密字符串</returns>
        public static string Encrypt(string source, Encoding encoding, string key)
        {
            // Null or empty input returns an empty string. Key and IV are both the key's bytes, so
            // the key must encode to exactly 8 bytes or setting des.Key throws. The output is
            // uppercase hex of the ciphertext. Under DES's default CBC mode with PKCS7 padding,
            // its length is a multiple of 16 characters: a 5-byte input gives 16 and an 8-byte
            // input gives 32.
            string result = string.Empty;
            if (!string.IsNullOrEmpty(source))
            {
                //实例DES加密类
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                //转换字符串
                byte[] inputByteArray = encoding.GetBytes(source);
                //定义字符串，用来存储最终的结果
                StringBuilder sbResult = new StringBuilder();
                //设置密钥
                des.Key = encoding.GetBytes(key);
                //设置初始化向量
                des.IV = encoding.GetBytes(key);
                //定义内存流
                MemoryStream ms = new MemoryStream();
                //转换流操作
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
                //转换
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block; without it ms would miss the final
                // 8 bytes.
                cs.FlushFinalBlock();
                foreach (byte iTmp in ms.ToArray())
                {
                    sbResult.AppendFormat("{0:X2}", iTmp);
                }
                result = sbResult.ToString();
            }
            return result;
        }
        #endregion

        #region DES解密
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string Decrypt(string source, string key)
        {
            return Decrypt(source, Encoding.GetEncoding("gb2312"), key);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="source">需要解密的字符串</param>
        /// <param name="encoding">编码类型</param>
        /// <param name="key">秘钥</param>
        /// <returns>返回解密字符串</returns>
        public static string Decrypt(string source, Encoding encoding, string key)
        {
            // Reverses Encrypt. Each pair of hex digits becomes one byte, and a trailing odd digit
            // is dropped. The bytes are then decrypted with the key as both key and IV and decoded
            // with the given encoding. Null or empty input returns an empty string.
            string result = string.Empty;
            if (!string.IsNullOrEmpty(source))
            {
                //转化字节
                byte[] inputByteArray = new byte[source.Length / 2];
                for (int x = 0; x < inputByteArray.Length; x++)
                {
                    inputByteArray[x] = (byte)Convert.ToInt32(source.Substring(x * 2, 2), 16);
                }
                //实例DES加密类
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                //设置密钥和初始化向量
                des.Key = encoding.GetBytes(key);
                des.IV = encoding.GetBytes(key);
                //定义内存流
                MemoryStream ms = new MemoryStream();
                //转换流操作
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
                //转换
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // Bad padding in the last block makes FlushFinalBlock throw; LoginInit and
                // LoginSite call this inside their try blocks.
                cs.FlushFinalBlock();
                result = encoding.GetString(ms.ToArray());
            }
            return result;
        }
        #endregion

        #region MD5加密
        /// <summary>
        /// MD5Passport加密
        /// </summary>
        /// <param name="AppKey"></param>
        /// <param name="character_set"></param>
        /// <returns></returns>
        public static string Std_Encrypt_MD5(string AppKey, string character_set)
        {
            // md5的加密 密钥获取32位
            MD5CryptoServiceProvider lmd5 = new MD5CryptoServiceProvider();
            // Hashes the text in the named encoding and writes the 16 MD5 bytes as 32 lowercase
            // hex digits. PadLeft turns a byte such as 0x0A into "0a" rather than "a".
            byte[] strByte = System.Text.Encoding.GetEncoding(character_set).GetBytes(AppKey);
            byte[] myByte = lmd5.ComputeHash(strByte);

            // 将加密结果转化为字符串  
            StringBuilder md5String = new StringBuilder(32);
            for (int i = 0; i < myByte.Length; i++)
            {
                md5String.Append(myByte[i].ToString("x").PadLeft(2, '0'));
            }
            return md5String.ToString();
        }
        #endregion

        #region 字段定义
        private string _sKey = System.String.Empty;
        #endregion
    }
}
