/*
 * Queries the native library synchronously for single values. It sends a string-list message whose
 * first item names the request and reads the answer back from the same message's list. SendCppReq
 * serializes the shared static message, hands it to the native side, copies the reply back and
 * replaces the message with the deserialized reply. Each public method therefore fills msg.infos
 * just before calling it and reads the result just after. One message and one set of buffers are
 * shared by all calls.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.IO;

namespace CppInterface
{
    public class CppInfoGetter
    {
        /// <summary>
        /// Holds the request before SendCppReq and the reply after it; the object is replaced on
        /// each call.
        /// </summary>
        private static CppMsg.CppMsgStrInfo msg = new CppMsg.CppMsgStrInfo();
        /// <summary>
        /// Grown when a request or reply is larger than it, never shrunk.
        /// </summary>
        private static byte[] m_ArrBufBytes = new byte[128];
        private static Int16 m_sDataSize = 0;

        private static readonly AOTDataConfig m_AotSerializer = new AOTDataConfig();
        private static readonly MemoryStream m_MsSerializer = new MemoryStream();

        private static readonly AOTDataConfig m_AotDeserializer = new AOTDataConfig();
        private static readonly MemoryStream m_MsDeserializer = new MemoryStream();

        /**
         * @brief CheckIsPassportExistAndValid
         */
        public static bool CheckIsPassportExistAndValid(string strPassport)
        {
            msg.infos.Clear();
            msg.infos.Add("CheckIsPassportExistAndValid");
            msg.infos.Add(strPassport);

            SendCppReq();
            // Only a first reply item of exactly "false" returns false; an empty reply or any
            // other text counts as valid.
            if (msg.infos.Count >= 1 && msg.infos[0] == "false")
            {
                return false;
            }

            return true;
        }

        /**
         * @brief GetCurrBoxAccount
         */
        public static string GetCurrBoxAccount()
        {
            msg.infos.Clear();
            msg.infos.Add("GetCurrBoxAccount");

            SendCppReq();
            if (msg.infos.Count >= 1)
            {
                return msg.infos[0];
            }

            return "";
        }

        /**
         * @brief GetNetWorkState
         */
        public static int GetNetWorkState()
        {
            msg.infos.Clear();
            msg.infos.Add("GetNetWorkState");

            SendCppReq();
            if (msg.infos.Count >= 1)
            {
                // Int32.Parse throws if the reply is not a number; an empty reply gives 0.
                return Int32.Parse(msg.infos[0]);
            }

            return 0;
        }

        /**
         * @brief OpenSystemSetDlg
         */
        public static bool OpenSystemSetDlg()
        {
            msg.infos.Clear();
            msg.infos.Add("OpenSystemSetDlg");

            SendCppReq();
            if (msg.infos.Count >= 1 && msg.infos[0] == "true")
            {
                return true;
            }

            return false;
        }

        public static AVAuthorizationStatus GetCameraStatus()//返回ios摄像头状态
                                                             //AVAuthorizationStatusAuthorized有权使用相机
                                                             //AVAuthorizationStatusRestricted 未授权，用户无法更新
                                                             //AVAuthorizationStatusDenied未授权，用户能更新
                                                             //AVAuthorizationStatusNotDetermined用户还没选择是否授权  touch屏幕来申请
        {
            msg.infos.Clear();
            msg.infos.Add("GetCameraStatus");

            SendCppReq();
            if (msg.infos.Count >= 1)
            {
                return (AVAuthorizationStatus)Int32.Parse(msg.infos[0]);
            }

            // An empty reply is treated as denied.
            return AVAuthorizationStatus.AVAuthorizationStatusDenied;
        }


        private static void SendCppReq()
        {
            m_MsSerializer.Seek(0, SeekOrigin.Begin);

            m_AotSerializer.Serialize(m_MsSerializer, msg);

            m_sDataSize = (Int16)m_MsSerializer.Position;
            if (m_sDataSize > m_ArrBufBytes.Length)
            {
                m_ArrBufBytes = new byte[m_sDataSize];
            }

            m_MsSerializer.Seek(0, SeekOrigin.Begin);
            m_MsSerializer.Read(m_ArrBufBytes, 0, m_sDataSize);

            // GetInfoReq takes the request bytes and returns the reply size. The buffer is grown
            // to that size before GetInfoReturn copies the reply into it.
            m_sDataSize = LogicCppInterface.GetInfoReq(m_ArrBufBytes, m_sDataSize);
            if (m_sDataSize > m_ArrBufBytes.Length)
            {
                m_ArrBufBytes = new byte[m_sDataSize];
            }

            LogicCppInterface.GetInfoReturn(m_ArrBufBytes);

            m_MsDeserializer.Position = 0;
            // The length passed to Deserialize keeps parsing within this reply, even if the reused
            // stream holds older bytes beyond it.
            m_MsDeserializer.Write(m_ArrBufBytes, 0, m_sDataSize);
            m_MsDeserializer.Position = 0;

            msg = m_AotDeserializer.Deserialize(m_MsDeserializer, null, msg.GetType(), m_sDataSize) as CppMsg.CppMsgStrInfo;
        }
    }
}
