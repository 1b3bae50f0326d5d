/*
 * Declares the native entry points of the LogicCpp library that managed code calls through
 * P/Invoke. They cover app lifecycle, message passing in both directions, synchronous info
 * queries, encryptors and network buffers. Reads such as GetReqBufSize followed by GetReqFromCpp
 * take two calls: first ask for a size, then pass a buffer at least that large to be filled.
 */
using System;
using ProtoBuf;
using System.Runtime.InteropServices;

namespace CppInterface
{
    class LogicCppInterface
    {
        [DllImport("LogicCpp")]
        public static extern void AppStart();
        [DllImport("LogicCpp")]
        public static extern void AppStart2();
        [DllImport("LogicCpp")]
        public static extern void OnConnectToAppServer();
        [DllImport("LogicCpp")]
        public static extern void Update(float fDeltaTime);
        [DllImport("LogicCpp")]
        public static extern void AppPause();
        [DllImport("LogicCpp")]
        public static extern void AppDestory();

        /// <summary>
        /// Used by CppMsgSender; the Int16 length caps one message's data at 32767 bytes.
        /// </summary>
        [DllImport("LogicCpp")]
        public static extern void SendReqToCpp(Int16 sMsgType, byte[] buf, Int16 sLen);
        /// <summary>
        /// CppMsgReceiver calls this first and sizes its buffer to the result, then calls
        /// GetReqFromCpp. That call receives no length, so the buffer must already be large enough.
        /// </summary>
        [DllImport("LogicCpp")]
        public static extern int GetReqBufSize();
        [DllImport("LogicCpp")]
        public static extern void GetReqFromCpp(byte[] buf);

        /// <summary>
        /// Each encryptor function takes the encryptor's integer index as its first argument.
        /// </summary>
        [DllImport("LogicCpp")]
        public static extern int CreateEncryptor(int nEncryptorIndex, UInt32 key1, UInt32 key2);
        [DllImport("LogicCpp")]
        public static extern int GetEncryptorIndex();
        [DllImport("LogicCpp")]
        public static extern void ReleaseEncryptor(int nEncryptorIndex);
        [DllImport("LogicCpp")]
        public static extern void Encrypt(int nEncryptorIndex, byte[] buf, int nLen);
        [DllImport("LogicCpp")]
        public static extern void Decrypt(int nEncryptorIndex, byte[] buf, int nLen);
        [DllImport("LogicCpp")]
        public static extern void ChangeEncryptorCode(int nEncryptorIndex, UInt32 dwCode);

        /// <summary>
        /// Used in this order by CppInfoGetter: GetInfoReq takes the request and returns the reply
        /// size, then GetInfoReturn copies the reply into a buffer at least that large.
        /// </summary>
        [DllImport("LogicCpp")]
        public static extern Int16 GetInfoReq(byte[] buf, Int16 nLen);
        [DllImport("LogicCpp")]
        public static extern void GetInfoReturn(byte[] buf);

        [DllImport("LogicCpp")]
        public static extern int CreateNetWork(bool bIsEncrypt, bool bNeedMd5, bool bBackupWhenUnConnect);
        [DllImport("LogicCpp")]
        public static extern int GetSendNetMsgSize(int nNetIndex);
        [DllImport("LogicCpp")]
        public static extern void GetSendNetBuf(int nNetIndex, byte[] buf);

        [DllImport("LogicCpp")]
        public static extern int GetSendNetMsgSize_ConnMsg(int nNetIndex);
        [DllImport("LogicCpp")]
        public static extern void GetSendNetBuf_ConnMsg(int nNetIndex, byte[] buf);

        [DllImport("LogicCpp")]
        public static extern bool HadRegNetMsgHandler(int nNetIndex, Int16 sMsgType);
        [DllImport("LogicCpp")]
        public static extern void HandleNetMsg(int nNetIndex, Int16 sMsgType, byte[] buf, Int16 sBufSize, Int16 nLen);

        [DllImport("LogicCpp")]
        public static extern void BackupNetMsg(int nNetIndex);
        [DllImport("LogicCpp")]
        public static extern void SendBackupNetMsg(int nNetIndex);
        [DllImport("LogicCpp")]
        public static extern void ClearBackupNetMsg(int nNetIndex);

        [DllImport("LogicCpp")]
        public static extern void SendArrayData(int nNetIndex, Int16 sMsgType, byte[] arrData, Int16 sDataSize);
    }
}
