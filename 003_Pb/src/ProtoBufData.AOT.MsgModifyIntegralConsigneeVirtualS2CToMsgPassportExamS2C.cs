/*
 * Converts several NetMsg message types and two nested enums to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader directly and without reflection. Each message
 * has a Write that emits its fields in ascending field-number order and then any stored extension
 * data, and a Read that loops over field headers until the reader returns a number of zero or
 * less. A Read accepts an existing instance and merges into it, and creates an instance the first
 * time one is needed, so it never returns null. Nested messages and list items call the matching
 * Read or Write overload between StartSubItem and EndSubItem. Unknown fields are kept as extension
 * data so that a later Write can emit them again.
 */
using System;
using ProtoBuf;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges the wire fields of this message into obj, or into a new instance when obj is null.
    /// Field 1 is the return code and field 2 is the nested consignee message; any other field
    /// number is kept as extension data. A field that appears twice overwrites the first value,
    /// except the nested message, which is merged again.
    /// </summary>
    private static NetMsg.MsgModifyIntegralConsigneeVirtualS2C Read(NetMsg.MsgModifyIntegralConsigneeVirtualS2C obj, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded enum outside the switch; each time field 1 is read it is overwritten
        // before being stored, so the default value is never stored.
        NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode tmp003 = default(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                // The instance is created only once a field header has been seen, and it is passed
                // to NoteObject before any field is set on it; every case below repeats this guard
                // because any field may come first.
                if (obj == null)
                {
                    NetMsg.MsgModifyIntegralConsigneeVirtualS2C tmp = new NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // Wire values 0 to 3 map to OK, HAS_EXCHANGED, PARA_ERROR and DB_ERROR in that
                // order; any other number, such as 4 or -1, makes ThrowEnumException throw, so
                // rtCode is not assigned.
                int tmp2 = (int)source.ReadInt32();
                if (tmp2 == 0) tmp003 = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.OK;
                else if (tmp2 == 1) tmp003 = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.HAS_EXCHANGED;
                else if (tmp2 == 2) tmp003 = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.PARA_ERROR;
                else if (tmp2 == 3) tmp003 = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.DB_ERROR;
                else source.ThrowEnumException(typeof(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), tmp2);
                NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode tmp1 = tmp003;
                obj.rtCode = tmp1;
                break;
                case 2:
                if (obj == null)
                {
                    NetMsg.MsgModifyIntegralConsigneeVirtualS2C tmp4 = new NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                    obj = tmp4;
                }
                // Passes the current consigneddInfo into Read, so a nested message already present
                // is merged into rather than replaced; StartSubItem and EndSubItem limit that Read
                // to the nested message's length prefix.
                NetMsg.IntegralConsigneeVirtual tmp5 = obj.consigneddInfo;
                ProtoBuf.SubItemToken tmp7 = ProtoBuf.ProtoReader.StartSubItem(source);
                NetMsg.IntegralConsigneeVirtual tmp8 = Read(tmp5, source);
                ProtoBuf.ProtoReader.EndSubItem(tmp7, source);
                NetMsg.IntegralConsigneeVirtual tmp6 = tmp8;
                // A null result from the nested Read leaves consigneddInfo unchanged.
                if (tmp6 != null) obj.consigneddInfo = tmp6;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgModifyIntegralConsigneeVirtualS2C tmp9 = new NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                    obj = tmp9;
                }
                // Unknown field numbers are stored on obj, so they survive a Read followed by a
                // Write of the same instance.
                source.AppendExtensionData(obj);
                break;
            }
        // A stream with no fields at all, such as an empty buffer, still yields a new instance
        // rather than null.
        if (obj == null)
        {
            NetMsg.MsgModifyIntegralConsigneeVirtualS2C tmp10 = new NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
            ProtoBuf.ProtoReader.NoteObject(tmp10, source);
            obj = tmp10;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the enum alone as field 1 using the same value table as the message Read above. The
    /// header is written before the value is checked, so an unmapped enum throws after the header
    /// has already gone to dest.
    /// </summary>
    private static void Write(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode obj, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (obj == NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.OK) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if (obj == NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.HAS_EXCHANGED) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if (obj == NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.PARA_ERROR) ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        else if (obj == NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.DB_ERROR) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
    }
    
    /// <summary>
    /// Reads a bare varint and maps it to the enum; obj is ignored, so the result depends only on
    /// the wire value. Numbers outside 0 to 3 throw instead of falling back to the default.
    /// </summary>
    private static NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode Read(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode obj, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode result = default(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode);
        int tmp = (int)source.ReadInt32();
        if (tmp == 0) result = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.OK;
        else if (tmp == 1) result = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.HAS_EXCHANGED;
        else if (tmp == 2) result = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.PARA_ERROR;
        else if (tmp == 3) result = NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.DB_ERROR;
        else source.ThrowEnumException(typeof(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), tmp);
        return result;
    }
    
    /// <summary>
    /// Emits count as field 1 and then any extension data. The exact-type check rejects subclasses,
    /// because this writer only knows the fields declared on MsgNewNotifyS2C.
    /// </summary>
    private static void Write(NetMsg.MsgNewNotifyS2C obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgNewNotifyS2C))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgNewNotifyS2C), obj.GetType());
        }
        int tmp = obj.count;
        // Written even when count is zero, so the field is always present; for example, a count of
        // 7 becomes the tag byte 0x08 followed by 0x07.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        // Emits whatever unknown fields an earlier Read stored, after the known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Sets count from field 1 each time it appears, so the last occurrence wins; other fields go
    /// to extension data.
    /// </summary>
    private static NetMsg.MsgNewNotifyS2C Read(NetMsg.MsgNewNotifyS2C obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgNewNotifyS2C tmp = new NetMsg.MsgNewNotifyS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                int tmp1 = (int)source.ReadInt32();
                obj.count = tmp1;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgNewNotifyS2C tmp2 = new NetMsg.MsgNewNotifyS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                    obj = tmp2;
                }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null)
        {
            NetMsg.MsgNewNotifyS2C tmp3 = new NetMsg.MsgNewNotifyS2C();
            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            obj = tmp3;
        }
        return obj;
    }
    
    private static void Write(NetMsg.MsgNotifysInfoC2S obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgNotifysInfoC2S))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgNotifysInfoC2S), obj.GetType());
        }
        // The 64-bit id is always written, even when zero; a negative value takes the full
        // ten-byte varint, as is usual for protobuf int64.
        long tmp = obj.lastExitNotifyId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Mirrors the Write above: field 1 sets lastExitNotifyId, later occurrences overwrite earlier
    /// ones, and other fields are kept as extension data.
    /// </summary>
    private static NetMsg.MsgNotifysInfoC2S Read(NetMsg.MsgNotifysInfoC2S obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgNotifysInfoC2S tmp = new NetMsg.MsgNotifysInfoC2S();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                long tmp1 = (long)source.ReadInt64();
                obj.lastExitNotifyId = (long)tmp1;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgNotifysInfoC2S tmp2 = new NetMsg.MsgNotifysInfoC2S();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                    obj = tmp2;
                }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null)
        {
            NetMsg.MsgNotifysInfoC2S tmp3 = new NetMsg.MsgNotifysInfoC2S();
            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            obj = tmp3;
        }
        return obj;
    }
    
    private static void Write(NetMsg.MsgNotifysInfoS2C obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgNotifysInfoS2C))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgNotifysInfoS2C), obj.GetType());
        }
        // A null list writes nothing at all, and an empty list also writes nothing, so a reader
        // cannot tell them apart.
        System.Collections.Generic.List<NetMsg.NotifyInfo> tmp = obj.listNotifysInfo;
        if (tmp != null)
        foreach (NetMsg.NotifyInfo tmpl in tmp)
        {
            // Each item becomes its own length-delimited field 1 entry rather than one packed
            // block; three items produce three 0x0A-tagged sub-messages in list order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpm = ProtoBuf.ProtoWriter.StartSubItem(tmpl, dest);
            Write(tmpl, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpm, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Collects repeated field 1 entries as NotifyInfo items; any other field goes to extension
    /// data.
    /// </summary>
    private static NetMsg.MsgNotifysInfoS2C Read(NetMsg.MsgNotifysInfoS2C obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgNotifysInfoS2C tmp = new NetMsg.MsgNotifysInfoS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // When obj already has a list, new items are appended to it, so merging into an
                // existing message keeps the earlier entries.
                System.Collections.Generic.List<NetMsg.NotifyInfo> tmp1 = obj.listNotifysInfo;
                if (tmp1 == null) tmp1 = new System.Collections.Generic.List<NetMsg.NotifyInfo>();
                // The do-while reads the first item for the header already consumed, then
                // TryReadFieldHeader takes further field 1 headers only while they follow
                // directly. A field 1 entry after some other field returns to this case through
                // the outer loop and is appended the same way.
                int tmpfield = fieldNumber; do { System.Collections.Generic.List<NetMsg.NotifyInfo> tmp2 = tmp1;
                ProtoBuf.SubItemToken tmp3 = ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing null makes the nested Read build a fresh NotifyInfo for every entry
                // instead of merging entries into one another.
                NetMsg.NotifyInfo tmp4 = Read((NetMsg.NotifyInfo)null, source);
                ProtoBuf.ProtoReader.EndSubItem(tmp3, source);
                tmp2.Add(tmp4); } while (source.TryReadFieldHeader(tmpfield));
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgNotifysInfoS2C tmp5 = new NetMsg.MsgNotifysInfoS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                    obj = tmp5;
                }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null)
        {
            NetMsg.MsgNotifysInfoS2C tmp6 = new NetMsg.MsgNotifysInfoS2C();
            ProtoBuf.ProtoReader.NoteObject(tmp6, source);
            obj = tmp6;
        }
        return obj;
    }
    
    private static void Write(NetMsg.MsgOpenChestC2S obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgOpenChestC2S))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgOpenChestC2S), obj.GetType());
        }
        // chestType is unsigned and always written; for example, 300 becomes the varint bytes 0xAC
        // 0x02 after the 0x08 tag.
        uint tmp = obj.chestType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Field 1 sets chestType and the last occurrence wins; any other field number is kept as
    /// extension data.
    /// </summary>
    private static NetMsg.MsgOpenChestC2S Read(NetMsg.MsgOpenChestC2S obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgOpenChestC2S tmp = new NetMsg.MsgOpenChestC2S();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // ReadUInt32 reads the varint as unsigned, which matches the WriteUInt32 above.
                uint tmp1 = (uint)source.ReadUInt32();
                obj.chestType = (uint)tmp1;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgOpenChestC2S tmp2 = new NetMsg.MsgOpenChestC2S();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                    obj = tmp2;
                }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null)
        {
            NetMsg.MsgOpenChestC2S tmp3 = new NetMsg.MsgOpenChestC2S();
            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            obj = tmp3;
        }
        return obj;
    }
    
    private static void Write(NetMsg.MsgOpenChestS2C obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgOpenChestS2C))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgOpenChestS2C), obj.GetType());
        }
        NetMsg.MsgOpenChestS2C.ErrCode tmp8 = obj.returnValue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Only CHEST_ERROR, CHEST_SUCCEED and CHEST_NUM_NOT_ENOUGH map, to wire values 0, 1 and 3. Any other
        // ErrCode throws after the field 1 header has already been written, and before fields 3
        // and 4 are written.
        if (tmp8 == NetMsg.MsgOpenChestS2C.ErrCode.CHEST_ERROR) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if (tmp8 == NetMsg.MsgOpenChestS2C.ErrCode.CHEST_SUCCEED) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if (tmp8 == NetMsg.MsgOpenChestS2C.ErrCode.CHEST_NUM_NOT_ENOUGH) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp8);
        // Field 2 is never written by this method. integral and totalIntegral are always emitted
        // as fields 3 and 4, zero included; for example, integral 5 becomes 0x18 0x05 and
        // totalIntegral 5 becomes 0x20 0x05.
        long tmp = (long)obj.integral;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        long tmp0 = (long)obj.totalIntegral;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmp0, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes fields 1, 3 and 4 into returnValue, integral and totalIntegral; field 2, like any
    /// other unknown number, goes to extension data, so it is preserved but not interpreted.
    /// </summary>
    private static NetMsg.MsgOpenChestS2C Read(NetMsg.MsgOpenChestS2C obj, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgOpenChestS2C.ErrCode tmp003 = default(NetMsg.MsgOpenChestS2C.ErrCode);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgOpenChestS2C tmp = new NetMsg.MsgOpenChestS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // Wire value 2 is rejected here just like any unmapped number, so the accepted set
                // has a gap: 0, 1 and 3 decode, while 2 throws.
                int tmp1 = (int)source.ReadInt32();
                if (tmp1 == 0) tmp003 = NetMsg.MsgOpenChestS2C.ErrCode.CHEST_ERROR;
                else if (tmp1 == 1) tmp003 = NetMsg.MsgOpenChestS2C.ErrCode.CHEST_SUCCEED;
                else if (tmp1 == 3) tmp003 = NetMsg.MsgOpenChestS2C.ErrCode.CHEST_NUM_NOT_ENOUGH;
                else source.ThrowEnumException(typeof(NetMsg.MsgOpenChestS2C.ErrCode), tmp1);
                NetMsg.MsgOpenChestS2C.ErrCode tmp0 = tmp003;
                obj.returnValue = tmp0;
                break;
                case 3:
                if (obj == null)
                {
                    NetMsg.MsgOpenChestS2C tmp2 = new NetMsg.MsgOpenChestS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                    obj = tmp2;
                }
                // Both integral fields are read as signed 64-bit varints, which matches the
                // WriteInt64 calls above.
                long tmp3 = (long)source.ReadInt64();
                obj.integral = (long)tmp3;
                break;
                case 4:
                if (obj == null)
                {
                    NetMsg.MsgOpenChestS2C tmp4 = new NetMsg.MsgOpenChestS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                    obj = tmp4;
                }
                long tmp5 = (long)source.ReadInt64();
                obj.totalIntegral = (long)tmp5;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgOpenChestS2C tmp6 = new NetMsg.MsgOpenChestS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                    obj = tmp6;
                }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null)
        {
            NetMsg.MsgOpenChestS2C tmp7 = new NetMsg.MsgOpenChestS2C();
            ProtoBuf.ProtoReader.NoteObject(tmp7, source);
            obj = tmp7;
        }
        return obj;
    }
    
    /// <summary>
    /// Stand-alone form of the ErrCode encoding, with the same 0, 1 and 3 table as the message
    /// writer and the same header-before-check order.
    /// </summary>
    private static void Write(NetMsg.MsgOpenChestS2C.ErrCode obj, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (obj == NetMsg.MsgOpenChestS2C.ErrCode.CHEST_ERROR) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if (obj == NetMsg.MsgOpenChestS2C.ErrCode.CHEST_SUCCEED) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if (obj == NetMsg.MsgOpenChestS2C.ErrCode.CHEST_NUM_NOT_ENOUGH) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
    }
    
    /// <summary>
    /// Reads a bare varint and ignores obj; for example, 3 yields CHEST_NUM_NOT_ENOUGH, while 2
    /// throws.
    /// </summary>
    private static NetMsg.MsgOpenChestS2C.ErrCode Read(NetMsg.MsgOpenChestS2C.ErrCode obj, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgOpenChestS2C.ErrCode result = default(NetMsg.MsgOpenChestS2C.ErrCode);
        int tmp = (int)source.ReadInt32();
        if (tmp == 0) result = NetMsg.MsgOpenChestS2C.ErrCode.CHEST_ERROR;
        else if (tmp == 1) result = NetMsg.MsgOpenChestS2C.ErrCode.CHEST_SUCCEED;
        else if (tmp == 3) result = NetMsg.MsgOpenChestS2C.ErrCode.CHEST_NUM_NOT_ENOUGH;
        else source.ThrowEnumException(typeof(NetMsg.MsgOpenChestS2C.ErrCode), tmp);
        return result;
    }
    
    /// <summary>
    /// The message declares no fields, so its encoding is only the extension data carried over from
    /// an earlier Read, if any.
    /// </summary>
    private static void Write(NetMsg.MsgOpenTaskPannelC2S obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgOpenTaskPannelC2S))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgOpenTaskPannelC2S), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// With no known fields there is no switch: every header, whatever its number, is stored as
    /// extension data on an instance created when the first header arrives.
    /// </summary>
    private static NetMsg.MsgOpenTaskPannelC2S Read(NetMsg.MsgOpenTaskPannelC2S obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                NetMsg.MsgOpenTaskPannelC2S tmp = new NetMsg.MsgOpenTaskPannelC2S();
                ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            source.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            NetMsg.MsgOpenTaskPannelC2S tmp0 = new NetMsg.MsgOpenTaskPannelC2S();
            ProtoBuf.ProtoReader.NoteObject(tmp0, source);
            obj = tmp0;
        }
        return obj;
    }
    
    private static void Write(NetMsg.MsgPassportExamC2S obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgPassportExamC2S))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgPassportExamC2S), obj.GetType());
        }
        // Both null and empty strings are skipped, so "" and null encode identically and a reader
        // keeps whatever passport value the target instance already had.
        string tmp1 = obj.passport;
        if (tmp1 == null) {} else if (tmp1 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        } else {}
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static NetMsg.MsgPassportExamC2S Read(NetMsg.MsgPassportExamC2S obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamC2S tmp = new NetMsg.MsgPassportExamC2S();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // The null check keeps an existing passport when ReadString returns null; the last
                // field 1 in the stream wins.
                string tmp1 = (string)source.ReadString();
                if (tmp1 != null) obj.passport = tmp1;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamC2S tmp2 = new NetMsg.MsgPassportExamC2S();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                    obj = tmp2;
                }
                source.AppendExtensionData(obj);
                break;
            }
        if (obj == null)
        {
            NetMsg.MsgPassportExamC2S tmp3 = new NetMsg.MsgPassportExamC2S();
            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            obj = tmp3;
        }
        return obj;
    }
    
    private static void Write(NetMsg.MsgPassportExamS2C obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(NetMsg.MsgPassportExamS2C))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgPassportExamS2C), obj.GetType());
        }
        // The nested ErrorMsg is written only when it is set, wrapped in a length prefix by
        // StartSubItem and EndSubItem.
        NetMsg.ErrorMsg tmp6 = obj.returnValue;
        if (tmp6 == null) {} else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmp7 = ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
            Write(tmp6, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmp7, dest);
        }
        string tmp5 = obj.passport;
        if (tmp5 == null) {} else if (tmp5 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
        } else {}
        // Each integer from field 3 to field 9 is omitted when zero. Because of this, merging into
        // an instance whose logonLock is 2 cannot reset it to 0: no field 3 arrives, so the old 2
        // stays.
        int tmp4 = (int)obj.logonLock;
        if (tmp4 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        } else {}
        int tmp3 = (int)obj.idCardStatus;
        if (tmp3 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
        } else {}
        int tmp2 = (int)obj.secKey;
        if (tmp2 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        } else {}
        int tmp1 = (int)obj.secQuestion;
        if (tmp1 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        } else {}
        int tmp0 = (int)obj.pwdLevel;
        if (tmp0 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        } else {}
        int tmp8 = (int)obj.vip;
        if (tmp8 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp8, dest);
        } else {}
        int tmp9 = (int)obj.accountLevel;
        if (tmp9 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp9, dest);
        } else {}
        // secPhone and secEmail follow the passport rule: null and empty strings are both left out
        // of the output.
        string tmp10 = obj.secPhone;
        if (tmp10 == null) {} else if (tmp10 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp10, dest);
        } else {}
        string tmp11 = obj.secEmail;
        if (tmp11 == null) {} else if (tmp11 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp11, dest);
        } else {}
        // Extension data goes after field 11, so unknown fields from an earlier Read are
        // re-emitted at the end.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    /// <summary>
    /// Decodes fields 1 to 11 into the matching members, merging into obj when one is given.
    /// Members whose field is absent keep their current values, which is how the zero and
    /// empty-string skipping in the Write above round-trips.
    /// </summary>
    private static NetMsg.MsgPassportExamS2C Read(NetMsg.MsgPassportExamS2C obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    obj = tmp;
                }
                // The existing returnValue is handed to the nested Read so that its members are
                // merged rather than replaced, and a null result leaves returnValue unchanged.
                NetMsg.ErrorMsg tmp1 = obj.returnValue;
                ProtoBuf.SubItemToken tmp2 = ProtoBuf.ProtoReader.StartSubItem(source);
                NetMsg.ErrorMsg tmp3 = Read(tmp1, source);
                ProtoBuf.ProtoReader.EndSubItem(tmp2, source);
                NetMsg.ErrorMsg tmp0 = tmp3;
                if (tmp0 != null) obj.returnValue = tmp0;
                break;
                case 2:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp4 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                    obj = tmp4;
                }
                string tmp5 = (string)source.ReadString();
                if (tmp5 != null) obj.passport = tmp5;
                break;
                case 3:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp6 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                    obj = tmp6;
                }
                // Fields 3 to 9 are plain signed 32-bit varints; each assignment overwrites the
                // earlier value, so repeated headers keep the last one.
                int tmp7 = (int)source.ReadInt32();
                obj.logonLock = (int)tmp7;
                break;
                case 4:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp8 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                    obj = tmp8;
                }
                int tmp9 = (int)source.ReadInt32();
                obj.idCardStatus = (int)tmp9;
                break;
                case 5:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp10 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                    obj = tmp10;
                }
                int tmp11 = (int)source.ReadInt32();
                obj.secKey = (int)tmp11;
                break;
                case 6:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp12 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                    obj = tmp12;
                }
                int tmp13 = (int)source.ReadInt32();
                obj.secQuestion = (int)tmp13;
                break;
                case 7:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp14 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp14, source);
                    obj = tmp14;
                }
                int tmp15 = (int)source.ReadInt32();
                obj.pwdLevel = (int)tmp15;
                break;
                case 8:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp16 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp16, source);
                    obj = tmp16;
                }
                int tmp17 = (int)source.ReadInt32();
                obj.vip = (int)tmp17;
                break;
                case 9:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp18 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp18, source);
                    obj = tmp18;
                }
                int tmp19 = (int)source.ReadInt32();
                obj.accountLevel = (int)tmp19;
                break;
                case 10:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp20 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp20, source);
                    obj = tmp20;
                }
                // As with passport, a null string from the reader does not clear secPhone or, in
                // the next case, secEmail.
                string tmp21 = (string)source.ReadString();
                if (tmp21 != null) obj.secPhone = tmp21;
                break;
                case 11:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp22 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp22, source);
                    obj = tmp22;
                }
                string tmp23 = (string)source.ReadString();
                if (tmp23 != null) obj.secEmail = tmp23;
                break;
                default:
                if (obj == null)
                {
                    NetMsg.MsgPassportExamS2C tmp24 = new NetMsg.MsgPassportExamS2C();
                    ProtoBuf.ProtoReader.NoteObject(tmp24, source);
                    obj = tmp24;
                }
                source.AppendExtensionData(obj);
                break;
            }
        // Guarantees a non-null result even when the stream held no field headers.
        if (obj == null)
        {
            NetMsg.MsgPassportExamS2C tmp25 = new NetMsg.MsgPassportExamS2C();
            ProtoBuf.ProtoReader.NoteObject(tmp25, source);
            obj = tmp25;
        }
        return obj;
    }
}
