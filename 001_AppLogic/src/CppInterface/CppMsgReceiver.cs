/*
 * On each OnUpdate call, drains the messages the native library has queued for the managed side.
 * It splits the combined buffer into packets and passes each decoded message to MessageHandlerMgr
 * by type id.
 */
using System;
using Network;
using ProtoBuf.Meta;
using System.IO;

namespace CppInterface
{
    class CppMsgReceiver : MySingleton<CppMsgReceiver>
    {
        public MessageHandlerMgr msgHandlerMgr = new MessageHandlerMgr();

        private byte[] m_BufBytes = new byte[1024];

        private readonly AOTDataConfig m_AotDeserializer = new AOTDataConfig();
        private readonly MemoryStream m_MsDeserializer = new MemoryStream();

        /// <summary>
        /// Each packet starts with a two-byte total size, which includes this header, followed by a
        /// two-byte type id.
        /// </summary>
        private readonly Int16 m_SPacketHeaderSize = 4;

        public void OnUpdate()
        {
            int nAllBufSize = LogicCppInterface.GetReqBufSize();
            if (nAllBufSize != 0)
            {
                if (nAllBufSize > m_BufBytes.Length)
                {
                    m_BufBytes = new byte[nAllBufSize];
                }

                // The buffer is grown first so it can hold everything GetReqBufSize reported.
                LogicCppInterface.GetReqFromCpp(m_BufBytes);

                int nCurIndex = 0;
                while (nCurIndex < nAllBufSize)
                {
                    Int16 sSizeOfMsg = BitConverter.ToInt16(m_BufBytes, nCurIndex);
                    nCurIndex += 2;

                    Int16 sMsgType = BitConverter.ToInt16(m_BufBytes, nCurIndex);
                    nCurIndex += 2;

                    Type type = msgHandlerMgr.GetMessageType(sMsgType);
                    // A packet whose size field is 20 carries 16 bytes of payload.
                    Int16 sDataSize = (Int16)(sSizeOfMsg - m_SPacketHeaderSize);

                    // Packets whose type id maps to no message type are skipped by advancing past
                    // their payload.
                    if (type != null)
                    {
                        m_MsDeserializer.Position = 0;
                        m_MsDeserializer.Write(m_BufBytes, nCurIndex, sDataSize);
                        m_MsDeserializer.Position = 0;

                        object msg = m_AotDeserializer.Deserialize(m_MsDeserializer, null, type, sDataSize);

                        msgHandlerMgr.HandleMsg(sMsgType, msg);
                    }

                    nCurIndex += sDataSize;
                }
            }
        }
    }
}
