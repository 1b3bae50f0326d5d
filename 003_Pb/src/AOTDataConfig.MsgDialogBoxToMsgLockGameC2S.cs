/*
 * Hand-written protobuf encoding and decoding for a group of network messages and their enums, as
 * part of a partial TypeModel class. Each message Write checks that the object is exactly the
 * expected type. It then emits the known fields in ascending field order, as tagged varints or
 * length-delimited data, and finishes by replaying any unknown fields kept on the object. Message
 * Read methods loop over field headers until the reader returns 0, creating the target object the
 * first time any field appears, and store unrecognized field numbers as extension data. Enum
 * helpers map members to explicit wire numbers in both directions and throw on anything outside
 * their table. MsgGetTaskAwardS2C reaches a nested ErrorMsg Write/Read pair through overload
 * resolution, wrapped in sub-item calls that supply the length prefix.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel {
    #region NetMsg.MsgDialogBox.DialogType
    /// <summary>
    /// Writes the enum as field 1, varint, using explicit wire numbers: CONFIRM=1, CONFIRM_CANCEL=2, YES_NO=3.
    /// No member maps to 0, and any other value throws instead of being written. The tag for field
    /// 1 varint is (1&lt;&lt;3)|0 = 0x08, so CONFIRM_CANCEL goes out as bytes 08 02.
    /// </summary>
    private static void Write(NetMsg.MsgDialogBox.DialogType value, ProtoBuf.ProtoWriter dest)
    {
        // The field header goes out before the value is checked, so for an unmapped value the tag
        // 08 is already in the writer when the exception is raised.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Each branch writes the number from this table, not the enum's underlying C# value, so
        // the wire number depends only on which member matched.
        if (value.Equals(NetMsg.MsgDialogBox.DialogType.CONFIRM))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
        }
        else if (value.Equals(NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
        }
        else if (value.Equals(NetMsg.MsgDialogBox.DialogType.YES_NO))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
        }
        else
        {
            // Any value that is none of the three members ends here, and ThrowEnumException
            // raises, so no value follows the header.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// The value argument is never read. The result depends only on the varint at the reader's
    /// position, so the caller must already have consumed the field header.
    /// </summary>
    private static NetMsg.MsgDialogBox.DialogType Read(NetMsg.MsgDialogBox.DialogType value, ProtoBuf.ProtoReader source)
    {
        // This default only satisfies definite assignment: every path that does not set a member
        // goes through ThrowEnumException first.
        NetMsg.MsgDialogBox.DialogType result = default(NetMsg.MsgDialogBox.DialogType);

        // Example: for the bytes 08 03, the caller has read the tag 08, so 03 is read here and
        // becomes YES_NO.
        int num = source.ReadInt32();
        if (num.Equals((int)1))
        {
            result = NetMsg.MsgDialogBox.DialogType.CONFIRM;
        }
        else if (num.Equals((int)2))
        {
            result = NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL;
        }
        else if (num.Equals((int)3))
        {
            result = NetMsg.MsgDialogBox.DialogType.YES_NO;
        }
        else
        {
            // Zero, negatives and anything from 4 up land here and throw, so a new number from a
            // peer cannot be decoded until it is added to this table.
            source.ThrowEnumException(typeof(NetMsg.MsgDialogBox.DialogType), num);
        }
        return result;
    }
    #endregion
    #region NetMsg.MsgDialogBox.OptType
    /// <summary>
    /// NONE is the only member with a wire number (1), and every other value throws.
    /// </summary>
    private static void Write(NetMsg.MsgDialogBox.OptType value, ProtoBuf.ProtoWriter dest)
    {
        // The header goes out first, as in the DialogType writer, so NONE produces the two bytes
        // 08 01.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (value.Equals(NetMsg.MsgDialogBox.OptType.NONE))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
        }
        else
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// Only the number 1 decodes, so even a 0 on the wire throws. The value argument is ignored.
    /// </summary>
    private static NetMsg.MsgDialogBox.OptType Read(NetMsg.MsgDialogBox.OptType value, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgDialogBox.OptType result = default(NetMsg.MsgDialogBox.OptType);

        int num = source.ReadInt32();
        if (num.Equals((int)1))
        {
            result = NetMsg.MsgDialogBox.OptType.NONE;
        }
        else
        {
            source.ThrowEnumException(typeof(NetMsg.MsgDialogBox.OptType), num);
        }
        return result;
    }
    #endregion
    #region NetMsg.MsgExchangeIntegralItemC2S
    /// <summary>
    /// The exact-type check rejects subclasses, so a derived instance fails instead of being
    /// written as this base type with its extra members dropped.
    /// </summary>
    private static void Write(NetMsg.MsgExchangeIntegralItemC2S value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgExchangeIntegralItemC2S)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgExchangeIntegralItemC2S), ((object)(value)).GetType());
        // type
        int val1 = value.type;
        // All three fields are written unconditionally, zero included. An all-default message
        // still costs six bytes: 08 00 10 00 18 00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        // itemId
        long val2 = value.itemId;
        // Field 2 as a varint has tag (2<<3)|0 = 0x10, and field 3 below uses 0x18. itemId and
        // consigneeId are longs written as plain, not zigzag, varints, so a negative id takes ten
        // bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
        // consigneeId
        long val3 = value.consigneeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val3, dest);
        // Unknown fields that Read kept on the object are appended after the known ones, so a
        // message decoded and re-encoded still carries fields this class does not know.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    /// <summary>
    /// Reads until ReadFieldHeader returns 0, which marks the end of the current message. value may
    /// arrive null, or as an existing instance that is filled in place.
    /// </summary>
    private static NetMsg.MsgExchangeIntegralItemC2S Read(NetMsg.MsgExchangeIntegralItemC2S value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                // The object is created on the first field and registered with NoteObject for
                // protobuf-net's object tracking. Every branch repeats this because any field
                // number may arrive first.
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgExchangeIntegralItemC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // type
                int val1 = source.ReadInt32();
                // A repeated field 1 simply overwrites, so the last occurrence in the stream wins.
                // The same holds for fields 2 and 3.
                value.type = val1;

            }
            else if (num.Equals((int)2))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgExchangeIntegralItemC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // itemId
                long val1 = source.ReadInt64();
                value.itemId = val1;

            }
            else if (num.Equals((int)3))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgExchangeIntegralItemC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // consigneeId
                long val1 = source.ReadInt64();
                value.consigneeId = val1;

            }
            else
            {
                // Field numbers other than 1 to 3 are kept as extension data rather than
                // discarded, which is what the writer's AppendExtensionData later sends back out.
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgExchangeIntegralItemC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        // A message with no fields at all still yields a new instance, so every path through this
        // method returns a non-null object.
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgExchangeIntegralItemC2S();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion

    #region NetMsg.MsgExchangeIntegralItemS2C
    /// <summary>
    /// rtCode is always written, OK included as 08 00. The enum table is inlined here rather than
    /// calling the returnCode writer, which emits its own field header.
    /// </summary>
    private static void Write(NetMsg.MsgExchangeIntegralItemS2C value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgExchangeIntegralItemS2C)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgExchangeIntegralItemS2C), ((object)(value)).GetType());
        // rtCode
        NetMsg.MsgExchangeIntegralItemS2C.returnCode val1 = value.rtCode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Wire numbers: OK 0, NOT_ENOUGH_INTEGRAL 1, NOT_EXITS_SPECIAL_ITEM 2, NOT_SATISFIED_LIMIT
        // 3, NOT_SUFFICIENT_SUPPLY 4, NOT_IN_EXCHANGE_TIME 5. For example, NOT_SUFFICIENT_SUPPLY
        // goes out as 08 04.
        if (val1.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.OK))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
        }
        else if (val1.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
        }
        else if (val1.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
        }
        else if (val1.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SATISFIED_LIMIT))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
        }
        else if (val1.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SUFFICIENT_SUPPLY))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
        }
        else if (val1.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
        }
        else
        {
            // An unmapped rtCode throws after the tag is written and before the extension data, so
            // the writer holds only part of the message.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, val1);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    private static NetMsg.MsgExchangeIntegralItemS2C Read(NetMsg.MsgExchangeIntegralItemS2C value, ProtoBuf.ProtoReader source)
    {
        // A single local is shared by all loop iterations and holds the most recently decoded
        // code. It is copied to the object each time field 1 is seen.
        NetMsg.MsgExchangeIntegralItemS2C.returnCode rtCode = default(NetMsg.MsgExchangeIntegralItemS2C.returnCode);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgExchangeIntegralItemS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // This decode table mirrors the writer's, so 0 to 5 are accepted and any other
                // number throws.
                int num2 = source.ReadInt32();
                if (num2.Equals((int)0))
                {
                    rtCode = (NetMsg.MsgExchangeIntegralItemS2C.returnCode.OK);
                }
                else if (num2.Equals((int)1))
                {
                    rtCode = (NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL);
                }
                else if (num2.Equals((int)2))
                {
                    rtCode = (NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM);
                }
                else if (num2.Equals((int)3))
                {
                    rtCode = (NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SATISFIED_LIMIT);
                }
                else if (num2.Equals((int)4))
                {
                    rtCode = (NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SUFFICIENT_SUPPLY);
                }
                else if (num2.Equals((int)5))
                {
                    rtCode = (NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME);
                }
                else
                {
                    source.ThrowEnumException(typeof(NetMsg.MsgExchangeIntegralItemS2C.returnCode), num2);
                }
                // The assignment comes after the table, so when ThrowEnumException fires, the
                // object keeps its previous rtCode.
                value.rtCode = rtCode;

            }
            else
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgExchangeIntegralItemS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        // If field 1 never appears, the new object's rtCode is whatever construction left. The
        // local rtCode is never applied on that path.
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgExchangeIntegralItemS2C();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion

    #region NetMsg.MsgExchangeIntegralItemS2C.returnCode
    /// <summary>
    /// Stand-alone returnCode writer with its own field 1 header. Its table must match the one
    /// inlined in the message writer and in both readers, or the two paths would encode the same
    /// member differently.
    /// </summary>
    private static void Write(NetMsg.MsgExchangeIntegralItemS2C.returnCode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (value.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.OK))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
        }
        else if (value.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
        }
        else if (value.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
        }
        else if (value.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SATISFIED_LIMIT))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
        }
        else if (value.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SUFFICIENT_SUPPLY))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
        }
        else if (value.Equals(NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
        }
        else
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// Decodes one varint with the same 0 to 5 table. The value argument is ignored, and anything
    /// else throws.
    /// </summary>
    private static NetMsg.MsgExchangeIntegralItemS2C.returnCode Read(NetMsg.MsgExchangeIntegralItemS2C.returnCode value, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgExchangeIntegralItemS2C.returnCode result = default(NetMsg.MsgExchangeIntegralItemS2C.returnCode);

        int num = source.ReadInt32();
        if (num.Equals((int)0))
        {
            result = NetMsg.MsgExchangeIntegralItemS2C.returnCode.OK;
        }
        else if (num.Equals((int)1))
        {
            result = NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_ENOUGH_INTEGRAL;
        }
        else if (num.Equals((int)2))
        {
            result = NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_EXITS_SPECIAL_ITEM;
        }
        else if (num.Equals((int)3))
        {
            result = NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SATISFIED_LIMIT;
        }
        else if (num.Equals((int)4))
        {
            result = NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_SUFFICIENT_SUPPLY;
        }
        else if (num.Equals((int)5))
        {
            result = NetMsg.MsgExchangeIntegralItemS2C.returnCode.NOT_IN_EXCHANGE_TIME;
        }
        else
        {
            source.ThrowEnumException(typeof(NetMsg.MsgExchangeIntegralItemS2C.returnCode), num);
        }
        return result;
    }
    #endregion
    #region NetMsg.MsgGetTaskAwardC2S
    /// <summary>
    /// idtask is omitted when 0, so a default message encodes as zero bytes. Reading that back runs
    /// no field branch and returns a new instance.
    /// </summary>
    private static void Write(NetMsg.MsgGetTaskAwardC2S value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgGetTaskAwardC2S)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgGetTaskAwardC2S), ((object)(value)).GetType());
        // idtask
        uint val1 = value.idtask;
        // Example: idtask 300 goes out as 08 AC 02. 300 splits into 7-bit groups 0x2C, written
        // with the continuation bit as 0xAC, and 0x02.
        if (val1 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    /// <summary>
    /// An empty payload, such as one from a sender whose idtask was 0, falls straight to the final
    /// null check and returns a new MsgGetTaskAwardC2S.
    /// </summary>
    private static NetMsg.MsgGetTaskAwardC2S Read(NetMsg.MsgGetTaskAwardC2S value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgGetTaskAwardC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // idtask
                uint val1 = source.ReadUInt32();
                value.idtask = val1;

            }
            else
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgGetTaskAwardC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgGetTaskAwardC2S();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion
    #region NetMsg.MsgGetTaskAwardS2C
    /// <summary>
    /// Writes idtask, err and integral in field order. idtask and integral are omitted when 0, and
    /// err when null.
    /// </summary>
    private static void Write(NetMsg.MsgGetTaskAwardS2C value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgGetTaskAwardS2C)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgGetTaskAwardS2C), ((object)(value)).GetType());
        // idtask
        uint val1 = value.idtask;
        if (val1 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        // err
        NetMsg.ErrorMsg val2 = value.err;
        if (((object)(null)) != ((object)(val2)))
        {
            // err is a nested message under tag (2<<3)|2 = 0x12. StartSubItem and EndSubItem wrap
            // the ErrorMsg overload's output in a length prefix, so the three calls must stay
            // paired in this order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
            Write(val2, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // integral
        int val3 = value.integral;
        // integral is a signed int. A negative value is non-zero, so it is written, and as a
        // sign-extended varint it takes ten bytes.
        if (val3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    private static NetMsg.MsgGetTaskAwardS2C Read(NetMsg.MsgGetTaskAwardS2C value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgGetTaskAwardS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // idtask
                uint val1 = source.ReadUInt32();
                value.idtask = val1;

            }
            else if (num.Equals((int)2))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgGetTaskAwardS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // err
                NetMsg.ErrorMsg val2 = value.err;
                // The current err, possibly null, is handed to the ErrorMsg reader between
                // StartSubItem and EndSubItem. These limit reading to the nested message's
                // declared length, so the outer loop resumes right after it.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                val2 = Read(val2, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // The result is stored only when non-null, so a null from the nested reader leaves
                // any err already on the object unchanged.
                if (((object)(null)) != ((object)(val2)))
                {
                    value.err = val2;
                }

            }
            else if (num.Equals((int)3))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgGetTaskAwardS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // integral
                int val3 = source.ReadInt32();
                value.integral = val3;

            }
            else
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgGetTaskAwardS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgGetTaskAwardS2C();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion


    #region NetMsg.MsgGetTaskAwardS2C.ErrCode
    /// <summary>
    /// ErrCode wire numbers start at 11 (NOT_FINISHED=11, NOT_FOUND=12, GOT=13). Neither 0
    /// nor any other number below 11 is a valid code, and both directions throw on them.
    /// </summary>
    private static void Write(NetMsg.MsgGetTaskAwardS2C.ErrCode value, ProtoBuf.ProtoWriter dest)
    {
        // Example: GOT goes out as 08 0D, since 13 is 0x0D and fits in one varint byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (value.Equals(NetMsg.MsgGetTaskAwardS2C.ErrCode.NOT_FINISHED))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)11, dest);
        }
        else if (value.Equals(NetMsg.MsgGetTaskAwardS2C.ErrCode.NOT_FOUND))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)12, dest);
        }
        else if (value.Equals(NetMsg.MsgGetTaskAwardS2C.ErrCode.GOT))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)13, dest);
        }
        else
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// Reads a bare varint after the caller has consumed the header, and ignores value. For
    /// example, a remaining byte 0C decodes as NOT_FOUND.
    /// </summary>
    private static NetMsg.MsgGetTaskAwardS2C.ErrCode Read(NetMsg.MsgGetTaskAwardS2C.ErrCode value, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgGetTaskAwardS2C.ErrCode result = default(NetMsg.MsgGetTaskAwardS2C.ErrCode);

        int num = source.ReadInt32();
        if (num.Equals((int)11))
        {
            result = NetMsg.MsgGetTaskAwardS2C.ErrCode.NOT_FINISHED;
        }
        else if (num.Equals((int)12))
        {
            result = NetMsg.MsgGetTaskAwardS2C.ErrCode.NOT_FOUND;
        }
        else if (num.Equals((int)13))
        {
            result = NetMsg.MsgGetTaskAwardS2C.ErrCode.GOT;
        }
        else
        {
            source.ThrowEnumException(typeof(NetMsg.MsgGetTaskAwardS2C.ErrCode), num);
        }
        return result;
    }
    #endregion
    #region NetMsg.MsgIntegralChange
    /// <summary>
    /// All three fields are written even when 0: actionType as int32 under tag 08, integral and
    /// totalIntegral as int64 under 10 and 18. Example: 2, 50, 150 gives 08 02 10 32 18 96 01,
    /// where 150 needs two varint bytes.
    /// </summary>
    private static void Write(NetMsg.MsgIntegralChange value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgIntegralChange)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgIntegralChange), ((object)(value)).GetType());
        // actionType
        int val1 = value.actionType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        // integral
        long val2 = value.integral;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
        // totalIntegral
        long val3 = value.totalIntegral;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val3, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    /// <summary>
    /// Fields are accepted in any order and stored independently. Nothing here checks that integral
    /// and totalIntegral agree with each other.
    /// </summary>
    private static NetMsg.MsgIntegralChange Read(NetMsg.MsgIntegralChange value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralChange();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // actionType
                int val1 = source.ReadInt32();
                value.actionType = val1;

            }
            else if (num.Equals((int)2))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralChange();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // integral
                long val1 = source.ReadInt64();
                value.integral = val1;

            }
            else if (num.Equals((int)3))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralChange();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // totalIntegral
                long val1 = source.ReadInt64();
                value.totalIntegral = val1;

            }
            else
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralChange();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgIntegralChange();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion
    #region NetMsg.MsgIntegralLotteryC2S
    /// <summary>
    /// mapId is written even when 0, giving 08 00, unlike idtask in the task-award messages, which
    /// is dropped at 0.
    /// </summary>
    private static void Write(NetMsg.MsgIntegralLotteryC2S value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgIntegralLotteryC2S)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgIntegralLotteryC2S), ((object)(value)).GetType());
        // mapId
        uint val1 = value.mapId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    private static NetMsg.MsgIntegralLotteryC2S Read(NetMsg.MsgIntegralLotteryC2S value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralLotteryC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // mapId
                uint val1 = source.ReadUInt32();
                value.mapId = val1;

            }
            else
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralLotteryC2S();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgIntegralLotteryC2S();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion

    #region NetMsg.MsgIntegralLotteryS2C
    /// <summary>
    /// errorCode is always written. awardId and integral are uints omitted at 0, so after a round
    /// trip a zero in either comes back as the new instance's value rather than from the wire.
    /// </summary>
    private static void Write(NetMsg.MsgIntegralLotteryS2C value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgIntegralLotteryS2C)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgIntegralLotteryS2C), ((object)(value)).GetType());
        // errorCode
        int val1 = value.errorCode;
        // errorCode goes through WriteInt32, not the RET_CODE table, so any int is accepted,
        // including numbers with no RET_CODE member. A negative code takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        // awardId
        uint val2 = value.awardId;
        if (val2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        // integral
        uint val3 = value.integral;
        if (val3 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    private static NetMsg.MsgIntegralLotteryS2C Read(NetMsg.MsgIntegralLotteryS2C value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num.Equals((int)1))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralLotteryS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // errorCode
                int val1 = source.ReadInt32();
                value.errorCode = val1;

            }
            else if (num.Equals((int)2))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralLotteryS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // awardId
                uint val1 = source.ReadUInt32();
                value.awardId = val1;

            }
            else if (num.Equals((int)3))
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralLotteryS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // integral
                uint val1 = source.ReadUInt32();
                value.integral = val1;

            }
            else
            {
                if (((object)(value)) == null)
                {
                    value = new NetMsg.MsgIntegralLotteryS2C();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)(value));
            }
        }
        if (((object)(value)) == null)
        {
            value = new NetMsg.MsgIntegralLotteryS2C();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    #endregion


    #region NetMsg.MsgIntegralLotteryS2C.RET_CODE
    /// <summary>
    /// RET_CODE table: OK 0, NOT_ENOUGH_INTEGRAL 1, NOT_IN_EXCHANGE_TIME 2, INVALID_MAP 3. The
    /// MsgIntegralLotteryS2C writer above sends errorCode as a raw int rather than through this
    /// table.
    /// </summary>
    private static void Write(NetMsg.MsgIntegralLotteryS2C.RET_CODE value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (value.Equals(NetMsg.MsgIntegralLotteryS2C.RET_CODE.OK))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
        }
        else if (value.Equals(NetMsg.MsgIntegralLotteryS2C.RET_CODE.NOT_ENOUGH_INTEGRAL))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
        }
        else if (value.Equals(NetMsg.MsgIntegralLotteryS2C.RET_CODE.NOT_IN_EXCHANGE_TIME))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
        }
        else if (value.Equals(NetMsg.MsgIntegralLotteryS2C.RET_CODE.INVALID_MAP))
        {
            ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
        }
        else
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// Reads one varint with the same table. Negatives and anything from 4 up throw, and the value
    /// argument is ignored.
    /// </summary>
    private static NetMsg.MsgIntegralLotteryS2C.RET_CODE Read(NetMsg.MsgIntegralLotteryS2C.RET_CODE value, ProtoBuf.ProtoReader source)
    {
        NetMsg.MsgIntegralLotteryS2C.RET_CODE result = default(NetMsg.MsgIntegralLotteryS2C.RET_CODE);

        int num = source.ReadInt32();
        if (num.Equals((int)0))
        {
            result = NetMsg.MsgIntegralLotteryS2C.RET_CODE.OK;
        }
        else if (num.Equals((int)1))
        {
            result = NetMsg.MsgIntegralLotteryS2C.RET_CODE.NOT_ENOUGH_INTEGRAL;
        }
        else if (num.Equals((int)2))
        {
            result = NetMsg.MsgIntegralLotteryS2C.RET_CODE.NOT_IN_EXCHANGE_TIME;
        }
        else if (num.Equals((int)3))
        {
            result = NetMsg.MsgIntegralLotteryS2C.RET_CODE.INVALID_MAP;
        }
        else
        {
            source.ThrowEnumException(typeof(NetMsg.MsgIntegralLotteryS2C.RET_CODE), num);
        }
        return result;
    }
    #endregion
    #region NetMsg.MsgLockGameC2S
    /// <summary>
    /// Type check as in the other writers, then at most one string field plus extension data.
    /// </summary>
    private static void Write(NetMsg.MsgLockGameC2S value, ProtoBuf.ProtoWriter dest)
    {
        if (((object)(value)).GetType() != typeof(NetMsg.MsgLockGameC2S)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgLockGameC2S), ((object)(value)).GetType());
        // passportName
        string val1 = value.passportName;
        // A null passportName is omitted, but an empty string is still sent, as 0A 00. Otherwise
        // tag (1<<3)|2 = 0x0A is followed by a length prefix and the UTF-8 bytes, so "ab" becomes
        // 0A 02 61 62.
        if (((object)(null)) != ((object)(val1)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(value), dest);
    }
    #endregion

}
