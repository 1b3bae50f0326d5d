public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(global::NetMsg.MsgUnlockGameS2C obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The type check is exact, so a subclass instance throws here before any byte is written.
        // This method knows only the base type's fields.
        if (obj.GetType() != typeof(global::NetMsg.MsgUnlockGameS2C))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgUnlockGameS2C), obj.GetType());
        // passportName is skipped only when null. An empty string is still sent, as tag 0x0A
        // followed by length 0. The SecureNotifyInfo and survey writers skip "" as well.
        string val = obj.passportName;
        if (val != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val, writer);
        }
        // write rtCode
        global::NetMsg.MsgUnlockGameS2C.ReturnCode val2 = obj.rtCode;
        // The return code is always written, unlockOk included. Its tag byte is 0x10 (field 2
        // shifted left by 3, wire type 0), so unlockOk costs two bytes: 0x10 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
        // Each member maps to a fixed wire number from 0 to 7, written by its own case rather than
        // taken from the enum's underlying value. Frequently, for example, becomes the single byte
        // 0x06 after the tag.
        switch (val2)
        {
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.unverify: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.Frequently: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.UserCancel: global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
            // If the value has no case, this throws after the field 2 header is already in the
            // writer's output. Treat that output as unusable.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val2); break;
        }


        // A zero timeStamp is left out. When reading, the target then keeps whatever timeStamp it
        // already held, so zero and absent look the same on the wire. A non-zero value goes out
        // under tag 0x18 (field 3, wire type 0).
        uint val3 = obj.timeStamp;
        if (val3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
        }
        // This writes back the unknown fields that Read stored through AppendExtensionData. Fields
        // this code has no case for therefore survive a read followed by a write.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static global::NetMsg.MsgUnlockGameS2C Read(global::NetMsg.MsgUnlockGameS2C obj, global::ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // obj may be null or an existing instance. With an existing one, each field in the stream
        // overwrites its member, and members whose fields are absent keep their previous values.
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    // The instance is created at the first field that arrives. NoteObject
                    // registers it with the reader at once, before any member is assigned. Every
                    // case in these readers repeats this pattern.
                    if (obj == null) { obj = new global::NetMsg.MsgUnlockGameS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val = reader.ReadString();
                    if (val != null) obj.passportName = val;
                    break;
                case 2:
                    if (obj == null) { obj = new global::NetMsg.MsgUnlockGameS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    {
                        // If field 2 appears twice, the last occurrence wins: 0x10 0x01 0x10 0x03
                        // gives NoExist.
                        int num = reader.ReadInt32();
                        global::NetMsg.MsgUnlockGameS2C.ReturnCode val2;
                        switch (num)
                        {
                            case 0: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk; break;
                            case 1: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.unverify; break;
                            case 2: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail; break;
                            case 3: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist; break;
                            case 4: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError; break;
                            case 5: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked; break;
                            case 6: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.Frequently; break;
                            case 7: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.UserCancel; break;
                            // The assignment after the throw is only there for C# definite
                            // assignment, because the compiler cannot tell that ThrowEnumException
                            // does not return. Wire values outside 0 to 7, such as 8, end here.
                            default: reader.ThrowEnumException(typeof(global::NetMsg.MsgUnlockGameS2C.ReturnCode), num); val2 = default; break;
                        }
                        obj.rtCode = val2;
                    }
                    break;
                case 3:
                    if (obj == null) { obj = new global::NetMsg.MsgUnlockGameS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // If field 3 is absent, this case never runs and timeStamp keeps its prior
                    // value. On a fresh instance that is the constructor's value.
                    uint val3 = reader.ReadUInt32();
                    obj.timeStamp = val3;
                    break;
                default:
                    if (obj == null) { obj = new global::NetMsg.MsgUnlockGameS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    // Any field number other than 1 to 3 is stored on obj as extension data, not
                    // dropped. The writer then appends it back.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // With no fields in the stream at all, the caller still gets a fresh registered instance.
        // Passing null never yields null back.
        if (obj == null) { obj = new global::NetMsg.MsgUnlockGameS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Writes a bare ReturnCode as a one-field message: a header for field 1 with wire type 0, then
    /// the same numbers 0 to 7 that rtCode uses inside MsgUnlockGameS2C. unverify therefore comes
    /// out as 0x08 0x01.
    /// </summary>
    private static void Write(global::NetMsg.MsgUnlockGameS2C.ReturnCode obj, global::ProtoBuf.ProtoWriter writer)
    {
        // write obj
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.unverify: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.Frequently: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer); break;
            case global::NetMsg.MsgUnlockGameS2C.ReturnCode.UserCancel: global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }


    }
    /// <summary>
    /// Reads only the varint value and does not consume a field header. The reader must already be
    /// positioned just past that header.
    /// </summary>
    private static global::NetMsg.MsgUnlockGameS2C.ReturnCode Read(global::NetMsg.MsgUnlockGameS2C.ReturnCode obj, global::ProtoBuf.ProtoReader reader)
    {
        // ReadInt32 decodes the varint as a signed 32-bit value. Only 0 to 7 map to members; any
        // other number, negative ones included, reaches the default case.
        int num2 = reader.ReadInt32();
        global::NetMsg.MsgUnlockGameS2C.ReturnCode val2;
        switch (num2)
        {
            case 0: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk; break;
            case 1: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.unverify; break;
            case 2: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail; break;
            case 3: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist; break;
            case 4: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError; break;
            case 5: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked; break;
            case 6: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.Frequently; break;
            case 7: val2 = global::NetMsg.MsgUnlockGameS2C.ReturnCode.UserCancel; break;
            default: reader.ThrowEnumException(typeof(global::NetMsg.MsgUnlockGameS2C.ReturnCode), num2); val2 = default; break;
        }
        return val2;
    }
    /// <summary>
    /// Each element of infos becomes its own field 1 entry with wire type 2. Three tasks therefore
    /// produce three separate 0x0A-tagged, length-prefixed blocks, not one packed block. A null or
    /// empty list writes nothing for field 1.
    /// </summary>
    private static void Write(global::NetMsg.MsgUpdateTaskInfoS2C obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.MsgUpdateTaskInfoS2C))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgUpdateTaskInfoS2C), obj.GetType());
        System.Collections.Generic.List<global::NetMsg.MsgTaskInfo> val = obj.infos;
        if (val != null)
        {
            foreach (global::NetMsg.MsgTaskInfo val2 in val)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message. This lets the writer
                // emit the length prefix once the body, written by the MsgTaskInfo overload of
                // Write, is complete.
                global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoWriter.StartSubItem((object)val2, writer);
                Write(val2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(val3, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Field 1 is the only known field. Every other number is kept as extension data, as in the
    /// other readers.
    /// </summary>
    private static global::NetMsg.MsgUpdateTaskInfoS2C Read(global::NetMsg.MsgUpdateTaskInfoS2C obj, global::ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::NetMsg.MsgUpdateTaskInfoS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    System.Collections.Generic.List<global::NetMsg.MsgTaskInfo> val = obj.infos;
                    if (val == null) val = new System.Collections.Generic.List<global::NetMsg.MsgTaskInfo>();
                    // The field number is captured so the inner loop can keep taking consecutive
                    // field 1 entries without going back to the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem limits reading to this entry's length prefix. Read with a
                        // null target then builds a new MsgTaskInfo for each element before
                        // EndSubItem moves past it.
                        global::ProtoBuf.SubItemToken val2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        val.Add(Read((global::NetMsg.MsgTaskInfo)null, reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(val2, reader);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null) { obj = new global::NetMsg.MsgUpdateTaskInfoS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new global::NetMsg.MsgUpdateTaskInfoS2C(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// id, begin_time, invalid_time and isNewMsg are written even when zero or false. Only title
    /// and content are conditional, and they are skipped only when null.
    /// </summary>
    private static void Write(global::NetMsg.NotifyInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.NotifyInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.NotifyInfo), obj.GetType());
        // Worked example: id 300 is written as tag 0x08, then varint 0xAC 0x02. The low seven bits
        // 0x2C carry the continuation bit, and 300 >> 7 = 2 follows.
        long val = obj.id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        string val2 = obj.title;
        if (val2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
        }
        string val3 = obj.content;
        if (val3 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
        }
        // begin_time and invalid_time are plain int32 varints. Under standard protobuf encoding, a
        // negative value therefore takes ten bytes on the wire.
        int val4 = obj.begin_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        int val5 = obj.invalid_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
        bool val6 = obj.isNewMsg;
        // isNewMsg is written as varint 0 or 1 under tag 0x30 (field 6, wire type 0).
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(val6, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static global::NetMsg.NotifyInfo Read(global::NetMsg.NotifyInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        // This mirrors the NotifyInfo writer with field numbers 1 to 6. Each case overwrites its
        // member, so a duplicated field keeps its last value.
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    long val = reader.ReadInt64();
                    obj.id = val;
                    break;
                case 2:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val2 = reader.ReadString();
                    // Because of the null guard, a null from ReadString does not clear a title
                    // already set on a passed-in object. The content case does the same.
                    if (val2 != null) obj.title = val2;
                    break;
                case 3:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val3 = reader.ReadString();
                    if (val3 != null) obj.content = val3;
                    break;
                case 4:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    int val4 = reader.ReadInt32();
                    obj.begin_time = val4;
                    break;
                case 5:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    int val5 = reader.ReadInt32();
                    obj.invalid_time = val5;
                    break;
                case 6:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    bool val6 = reader.ReadBoolean();
                    obj.isNewMsg = val6;
                    break;
                default:
                    if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new global::NetMsg.NotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// Same shape as the standalone ReturnCode writer, but here the wire numbers start at 1, not 0.
    /// </summary>
    private static void Write(global::NetMsg.RecordType obj, global::ProtoBuf.ProtoWriter writer)
    {
        // write obj
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        // Only RecordType_recently, RecordType_online and RecordType_unread map to wire values 1 to 3. Any other value throws after the
        // field 1 header is already out.
        switch (obj)
        {
            case global::NetMsg.RecordType.RecordType_recently: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case global::NetMsg.RecordType.RecordType_online: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case global::NetMsg.RecordType.RecordType_unread: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj); break;
        }


    }
    /// <summary>
    /// Reads a bare varint with no field header and maps 1 to 3 back to RecordType. Wire value 0
    /// has no case and is rejected.
    /// </summary>
    private static global::NetMsg.RecordType Read(global::NetMsg.RecordType obj, global::ProtoBuf.ProtoReader reader)
    {
        int num = reader.ReadInt32();
        global::NetMsg.RecordType result;
        switch (num)
        {
            case 1: result = global::NetMsg.RecordType.RecordType_recently; break;
            case 2: result = global::NetMsg.RecordType.RecordType_online; break;
            case 3: result = global::NetMsg.RecordType.RecordType_unread; break;
            // As in the other enum readers, the assignment exists only for definite assignment;
            // the throw comes first.
            default: reader.ThrowEnumException(typeof(global::NetMsg.RecordType), num); result = default; break;
        }
        return result;
    }
    /// <summary>
    /// Only type is always written. passport and param are skipped when null or empty, and
    /// timeStamp when zero. This writer therefore sends less than the NotifyInfo writer for the
    /// same kind of values.
    /// </summary>
    private static void Write(global::NetMsg.SecureNotifyInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.SecureNotifyInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.SecureNotifyInfo), obj.GetType());
        int val = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        string val2 = obj.passport;
        // An empty passport is not sent. After reading, passport keeps whatever the target held,
        // for example a fresh instance's initial value. So "" does not round-trip as "" unless
        // that is the initial value.
        if (val2 != null && val2 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val2, writer);
        }
        uint val3 = obj.timeStamp;
        if (val3 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
        }
        string val4 = obj.param;
        if (val4 != null && val4 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val4, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// This mirrors the SecureNotifyInfo writer for fields 1 to 4. Other numbers go to extension
    /// data, and a repeated field keeps its last value.
    /// </summary>
    private static global::NetMsg.SecureNotifyInfo Read(global::NetMsg.SecureNotifyInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::NetMsg.SecureNotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    int val = reader.ReadInt32();
                    obj.type = val;
                    break;
                case 2:
                    if (obj == null) { obj = new global::NetMsg.SecureNotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val2 = reader.ReadString();
                    // Because of the null guard, an existing passport on a passed-in object is
                    // kept if ReadString yields null. Field 4 does the same for param.
                    if (val2 != null) obj.passport = val2;
                    break;
                case 3:
                    if (obj == null) { obj = new global::NetMsg.SecureNotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    uint val3 = reader.ReadUInt32();
                    obj.timeStamp = val3;
                    break;
                case 4:
                    if (obj == null) { obj = new global::NetMsg.SecureNotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val4 = reader.ReadString();
                    if (val4 != null) obj.param = val4;
                    break;
                default:
                    if (obj == null) { obj = new global::NetMsg.SecureNotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new global::NetMsg.SecureNotifyInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// All three members are written even when zero. An all-zero ShareTaskInfo still takes six
    /// bytes: tags 0x08, 0x10 and 0x18, each followed by 0x00.
    /// </summary>
    private static void Write(global::NetMsg.ShareTaskInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.ShareTaskInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.ShareTaskInfo), obj.GetType());
        // unShareTaskId is a long written with WriteInt64, so a negative id takes ten varint
        // bytes. unData and unIntegral are unsigned and cannot go negative.
        long val = obj.unShareTaskId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        uint val2 = obj.unData;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        uint val3 = obj.unIntegral;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static global::NetMsg.ShareTaskInfo Read(global::NetMsg.ShareTaskInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        // Reads fields 1 to 3 into the same members the writer emits. With a passed-in object, a
        // field missing from the stream leaves that member as it was.
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::NetMsg.ShareTaskInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    long val = reader.ReadInt64();
                    obj.unShareTaskId = val;
                    break;
                case 2:
                    if (obj == null) { obj = new global::NetMsg.ShareTaskInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    uint val2 = reader.ReadUInt32();
                    obj.unData = val2;
                    break;
                case 3:
                    if (obj == null) { obj = new global::NetMsg.ShareTaskInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    uint val3 = reader.ReadUInt32();
                    obj.unIntegral = val3;
                    break;
                default:
                    if (obj == null) { obj = new global::NetMsg.ShareTaskInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new global::NetMsg.ShareTaskInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    /// <summary>
    /// unSubjectId and unRepositoryId are always written. strAnswer is dropped when null or empty,
    /// so a blank answer and no answer look the same to the reader.
    /// </summary>
    private static void Write(global::NetMsg.SurveySubjectAnswerInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.SurveySubjectAnswerInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.SurveySubjectAnswerInfo), obj.GetType());
        long val = obj.unSubjectId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        uint val2 = obj.unRepositoryId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        string val3 = obj.strAnswer;
        if (val3 != null && val3 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    private static global::NetMsg.SurveySubjectAnswerInfo Read(global::NetMsg.SurveySubjectAnswerInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        // Same loop as the other readers for fields 1 to 3. The first field creates and registers
        // the instance, and unknown numbers go to extension data.
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                    if (obj == null) { obj = new global::NetMsg.SurveySubjectAnswerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    long val = reader.ReadInt64();
                    obj.unSubjectId = val;
                    break;
                case 2:
                    if (obj == null) { obj = new global::NetMsg.SurveySubjectAnswerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    uint val2 = reader.ReadUInt32();
                    obj.unRepositoryId = val2;
                    break;
                case 3:
                    if (obj == null) { obj = new global::NetMsg.SurveySubjectAnswerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    string val3 = reader.ReadString();
                    // Because of the null guard, a target's existing strAnswer is kept if
                    // ReadString yields null.
                    if (val3 != null) obj.strAnswer = val3;
                    break;
                default:
                    if (obj == null) { obj = new global::NetMsg.SurveySubjectAnswerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if (obj == null) { obj = new global::NetMsg.SurveySubjectAnswerInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
    private static void Write(global::NetMsg.SurveySubjectInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The type check is exact, as in the other writers: a subclass of SurveySubjectInfo throws
        // before its first field is written.
        if (obj.GetType() != typeof(global::NetMsg.SurveySubjectInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.SurveySubjectInfo), obj.GetType());
        // Fields 1 to 3 are always written, including zero ids. The seven string fields 4 to 10
        // are each skipped when null or empty.
        long val = obj.unSubjectId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        uint val2 = obj.unRepositoryId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        // write unType
        global::NetMsg.SurveySubjectInfo.SubType val3 = obj.unType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.Variant, writer);
        // Only SubType_Single, SubType_Mult and SubType_Judge are accepted, as 1 to 3. Anything else throws once the
        // field 3 header is out.
        switch (val3)
        {
            case global::NetMsg.SurveySubjectInfo.SubType.SubType_Single: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
            case global::NetMsg.SurveySubjectInfo.SubType.SubType_Mult: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer); break;
            case global::NetMsg.SurveySubjectInfo.SubType.SubType_Judge: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val3); break;
        }

        // A non-empty strDesc goes out under tag 0x22 ((4 << 3) | 2 = 34), then its length and
        // UTF-8 bytes.
        string val4 = obj.strDesc;
        if (val4 != null && val4 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val4, writer);
        }
        string val5 = obj.strPicPath;
        if (val5 != null && val5 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val5, writer);
        }
        // The four option strings use fields 6 to 9 in A-to-D order. A missing option leaves a gap
        // in the field numbers, not a placeholder entry.
        string val6 = obj.strOptADesc;
        if (val6 != null && val6 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val6, writer);
        }
        string val7 = obj.strOptBDesc;
        if (val7 != null && val7 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val7, writer);
        }
        string val8 = obj.strOptCDesc;
        if (val8 != null && val8 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val8, writer);
        }
        string val9 = obj.strOptDDesc;
        if (val9 != null && val9 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val9, writer);
        }
        string val10 = obj.strAnswer;
        if (val10 != null && val10 != "")
        {
            // Field 10 still fits a one-byte tag: (10 << 3) | 2 = 82, which is 0x52. Field numbers
            // up to 15 all take a single tag byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val10, writer);
        }
        // Extension data is appended after every known field, so unknown fields follow field 10 on
        // the wire whatever their numbers.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
}
