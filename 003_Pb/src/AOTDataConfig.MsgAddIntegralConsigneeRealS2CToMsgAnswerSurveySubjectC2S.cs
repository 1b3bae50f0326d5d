/*
 * Converts several network message types to and from the protobuf wire format, with one static
 * Write and one static Read overload per message or nested enum, picked by the argument type. Each
 * message Write checks that the object is exactly the declared type and emits its known fields in
 * field-number order. It hands nested messages to the matching Write overload inside a
 * length-prefixed sub-item, and finally emits any unknown fields kept from an earlier read. Each
 * message Read loops over field headers until the reader reports none left. It creates the target
 * object only when needed and registers it with the reader, passes the current nested value to the
 * nested Read, and stores unrecognised fields as extension data. Enum values are mapped case by
 * case, so only the listed numbers pass in either direction, and any other number is handed to
 * ThrowEnumException.
 */
using System;

public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills obj from the reader, or builds a new instance when obj is null, and returns it. The
    /// caller must use the return value, because obj may be replaced. Field 1 carries the result
    /// code and field 2 the nested consignee record. Any other field number is kept as extension
    /// data.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeRealS2C Read(global::NetMsg.MsgAddIntegralConsigneeRealS2C obj, global::ProtoBuf.ProtoReader reader) {
        // Holds the decoded code between the switch and the assignment below. It starts at the
        // enum default, and every listed wire value overwrites it.
        global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode code = default (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode);
        int field;
        // ReadFieldHeader returns the next field number, or 0 at the end of this message or
        // sub-item, which ends the loop. Each case ends with continue so that the next header is
        // fetched.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                // The object is created only when a field actually arrives, so a caller-supplied
                // instance is updated in place and never swapped out.
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
                    // The new instance is registered with the reader through NoteObject before any
                    // of its fields are filled in.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The enum travels as a varint, and only 0 through 4 map to returnCode values. For
                // example, wire value 3 becomes returnCode 3, while 5 or -1 goes to
                // ThrowEnumException.
                int wireValue = reader.ReadInt32();
                switch (wireValue) {
                    case 0: code = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)0; break;
                    case 1: code = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)1; break;
                    case 2: code = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)2; break;
                    case 3: code = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)3; break;
                    case 4: code = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)4; break;
                    default:
                        reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), wireValue);
                        break;
                }
                // The code is assigned after the switch. If field 1 appears twice, the object
                // keeps the last value read.
                obj.rtCode = code;
                continue;
            case 2:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current nested record is handed to the nested Read, so incoming fields are
                // read against it and not against a blank value.
                global::NetMsg.IntegralConsigneeReal existing = obj.consigneddInfo;
                // StartSubItem reads the length prefix and confines the reader to the nested
                // message. EndSubItem with the same token must follow, because the outer loop
                // resumes only after it returns.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::NetMsg.IntegralConsigneeReal info = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // A null result from the nested Read leaves the record already on the object in
                // place.
                if (((object)info) != null) {
                    obj.consigneddInfo = info;
                }
                continue;
            default:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Unknown field numbers are copied into the object's extension data so they
                // survive a later Write. The cast requires the message type to implement
                // IExtensible and throws InvalidCastException otherwise.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                continue;
        }
        // An empty message never enters a case, so this step supplies a default instance. As a
        // result this Read never returns null.
        if (((object)obj) == null) {
            global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a bare returnCode with its own field-1 header, mapping each listed value to the same
    /// integer. Any value outside 0 to 4 is handed to ThrowEnumException.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)0: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)1: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)2: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)3: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)4: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }

    /// <summary>
    /// Reads one varint and maps 0 to 4 onto returnCode. The result is taken from the wire value,
    /// and any other number throws before the return is reached.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode Read(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode value, global::ProtoBuf.ProtoReader reader) {
        global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode result = default (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode);
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
            case 0: result = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)0; break;
            case 1: result = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)1; break;
            case 2: result = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)2; break;
            case 3: result = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)3; break;
            case 4: result = (global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)4; break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), wireValue);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes the virtual-consignee request. Field 1 holds the nested record and is emitted only
    /// when that record is non-null, followed by any stored unknown fields.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact declared type is accepted. A derived instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with this layout.
        if (((object)obj).GetType() != typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S), ((object)obj).GetType());
        {
            global::NetMsg.IntegralConsigneeVirtual info = obj.consigneddInfo;
            if (((object)info) != null) {
                // WireType.String marks a length-delimited field. StartSubItem opens the length,
                // the nested Write fills the body, and EndSubItem closes it, so these three calls
                // must stay paired and in this order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                Write(info, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is appended after the known fields. Field numbers read earlier that this
        // layout does not know are therefore written back out.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Field 1 is read into the nested record, and every other number goes to extension data. An
    /// empty input still yields a fresh instance.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeVirtualC2S Read(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualC2S created = new global::NetMsg.MsgAddIntegralConsigneeVirtualC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                global::NetMsg.IntegralConsigneeVirtual existing = obj.consigneddInfo;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::NetMsg.IntegralConsigneeVirtual info = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (((object)info) != null) {
                    obj.consigneddInfo = info;
                }
                continue;
            default:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualC2S created = new global::NetMsg.MsgAddIntegralConsigneeVirtualC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                continue;
        }
        if (((object)obj) == null) {
            global::NetMsg.MsgAddIntegralConsigneeVirtualC2S created = new global::NetMsg.MsgAddIntegralConsigneeVirtualC2S();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes field 1 every time, even for returnCode 0, and then writes field 2 only when the
    /// nested record exists.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C), ((object)obj).GetType());
        {
            global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode _enum = obj.rtCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each listed value is written as the same integer, so returnCode 2 becomes varint 2.
            // A value outside 0 to 4, reachable only through a cast, ends in ThrowEnumException.
            switch (_enum) {
                case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)0: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
                case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)1: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
                case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)2: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
                case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)3: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
                case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)4: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, _enum); break;
            }
        }
        {
            global::NetMsg.IntegralConsigneeVirtual info = obj.consigneddInfo;
            if (((object)info) != null) {
                // The nested record here sits under field 2, unlike the request overload where it
                // is field 1.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                Write(info, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 is decoded as returnCode, field 2 is read into the nested
    /// record, and anything else becomes extension data.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeVirtualS2C Read(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C obj, global::ProtoBuf.ProtoReader reader) {
        global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode code = default (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The wire value is mapped as in the standalone enum Read. For example, 4 becomes
                // returnCode 4, while 7 throws, so rtCode is never set from an unlisted number.
                int wireValue = reader.ReadInt32();
                switch (wireValue) {
                    case 0: code = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)0; break;
                    case 1: code = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)1; break;
                    case 2: code = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)2; break;
                    case 3: code = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)3; break;
                    case 4: code = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)4; break;
                    default:
                        reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), wireValue);
                        break;
                }
                obj.rtCode = code;
                continue;
            case 2:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current record is passed on so the nested Read starts from what the object
                // already holds.
                global::NetMsg.IntegralConsigneeVirtual existing = obj.consigneddInfo;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::NetMsg.IntegralConsigneeVirtual info = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (((object)info) != null) {
                    obj.consigneddInfo = info;
                }
                continue;
            default:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                continue;
        }
        // This covers input with no fields at all, so the caller always receives an object.
        if (((object)obj) == null) {
            global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes its own field-1 header before the value. Only returnCode 0 to 4 are accepted, and any
    /// other value goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)0: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)1: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)2: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)3: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            case (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)4: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }

    /// <summary>
    /// The result comes from the varint on the wire. For example, 1 gives returnCode 1, and a
    /// number outside 0 to 4 throws.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode Read(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode value, global::ProtoBuf.ProtoReader reader) {
        global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode result = default (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode);
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
            case 0: result = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)0; break;
            case 1: result = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)1; break;
            case 2: result = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)2; break;
            case 3: result = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)3; break;
            case 4: result = (global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)4; break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), wireValue);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes the question-answer request. Fields 1 to 3 are written without a default check, while
    /// field 4 is written only for a non-empty answer string.
    /// </summary>
    private static void Write(global::NetMsg.MsgAnswerAandQSubjectC2S obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::NetMsg.MsgAnswerAandQSubjectC2S)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAnswerAandQSubjectC2S), ((object)obj).GetType());
        {
            // Fields 1 to 3 are written even at zero, so unTaskId 0 still costs a header byte plus
            // a single 0 byte. A negative value takes ten varint bytes under the standard int64
            // encoding.
            long _int64 = obj.unTaskId; {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(_int64, writer);
            }
        }
        {
            long _int64 = obj.unSubjectId; {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(_int64, writer);
            }
        }
        {
            // The repository id is a uint written as an unsigned varint. For example, 300 takes
            // two bytes.
            uint _uint32 = obj.unRepositoryId; {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_uint32, writer);
            }
        }
        {
            // Both null and the empty string are skipped. On read, an absent field 4 leaves
            // strUserAnswer at whatever the object already held.
            string _string = obj.strUserAnswer;
            if (_string != null) {
                if ((_string != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(_string, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the question-answer request field by field. A field that appears more than once
    /// overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    private static global::NetMsg.MsgAnswerAandQSubjectC2S Read(global::NetMsg.MsgAnswerAandQSubjectC2S obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectC2S created = new global::NetMsg.MsgAnswerAandQSubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadInt64 decodes the varint written as field 1.
                obj.unTaskId = reader.ReadInt64();
                continue;
            case 2:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectC2S created = new global::NetMsg.MsgAnswerAandQSubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.unSubjectId = reader.ReadInt64();
                continue;
            case 3:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectC2S created = new global::NetMsg.MsgAnswerAandQSubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field 3 is decoded as unsigned, matching the WriteUInt32 on the writing side.
                obj.unRepositoryId = reader.ReadUInt32();
                continue;
            case 4:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectC2S created = new global::NetMsg.MsgAnswerAandQSubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The string is stored only when non-null, and the earlier value is kept
                // otherwise.
                string userAnswer = reader.ReadString();
                if (userAnswer != null) {
                    obj.strUserAnswer = userAnswer;
                }
                continue;
            default:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectC2S created = new global::NetMsg.MsgAnswerAandQSubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                continue;
        }
        if (((object)obj) == null) {
            global::NetMsg.MsgAnswerAandQSubjectC2S created = new global::NetMsg.MsgAnswerAandQSubjectC2S();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the question-answer reply. Every field is skipped at its default: null err, nIntegral
    /// 0, bCorrect false, and a null or empty answer string. A reader sees those fields as absent
    /// and keeps its own values.
    /// </summary>
    private static void Write(global::NetMsg.MsgAnswerAandQSubjectS2C obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::NetMsg.MsgAnswerAandQSubjectS2C)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAnswerAandQSubjectS2C), ((object)obj).GetType());
        {
            global::NetMsg.ErrorMsg error = obj.err;
            if (((object)error) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(error, writer);
                // The error record goes inside a length-prefixed sub-item under field 1, and the
                // nested Write overload fills it.
                Write(error, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int _int32 = obj.nIntegral;
            // For example, nIntegral 0 writes nothing, while 5 writes the field-2 header followed
            // by varint 5. Negative values take ten bytes.
            if (_int32 != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_int32, writer);
            }
        }
        {
            bool _bool = obj.bCorrect;
            // Only true is written, and false is expressed by the field being absent.
            if (_bool) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(_bool, writer);
            }
        }
        {
            // Empty and null answers are both omitted.
            string _string = obj.strCurrectAnswer;
            if (_string != null) {
                if ((_string != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(_string, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the question-answer reply. The nested error record under field 1 is read starting from
    /// the current err value.
    /// </summary>
    private static global::NetMsg.MsgAnswerAandQSubjectS2C Read(global::NetMsg.MsgAnswerAandQSubjectS2C obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
            {
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectS2C created = new global::NetMsg.MsgAnswerAandQSubjectS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The existing err is passed in so the nested Read starts from it.
                global::NetMsg.ErrorMsg existing = obj.err;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::NetMsg.ErrorMsg error = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // When the nested Read returns null, the current err stays on the object.
                if (((object)error) != null) {
                    obj.err = error;
                }
                continue;
            }
            case 2:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectS2C created = new global::NetMsg.MsgAnswerAandQSubjectS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // A negative nIntegral arrives as a ten-byte varint, and ReadInt32 decodes it back
                // to the same int.
                obj.nIntegral = reader.ReadInt32();
                continue;
            case 3:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectS2C created = new global::NetMsg.MsgAnswerAandQSubjectS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The field is present only when true was written. When it is absent, bCorrect
                // keeps its prior value.
                obj.bCorrect = reader.ReadBoolean();
                continue;
            case 4:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectS2C created = new global::NetMsg.MsgAnswerAandQSubjectS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The string is assigned only when non-null, so a previously held answer otherwise
                // remains.
                string correctAnswer = reader.ReadString();
                if (correctAnswer != null) {
                    obj.strCurrectAnswer = correctAnswer;
                }
                continue;
            default:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerAandQSubjectS2C created = new global::NetMsg.MsgAnswerAandQSubjectS2C();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                continue;
        }
        if (((object)obj) == null) {
            global::NetMsg.MsgAnswerAandQSubjectS2C created = new global::NetMsg.MsgAnswerAandQSubjectS2C();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes its own field-1 header and accepts only 11 through 14. Any other value, including the
    /// enum default 0, goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)11: global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer); break;
            case (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)12: global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer); break;
            case (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)13: global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer); break;
            case (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)14: global::ProtoBuf.ProtoWriter.WriteInt32((int)14, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }

    /// <summary>
    /// For example, wire value 12 yields ErrCode 12, while 0 or 15 throws. The result starts at the
    /// default, but only a listed value reaches the return.
    /// </summary>
    private static global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode Read(global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode value, global::ProtoBuf.ProtoReader reader) {
        global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode result = default (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode);
        int wireValue = reader.ReadInt32();
        switch (wireValue) {
            case 11: result = (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)11; break;
            case 12: result = (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)12; break;
            case 13: result = (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)13; break;
            case 14: result = (global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode)14; break;
            default:
                reader.ThrowEnumException(typeof(global::NetMsg.MsgAnswerAandQSubjectS2C.ErrCode), wireValue);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes the survey-answer request: the task id as field 1, written even when it is zero, and
    /// then each answer as a separate field-2 entry.
    /// </summary>
    private static void Write(global::NetMsg.MsgAnswerSurveySubjectC2S obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)obj).GetType() != typeof(global::NetMsg.MsgAnswerSurveySubjectC2S)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAnswerSurveySubjectC2S), ((object)obj).GetType());
        {
            long _int64 = obj.unTaskId; {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(_int64, writer);
            }
        }
        {
            // A null list writes nothing. An empty list also writes nothing because the loop body
            // never runs.
            global::System.Collections.Generic.List<global::NetMsg.SurveySubjectAnswerInfo> answers = obj.surveySubjectAnswerInfo;
            if (((object)answers) != null) {
                // Each element gets its own field-2 header and length prefix. For example, three
                // answers produce three consecutive field-2 records.
                foreach (global::NetMsg.SurveySubjectAnswerInfo answer in answers) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(answer, writer);
                    Write(answer, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the survey-answer request. Field 1 is the task id, and runs of field 2 are read as
    /// answer items.
    /// </summary>
    private static global::NetMsg.MsgAnswerSurveySubjectC2S Read(global::NetMsg.MsgAnswerSurveySubjectC2S obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
            case 1:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerSurveySubjectC2S created = new global::NetMsg.MsgAnswerSurveySubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.unTaskId = reader.ReadInt64();
                continue;
            case 2:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerSurveySubjectC2S created = new global::NetMsg.MsgAnswerSurveySubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When the object already holds a list, new items are appended to it, and the
                // items already there stay first.
                global::System.Collections.Generic.List<global::NetMsg.SurveySubjectAnswerInfo> lst = obj.surveySubjectAnswerInfo;
                if (lst == null) {
                    lst = new global::System.Collections.Generic.List<global::NetMsg.SurveySubjectAnswerInfo>();
                }
                // The current field number is captured so that the inner loop can keep consuming
                // entries while the next header repeats it.
                int fieldNumber = reader.FieldNumber;
                // The outer loop has already read the first item's header, so at least one item is
                // read. TryReadFieldHeader consumes the next header only when it matches. For
                // example, three back-to-back field-2 entries give three passes, and a different
                // number is left for the outer loop.
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each item starts from null, so the nested Read gives every element its own
                    // instance.
                    global::NetMsg.SurveySubjectAnswerInfo item = Read((global::NetMsg.SurveySubjectAnswerInfo)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Items are added in wire order, so the list keeps the order in which the
                    // sender wrote them.
                    lst.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            default:
                if (((object)obj) == null) {
                    global::NetMsg.MsgAnswerSurveySubjectC2S created = new global::NetMsg.MsgAnswerSurveySubjectC2S();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Unrecognised fields are stored as extension data, which the matching Write emits
                // again after the known fields.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                continue;
        }
        // Input with no fields still produces an instance, so callers never receive null from this
        // Read.
        if (((object)obj) == null) {
            global::NetMsg.MsgAnswerSurveySubjectC2S created = new global::NetMsg.MsgAnswerSurveySubjectC2S();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
