/*
 * Converts several message types between objects and the protocol buffers wire format with
 * protobuf-net's ProtoReader and ProtoWriter, as static Read and Write overloads inside the
 * AOTDataConfig type model. Each Write first demands the exact runtime type, then emits the set
 * fields in ascending field-number order, skipping zero, false and null values, and ends with any
 * stored extension data. Each Read loops over field headers until the current message ends,
 * creates its object lazily on the first field, registers it with the reader, and sends unknown
 * field numbers to extension data. A Read that finds no fields returns a new empty object. Nested
 * messages are framed by StartSubItem and EndSubItem, and the CppMsgMessageList overloads call the
 * CppMsgMessageList_Message_t overloads once per element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using CppMsg;
using pm = ProtoBuf.Meta.TypeModel;
public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a CppMsgKickOff, with timestamp as field 1 (int64) and devicename as field 2
    /// (string). When the caller passes a non-null obj, fields are merged into it. Otherwise a new
    /// instance is made.
    /// </summary>
    private static CppMsgKickOff Read(CppMsg.CppMsgKickOff obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop. A positive value is the field number of the next entry.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The nested if/else works like a switch on the field number: 1 is timestamp, 2 is
            // devicename, and anything else is kept as extension data.
            if (num != 1)
            {
                if (num != 2)
                {
                    // The object is created only once some field actually arrives. NoteObject
                    // records the new instance with the reader, which protobuf-net uses for
                    // reference tracking.
                    if (obj == null)
                    {
                        obj = new CppMsgKickOff();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // An unknown field number is not dropped. Its raw bytes go into the object's
                    // extension store so that AppendExtensionData can write them back out later.
                    source.AppendExtensionData((IExtensible)obj);
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new CppMsgKickOff();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    string obj2 = source.ReadString();
                    // A null from ReadString leaves any devicename already on obj unchanged.
                    if (obj2 != null)
                        obj.devicename = obj2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new CppMsgKickOff();
                    ProtoReader.NoteObject((object)obj, source);
                }

                // Reads a varint-encoded 64-bit value. The cast on the next line does not change
                // the value.
                long num2 = source.ReadInt64();
                obj.timestamp = (long)num2;
            }
        }

        // A message with no fields, such as a zero-length sub-item, still produces an instance, so
        // this method never returns null.
        if (obj == null)
        {
            obj = new CppMsgKickOff();
            ProtoReader.NoteObject((object)obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Encodes a CppMsgLoadScene as field 1 nSceneId (int32) and field 2 bWithoutUi (bool), both as
    /// varints.
    /// </summary>
    private static void Write(CppMsgLoadScene obj, ProtoBuf.ProtoWriter dest)
    {
        // Only an object of exactly this type is accepted. An instance of a derived type throws
        // through ThrowUnexpectedSubtype instead of being written with only this type's fields.
        if (((object)obj).GetType() != typeof(CppMsgLoadScene))
            pm.ThrowUnexpectedSubtype(typeof(CppMsgLoadScene), ((object)obj).GetType());
        int num = obj.nSceneId;
        // A zero nSceneId emits nothing. For example, nSceneId = 5 writes the tag byte 0x08 (field
        // 1 shifted left by 3, wire type 0) and then 0x05.
        if ((int)num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)num, dest);
        }

        bool flag = obj.bWithoutUi;
        // False is omitted, so the reader sees no field 2 and leaves bWithoutUi as it was. True
        // writes 0x10 0x01.
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }

        // Extension data kept by an earlier Read is emitted after all known fields.
        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a CppMsgLoadScene, using the same lazy creation and merge rules as the CppMsgKickOff
    /// reader.
    /// </summary>
    private static CppMsgLoadScene Read(CppMsgLoadScene obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (obj == null)
                    {
                        obj = new CppMsgLoadScene();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    source.AppendExtensionData((IExtensible)obj);
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new CppMsgLoadScene();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // ReadBoolean decodes a varint, where any non-zero value counts as true.
                    obj.bWithoutUi = source.ReadBoolean();
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new CppMsgLoadScene();
                    ProtoReader.NoteObject((object)obj, source);
                }

                // A negative nSceneId arrives as a ten-byte sign-extended varint, matching how
                // WriteInt32 encodes it.
                int num = source.ReadInt32();
                obj.nSceneId = (int)num;
            }
        }

        if (obj == null)
        {
            obj = new CppMsgLoadScene();
            ProtoReader.NoteObject((object)obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Encodes a CppMsgMessageList: usIndex, usAmount and nPageNo as int32 varints in fields 1, 2
    /// and 4, and tMessages as repeated nested messages in field 3, all written in ascending field
    /// order.
    /// </summary>
    private static void Write(CppMsgMessageList obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(CppMsgMessageList))
            pm.ThrowUnexpectedSubtype(typeof(CppMsgMessageList), ((object)obj).GetType());
        int usIndex = obj.usIndex;
        if (usIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(usIndex, dest);
        }

        int usAmount = obj.usAmount;
        if (usAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(usAmount, dest);
        }

        List<CppMsgMessageList_Message_t> tMessages = obj.tMessages;
        // Both a null list and an empty list write nothing for field 3, so a reader cannot tell
        // the two apart.
        if (tMessages != null)
        {
            // Each element becomes its own field-3 entry, not a packed block. WireType.String
            // means length-delimited, so every element starts with the tag byte 0x1A.
            List<CppMsgMessageList_Message_t>.Enumerator enumerator = tMessages.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can supply
                // the element's length prefix. They must stay paired around exactly one element's
                // Write call.
                SubItemToken token = ProtoWriter.StartSubItem((object)enumerator.Current, dest);
                // Calls the CppMsgMessageList_Message_t overload, which runs its own exact-type
                // check on the element.
                Write(enumerator.Current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // nPageNo is field 4, so it is written after the list to keep fields in ascending order.
        int nPageNo = obj.nPageNo;
        if (nPageNo != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nPageNo, dest);
        }

        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a CppMsgMessageList. Scalar fields overwrite, unknown fields go to extension data,
    /// and field 3 entries are read as nested CppMsgMessageList_Message_t messages.
    /// </summary>
    private static CppMsgMessageList Read(CppMsgMessageList obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Each case ends with continue, which returns to the loop for the next header instead
            // of falling through.
            switch (field)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    int num = source.ReadInt32();
                    obj.usIndex = (int)num;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    int num = source.ReadInt32();
                    obj.usAmount = (int)num;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // Uses whatever list obj.tMessages currently holds, or a new list when it is
                    // null.
                    List<CppMsgMessageList_Message_t> value = obj.tMessages;
                    if (value == null)
                        value = new List<CppMsgMessageList_Message_t>();
                    // FieldNumber holds the number of the header just read (3). The do/while below
                    // uses it to recognise further entries of the same field.
                    int field2 = source.FieldNumber;
                    do
                    {
                        List<CppMsgMessageList_Message_t> obj2 = value;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, so the nested Read's ReadFieldHeader returns 0 at the
                        // element's end. EndSubItem then restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes every element a fresh instance. An element with zero
                        // length still becomes an empty object, not null.
                        CppMsgMessageList_Message_t obj3 = Read((CppMsgMessageList_Message_t)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj2.Add(obj3);
                    } while (source.TryReadFieldHeader(field2));

                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    int num = source.ReadInt32();
                    obj.nPageNo = (int)num;
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }

        // An empty message still yields an instance.
        if (obj == null)
        {
            obj = new CppMsgMessageList();
            ProtoReader.NoteObject((object)obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Encodes one list element: nIndex and nAddition as int32, idUser and idMessage as uint32, and
    /// szName and szWords as length-delimited bytes, in fields 1 to 6.
    /// </summary>
    private static void Write(CppMsgMessageList_Message_t obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(CppMsgMessageList_Message_t))
            pm.ThrowUnexpectedSubtype(typeof(CppMsgMessageList_Message_t), ((object)obj).GetType());
        int nIndex = obj.nIndex;
        if (nIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nIndex, dest);
        }

        uint idUser = obj.idUser;
        if (idUser != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idUser, dest);
        }

        byte[] szName = obj.szName;
        // A null szName is skipped. An empty non-null array is still written, as tag 0x1A followed
        // by length 0, so the reader can tell empty from absent.
        if (szName != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteBytes(szName, dest);
        }

        int nAddition = obj.nAddition;
        if (nAddition != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nAddition, dest);
        }

        byte[] szWords = obj.szWords;
        if (szWords != null)
        {
            // szWords goes out as field 5, length-delimited, with tag byte 0x2A.
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteBytes(szWords, dest);
        }

        uint idMessage = obj.idMessage;
        if (idMessage != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idMessage, dest);
        }

        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes one CppMsgMessageList_Message_t. The outer reader has already limited the input to
    /// this element, so the loop ends at the element boundary.
    /// </summary>
    private static CppMsgMessageList_Message_t Read(CppMsgMessageList_Message_t obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    int num = source.ReadInt32();
                    obj.nIndex = (int)num;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.idUser = num2;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // AppendBytes is given the existing szName. If field 3 appears more than once,
                    // or obj already holds bytes, the new bytes are added after the old ones
                    // instead of replacing them.
                    byte[] num2 = ProtoReader.AppendBytes(obj.szName, source);
                    if (num2 != null)
                        obj.szName = num2;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    int num = source.ReadInt32();
                    obj.nAddition = (int)num;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // szWords follows the same append rule as szName, so repeated field-5 entries
                    // are concatenated.
                    byte[] num2 = ProtoReader.AppendBytes(obj.szWords, source);
                    if (num2 != null)
                        obj.szWords = num2;
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // ReadUInt32 decodes the varint as an unsigned 32-bit value, the counterpart
                    // of WriteUInt32 for idMessage.
                    uint num2 = source.ReadUInt32();
                    obj.idMessage = num2;
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMessageList_Message_t();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }

        // A zero-length element still becomes an instance. The caller adds whatever this returns
        // to its list.
        if (obj == null)
        {
            obj = new CppMsgMessageList_Message_t();
            ProtoReader.NoteObject((object)obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Encodes a CppMsgMsgAction as 18 scalar varint fields: 16 are uint32 and two, iData and
    /// bSucDone, are int32. Each is skipped when zero.
    /// </summary>
    private static void Write(CppMsgMsgAction obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(CppMsgMsgAction))
            pm.ThrowUnexpectedSubtype(typeof(CppMsgMsgAction), ((object)obj).GetType());
        uint dwCRC = obj.dwCRC;
        if (dwCRC != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwCRC, dest);
        }

        uint idNpc = obj.idNpc;
        if (idNpc != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idNpc, dest);
        }

        uint idProtected = obj.idProtected;
        if (idProtected != 0U)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idProtected, dest);
        }

        uint usStepSecs = obj.usStepSecs;
        if (usStepSecs != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usStepSecs, dest);
        }

        uint usStrength = obj.usStrength;
        if (usStrength != 0U)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usStrength, dest);
        }

        uint idUser = obj.idUser;
        if (idUser != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idUser, dest);
        }

        uint unPosX = obj.unPosX;
        if (unPosX != 0U)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(unPosX, dest);
        }

        uint unPosY = obj.unPosY;
        if (unPosY != 0U)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(unPosY, dest);
        }

        uint unDir = obj.unDir;
        if (unDir != 0U)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(unDir, dest);
        }

        uint idTarget = obj.idTarget;
        if (idTarget != 0U)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idTarget, dest);
        }

        uint dwData = obj.dwData;
        if (dwData != 0U)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwData, dest);
        }

        int iData = obj.iData;
        if (iData != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            // WriteInt32 sign-extends negative values. For example, iData = -1 is written as ten
            // varint bytes after the tag, while small positive values take one byte.
            ProtoWriter.WriteInt32(iData, dest);
        }

        // bSucDone is an int, not a bool. Any non-zero value, including negatives, is written and
        // read back unchanged.
        int bSucDone = obj.bSucDone;
        if (bSucDone != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteInt32(bSucDone, dest);
        }

        uint usTargetPosX = obj.usTargetPosX;
        if (usTargetPosX != 0U)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usTargetPosX, dest);
        }

        uint usTargetPosY = obj.usTargetPosY;
        if (usTargetPosY != 0U)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usTargetPosY, dest);
        }

        uint usAction = obj.usAction;
        if (usAction != 0U)
        {
            // From field 16 onward the tag needs two bytes: (16 << 3) | 0 = 128 becomes 0x80 0x01,
            // and field 18 gives 144, which becomes 0x90 0x01.
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usAction, dest);
        }

        // The local named usData holds obj.usData2 and is written as field 17.
        uint usData = obj.usData2;
        if (usData != 0U)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usData, dest);
        }

        uint dwTimeStamp = obj.dwTimeStamp;
        if (dwTimeStamp != 0U)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwTimeStamp, dest);
        }

        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a CppMsgMsgAction. Each case maps one field number from 1 to 18 to the property that
    /// the writer uses for that number.
    /// </summary>
    private static CppMsgMsgAction Read(CppMsgMsgAction obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.dwCRC = num2;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.idNpc = num2;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.idProtected = num2;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.usStepSecs = num2;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.usStrength = num2;
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.idUser = num2;
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.unPosX = num2;
                    continue;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.unPosY = num2;
                    continue;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.unDir = num2;
                    continue;
                }
                case 10:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.idTarget = num2;
                    continue;
                }
                case 11:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.dwData = num2;
                    continue;
                }
                case 12:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // Fields 12 and 13 use ReadInt32, matching WriteInt32, so negative iData and
                    // bSucDone values come back intact.
                    int num3 = source.ReadInt32();
                    obj.iData = (int)num3;
                    continue;
                }
                case 13:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    int num3 = source.ReadInt32();
                    obj.bSucDone = (int)num3;
                    continue;
                }
                case 14:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.usTargetPosX = num2;
                    continue;
                }
                case 15:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.usTargetPosY = num2;
                    continue;
                }
                case 16:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.usAction = num2;
                    continue;
                }
                case 17:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.usData2 = num2;
                    continue;
                }
                case 18:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num2 = source.ReadUInt32();
                    obj.dwTimeStamp = num2;
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgMsgAction();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        // If no field was present, a new empty CppMsgMsgAction is still returned.
        if (obj == null)
        {
            obj = new CppMsgMsgAction();
            ProtoReader.NoteObject((object)obj, source);
        }

        return obj;
    }

    /// <summary>
    /// Encodes a CppMsgName: dwData, usPosX, usPosY, usType and idTarget as uint32 varints (fields
    /// 1 to 4 and 6), and szBufs as repeated byte arrays in field 5.
    /// </summary>
    private static void Write(CppMsgName obj, ProtoBuf.ProtoWriter dest)
    {
        if (((object)obj).GetType() != typeof(CppMsgName))
            pm.ThrowUnexpectedSubtype(typeof(CppMsgName), ((object)obj).GetType());
        uint dwData = obj.dwData;
        if (dwData != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwData, dest);
        }

        uint usPosX = obj.usPosX;
        if (usPosX != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usPosX, dest);
        }

        uint usPosY = obj.usPosY;
        if (usPosY != 0U)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usPosY, dest);
        }

        uint usType = obj.usType;
        if (usType != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usType, dest);
        }

        List<byte[]> szBufs = obj.szBufs;
        // Each array in szBufs is written as its own field-5 entry with tag 0x2A, in list order. A
        // null or empty list writes nothing.
        if (szBufs != null)
        {
            List<byte[]>.Enumerator enumerator = szBufs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteBytes((byte[])enumerator.Current, dest);
            }
        }

        uint idTarget = obj.idTarget;
        if (idTarget != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idTarget, dest);
        }

        ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
    }

    /// <summary>
    /// Decodes a CppMsgName. Scalars overwrite, field 5 collects byte arrays, and unknown fields go
    /// to extension data.
    /// </summary>
    private static CppMsgName Read(CppMsgName obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num = source.ReadUInt32();
                    obj.dwData = num;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num = source.ReadUInt32();
                    obj.usPosX = num;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num = source.ReadUInt32();
                    obj.usPosY = num;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num = source.ReadUInt32();
                    obj.usType = num;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    // Uses whatever list obj.szBufs currently holds, or a new list when it is
                    // null.
                    List<byte[]> value = obj.szBufs;
                    if (value == null)
                        value = new List<byte[]>();
                    // FieldNumber captures 5, and TryReadFieldHeader keeps the loop going only
                    // while the next entry is also field 5.
                    int field2 = source.FieldNumber;
                    do
                    {
                        // AppendBytes(null) yields a fresh array per entry, so consecutive field-5
                        // entries become separate list items. This differs from szName, where
                        // repeated entries are concatenated.
                        value.Add(ProtoReader.AppendBytes((byte[])null, source));
                    } while (source.TryReadFieldHeader(field2));

                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    uint num = source.ReadUInt32();
                    obj.idTarget = num;
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        obj = new CppMsgName();
                        ProtoReader.NoteObject((object)obj, source);
                    }

                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }

        // A CppMsgName with no fields still returns an instance, never null.
        if (obj == null)
        {
            obj = new CppMsgName();
            ProtoReader.NoteObject((object)obj, source);
        }

        return obj;
    }
}
