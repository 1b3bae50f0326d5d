/*
 * Converts three protobuf message types to and from the protobuf wire format by writing and
 * reading field headers directly through protobuf-net's ProtoWriter and ProtoReader. The three
 * types are a contact-person record, a set of repeated numeric arrays, and a record that holds a
 * list of nested attribute entries. Each Write omits zero scalars and null lists, emits the known
 * fields in ascending field-number order, and finishes with any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the reader returns zero, creates its
 * target object on first need and registers it with NoteObject, and routes unrecognised field
 * numbers into extension data. The attribute record passes each nested entry to the matching Write
 * or Read overload on this same partial class, wrapped in a sub-item so the length prefix is
 * handled around it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class AOTDataConfig : TypeModel
{

    /// <summary>
    /// Writes the eleven contact-person fields as protobuf fields 1 to 11, followed by any stored
    /// extension data; Read below must use the same numbers and wire types to decode the result.
    /// </summary>
    static void Write(CppMsg.CppMsgContactPersonInfo obj, ProtoWriter writer)
    {
        // The field list below covers this exact type only, so an instance of a derived type is
        // rejected with ThrowUnexpectedSubtype instead of being written in part.
        if(obj.GetType() != typeof(CppMsg.CppMsgContactPersonInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgContactPersonInfo), obj.GetType());
        // A zero value produces no bytes at all, and on Read the field is then absent, so a fresh
        // object keeps its default 0. For example, dwLook = 0 writes nothing, while dwLook = 5
        // writes the tag byte 0x08 ((1 << 3) | 0 for varint) followed by 0x05.
        uint num1 = obj.dwLook;
        if(num1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num1, writer);
        }
        uint num2 = obj.ucLevel;
        if(num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num2, writer);
        }
        uint num3 = obj.ucProfession;
        if(num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num3, writer);
        }
        // sPk is the only signed field here and is written with WriteInt32. A negative value is
        // sign-extended to 64 bits, so -1 costs the tag byte 0x20 plus ten varint bytes. Case 4 in
        // Read reverses this with ReadInt32.
        int num4 = obj.sPk;
        if(num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        uint num5 = obj.dwSynID;
        if(num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num5, writer);
        }
        uint num6 = obj.ucNobilityRank;
        if(num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num6, writer);
        }
        uint num7 = obj.ucMemberTitle;
        if(num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num7, writer);
        }
        uint num8 = obj.usRank;
        if(num8 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num8, writer);
        }
        uint num9 = obj.usChallengePos;
        if(num9 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num9, writer);
        }
        // Only null is skipped, so an empty array is still emitted, as the tag 0x52 ((10 << 3) | 2
        // for length-delimited) followed by the length byte 0.
        byte[] buffer1 = obj.szMate;
        if(buffer1 != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteBytes(buffer1, writer);
        }
        uint num12 = obj.idContactPerson;
        if(num12 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num12, writer);
        }
        // Unknown fields that reader.AppendExtensionData captured during an earlier Read are
        // written back after the known fields, so they survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes fields until the end of the current message or sub-item. When obj is null, a new
    /// instance is created. When obj is an existing instance, the fields present in the stream
    /// overwrite its values and absent fields keep their current values. The result is never null.
    /// </summary>
    static CppMsg.CppMsgContactPersonInfo Read(CppMsg.CppMsgContactPersonInfo obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the field number of the next field, or 0 at the end of the input
        // or of the enclosing sub-item, so this loop also stops correctly when the message is
        // nested inside another one.
        while((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        // The null check is repeated in every branch because any field may arrive
                        // first. NoteObject registers the new instance with the reader before it
                        // is filled.
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num1 = reader.ReadUInt32();
                        obj.dwLook = num1;
                        break;
                    }
                case 2:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num2 = reader.ReadUInt32();
                        obj.ucLevel = num2;
                        break;
                    }
                case 3:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num3 = reader.ReadUInt32();
                        obj.ucProfession = num3;
                        break;
                    }
                case 4:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        // Field 4 is read as signed to match WriteInt32, so a ten-byte encoding of
                        // -1 comes back as -1 rather than as a large unsigned value.
                        int num4 = reader.ReadInt32();
                        obj.sPk = num4;
                        break;
                    }
                case 5:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num5 = reader.ReadUInt32();
                        obj.dwSynID = num5;
                        break;
                    }
                case 6:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num6 = reader.ReadUInt32();
                        obj.ucNobilityRank = num6;
                        break;
                    }
                case 7:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num7 = reader.ReadUInt32();
                        obj.ucMemberTitle = num7;
                        break;
                    }
                case 8:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num8 = reader.ReadUInt32();
                        obj.usRank = num8;
                        break;
                    }
                case 9:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num9 = reader.ReadUInt32();
                        obj.usChallengePos = num9;
                        break;
                    }
                case 10:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        // AppendBytes adds the new bytes after any bytes already held. If szMate
                        // already contains [1, 2] and the field carries [3], the result is [1, 2,
                        // 3]. A repeated field 10, or a read that merges into an existing object,
                        // therefore concatenates the bytes instead of replacing them.
                        byte[] buffer1 = ProtoReader.AppendBytes(obj.szMate, reader);
                        if(buffer1 != null) obj.szMate = buffer1;
                        break;
                    }
                case 11:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        uint num12 = reader.ReadUInt32();
                        obj.idContactPerson = num12;
                        break;
                    }
                default:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
                        // Field numbers outside 1 to 11, such as 12, are stored in the object's
                        // extension data so that Write can emit them again. The object is created
                        // here too, in case an unknown field comes first.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        // An empty payload never enters the loop, so this line still creates a fresh object with
        // every field at its default.
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgContactPersonInfo(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each repeated field unpacked, with one header per element. For example, ucChar = [7,
    /// 300] produces 0x18 0x07 0x18 0xAC 0x02, where 300 takes two varint bytes.
    /// </summary>
    static void Write(CppMsg.CppMsgDataArray obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(CppMsg.CppMsgDataArray)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgDataArray), obj.GetType());
        uint num1 = obj.ucAction;
        if(num1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num1, writer);
        }
        uint num2 = obj.ucAmout;
        if(num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num2, writer);
        }
        // A null list and an empty list give identical output, because neither writes any bytes,
        // so Read cannot tell the two apart.
        List<uint> listValue1 = obj.ucChar;
        if(listValue1 != null)
        {
            foreach (uint num3 in listValue1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num3, writer);
            }
        }
        List<uint> listValue2 = obj.cChar;
        if(listValue2 != null)
        {
            foreach (uint num4 in listValue2)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num4, writer);
            }
        }
        List<uint> listValue3 = obj.usShort;
        if(listValue3 != null)
        {
            foreach (uint num5 in listValue3)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num5, writer);
            }
        }
        // The sShort elements are written with WriteUInt32, and case 6 reads them back with
        // ReadUInt32, so both sides use the same unsigned varint encoding.
        List<uint> listValue4 = obj.sShort;
        if(listValue4 != null)
        {
            foreach (uint num6 in listValue4)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num6, writer);
            }
        }
        // The 64-bit lists use WriteUInt64 and WriteInt64. A negative nLong element, like
        // ulong.MaxValue, takes ten varint bytes.
        List<ulong> listValue5 = obj.dwLong;
        if(listValue5 != null)
        {
            foreach (ulong num7 in listValue5)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(num7, writer);
            }
        }
        // nLong is the only signed list and is paired with ReadInt64 in case 8.
        List<long> listValue6 = obj.nLong;
        if(listValue6 != null)
        {
            foreach (long num8 in listValue6)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt64(num8, writer);
            }
        }
        List<ulong> listValue7 = obj.u64Long;
        if(listValue7 != null)
        {
            foreach (ulong num9 in listValue7)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(num9, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every repeated field accepts both the unpacked form, which Write produces, and the packed
    /// length-delimited form, because protobuf readers are expected to accept either encoding.
    /// </summary>
    static CppMsg.CppMsgDataArray Read(CppMsg.CppMsgDataArray obj, ProtoReader reader)
    {
        int num;
        while((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        uint num1 = reader.ReadUInt32();
                        obj.ucAction = num1;
                        break;
                    }
                case 2:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        uint num2 = reader.ReadUInt32();
                        obj.ucAmout = num2;
                        break;
                    }
                case 3:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        // Starts from the list already held in ucChar, so that a merge read into
                        // an existing object extends that list instead of discarding it.
                        List<uint> listValue1 = obj.ucChar;
                        if(listValue1 == null) listValue1 = new List<uint>();
                        // Any wire type other than String means the elements are unpacked, with
                        // one varint per header. String means a single packed block that holds
                        // many varints.
                        if(reader.WireType != WireType.String)
                        {
                            // The field number is saved so that TryReadFieldHeader consumes the
                            // next header only if it belongs to the same field. For 0x18 0x07 0x18
                            // 0x2C 0x20, the loop reads 7 and then 44, and stops at the field-4
                            // tag 0x20, leaving it for the outer loop.
                            int num3 = reader.FieldNumber;
                            do
                            {
                                uint num5 = reader.ReadUInt32();
                                listValue1.Add(num5);
                            }
                            while(reader.TryReadFieldHeader(num3));
                        }
                        else
                        {
                            // In the packed form, StartSubItem reads the length prefix and limits
                            // the reader to that many bytes, and HasSubValue stays true while
                            // bytes remain. For example, 0x1A 0x03 0x07 0xAC 0x02 yields the
                            // elements 7 and 300.
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                uint num6 = reader.ReadUInt32();
                                listValue1.Add(num6);
                            }
                            // EndSubItem must pair with StartSubItem to restore the outer
                            // message's limit. Without it, the reader would stay confined to the
                            // finished block.
                            ProtoReader.EndSubItem(token1, reader);
                        }
                        break;
                    }
                case 4:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        // Uses the same two-encoding scheme as field 3. Only the target list
                        // differs.
                        List<uint> listValue2 = obj.cChar;
                        if(listValue2 == null) listValue2 = new List<uint>();
                        if(reader.WireType != WireType.String)
                        {
                            int num7 = reader.FieldNumber;
                            do
                            {
                                uint num9 = reader.ReadUInt32();
                                listValue2.Add(num9);
                            }
                            while(reader.TryReadFieldHeader(num7));
                        }
                        else
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                uint num10 = reader.ReadUInt32();
                                listValue2.Add(num10);
                            }
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        break;
                    }
                case 5:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        // Same scheme as field 3, for usShort.
                        List<uint> listValue3 = obj.usShort;
                        if(listValue3 == null) listValue3 = new List<uint>();
                        if(reader.WireType != WireType.String)
                        {
                            int num11 = reader.FieldNumber;
                            do
                            {
                                uint num13 = reader.ReadUInt32();
                                listValue3.Add(num13);
                            }
                            while(reader.TryReadFieldHeader(num11));
                        }
                        else
                        {
                            SubItemToken token3 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                uint num14 = reader.ReadUInt32();
                                listValue3.Add(num14);
                            }
                            ProtoReader.EndSubItem(token3, reader);
                        }
                        break;
                    }
                case 6:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        // Same scheme as field 3. The elements are read as unsigned to match
                        // Write.
                        List<uint> listValue4 = obj.sShort;
                        if(listValue4 == null) listValue4 = new List<uint>();
                        if(reader.WireType != WireType.String)
                        {
                            int num15 = reader.FieldNumber;
                            do
                            {
                                uint num17 = reader.ReadUInt32();
                                listValue4.Add(num17);
                            }
                            while(reader.TryReadFieldHeader(num15));
                        }
                        else
                        {
                            SubItemToken token4 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                uint num18 = reader.ReadUInt32();
                                listValue4.Add(num18);
                            }
                            ProtoReader.EndSubItem(token4, reader);
                        }
                        break;
                    }
                case 7:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        List<ulong> listValue5 = obj.dwLong;
                        if(listValue5 == null) listValue5 = new List<ulong>();
                        // Same branching as the 32-bit lists, but each element is read with
                        // ReadUInt64, so values above uint.MaxValue are kept.
                        if(reader.WireType != WireType.String)
                        {
                            int num19 = reader.FieldNumber;
                            do
                            {
                                ulong num21 = reader.ReadUInt64();
                                listValue5.Add(num21);
                            }
                            while(reader.TryReadFieldHeader(num19));
                        }
                        else
                        {
                            SubItemToken token5 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                ulong num22 = reader.ReadUInt64();
                                listValue5.Add(num22);
                            }
                            ProtoReader.EndSubItem(token5, reader);
                        }
                        break;
                    }
                case 8:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        List<long> listValue6 = obj.nLong;
                        if(listValue6 == null) listValue6 = new List<long>();
                        // Elements are read with ReadInt64, so the ten-byte encoding of a negative
                        // long is decoded back to its signed value.
                        if(reader.WireType != WireType.String)
                        {
                            int num23 = reader.FieldNumber;
                            do
                            {
                                long num25 = reader.ReadInt64();
                                listValue6.Add(num25);
                            }
                            while(reader.TryReadFieldHeader(num23));
                        }
                        else
                        {
                            SubItemToken token6 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                long num26 = reader.ReadInt64();
                                listValue6.Add(num26);
                            }
                            ProtoReader.EndSubItem(token6, reader);
                        }
                        break;
                    }
                case 9:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        List<ulong> listValue7 = obj.u64Long;
                        if(listValue7 == null) listValue7 = new List<ulong>();
                        // u64Long uses the same unsigned 64-bit decoding as field 7.
                        if(reader.WireType != WireType.String)
                        {
                            int num27 = reader.FieldNumber;
                            do
                            {
                                ulong num29 = reader.ReadUInt64();
                                listValue7.Add(num29);
                            }
                            while(reader.TryReadFieldHeader(num27));
                        }
                        else
                        {
                            SubItemToken token7 = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                ulong num30 = reader.ReadUInt64();
                                listValue7.Add(num30);
                            }
                            ProtoReader.EndSubItem(token7, reader);
                        }
                        break;
                    }
                default:
                    {
                        // Unrecognised field numbers go to extension data, just as they do for the
                        // contact-person record.
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        // Without this line, an empty message would leave obj null, so this guarantees a non-null
        // return.
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgDataArray(), reader);
        return obj;
    }

    /// <summary>
    /// Writes two identifiers and a count as varints, then each nested attribute entry as a
    /// length-delimited field 4, and finally the extension data.
    /// </summary>
    static void Write(CppMsg.CppMsgEudemonAttrib obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(CppMsg.CppMsgEudemonAttrib)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgEudemonAttrib), obj.GetType());
        uint num1 = obj.idUser;
        if(num1 != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num1, writer);
        }
        uint num2 = obj.idEudemon;
        if(num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num2, writer);
        }
        // dwAttributeNum is written independently of the list below. Nothing here makes it equal
        // the number of entries in setEudemonAttrib.
        uint num3 = obj.dwAttributeNum;
        if(num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num3, writer);
        }
        // Each entry becomes its own field-4 record. For three entries, the tag 0x22 ((4 << 3) |
        // 2) appears three times, and each occurrence is followed by that entry's length and
        // bytes.
        List<CppMsg.CppMsgST_EudemonAttribInfo> listValue1 = obj.setEudemonAttrib;
        if(listValue1 != null)
        {
            foreach (CppMsg.CppMsgST_EudemonAttribInfo subObj in listValue1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem opens a length-prefixed region, and EndSubItem closes it and
                // records that region's final size. Because of this, the nested Write does not
                // have to know its own length beforehand.
                SubItemToken token = ProtoWriter.StartSubItem(subObj, writer);
                // Calls the overload for the nested entry type on this same class.
                AOTDataConfig.Write(subObj,writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the two identifiers and the count as plain varints. Consecutive field-4 records are
    /// collected as nested entries. Unknown fields go to extension data.
    /// </summary>
    static CppMsg.CppMsgEudemonAttrib Read(CppMsg.CppMsgEudemonAttrib obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgEudemonAttrib(), reader);
                        uint num1 = reader.ReadUInt32();
                        obj.idUser = num1;
                        break;
                    }
                case 2:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgEudemonAttrib(), reader);
                        uint num2 = reader.ReadUInt32();
                        obj.idEudemon = num2;
                        break;
                    }
                case 3:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgEudemonAttrib(), reader);
                        uint num3 = reader.ReadUInt32();
                        obj.dwAttributeNum = num3;
                        break;
                    }
                case 4:
                    {
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgEudemonAttrib(), reader);
                        // Starts from the list already held in setEudemonAttrib, so a merge read
                        // extends that list.
                        List<CppMsg.CppMsgST_EudemonAttribInfo> listValue1 = obj.setEudemonAttrib;
                        if(listValue1 == null) listValue1 = new List<CppMsg.CppMsgST_EudemonAttribInfo>();
                        // There is no packed branch, because nested messages are always
                        // length-delimited. The loop consumes consecutive field-4 headers through
                        // TryReadFieldHeader, the same way the unpacked numeric lists are read.
                        int num4 = reader.FieldNumber;
                        do
                        {
                            List<CppMsg.CppMsgST_EudemonAttribInfo> value = listValue1;
                            // StartSubItem limits the reader to one entry's bytes. The nested
                            // Read's ReadFieldHeader then returns 0 at the end of that entry and
                            // does not consume the outer message's following fields.
                            SubItemToken token1 = ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh entry on each pass,
                            // so separate records never merge into the same instance.
                            CppMsg.CppMsgST_EudemonAttribInfo item = AOTDataConfig.Read((CppMsg.CppMsgST_EudemonAttribInfo)null, reader);
                            // Restores the outer limit before the next TryReadFieldHeader looks at
                            // the outer stream.
                            ProtoReader.EndSubItem(token1, reader);
                            value.Add(item);
                        }
                        while(reader.TryReadFieldHeader(num4));
                        break;
                    }
                default:
                    {
                        // Unknown fields are kept in extension data, so Write can emit them again
                        // after field 4.
                        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgEudemonAttrib(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        // When the payload is empty, this still returns a new object instead of null.
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsg.CppMsgEudemonAttrib(), reader);
        return obj;
    }
}
