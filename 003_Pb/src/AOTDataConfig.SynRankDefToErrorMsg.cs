/*
 * Converts several config and network message types to and from the protobuf wire format using
 * protobuf-net's low-level ProtoReader and ProtoWriter, with one static Read and one static Write
 * overload per type, picked by the static type of the first argument. Each array type is a message
 * whose field 1 repeats the element message: its Write wraps every element in a length-prefixed
 * sub-item and calls the element's Write, and its Read opens each sub-item and calls the element's
 * Read, so element and array layouts must change together. Every Read loops over field headers
 * until ReadFieldHeader returns 0, creates its target lazily on the first field, registers it with
 * NoteObject, and stores unknown field numbers as extension data. Every message Write ends with
 * AppendExtensionData, so that data is written back out. SubType values travel as the int32
 * numbers 0 to 3, and any other value throws in both directions.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a SynRankDef from the current message: field 1 is the uint32 stringID, field 2 the
    /// Content string, and any other field number is kept as extension data. obj may be null, in
    /// which case a new instance is built; the array Read always passes null, so each element is a
    /// fresh object.
    /// </summary>
    private static global::DataConfig.SynRankDef Read(global::DataConfig.SynRankDef obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the data or of the enclosing sub-item, so inside
        // an array this loop stops at the element's boundary instead of running into the next
        // element.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    // Unknown fields are not skipped: the object is created if needed so the raw
                    // field can be stored on it and written back later.
                    if (obj == null)
                    {
                        // NoteObject registers the new instance with the reader right after
                        // construction, before any of its fields are read; every creation site in
                        // this file follows the same pattern.
                        ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDef(), reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDef(), reader);
                    }
                    // Read as an unsigned varint, matching the Variant wire type used for uint32
                    // members elsewhere in this file.
                    uint num2 = reader.ReadUInt32();
                    obj.stringID = num2;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDef(), reader);
                    }
                    string text = reader.ReadString();
                    // A null from ReadString leaves the current Content untouched; an empty string
                    // on the wire is still assigned.
                    if (text != null)
                    {
                        obj.Content = text;
                    }
                    break;
                }
            }
        }

        // A message with no fields at all, such as a zero-length sub-item, still yields an empty
        // instance, so the caller never receives null.
        if (obj == null) ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDef(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each element of items as a repeated field 1 with wire type String, that is, a
    /// length-prefixed embedded message. A null items list and an empty list both write no
    /// elements, so they produce the same bytes.
    /// </summary>
    private static void Write(global::DataConfig.SynRankDefArray obj, ProtoWriter writer)
    {
        // Any runtime type other than SynRankDefArray itself goes to ThrowUnexpectedSubtype,
        // because this method writes only this type's own fields; obj must not be null, since
        // GetType on null throws before anything is written.
        if (obj.GetType() != typeof(global::DataConfig.SynRankDefArray))
        {
            ThrowUnexpectedSubtype(typeof(global::DataConfig.SynRankDefArray), obj.GetType());
        }
        List<global::DataConfig.SynRankDef> items = obj.items;
        if (items != null)
        {
            // The List enumerator throws from MoveNext if items is changed while the elements are
            // being written.
            List<global::DataConfig.SynRankDef>.Enumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::DataConfig.SynRankDef obj2 = enumerator.Current;
                // Field 1 with wire type 2 encodes as the single key byte 0x0A, written once per
                // element, so three elements give three separate 0x0A records rather than one
                // packed block.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem reserves space for the length prefix and EndSubItem fills it in
                // once the element's fields are written; each token must be ended in the same
                // nested order in which it was started.
                SubItemToken token = ProtoWriter.StartSubItem(obj2, writer);
                Write(obj2, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data captured by an earlier Read is written after the known fields, so unknown
        // fields survive a read and write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads every occurrence of field 1 as a SynRankDef element and keeps every other field number
    /// as extension data; a null obj is replaced by a new instance.
    /// </summary>
    private static global::DataConfig.SynRankDefArray Read(global::DataConfig.SynRankDefArray obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDefArray(), reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDefArray(), reader);
                }
                // The elements read below are added to the list taken from obj.items.
                List<global::DataConfig.SynRankDef> list = obj.items;
                if (list == null)
                {
                    list = new List<global::DataConfig.SynRankDef>();
                }
                // FieldNumber is remembered so that TryReadFieldHeader keeps consuming consecutive
                // field-1 headers in the inner loop; when a different field or the end follows,
                // that header is left unread for the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // StartSubItem reads the length prefix and limits the reader to it, so the
                    // element Read sees end of data at the element's last byte; EndSubItem checks
                    // the position and restores the outer limit.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the element Read construct a new SynRankDef for every
                    // record.
                    global::DataConfig.SynRankDef item = Read((global::DataConfig.SynRankDef)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // An array message with no fields still produces an empty instance rather than null.
        if (obj == null) ProtoReader.NoteObject(obj = new global::DataConfig.SynRankDefArray(), reader);
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 5 in ascending order: id, award and parameter are always written, even
    /// when 0, while title and describe are written only when not null, so an empty string still
    /// goes out as a zero-length field. For example, id 7 becomes key byte 0x08 followed by the
    /// varint 0x07.
    /// </summary>
    private static void Write(global::DataConfig.TaskImformation obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::DataConfig.TaskImformation))
        {
            ThrowUnexpectedSubtype(typeof(global::DataConfig.TaskImformation), obj.GetType());
        }
        uint num = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num, writer);
        string text = obj.title;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        uint num2 = obj.award;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num2, writer);
        uint num3 = obj.parameter;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num3, writer);
        string text2 = obj.describe;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the same five fields the Write above produces: 1, 3 and 4 as uint32 varints, 2 and 5
    /// as strings. Wire order does not matter, and if a field appears twice the later value wins,
    /// since each case simply assigns.
    /// </summary>
    private static global::DataConfig.TaskImformation Read(global::DataConfig.TaskImformation obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Unknown field numbers create the object if needed and are stored as extension
                // data rather than dropped.
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
                    }
                    uint num2 = reader.ReadUInt32();
                    obj.id = num2;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.title = text;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
                    }
                    uint num3 = reader.ReadUInt32();
                    obj.award = num3;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
                    }
                    uint num4 = reader.ReadUInt32();
                    obj.parameter = num4;
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        obj.describe = text2;
                    }
                    break;
                }
            }
        }

        // No fields on the wire still yields a new, empty TaskImformation.
        if (obj == null) ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation(), reader);
        return obj;
    }

    /// <summary>
    /// Uses the same five field numbers, wire types and null rules as the TaskImformation Write, so
    /// as far as these fields go, bytes written for one type read back correctly as the other.
    /// </summary>
    private static void Write(global::DataConfig.TaskImformation_Share obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::DataConfig.TaskImformation_Share))
        {
            ThrowUnexpectedSubtype(typeof(global::DataConfig.TaskImformation_Share), obj.GetType());
        }
        // id, award and parameter are written even when 0; only the two strings are conditional,
        // and only on null.
        uint num = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num, writer);
        string text = obj.title;
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        uint num2 = obj.award;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num2, writer);
        uint num3 = obj.parameter;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num3, writer);
        string text2 = obj.describe;
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the TaskImformation Read field for field; a null obj is replaced by a new instance
    /// on the first field or at the end.
    /// </summary>
    private static global::DataConfig.TaskImformation_Share Read(global::DataConfig.TaskImformation_Share obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
                    }
                    uint num2 = reader.ReadUInt32();
                    obj.id = num2;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.title = text;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
                    }
                    uint num3 = reader.ReadUInt32();
                    obj.award = num3;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
                    }
                    uint num4 = reader.ReadUInt32();
                    obj.parameter = num4;
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
                    }
                    // As with the title, a null string from the reader leaves describe unchanged.
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        obj.describe = text2;
                    }
                    break;
                }
            }
        }

        if (obj == null) ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_Share(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each TaskImformation_Share in items as a length-prefixed field 1 record; null or
    /// empty items writes no element records, only any extension data.
    /// </summary>
    private static void Write(global::DataConfig.TaskImformation_ShareArray obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::DataConfig.TaskImformation_ShareArray))
        {
            ThrowUnexpectedSubtype(typeof(global::DataConfig.TaskImformation_ShareArray), obj.GetType());
        }
        List<global::DataConfig.TaskImformation_Share> items = obj.items;
        if (items != null)
        {
            List<global::DataConfig.TaskImformation_Share>.Enumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::DataConfig.TaskImformation_Share obj2 = enumerator.Current;
                // Each element gets its own key, so the element count is never stored; a reader
                // counts the field 1 records instead.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(obj2, writer);
                Write(obj2, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Collects consecutive field 1 records as TaskImformation_Share elements; other field numbers
    /// go to extension data, and the outer loop resumes after any run of elements.
    /// </summary>
    private static global::DataConfig.TaskImformation_ShareArray Read(global::DataConfig.TaskImformation_ShareArray obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_ShareArray(), reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_ShareArray(), reader);
                }
                List<global::DataConfig.TaskImformation_Share> list = obj.items;
                if (list == null)
                {
                    list = new List<global::DataConfig.TaskImformation_Share>();
                }
                // TryReadFieldHeader with this number consumes the next header only when it
                // repeats field 1, keeping one run of elements inside the do loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each element is read inside its own sub-item with a null target, so a new
                    // object is created per record.
                    global::DataConfig.TaskImformation_Share item = Read((global::DataConfig.TaskImformation_Share)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformation_ShareArray(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each TaskImformation in items as a repeated, length-prefixed field 1, then the
    /// extension data; the exact-type check rejects subclasses first.
    /// </summary>
    private static void Write(global::DataConfig.TaskImformationArray obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::DataConfig.TaskImformationArray))
        {
            ThrowUnexpectedSubtype(typeof(global::DataConfig.TaskImformationArray), obj.GetType());
        }
        List<global::DataConfig.TaskImformation> items = obj.items;
        if (items != null)
        {
            List<global::DataConfig.TaskImformation>.Enumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::DataConfig.TaskImformation obj2 = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(obj2, writer);
                Write(obj2, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 records as TaskImformation elements in wire order, so the list order matches
    /// the order they were written.
    /// </summary>
    private static global::DataConfig.TaskImformationArray Read(global::DataConfig.TaskImformationArray obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformationArray(), reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformationArray(), reader);
                }
                List<global::DataConfig.TaskImformation> list = obj.items;
                if (list == null)
                {
                    list = new List<global::DataConfig.TaskImformation>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::DataConfig.TaskImformation item = Read((global::DataConfig.TaskImformation)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // An empty message returns an empty TaskImformationArray rather than null.
        if (obj == null) ProtoReader.NoteObject(obj = new global::DataConfig.TaskImformationArray(), reader);
        return obj;
    }

    /// <summary>
    /// Always writes field 1 (int64 unSubjectId), field 2 (uint32 unRepositoryId) and field 3
    /// (unType), even when their value is 0. The strings in fields 4 to 10 and 12 are skipped when
    /// null or empty, and nIntegral in field 11 is skipped when 0, so the Read below leaves those
    /// members untouched on the new instance.
    /// </summary>
    private static void Write(global::NetMsg.AandQSubjectInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.AandQSubjectInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::NetMsg.AandQSubjectInfo), obj.GetType());
        }
        long num = obj.unSubjectId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt64 writes a varint, so a negative unSubjectId always takes ten bytes.
        ProtoWriter.WriteInt64(num, writer);
        uint num2 = obj.unRepositoryId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num2, writer);
        global::NetMsg.AandQSubjectInfo.SubType unType = obj.unType;
        // The header is written before the value is checked, so an unknown unType throws with the
        // field 3 key already in the output.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // The enum is mapped by name to fixed numbers rather than cast, so the wire values stay 0
        // to 3 whatever the enum's underlying numbers are; for example SubType_Mult writes key
        // 0x18 and then 0x02.
        switch (unType)
        {
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Default:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Single:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Mult:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Judge:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, unType);
                break;
        }
        string strDesc = obj.strDesc;
        // Null and empty are both treated as absent, unlike the TaskImformation writers above,
        // which skip only null.
        if (strDesc != null && strDesc != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(strDesc, writer);
        }
        string strPicPath = obj.strPicPath;
        if (strPicPath != null && strPicPath != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(strPicPath, writer);
        }
        string strOptADesc = obj.strOptADesc;
        if (strOptADesc != null && strOptADesc != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(strOptADesc, writer);
        }
        string strOptBDesc = obj.strOptBDesc;
        if (strOptBDesc != null && strOptBDesc != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(strOptBDesc, writer);
        }
        string strOptCDesc = obj.strOptCDesc;
        if (strOptCDesc != null && strOptCDesc != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(strOptCDesc, writer);
        }
        string strOptDDesc = obj.strOptDDesc;
        if (strOptDDesc != null && strOptDDesc != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(strOptDDesc, writer);
        }
        string strAnswer = obj.strAnswer;
        if (strAnswer != null && strAnswer != "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(strAnswer, writer);
        }
        uint nIntegral = obj.nIntegral;
        // Zero counts as absent here, unlike unRepositoryId, which is written even when it is 0.
        if (nIntegral != 0u)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nIntegral, writer);
        }
        string strUserAnswer = obj.strUserAnswer;
        if (strUserAnswer != null && strUserAnswer != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(strUserAnswer, writer);
        }
        // Unknown fields captured on an earlier Read are appended after field 12.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 12 into a new or given AandQSubjectInfo; field 3 goes through the
    /// number-to-enum switch, and unknown field numbers are kept as extension data.
    /// </summary>
    private static global::NetMsg.AandQSubjectInfo Read(global::NetMsg.AandQSubjectInfo obj, ProtoReader reader)
    {
        // Declared once outside the loop; every field 3 occurrence sets it in one of the four
        // cases before it is assigned to unType.
        global::NetMsg.AandQSubjectInfo.SubType subType = default(global::NetMsg.AandQSubjectInfo.SubType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    // Read as int64 to match WriteInt64 on field 1.
                    long num8 = reader.ReadInt64();
                    obj.unSubjectId = num8;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    uint num7 = reader.ReadUInt32();
                    obj.unRepositoryId = num7;
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    // The int32 is mapped by value: 0 Default, 1 Single, 2 Mult, 3 Judge; any
                    // other number, for example 4 or -1, goes to ThrowEnumException.
                    int num2 = reader.ReadInt32();
                    switch (num2)
                    {
                        case 0:
                            subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Default;
                            break;
                        case 1:
                            subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Single;
                            break;
                        case 2:
                            subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Mult;
                            break;
                        case 3:
                            subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Judge;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::NetMsg.AandQSubjectInfo.SubType), num2);
                            break;
                    }
                    // Assigned only after a valid mapping, since ThrowEnumException throws for
                    // unknown numbers.
                    obj.unType = subType;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text6 = reader.ReadString();
                    if (text6 != null)
                    {
                        obj.strDesc = text6;
                    }
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text5 = reader.ReadString();
                    if (text5 != null)
                    {
                        obj.strPicPath = text5;
                    }
                    break;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text4 = reader.ReadString();
                    if (text4 != null)
                    {
                        obj.strOptADesc = text4;
                    }
                    break;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text3 = reader.ReadString();
                    if (text3 != null)
                    {
                        obj.strOptBDesc = text3;
                    }
                    break;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        obj.strOptCDesc = text2;
                    }
                    break;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text7 = reader.ReadString();
                    if (text7 != null)
                    {
                        obj.strOptDDesc = text7;
                    }
                    break;
                }
                case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    // strAnswer, like every string here, is assigned only when ReadString returns
                    // non-null.
                    string text8 = reader.ReadString();
                    if (text8 != null)
                    {
                        obj.strAnswer = text8;
                    }
                    break;
                }
                case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    // nIntegral is read as uint32; when field 11 is absent it keeps the value it
                    // had on the instance.
                    uint num6 = reader.ReadUInt32();
                    obj.nIntegral = num6;
                    break;
                }
                case 12:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.strUserAnswer = text;
                    }
                    break;
                }
            }
        }

        // Even an empty message returns a new AandQSubjectInfo, never null.
        if (obj == null) ProtoReader.NoteObject(obj = new global::NetMsg.AandQSubjectInfo(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a standalone SubType as field 1 using the same 0 to 3 mapping as field 3 of
    /// AandQSubjectInfo; the two switches must stay in agreement.
    /// </summary>
    private static void Write(global::NetMsg.AandQSubjectInfo.SubType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Default:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Single:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Mult:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::NetMsg.AandQSubjectInfo.SubType.SubType_Judge:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                // Unknown enum values throw after the field 1 header is already written.
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }

    /// <summary>
    /// Reads the value directly with ReadInt32 and no header, so the caller must already have
    /// consumed the field header. The obj argument is not used; the result comes only from the
    /// number read.
    /// </summary>
    private static global::NetMsg.AandQSubjectInfo.SubType Read(global::NetMsg.AandQSubjectInfo.SubType obj, ProtoReader reader)
    {
        // A placeholder only; every path that reaches the return sets it in one of the four cases.
        global::NetMsg.AandQSubjectInfo.SubType subType = default(global::NetMsg.AandQSubjectInfo.SubType);
        int num = reader.ReadInt32();
        switch (num)
        {
            case 0:
                subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Default;
                break;
            case 1:
                subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Single;
                break;
            case 2:
                subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Mult;
                break;
            case 3:
                subType = global::NetMsg.AandQSubjectInfo.SubType.SubType_Judge;
                break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.AandQSubjectInfo.SubType), num);
                break;
        }
        return subType;
    }

    /// <summary>
    /// Always writes errcode as int32 field 1, even when 0, and writes desc as field 2 only when it
    /// is neither null nor empty. errcode -1 becomes key 0x08 followed by a ten-byte varint,
    /// because negative int32 values are sign-extended to 64 bits.
    /// </summary>
    private static void Write(global::NetMsg.ErrorMsg obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.ErrorMsg))
        {
            ThrowUnexpectedSubtype(typeof(global::NetMsg.ErrorMsg), obj.GetType());
        }
        int num = obj.errcode;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        string desc = obj.desc;
        if (desc != null && desc != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(desc, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads errcode from field 1 and desc from field 2 into a new or given ErrorMsg; other fields
    /// are kept as extension data, and a null desc from the reader leaves the member unchanged.
    /// </summary>
    private static global::NetMsg.ErrorMsg Read(global::NetMsg.ErrorMsg obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.ErrorMsg(), reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.ErrorMsg(), reader);
                    }
                    // Read as int32 to match WriteInt32, so negative codes written by the Write
                    // above round-trip.
                    int num2 = reader.ReadInt32();
                    obj.errcode = num2;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::NetMsg.ErrorMsg(), reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.desc = text;
                    }
                    break;
                }
            }
        }

        // An ErrorMsg with no fields on the wire comes back as a new, empty instance.
        if (obj == null) ProtoReader.NoteObject(obj = new global::NetMsg.ErrorMsg(), reader);
        return obj;
    }
}
