/*
 * Checks that the message serializer gives back equal objects for a CppMsg passport list and a
 * NetMsg reply. RoundTrip writes the packet with one AOTDataConfig and copies the bytes into a
 * buffer sized by the stream position. It then replays them into a second stream and reads them
 * back with a fresh AOTDataConfig, using the packet's runtime type. The test compares the set
 * fields one by one.
 */
using System;
using System.IO;
using CppMsg;
using NetMsg;
using Xunit;

namespace AppLogic.Tests
{
    public class AotSerializerTests
    {
        // As CppMsgSender and NetWorkLogic send a message, and CppMsgReceiver and NetWorkLogic read
        // one back by its registered type: one reused stream each way, sized by Position.
        private static object RoundTrip(object packet)
        {
            AOTDataConfig serializer = new AOTDataConfig();
            MemoryStream msSerializer = new MemoryStream();
            msSerializer.Seek(0, SeekOrigin.Begin);
            serializer.Serialize(msSerializer, packet);
            // Position after Serialize is the number of bytes written. The short cast holds up to
            // 32767; past that it wraps negative and the array allocation throws.
            short size = (short)msSerializer.Position;
            byte[] buf = new byte[size];
            msSerializer.Seek(0, SeekOrigin.Begin);
            msSerializer.Read(buf, 0, size);

            AOTDataConfig deserializer = new AOTDataConfig();
            MemoryStream msDeserializer = new MemoryStream();
            msDeserializer.Position = 0;
            msDeserializer.Write(buf, 0, size);
            // Write leaves Position at the end, so it must be reset or Deserialize would start
            // past the data.
            msDeserializer.Position = 0;
            return deserializer.Deserialize(msDeserializer, null, packet.GetType(), size);
        }

        [Fact]
        public void CppMsgAndNetMsgComeBackEqual()
        {
            CppMsgPassportInfoList list = new CppMsgPassportInfoList();
            // The two entries set different flags, and only the first sets state, so a field that
            // is dropped or swapped between entries fails an assertion in the loop below.
            list.infos.Add(new CppMsgPassportInfo { passportName = "alice", state = CppMsgPassportInfo.PassportState.UNVALID, bIsCurrPassport = true, bGameLock = true });
            list.infos.Add(new CppMsgPassportInfo { passportName = "bob", bHadSecurityKey = true });

            CppMsgPassportInfoList cppBack = (CppMsgPassportInfoList)RoundTrip(list);

            Assert.Equal(2, cppBack.infos.Count);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(list.infos[i].passportName, cppBack.infos[i].passportName);
                Assert.Equal(list.infos[i].state, cppBack.infos[i].state);
                Assert.Equal(list.infos[i].bIsCurrPassport, cppBack.infos[i].bIsCurrPassport);
                Assert.Equal(list.infos[i].bHadSecurityKey, cppBack.infos[i].bHadSecurityKey);
                Assert.Equal(list.infos[i].bGameLock, cppBack.infos[i].bGameLock);
            }

            // The id 5000000000 is beyond the int range, the name is non-ASCII and addr is empty,
            // so the test covers a 64-bit number and both string edge cases.
            MsgAddIntegralConsigneeRealS2C reply = new MsgAddIntegralConsigneeRealS2C
            {
                rtCode = MsgAddIntegralConsigneeRealS2C.returnCode.alreadyExist,
                consigneddInfo = new IntegralConsigneeReal { id = 5000000000L, name = "张三", phone = "13800000000", addr = "" },
            };

            MsgAddIntegralConsigneeRealS2C netBack = (MsgAddIntegralConsigneeRealS2C)RoundTrip(reply);

            Assert.Equal(reply.rtCode, netBack.rtCode);
            Assert.Equal(reply.consigneddInfo.id, netBack.consigneddInfo.id);
            Assert.Equal(reply.consigneddInfo.name, netBack.consigneddInfo.name);
            Assert.Equal(reply.consigneddInfo.phone, netBack.consigneddInfo.phone);
            Assert.Equal(reply.consigneddInfo.addr, netBack.consigneddInfo.addr);
        }
    }
}
