public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
    private static void Write(CppMsg.CppMsgItemAttrib obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted. An instance of a derived class makes
        // ThrowUnexpectedSubtype raise an exception, because nothing written below records which
        // derived type it was. A null obj fails here already, since GetType is called on it, so
        // callers must pass an instance.
        if(((object)(obj)).GetType() != typeof(global::CppMsg.CppMsgItemAttrib)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgItemAttrib), ((object)(obj)).GetType());
        // var takes its type from idItem, and the same local is reused for dwAttributeNum. Both
        // members must stay assignable to that type. The comparison and the cast treat the value
        // as uint.
        var field = obj.idItem;
        // A value of zero is skipped instead of written, so a reader sees the field as absent and
        // leaves the target member as it was. Example: idItem 0 and dwAttributeNum 5 produce only
        // the two bytes 0x10 0x05, which are the tag (2 << 3) | 0 and then the varint 5.
        if(field != default(uint))
        {
            // Field 1 with the Variant wire type gives the one-byte tag 0x08. The payload follows
            // as a base-128 varint, so values below 128 take one byte and the largest uint takes
            // five.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwAttributeNum;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        // The element list is written after both scalars, which keeps field numbers ascending in
        // the output; Read accepts the fields in any order.
        var list = obj.setItemAttrib;
        // A null list and an empty list both write nothing, so the two cannot be told apart after
        // a round trip.
        if(list != null)
        {
            // Each element gets its own field 3 header. Elements are not packed together, because
            // packing applies only to scalar types and these are length-delimited messages.
            foreach(global::CppMsg.CppMsgST_ITEMATTRIB snapshotValue30 in list)
            {
                // WireType.String marks a length-delimited payload. StartSubItem opens the
                // length-prefixed region, the nested Write fills in the element's fields, and
                // EndSubItem completes the length. The three calls must stay paired in this order,
                // or the length prefix and the bytes after it get out of step.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token30 = global::ProtoBuf.ProtoWriter.StartSubItem(snapshotValue30, writer);
                // Overload resolution on the static type CppMsgST_ITEMATTRIB picks that element
                // type's Write overload, not this one, so the element's own fields land inside the
                // sub-item opened above.
                Write(snapshotValue30, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token30, writer);
            }
        }
        // This comes last, after all known fields, so unknown fields that Read kept on this object
        // through AppendExtensionData are written out again and survive a read-then-write cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj from the reader's current message until ReadFieldHeader reports the end, and
    /// returns the instance that was filled; passing null requests a new instance. Fields may
    /// arrive in any order. A scalar field that appears twice keeps the later value, because each
    /// occurrence simply overwrites the member.
    /// </summary>
    private static global::CppMsg.CppMsgItemAttrib Read(global::CppMsg.CppMsgItemAttrib obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // A null obj is how nested reads start, as in the element reads below. A new instance is
        // created, registered with the reader, and then read by calling this method again with it,
        // which takes the non-null path.
        if(((object)(obj)) == null)
        {
            global::CppMsg.CppMsgItemAttrib snapshotValue31 = (global::CppMsg.CppMsgItemAttrib)new global::CppMsg.CppMsgItemAttrib();
            // The new instance is registered with the reader before any of its fields are read, so
            // it is already known to the reader while the recursive call reads its nested items.
            global::ProtoBuf.ProtoReader.NoteObject(snapshotValue31, reader);
            return Read(snapshotValue31, reader);
        }
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the current
        // sub-item when called inside one, and that ends the loop. Any positive value is a field
        // number whose header is already consumed, so each branch must read exactly that field's
        // payload, or the next header is read from the wrong position.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // One local serves every scalar branch. Each value is decoded as a varint and stored
            // as is, with no range check by this method.
            uint uintValue;
            if(fieldNumber == 1)
            {
                uintValue = (uint)(reader.ReadUInt32());
                // If field 1 is absent from the input, idItem keeps whatever value obj had before
                // the read.
                obj.idItem = uintValue;
            }
            else
            {
                if(fieldNumber == 2)
                {
                    uintValue = (uint)(reader.ReadUInt32());
                    obj.dwAttributeNum = uintValue;
                }
                else
                {
                    if(fieldNumber == 3)
                    {
                        // If obj already holds a list, that list is reused, so elements read here
                        // are appended after its existing entries instead of replacing them.
                        global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> snapshotValue32 = (global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB>)(obj.setItemAttrib);
                        // When obj has no list, a new one is created to receive the elements read
                        // in the loop below.
                        if(snapshotValue32 == null)
                        {
                            global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> newList32 = (global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB>)new global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB>();
                            snapshotValue32 = newList32;
                        }
                        // The current field number, 3 here, is captured so that the loop condition
                        // can recognise further headers carrying the same number.
                        int field32 = reader.FieldNumber;
                        // A do-while is used because the first element's header was already
                        // consumed by ReadFieldHeader in the outer loop. The body must read that
                        // element before it looks for another header.
                        do
                        {
                            global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> newList32 = snapshotValue32;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read sees ReadFieldHeader return 0 at the
                            // element's end. EndSubItem then returns the reader to the parent
                            // message. Dropping either call would let the element read run on into
                            // the parent's fields.
                            global::ProtoBuf.SubItemToken token32 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Casting null to the element type selects the CppMsgST_ITEMATTRIB
                            // overload of Read. The null argument follows the same pattern as the
                            // Read methods shown here, which create a new instance for a null obj.
                            global::CppMsg.CppMsgST_ITEMATTRIB newItem32 = Read((CppMsg.CppMsgST_ITEMATTRIB)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token32, reader);
                            // The element is added only after EndSubItem returns. If reading the
                            // element throws, the exception leaves the method before any partial
                            // element is added.
                            newList32.Add(newItem32);
                        }
                        // TryReadFieldHeader consumes the next header only when it carries
                        // field32, and otherwise leaves it for the outer loop. Example: the fields
                        // 3, 3, 2 in a row give two elements here, and then the outer loop reads
                        // field 2. A field 3 that appears later, after other fields, comes back
                        // through this branch again.
                        while (reader.TryReadFieldHeader(field32))
                        ;
                    }
                    else
                    {
                        // Any other field number is passed to AppendExtensionData, which hands its
                        // raw bytes to obj's extension storage instead of failing the read. The
                        // Write overload above sends those bytes back out at its end.
                        reader.AppendExtensionData(obj);
                    }
                }
            }
        }
        // On the null path, the recursive call's return value is passed straight up, so the caller
        // gets back the newly created instance.
        return obj;
    }
    /// <summary>
    /// Serializes CppMsgItemInfo as fields 1 to 33. There are 32 uint scalars, each skipped when
    /// zero, plus field 31, a repeated bytes field. The pairing of numbers and members here must
    /// match the branches of the Read overload below exactly, because nothing else in this code
    /// ties the two together.
    /// </summary>
    private static void Write(CppMsg.CppMsgItemInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The same exact-type rule as for CppMsgItemAttrib applies. A derived instance is rejected
        // before any byte is written, so nothing partial reaches the writer.
        if(((object)(obj)).GetType() != typeof(global::CppMsg.CppMsgItemInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgItemInfo), ((object)(obj)).GetType());
        // This one local is reused for all 32 scalar members below, so each of them must be
        // assignable to the type taken from idOwner.
        var field = obj.idOwner;
        if(field != default(uint))
        {
            // Field numbers 1 to 15 fit in a one-byte tag, which is 0x08 for idOwner. A value of
            // 300 then follows as the two-byte varint 0xAC 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.id;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwType;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        // Amounts are written as plain varints, so 1 takes one byte and 1000 takes two (0xE8
        // 0x07). usAmount and usAmountLimit are written independently, and no relation between
        // them is checked here.
        field = obj.usAmount;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.usAmountLimit;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucAction;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        // A zero ucStatus writes nothing at all, so on the wire it cannot be told apart from a
        // status that was never set.
        field = obj.ucStatus;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucPosition;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucGem1;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucGem2;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucMagic1;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucMagic2;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucMagic3;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.nData;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwLocked;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwWarGhostExp;
        if(field != default(uint))
        {
            // Field 16 is the first that needs a two-byte tag: (16 << 3) | 0 = 128, written as the
            // varint 0x80 0x01. Every field from here to 33 therefore costs one more byte per
            // present value than fields 1 to 15.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwGemAtkType;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwAvailabeTime;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucEudemonAttack1;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucEudemonAttack2;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucEudemonAttack3;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucEudemonAttack4;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucSpecialEffect;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucFlag;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucOperType;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.ucGem3;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwProgress;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.nExtraAddi;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.unActiveTime;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.dwGemAttr;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        // A null szBufs and an empty one both write nothing. An empty array inside the list is
        // still written, as a tag plus length 0, so it comes back as an element.
        var list = obj.szBufs;
        if(list != null)
        {
            foreach(byte[] snapshotValue37 in list)
            {
                // Each array gets its own field 31 entry with the String wire type. The tag (31 <<
                // 3) | 2 = 250 is written as the varint 0xFA 0x01, followed by the length and the
                // raw bytes, so a 3-byte array takes 2 + 1 + 3 = 6 bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes((byte[])snapshotValue37, writer);
            }
        }
        // Field 32 is written after the field 31 entries, so field numbers stay ascending across
        // the list as well.
        field = obj.dwTradeTime;
        if(field != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        field = obj.idSpiritGem;
        if(field != default(uint))
        {
            // Field 33, the highest number here, still needs only a two-byte tag. Tags stay at two
            // bytes for all field numbers up to 2047.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32((uint)field, writer);
        }
        // Unknown fields kept by Read are written after field 33, so they follow every known field
        // in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads CppMsgItemInfo with the same structure as the CppMsgItemAttrib reader: a null obj
    /// creates and registers a new instance, and the header loop runs until the end of the message
    /// or sub-item. Members whose fields are absent keep their current values.
    /// </summary>
    private static global::CppMsg.CppMsgItemInfo Read(global::CppMsg.CppMsgItemInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        if(((object)(obj)) == null)
        {
            global::CppMsg.CppMsgItemInfo snapshotValue38 = (global::CppMsg.CppMsgItemInfo)new global::CppMsg.CppMsgItemInfo();
            // The new instance is registered with the reader before its fields are read, in the
            // same order as in the CppMsgItemAttrib reader.
            global::ProtoBuf.ProtoReader.NoteObject(snapshotValue38, reader);
            return Read(snapshotValue38, reader);
        }
        // Each pass handles exactly one field header. A number that repeats, outside the field 31
        // run, simply overwrites the member again.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            uint uintValue;
            // The chain tests numbers in ascending order, so a header for field n passes n
            // comparisons before its branch runs. An unknown number passes all 33 tests before it
            // reaches the extension branch at the bottom.
            if(fieldNumber == 1)
            {
                uintValue = (uint)(reader.ReadUInt32());
                obj.idOwner = uintValue;
            }
            else
            {
                if(fieldNumber == 2)
                {
                    uintValue = (uint)(reader.ReadUInt32());
                    obj.id = uintValue;
                }
                else
                {
                    if(fieldNumber == 3)
                    {
                        uintValue = (uint)(reader.ReadUInt32());
                        obj.dwType = uintValue;
                    }
                    else
                    {
                        if(fieldNumber == 4)
                        {
                            uintValue = (uint)(reader.ReadUInt32());
                            obj.usAmount = uintValue;
                        }
                        else
                        {
                            if(fieldNumber == 5)
                            {
                                uintValue = (uint)(reader.ReadUInt32());
                                obj.usAmountLimit = uintValue;
                            }
                            else
                            {
                                if(fieldNumber == 6)
                                {
                                    uintValue = (uint)(reader.ReadUInt32());
                                    obj.ucAction = uintValue;
                                }
                                else
                                {
                                    if(fieldNumber == 7)
                                    {
                                        uintValue = (uint)(reader.ReadUInt32());
                                        obj.ucStatus = uintValue;
                                    }
                                    else
                                    {
                                        if(fieldNumber == 8)
                                        {
                                            uintValue = (uint)(reader.ReadUInt32());
                                            obj.ucPosition = uintValue;
                                        }
                                        else
                                        {
                                            if(fieldNumber == 9)
                                            {
                                                uintValue = (uint)(reader.ReadUInt32());
                                                obj.ucGem1 = uintValue;
                                            }
                                            else
                                            {
                                                if(fieldNumber == 10)
                                                {
                                                    uintValue = (uint)(reader.ReadUInt32());
                                                    obj.ucGem2 = uintValue;
                                                }
                                                else
                                                {
                                                    if(fieldNumber == 11)
                                                    {
                                                        uintValue = (uint)(reader.ReadUInt32());
                                                        obj.ucMagic1 = uintValue;
                                                    }
                                                    else
                                                    {
                                                        if(fieldNumber == 12)
                                                        {
                                                            uintValue = (uint)(reader.ReadUInt32());
                                                            obj.ucMagic2 = uintValue;
                                                        }
                                                        else
                                                        {
                                                            if(fieldNumber == 13)
                                                            {
                                                                uintValue = (uint)(reader.ReadUInt32());
                                                                obj.ucMagic3 = uintValue;
                                                            }
                                                            else
                                                            {
                                                                if(fieldNumber == 14)
                                                                {
                                                                    uintValue = (uint)(reader.ReadUInt32());
                                                                    obj.nData = uintValue;
                                                                }
                                                                else
                                                                {
                                                                    if(fieldNumber == 15)
                                                                    {
                                                                        uintValue = (uint)(reader.ReadUInt32());
                                                                        obj.dwLocked = uintValue;
                                                                    }
                                                                    else
                                                                    {
                                                                        if(fieldNumber == 16)
                                                                        {
                                                                            // Each branch assigns exactly one member. Adding a
                                                                            // field means adding a branch here and a matching
                                                                            // block in Write with the same number.
                                                                            uintValue = (uint)(reader.ReadUInt32());
                                                                            obj.dwWarGhostExp = uintValue;
                                                                        }
                                                                        else
                                                                        {
                                                                            if(fieldNumber == 17)
                                                                            {
                                                                                uintValue = (uint)(reader.ReadUInt32());
                                                                                obj.dwGemAtkType = uintValue;
                                                                            }
                                                                            else
                                                                            {
                                                                                if(fieldNumber == 18)
                                                                                {
                                                                                    uintValue = (uint)(reader.ReadUInt32());
                                                                                    obj.dwAvailabeTime = uintValue;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if(fieldNumber == 19)
                                                                                    {
                                                                                        uintValue = (uint)(reader.ReadUInt32());
                                                                                        obj.ucEudemonAttack1 = uintValue;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if(fieldNumber == 20)
                                                                                        {
                                                                                            uintValue = (uint)(reader.ReadUInt32());
                                                                                            obj.ucEudemonAttack2 = uintValue;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if(fieldNumber == 21)
                                                                                            {
                                                                                                uintValue = (uint)(reader.ReadUInt32());
                                                                                                obj.ucEudemonAttack3 = uintValue;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if(fieldNumber == 22)
                                                                                                {
                                                                                                    uintValue = (uint)(reader.ReadUInt32());
                                                                                                    obj.ucEudemonAttack4 = uintValue;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if(fieldNumber == 23)
                                                                                                    {
                                                                                                        uintValue = (uint)(reader.ReadUInt32());
                                                                                                        obj.ucSpecialEffect = uintValue;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if(fieldNumber == 24)
                                                                                                        {
                                                                                                            uintValue = (uint)(reader.ReadUInt32());
                                                                                                            obj.ucFlag = uintValue;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if(fieldNumber == 25)
                                                                                                            {
                                                                                                                uintValue = (uint)(reader.ReadUInt32());
                                                                                                                obj.ucOperType = uintValue;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if(fieldNumber == 26)
                                                                                                                {
                                                                                                                    uintValue = (uint)(reader.ReadUInt32());
                                                                                                                    obj.ucGem3 = uintValue;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if(fieldNumber == 27)
                                                                                                                    {
                                                                                                                        uintValue = (uint)(reader.ReadUInt32());
                                                                                                                        obj.dwProgress = uintValue;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if(fieldNumber == 28)
                                                                                                                        {
                                                                                                                            uintValue = (uint)(reader.ReadUInt32());
                                                                                                                            obj.nExtraAddi = uintValue;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if(fieldNumber == 29)
                                                                                                                            {
                                                                                                                                uintValue = (uint)(reader.ReadUInt32());
                                                                                                                                obj.unActiveTime = uintValue;
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if(fieldNumber == 30)
                                                                                                                                {
                                                                                                                                    uintValue = (uint)(reader.ReadUInt32());
                                                                                                                                    obj.dwGemAttr = uintValue;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    // Field 31 is the only repeated field in this
                                                                                                                                    // message. Its entries are collected into a list
                                                                                                                                    // instead of overwriting a single member.
                                                                                                                                    if(fieldNumber == 31)
                                                                                                                                    {
                                                                                                                                        // If obj already holds a szBufs list, it is reused,
                                                                                                                                        // so arrays read here are appended after the entries
                                                                                                                                        // it already contains.
                                                                                                                                        global::System.Collections.Generic.List<byte[]> snapshotValue39 = (global::System.Collections.Generic.List<byte[]>)(obj.szBufs);
                                                                                                                                        if(snapshotValue39 == null)
                                                                                                                                        {
                                                                                                                                            global::System.Collections.Generic.List<byte[]> newList39 = (global::System.Collections.Generic.List<byte[]>)new global::System.Collections.Generic.List<byte[]>();
                                                                                                                                            snapshotValue39 = newList39;
                                                                                                                                        }
                                                                                                                                        // The field number is captured so the loop condition
                                                                                                                                        // can take further field 31 entries that follow
                                                                                                                                        // directly.
                                                                                                                                        int field39 = reader.FieldNumber;
                                                                                                                                        do
                                                                                                                                        {
                                                                                                                                            // AppendBytes with null reads the length prefix and
                                                                                                                                            // returns a new array holding exactly that many
                                                                                                                                            // bytes; an entry of length 0 becomes an empty
                                                                                                                                            // array. Because no existing buffer is passed, each
                                                                                                                                            // field 31 occurrence becomes a separate list
                                                                                                                                            // element. Example: consecutive entries of lengths 2
                                                                                                                                            // and 0 add two elements, and the second one is
                                                                                                                                            // empty.
                                                                                                                                            snapshotValue39.Add(global::ProtoBuf.ProtoReader.AppendBytes((byte[])null, reader));
                                                                                                                                        }
                                                                                                                                        // Consecutive field 31 entries are all consumed
                                                                                                                                        // here. A field 31 entry that appears after another
                                                                                                                                        // field is handled when the outer loop reaches it
                                                                                                                                        // again.
                                                                                                                                        while (reader.TryReadFieldHeader(field39))
                                                                                                                                        ;
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if(fieldNumber == 32)
                                                                                                                                        {
                                                                                                                                            uintValue = (uint)(reader.ReadUInt32());
                                                                                                                                            // Field 32 is read independently of the field 31
                                                                                                                                            // entries, so its value may arrive before or after
                                                                                                                                            // them.
                                                                                                                                            obj.dwTradeTime = uintValue;
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            if(fieldNumber == 33)
                                                                                                                                            {
                                                                                                                                                uintValue = (uint)(reader.ReadUInt32());
                                                                                                                                                obj.idSpiritGem = uintValue;
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                // Numbers outside 1 to 33 are not rejected. Their
                                                                                                                                                // raw bytes go to obj's extension storage, and Write
                                                                                                                                                // emits them again after field 33.
                                                                                                                                                reader.AppendExtensionData(obj);
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // On the null path, the recursive call's return value is passed straight up, so the caller
        // gets back the newly created instance.
        return obj;
    }
}
