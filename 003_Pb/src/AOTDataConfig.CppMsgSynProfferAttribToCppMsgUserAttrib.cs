/*
 * Converts three message types between their objects and the protobuf wire format: one reader for
 * CppMsgSynProfferAttrib, and a writer and reader each for CppMsgTalk and CppMsgUserAttrib. Each
 * writer checks the exact runtime type, emits non-zero scalar fields and every element of each
 * repeated field, then replays stored unknown fields. Each reader loops over field headers until
 * the current message ends, creating the target object on first need, and routes unrecognised
 * field numbers into extension data so a later Write can emit them again. Nested messages go
 * through other Read/Write overloads on this class, bracketed by sub-item tokens.
 */
using System;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Callers pass null to get a new instance, or an existing object whose fields are overwritten
    /// or added to as headers arrive.
    /// </summary>
    private static CppMsg.CppMsgSynProfferAttrib Read(CppMsg.CppMsgSynProfferAttrib obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop; field numbers are always positive, so any header read here enters the switch.
        while((num = source.ReadFieldHeader()) > 0)
        { uint val;
            switch(num)
            {
                case 1:
                    // The object is only built once a field is seen, so each case repeats this
                    // lazy creation.
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgSynProfferAttrib();
                        // Registering the instance with the reader before filling it keeps the
                        // reader's object tracking in step with creation order.
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    // Reads a varint; field 1 arrives as wire type Variant, matching how the
                    // writers emit uint fields.
                    val = source.ReadUInt32();
                    obj.idUser = val;
                    break;
                case 2:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgSynProfferAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.dwAttributeNum = val;
                    break;
                case 3:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgSynProfferAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                {
                    var list = obj.setProfferAttribs;
                    if (list == null) list = new System.Collections.Generic.List<CppMsg.CppMsgST_SYNPROFFERATTRIB>();
                    // The current field number is captured so the do-loop below can keep consuming
                    // elements while the following headers carry the same number.
                    var fieldnum = source.FieldNumber;
                    // Each pass reads one length-prefixed element; for headers 3,3,1 the loop
                    // reads two elements, TryReadFieldHeader declines the 1 without consuming it,
                    // and the outer while reads field 1 next.
                    do
                    {
                        System.Collections.Generic.List<CppMsg.CppMsgST_SYNPROFFERATTRIB> tmp = list;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The null cast picks the overload for CppMsgST_SYNPROFFERATTRIB and makes
                        // it create a fresh element; StartSubItem and EndSubItem limit it to this
                        // element's bytes.
                        var tmp2 = Read((CppMsg.CppMsgST_SYNPROFFERATTRIB)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(tmp2);
                    } while (source.TryReadFieldHeader(fieldnum));
                    break;
                }
                // Unknown field numbers are not dropped but appended to obj's extension data,
                // which is why obj must exist first.
                default:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgSynProfferAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields, such as an empty sub-item, still yields a new empty instance,
        // so this method never returns null.
        if(obj == null) {
            var tmp = new CppMsg.CppMsgSynProfferAttrib();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes CppMsgTalk fields 1 to 7 in ascending field-number order, followed by any extension
    /// data kept from an earlier Read.
    /// </summary>
    private static void Write(CppMsg.CppMsgTalk obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a derived instance throws rather than being written
        // without its extra members.
        if(obj.GetType() != typeof(CppMsg.CppMsgTalk))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgTalk), obj.GetType());
        uint tmp = obj.unTxtAttribute;
        // Zero is omitted, so a reader leaves that member at its default; for dwTime = 5 the
        // output is tag byte 24 ((3 << 3) | 0) followed by varint 5, and for dwTime = 0 nothing is
        // written.
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        tmp = obj.unTxtStyle;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        tmp = obj.dwTime;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        tmp = obj.idEffectItem;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        tmp = obj.dwLookFace;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        // A null list writes nothing; otherwise each byte array becomes its own field-6 entry, so
        // an empty array still produces a header and a zero length.
        var list = obj.szBufs;
        if (list != null)
        {
            foreach (var item in list)
            {
                // Wire type String gives tag (6 << 3) | 2 = 50, followed by a length prefix and
                // the raw bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(item, dest);
            }
        }
        tmp = obj.dwWordsColor;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        // Emits the unknown fields that Read stored through AppendExtensionData, after the known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Same pattern as the CppMsgSynProfferAttrib reader, but with seven known fields, one of them
    /// a repeated byte-array field.
    /// </summary>
    private static CppMsg.CppMsgTalk Read(CppMsg.CppMsgTalk obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { uint val;
            switch(num)
            {
                case 1:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.unTxtAttribute = val;
                    break;
                case 2:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.unTxtStyle = val;
                    break;
                case 3:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.dwTime = val;
                    break;
                case 4:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.idEffectItem = val;
                    break;
                case 5:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.dwLookFace = val;
                    break;
                case 6:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                {
                    var list = obj.szBufs;
                    if (list == null) list = new System.Collections.Generic.List<byte[]>();
                    var fieldnum = source.FieldNumber;
                    do
                    {
                        // Passing null to AppendBytes makes it return a new array holding just
                        // this entry's bytes, so list elements never share storage.
                        list.Add(ProtoBuf.ProtoReader.AppendBytes(null, source));
                    } while (source.TryReadFieldHeader(fieldnum));
                    break;
                }
                case 7:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.dwWordsColor = val;
                    break;
                default:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgTalk();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) {
            var tmp = new CppMsg.CppMsgTalk();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes idUser, dwAttributeNum and each aUserAttrib element as a nested field-3 message, then
    /// the extension data.
    /// </summary>
    private static void Write(CppMsg.CppMsgUserAttrib obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(CppMsg.CppMsgUserAttrib))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgUserAttrib), obj.GetType());
        // The inferred type of tmp comes from idUser, and dwAttributeNum is assigned into the same
        // variable below before both go through WriteUInt32.
        var tmp = obj.idUser;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }

        tmp = obj.dwAttributeNum;
        if(tmp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        }


        var list = obj.aUserAttrib;
        if (list != null)
        {
            foreach (var item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited region for the element; EndSubItem closes
                // it, so the nested bytes are prefixed by their length after tag 26 ((3 << 3) |
                // 2).
                var token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // Overload resolution on the item type sends this to the CppMsgST_UserAttribStruct
                // writer, not back into this method.
                AOTDataConfig.Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }


        // Unknown fields kept from reading are written after the known fields, so they round-trip
        // even though they are not typed members here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reader counterpart of the writer above; field 3 repeats and is decoded element by element
    /// through the CppMsgST_UserAttribStruct reader.
    /// </summary>
    private static CppMsg.CppMsgUserAttrib Read(CppMsg.CppMsgUserAttrib obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        { uint val;
            switch(num)
            {
                case 1:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgUserAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.idUser = val;
                    break;
                case 2:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgUserAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    val = source.ReadUInt32();
                    obj.dwAttributeNum = val;
                    break;
                case 3:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgUserAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                {
                    var list = obj.aUserAttrib;
                    if (list == null) list = new System.Collections.Generic.List<CppMsg.CppMsgST_UserAttribStruct>();
                    var fieldnum = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<CppMsg.CppMsgST_UserAttribStruct> tmp = list;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The null cast selects the element overload, which returns a new element
                        // even when the sub-item is empty.
                        var tmp2 = Read((CppMsg.CppMsgST_UserAttribStruct)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(tmp2);
                    } while (source.TryReadFieldHeader(fieldnum));
                    break;
                }
                default:
                    if(obj == null) {
                        var tmp = new CppMsg.CppMsgUserAttrib();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }

                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached with obj still null only when the message had no fields at all; an instance is
        // still created and registered so callers get a default object.
        if(obj == null) {
            var tmp = new CppMsg.CppMsgUserAttrib();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }

}
