/*
 * Serializes a message object with a reused serializer and passes its bytes and message id to the
 * native library through SendReqToCpp. Failures are logged, not thrown.
 */
using System;
using System.Linq;
using ProtoBuf;
using System.IO;
using ProtoBuf.Meta;

namespace CppInterface
{
    class CppMsgSender : MySingleton<CppMsgSender>
    {
        private byte[] m_ArrBufBytes = new byte[1024];

        private readonly AOTDataConfig m_AotSerializer = new AOTDataConfig();
        private readonly MemoryStream m_MsSerializer = new MemoryStream();

        public void Send(Object pPacket, CppMsgId sMessageId)
        {
            try
            {
                if (pPacket != null)
                {
                    m_MsSerializer.Seek(0, SeekOrigin.Begin);

                    m_AotSerializer.Serialize(m_MsSerializer, pPacket);

                    // Serialization starts at position 0, so Position afterwards is this message's
                    // size.
                    Int16 sDataSize = (Int16)m_MsSerializer.Position;

                    if (sDataSize > m_ArrBufBytes.Length)
                    {
                        // Grows by at least 1024 bytes: a 1500-byte message with a 1024-byte
                        // buffer gives max(1500, 2048) = 2048.
                        m_ArrBufBytes = new byte[Math.Max((int)sDataSize, m_ArrBufBytes.Length + 1024)];
                    }

                    m_MsSerializer.Seek(0, SeekOrigin.Begin); 
                    m_MsSerializer.Read(m_ArrBufBytes, 0, sDataSize);

                    LogicCppInterface.SendReqToCpp((Int16)sMessageId, m_ArrBufBytes, sDataSize);
                }
                else
                {
                    // A null packet still sends the message id, with zero data bytes.
                    LogicCppInterface.SendReqToCpp((Int16)sMessageId, m_ArrBufBytes, 0);
                }
            }
            catch (Exception ex)
            {
                LogModule.Error("SendReq to Cpp Fail:{0}", ex.ToString());
            }
        }
    }
}
