/*
 * Serializes and deserializes a group of network request and response messages, and their nested
 * enum codes, with protobuf-net, as overloads of static Write and Read on the shared TypeModel
 * partial class. Each message Write refuses subclasses, emits its fields by number in ascending
 * order, then writes back any stored unknown fields. Each Read loops over field headers until the
 * current message ends, creating and registering the instance on first need, and keeps
 * unrecognized numbers as extension data. Nested messages and list items go through other
 * overloads, wrapped in StartSubItem/EndSubItem pairs. Enum helpers map each name to a fixed wire
 * integer and throw on any other value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Writes the passport-exam error code under field 1 as a varint. The table must stay in step
    /// with the Read below, which turns 11 and 12 back into the same two names.
    /// </summary>
    private static void Write(NetMsg.MsgPassportExamS2C.ErrCode value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            // Wire values start at 11, not 0: NOT_BIND goes out as 11 and INVALID
            // as 12. Any other value, such as an integer cast to the enum, throws.
            case global::NetMsg.MsgPassportExamS2C.ErrCode.NOT_BIND:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case global::NetMsg.MsgPassportExamS2C.ErrCode.INVALID:
                ProtoWriter.WriteInt32(12, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)value);
                break;
        }
    }

    /// <summary>
    /// The value argument is not used: the result depends only on the varint read. Reading 12
    /// yields INVALID, while 0 or 13 goes to the enum exception because only 11 and 12 are listed.
    /// </summary>
    private static global::NetMsg.MsgPassportExamS2C.ErrCode Read(global::NetMsg.MsgPassportExamS2C.ErrCode value, ProtoReader reader)
    {
        global::NetMsg.MsgPassportExamS2C.ErrCode result = default(global::NetMsg.MsgPassportExamS2C.ErrCode);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 11:
                result = global::NetMsg.MsgPassportExamS2C.ErrCode.NOT_BIND;
                break;
            case 12:
                result = global::NetMsg.MsgPassportExamS2C.ErrCode.INVALID;
                break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.MsgPassportExamS2C.ErrCode), raw);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes the request that carries only a task id. unTaskId is written on every call, even when
    /// it is zero, so field 1 is always on the wire.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryAandQSubjectC2S value, ProtoWriter writer)
    {
        // The runtime type must match exactly. A subclass instance is refused rather than written
        // with this layout, because the layout covers only the members listed here.
        if (value.GetType() != typeof(global::NetMsg.MsgQueryAandQSubjectC2S))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryAandQSubjectC2S), value.GetType());
        long unTaskId = value.unTaskId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt64 uses a plain varint, so a negative id such as -1 takes ten bytes rather than
        // one.
        ProtoWriter.WriteInt64(unTaskId, writer);
        // Unknown fields captured by an earlier Read are written after the known ones. A message
        // that is read and then written again therefore keeps them.
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the input or of the
    /// enclosing sub-message. A non-null value passed in is filled in place, so fields absent from
    /// the input keep what that object already held.
    /// </summary>
    private static global::NetMsg.MsgQueryAandQSubjectC2S Read(global::NetMsg.MsgQueryAandQSubjectC2S value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is built only when the first field arrives. NoteObject
                    // registers it with the reader before any member is set.
                    if (value == null)
                    {
                        global::NetMsg.MsgQueryAandQSubjectC2S created = new global::NetMsg.MsgQueryAandQSubjectC2S();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    long taskId = reader.ReadInt64();
                    // If field 1 appears more than once, each occurrence overwrites the last, so
                    // the final value read wins.
                    value.unTaskId = taskId;
                    break;
                default:
                    // Any number other than 1 is kept as raw extension data on the object rather
                    // than dropped, so Write can emit it again.
                    if (value == null)
                    {
                        global::NetMsg.MsgQueryAandQSubjectC2S created = new global::NetMsg.MsgQueryAandQSubjectC2S();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An input with no fields at all still yields a new, registered instance rather than null.
        if (value == null)
        {
            global::NetMsg.MsgQueryAandQSubjectC2S created = new global::NetMsg.MsgQueryAandQSubjectC2S();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes the response to a task-id query. The id always goes out as field 1, the error
    /// sub-message only when set, the three counters only when non-zero, and each list entry as its
    /// own field 7 record; field 3 is never written.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryAandQSubjectS2C value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::NetMsg.MsgQueryAandQSubjectS2C))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryAandQSubjectS2C), value.GetType());
        long unTaskId = value.unTaskId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(unTaskId, writer);
        NetMsg.ErrorMsg err = value.err;
        // A null err is left out entirely. On read, err on the target object then stays as it was.
        if (err != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The token from StartSubItem must be handed back to EndSubItem after the nested
            // Write, so the writer can close the length-delimited block that holds the ErrorMsg
            // bytes.
            SubItemToken token = ProtoWriter.StartSubItem(err, writer);
            Write(err, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int nAllCount = value.nAllCount;
        // Zero counters are skipped. For example, nAllCount = 0, nCurSubjectCount = 3 and
        // nCurPagIndex = 0 put only field 5 on the wire, and reading that back sets only
        // nCurSubjectCount.
        if (nAllCount != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nAllCount, writer);
        }
        int nCurSubjectCount = value.nCurSubjectCount;
        if (nCurSubjectCount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nCurSubjectCount, writer);
        }
        int nCurPagIndex = value.nCurPagIndex;
        if (nCurPagIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nCurPagIndex, writer);
        }
        List<NetMsg.AandQSubjectInfo> aandQSubjectInfo = value.aandQSubjectInfo;
        // A null list writes nothing. Each item becomes a separate length-delimited field 7 entry,
        // in list order, rather than one packed block.
        if (aandQSubjectInfo != null)
        {
            List<NetMsg.AandQSubjectInfo> list = aandQSubjectInfo;
            foreach (NetMsg.AandQSubjectInfo item in list)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // Extension data goes last, after the list entries, so unknown numbers follow every known
        // field in the output.
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Field order in the input does not matter, because each header is dispatched on its number.
    /// Later occurrences of fields 1, 4, 5 and 6 overwrite earlier ones.
    /// </summary>
    private static global::NetMsg.MsgQueryAandQSubjectS2C Read(global::NetMsg.MsgQueryAandQSubjectS2C value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        long taskId = reader.ReadInt64();
                        value.unTaskId = taskId;
                        break;
                    }

                case 2:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // The current err, if any, is handed to the ErrorMsg reader so it can be
                        // filled rather than replaced. The result is stored back only when it is
                        // non-null.
                        global::NetMsg.ErrorMsg subTypeValue = value.err;
                        // The sub-item token bounds the nested read to the length prefix of field
                        // 2. The inner header loop therefore stops at the end of the ErrorMsg
                        // bytes, not at the end of the whole message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::NetMsg.ErrorMsg err = Read(subTypeValue, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::NetMsg.ErrorMsg errorMsg = err;
                        if (errorMsg != null)
                        {
                            value.err = errorMsg;
                        }
                        break;
                    }

                case 4:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Counters come back through ReadInt32, the same width Write used, so a
                        // value such as -5 round-trips unchanged.
                        int allCount = reader.ReadInt32();
                        value.nAllCount = allCount;
                        break;
                    }

                case 5:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        int subjectCount = reader.ReadInt32();
                        value.nCurSubjectCount = subjectCount;
                        break;
                    }

                case 6:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        int pageIndex = reader.ReadInt32();
                        value.nCurPagIndex = pageIndex;
                        break;
                    }

                case 7:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // subjects starts from the list already on the object, or from a new list
                        // when there is none.
                        List<NetMsg.AandQSubjectInfo> subjects = value.aandQSubjectInfo;
                        if (subjects == null)
                        {
                            subjects = new List<NetMsg.AandQSubjectInfo>();
                        }
                        // fieldNumber is 7 here. Each pass reads one AandQSubjectInfo, and
                        // TryReadFieldHeader takes the next header only when it is also 7, so a
                        // run of consecutive entries is read inside this case and any other header
                        // is left for the outer loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<NetMsg.AandQSubjectInfo> list = subjects;
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            // Each entry is read into a fresh object, because default passes null,
                            // so entries never merge with one another or with earlier data.
                            global::NetMsg.AandQSubjectInfo item = Read(default(global::NetMsg.AandQSubjectInfo), reader);
                            ProtoReader.EndSubItem(token2, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                // Field 3 has no case here. Like any other unlisted number, it arrives at this
                // branch and is kept as extension data.
                default:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData(value);
                        break;
                    }
            }
        }
        // An empty input again yields a new registered instance.
        if (value == null)
        {
            global::NetMsg.MsgQueryAandQSubjectS2C created = new global::NetMsg.MsgQueryAandQSubjectS2C();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Maps the subject-query error codes to wire values 11 to 14; for example, EXPIRED goes out as
    /// 13. The Read below must keep the same table, or a round trip would come back with a
    /// different name.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.NOT_FOUND:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.FINISHED:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.EXPIRED:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.NOT_SUBJECT:
                ProtoWriter.WriteInt32(14, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)value);
                break;
        }
    }

    /// <summary>
    /// As with the other enum readers, the value argument is ignored. A raw 14 gives NOT_SUBJECT,
    /// while 10 or 15 goes to the enum exception.
    /// </summary>
    private static global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode Read(global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode value, ProtoReader reader)
    {
        global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode result = default(global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 11:
                result = global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.NOT_FOUND;
                break;
            case 12:
                result = global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.FINISHED;
                break;
            case 13:
                result = global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.EXPIRED;
                break;
            case 14:
                result = global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode.NOT_SUBJECT;
                break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryAandQSubjectS2C.ErrCode), raw);
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes the request that carries a passport string. Only null is skipped: an empty string is
    /// still written as field 1 with length zero, unlike the token in the response.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryAuthTokenC2S value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::NetMsg.MsgQueryAuthTokenC2S))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryAuthTokenC2S), value.GetType());
        string passport = value.passport;
        if (passport != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(passport, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Field 1 sets passport only when ReadString gives a non-null result. Any other number is
    /// stored as extension data.
    /// </summary>
    private static global::NetMsg.MsgQueryAuthTokenC2S Read(global::NetMsg.MsgQueryAuthTokenC2S value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAuthTokenC2S created = new global::NetMsg.MsgQueryAuthTokenC2S();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.passport = text;
                        }
                        break;
                    }

                default:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAuthTokenC2S created = new global::NetMsg.MsgQueryAuthTokenC2S();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            global::NetMsg.MsgQueryAuthTokenC2S created = new global::NetMsg.MsgQueryAuthTokenC2S();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes the response to the passport query: the passport if it is non-null, the return code
    /// on every call, and then the token only when it is non-empty.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryAuthTokenS2C value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::NetMsg.MsgQueryAuthTokenS2C))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryAuthTokenS2C), value.GetType());
        string passport = value.passport;
        if (passport != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(passport, writer);
        }
        // rtCode is encoded inline with the same 0 to 7 table as the standalone ReturnCode writer
        // further down. Both tables must change together.
        global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode rtCode = value.rtCode;
        // rtCode is written on every call, RT_OK included, so field 2 is always on the wire. A value
        // outside the eight names throws instead of being written.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        switch (rtCode)
        {
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_OK:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NO_BIND:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_INVALID:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_MAX_TIME:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NULL_TOKEN:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_TIME_OUT:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_ERROR:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_USER_CANCEL:
                ProtoWriter.WriteInt32(7, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)rtCode);
                break;
        }
        // Null and empty tokens are both left out, so a reader cannot tell one from the other. In
        // either case token keeps whatever the target object held.
        string token = value.token;
        if (token != null)
        {
            if (!(token == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static global::NetMsg.MsgQueryAuthTokenS2C Read(global::NetMsg.MsgQueryAuthTokenS2C value, ProtoReader reader)
    {
        // returnCode lives outside the loop. If field 2 appears twice the later value wins, and if
        // field 2 is absent, rtCode on the object is never assigned.
        global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode returnCode = default(global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAuthTokenS2C created = new global::NetMsg.MsgQueryAuthTokenS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.passport = text;
                        }
                        break;
                    }

                case 2:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAuthTokenS2C created = new global::NetMsg.MsgQueryAuthTokenS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Wire values 0 to 7 map back in the same order Write uses; for example, 5
                        // gives RT_TIME_OUT. The default label comes first, but it is still
                        // reached only for values outside 0 to 7.
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            default:
                                reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode), raw);
                                break;
                            case 0:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_OK;
                                break;
                            case 1:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NO_BIND;
                                break;
                            case 2:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_INVALID;
                                break;
                            case 3:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_MAX_TIME;
                                break;
                            case 4:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NULL_TOKEN;
                                break;
                            case 5:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_TIME_OUT;
                                break;
                            case 6:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_ERROR;
                                break;
                            case 7:
                                returnCode = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_USER_CANCEL;
                                break;
                        }
                        value.rtCode = returnCode;
                        break;
                    }

                case 3:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAuthTokenS2C created = new global::NetMsg.MsgQueryAuthTokenS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // The token is taken as read, so an empty string that some other sender
                        // wrote is stored like any other value.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            value.token = text;
                        }
                        break;
                    }

                default:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryAuthTokenS2C created = new global::NetMsg.MsgQueryAuthTokenS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            global::NetMsg.MsgQueryAuthTokenS2C created = new global::NetMsg.MsgQueryAuthTokenS2C();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes the return code on its own under field 1, using the same table as the inline switch
    /// in the message Write. Changing one without the other would make the two encodings disagree.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_OK:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NO_BIND:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_INVALID:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_MAX_TIME:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NULL_TOKEN:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_TIME_OUT:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_ERROR:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_USER_CANCEL:
                ProtoWriter.WriteInt32(7, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)value);
                break;
        }
    }

    /// <summary>
    /// The value argument is ignored. For example, a raw 7 gives RT_USER_CANCEL, while 8 or -1 goes
    /// to the enum exception.
    /// </summary>
    private static global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode Read(global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode value, ProtoReader reader)
    {
        global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode result = default(global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_OK;
                break;
            case 1:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NO_BIND;
                break;
            case 2:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_INVALID;
                break;
            case 3:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_MAX_TIME;
                break;
            case 4:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_NULL_TOKEN;
                break;
            case 5:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_TIME_OUT;
                break;
            case 6:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_ERROR;
                break;
            case 7:
                result = global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode.RT_USER_CANCEL;
                break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryAuthTokenS2C.ReturnCode), raw);
                break;
        }
        return result;
    }

    /// <summary>
    /// The chest query request has no fields of its own. The only bytes it writes are extension
    /// data kept from an earlier read.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryChestC2S value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::NetMsg.MsgQueryChestC2S))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryChestC2S), value.GetType());
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// No field number is known here, so every header read goes straight to extension data. An
    /// empty input gives a new registered instance.
    /// </summary>
    private static global::NetMsg.MsgQueryChestC2S Read(global::NetMsg.MsgQueryChestC2S value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                global::NetMsg.MsgQueryChestC2S created = new global::NetMsg.MsgQueryChestC2S();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            global::NetMsg.MsgQueryChestC2S created = new global::NetMsg.MsgQueryChestC2S();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes the chest query response. Fields 1 to 4 are written on every call, zeros included,
    /// and each chest entry follows as its own field 5 record.
    /// </summary>
    private static void Write(global::NetMsg.MsgQueryChestS2C value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::NetMsg.MsgQueryChestS2C))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryChestS2C), value.GetType());
        global::NetMsg.MsgQueryChestS2C.ErrCode returnValue = value.returnValue;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // CHEST_ERROR goes out as 0 and CHEST_SUCCEED as 1. Any other value reaches
        // ThrowEnumException before the later fields are written.
        switch (returnValue)
        {
            case global::NetMsg.MsgQueryChestS2C.ErrCode.CHEST_ERROR:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::NetMsg.MsgQueryChestS2C.ErrCode.CHEST_SUCCEED:
                ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, (object)returnValue);
                break;
        }
        long totalIntegral = value.totalIntegral;
        // totalIntegral is written as a signed 64-bit varint and the two sign counters as unsigned
        // 32-bit varints. A totalSign of 0 still costs a header byte and one zero byte.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(totalIntegral, writer);
        uint totalSign = value.totalSign;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(totalSign, writer);
        uint curSign = value.curSign;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(curSign, writer);
        List<NetMsg.MsgChestInfo> chestInfo = value.chestInfo;
        // A null list writes nothing. Each MsgChestInfo gets its own sub-item token, so each
        // length prefix covers only that entry.
        if (chestInfo != null)
        {
            List<NetMsg.MsgChestInfo> list = chestInfo;
            foreach (NetMsg.MsgChestInfo item in list)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    private static global::NetMsg.MsgQueryChestS2C Read(global::NetMsg.MsgQueryChestS2C value, ProtoReader reader)
    {
        // returnValue is shared across loop passes. A second field 1 replaces the first, and with
        // no field 1 the object's returnValue is never assigned.
        global::NetMsg.MsgQueryChestS2C.ErrCode returnValue = default(global::NetMsg.MsgQueryChestS2C.ErrCode);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Raw 0 maps to CHEST_ERROR and 1 to CHEST_SUCCEED, matching Write. A raw
                        // 2 or any negative number goes to the enum exception.
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            default:
                                reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryChestS2C.ErrCode), raw);
                                break;
                            case 0:
                                returnValue = global::NetMsg.MsgQueryChestS2C.ErrCode.CHEST_ERROR;
                                break;
                            case 1:
                                returnValue = global::NetMsg.MsgQueryChestS2C.ErrCode.CHEST_SUCCEED;
                                break;
                        }
                        value.returnValue = returnValue;
                        break;
                    }

                case 2:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Fields 2 to 4 are read back with the same widths Write used: a signed
                        // 64-bit value for the integral and unsigned 32-bit values for both sign
                        // counters.
                        long integral = reader.ReadInt64();
                        value.totalIntegral = integral;
                        break;
                    }

                case 3:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        uint sign = reader.ReadUInt32();
                        value.totalSign = sign;
                        break;
                    }

                case 4:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        uint sign = reader.ReadUInt32();
                        value.curSign = sign;
                        break;
                    }

                case 5:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        List<NetMsg.MsgChestInfo> list = value.chestInfo;
                        if (list == null)
                        {
                            list = new List<NetMsg.MsgChestInfo>();
                        }
                        // fieldNumber is 5 here. Consecutive field 5 headers are taken by
                        // TryReadFieldHeader, so a run of chest entries is read within one pass of
                        // the outer switch, each into a fresh MsgChestInfo.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<NetMsg.MsgChestInfo> target = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::NetMsg.MsgChestInfo item = Read(default(global::NetMsg.MsgChestInfo), reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }

                // Any number other than 1 to 5 is kept as extension data, so it survives a later
                // Write of the same object.
                default:
                    {
                        if (value == null)
                        {
                            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
                            ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            global::NetMsg.MsgQueryChestS2C created = new global::NetMsg.MsgQueryChestS2C();
            ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
}
