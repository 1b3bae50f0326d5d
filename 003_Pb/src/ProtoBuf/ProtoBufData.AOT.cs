/*
 * Serializes and deserializes several CppMsg message types through protobuf-net, using one static
 * Write and one static Read per type. Write checks that the object is exactly the declared type.
 * It then emits each non-zero or non-null member as a field header plus a varint or
 * length-delimited payload, and finishes with the object's extension data. Read loops over field
 * headers until the reader returns 0, creates the instance lazily, stores known field numbers into
 * members and keeps unknown ones as extension data. A member's field number and its signed or
 * unsigned encoding must match between a type's Write and Read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
    /// <summary>This class is intended for precompile scenarios</summary>
    public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a CppMsgBattleLevList_t from the reader, merging into obj when the caller supplies
        /// one. Fields 1–25 each map to one member: most are read as unsigned varints, but 19, 20,
        /// 22, 23 and 24 are read as signed. A member whose field is absent from the stream keeps
        /// whatever value it already had. The instance is created at the first field of any kind,
        /// or at the end if the message is empty, so the result is never null.
        /// </summary>
        private static global::CppMsg.CppMsgBattleLevList_t Read(global::CppMsg.CppMsgBattleLevList_t obj, ProtoBuf.ProtoReader reader)
        {
            // Holds the current field number. It is declared outside the loop so the while
            // condition can assign it and test it in one expression.
            int num;
            // ReadFieldHeader returns the next field number and returns 0 at the end of the
            // message, so the loop stops there. Fields may arrive in any order and the same number
            // may arrive more than once.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Scratch value for the unsigned fields. Every branch that uses it assigns it
                // fresh before storing it.
                uint num2;
                // Field 1 goes to btUserLevAdd. The chain of else-ifs tests field numbers in
                // ascending order, but each branch is independent of the field order on the wire.
                if (num == 1)
                {
                    // The instance is only built once a field actually arrives. A caller-supplied
                    // obj is reused, so the stream merges into it instead of replacing it.
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t = new global::CppMsg.CppMsgBattleLevList_t();
                        // Registers the new instance with the reader before any member is
                        // assigned. The reader can then associate this object with the message it
                        // is decoding.
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t, reader);
                        obj = cppMsgBattleLevList_t;
                    }
                    // Reads the varint payload as a 32-bit unsigned value. This matches how the
                    // Write methods in this class emit members of type uint.
                    num2 = reader.ReadUInt32();
                    // A plain assignment, so if field 1 appears twice the later value wins.
                    // Example: the values 3 and then 7 leave btUserLevAdd at 7.
                    obj.btUserLevAdd = num2;
                }
                else if (num == 2)
                {
                    // The same null check is repeated in every branch because any field number may
                    // be the first one in the stream.
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t2 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t2, reader);
                        obj = cppMsgBattleLevList_t2;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 2 is stored in btUserGodLev. This is separate from field 25, which
                    // fills btUserLev.
                    obj.btUserGodLev = num2;
                }
                else if (num == 3)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t3 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t3, reader);
                        obj = cppMsgBattleLevList_t3;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 3 is read the same way as fields 1 and 2.
                    obj.btUserGodLevAdd = num2;
                }
                else if (num == 4)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t4 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t4, reader);
                        obj = cppMsgBattleLevList_t4;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 4. These unsigned fields use the same read pattern throughout, so
                    // adding a new one means adding one branch of the same shape.
                    obj.btEquipQualityAdd = num2;
                }
                else if (num == 5)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t5 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t5, reader);
                        obj = cppMsgBattleLevList_t5;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 5 is stored into btEquipBestFit.
                    obj.btEquipBestFit = num2;
                }
                else if (num == 6)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t6 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t6, reader);
                        obj = cppMsgBattleLevList_t6;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 6 is stored into btEquipBestFitAdd.
                    obj.btEquipBestFitAdd = num2;
                }
                else if (num == 7)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t7 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t7, reader);
                        obj = cppMsgBattleLevList_t7;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 7 is stored into btEquipLowestPlus.
                    obj.btEquipLowestPlus = num2;
                }
                else if (num == 8)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t8 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t8, reader);
                        obj = cppMsgBattleLevList_t8;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 8 is stored into btEquipLowestPlusAdd.
                    obj.btEquipLowestPlusAdd = num2;
                }
                else if (num == 9)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t9 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t9, reader);
                        obj = cppMsgBattleLevList_t9;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 9 is stored into btEquipTotalSocket.
                    obj.btEquipTotalSocket = num2;
                }
                else if (num == 10)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t10 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t10, reader);
                        obj = cppMsgBattleLevList_t10;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 10 is stored into btEquipTotalSocketAdd.
                    obj.btEquipTotalSocketAdd = num2;
                }
                else if (num == 11)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t11 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t11, reader);
                        obj = cppMsgBattleLevList_t11;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 11 is stored into btBattleGem.
                    obj.btBattleGem = num2;
                }
                else if (num == 12)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t12 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t12, reader);
                        obj = cppMsgBattleLevList_t12;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 12 is stored into btBattleGemAdd.
                    obj.btBattleGemAdd = num2;
                }
                else if (num == 13)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t13 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t13, reader);
                        obj = cppMsgBattleLevList_t13;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 13 is stored into btAdvanceGem.
                    obj.btAdvanceGem = num2;
                }
                else if (num == 14)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t14 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t14, reader);
                        obj = cppMsgBattleLevList_t14;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 14 is stored into btAdvanceGemAdd.
                    obj.btAdvanceGemAdd = num2;
                }
                else if (num == 15)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t15 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t15, reader);
                        obj = cppMsgBattleLevList_t15;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 15 is the last number whose header fits in one byte: (15 << 3) | 0 =
                    // 120, which is below 128.
                    obj.btStarLevTrump = num2;
                }
                else if (num == 16)
                {
                    // From field 16 on, the header needs two varint bytes, because (16 << 3) | 0 =
                    // 128. That costs one extra byte per field but does not change how the branch
                    // reads the value.
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t16 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t16, reader);
                        obj = cppMsgBattleLevList_t16;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 16 is stored into btStarLevTrumpAdd.
                    obj.btStarLevTrumpAdd = num2;
                }
                else if (num == 17)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t17 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t17, reader);
                        obj = cppMsgBattleLevList_t17;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 17 is stored into btBattleLevTrump.
                    obj.btBattleLevTrump = num2;
                }
                else if (num == 18)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t18 = new global::CppMsg.CppMsgBattleLevList_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t18, reader);
                        obj = cppMsgBattleLevList_t18;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 18 is stored into btBattleLevTrumpAdd.
                    obj.btBattleLevTrumpAdd = num2;
                }
                else
                {
                    // Scratch value for the fields read as signed 32-bit integers. It sits inside
                    // this else branch because only fields 19 and above use it.
                    int num3;
                    // Field 19 is the first signed field. Its encoding must match the writer's, or
                    // a negative value written as int32 would come back here as a large unsigned
                    // number.
                    if (num == 19)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t19 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t19, reader);
                            obj = cppMsgBattleLevList_t19;
                        }
                        // ReadInt32 reads the varint as a signed 32-bit value, so a value written
                        // as -1 comes back as -1.
                        num3 = reader.ReadInt32();
                        obj.sKernelStarLev = num3;
                    }
                    else if (num == 20)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t20 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t20, reader);
                            obj = cppMsgBattleLevList_t20;
                        }
                        num3 = reader.ReadInt32();
                        // Field 20 is read as signed, the same as field 19.
                        obj.sBattleLevKernelAdd = num3;
                    }
                    else if (num == 21)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t21 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t21, reader);
                            obj = cppMsgBattleLevList_t21;
                        }
                        // Field 21 returns to unsigned reading in the middle of the signed group.
                        // Each field's type has to be kept individually when this code is changed.
                        num2 = reader.ReadUInt32();
                        obj.btSacredTitleOffer = num2;
                    }
                    else if (num == 22)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t22 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t22, reader);
                            obj = cppMsgBattleLevList_t22;
                        }
                        num3 = reader.ReadInt32();
                        // Field 22 is stored into nExtraAdd as a signed value.
                        obj.nExtraAdd = num3;
                    }
                    else if (num == 23)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t23 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t23, reader);
                            obj = cppMsgBattleLevList_t23;
                        }
                        num3 = reader.ReadInt32();
                        // Field 23 is stored into sTalent as a signed value.
                        obj.sTalent = num3;
                    }
                    else if (num == 24)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t24 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t24, reader);
                            obj = cppMsgBattleLevList_t24;
                        }
                        num3 = reader.ReadInt32();
                        // Field 24 is stored into sOther as a signed value.
                        obj.sOther = num3;
                    }
                    else if (num == 25)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t25 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t25, reader);
                            obj = cppMsgBattleLevList_t25;
                        }
                        num2 = reader.ReadUInt32();
                        // Field 25 is read as unsigned into btUserLev. It is the highest field
                        // number this method recognises.
                        obj.btUserLev = num2;
                    }
                    else
                    {
                        // Any field number other than 1–25 lands here, including numbers added by
                        // a newer sender.
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t26 = new global::CppMsg.CppMsgBattleLevList_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t26, reader);
                            obj = cppMsgBattleLevList_t26;
                        }
                        // Stores the unrecognised field in obj's extension data, which is why obj
                        // must exist first. A Write that calls ProtoWriter.AppendExtensionData can
                        // then emit it again, so unknown fields survive a read-write round trip.
                        reader.AppendExtensionData(obj);
                    }
                }
            }
            // Reached when the stream had no fields at all and no instance was passed in. An empty
            // message still yields a fresh instance with default members.
            if (obj == null)
            {
                global::CppMsg.CppMsgBattleLevList_t cppMsgBattleLevList_t27 = new global::CppMsg.CppMsgBattleLevList_t();
                ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevList_t27, reader);
                obj = cppMsgBattleLevList_t27;
            }
            // Returns either the caller's object, updated in place, or the newly created one.
            return obj;
        }

        /// <summary>
        /// Writes a CppMsgBattleLevListEx_t as fields 1–13 in ascending order, then its extension
        /// data. Any member equal to 0 is left out entirely. As a result, Read on a fresh instance
        /// reproduces the default, but Read merging into an existing object leaves that member's
        /// prior value unchanged.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgBattleLevListEx_t obj, ProtoWriter writer)
        {
            // Compares the exact runtime type. Passing a subclass throws through
            // ThrowUnexpectedSubtype rather than silently writing only the base members.
            if (obj.GetType() != typeof(global::CppMsg.CppMsgBattleLevListEx_t))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgBattleLevListEx_t), obj.GetType());
            }
            // Each member is copied into a local once and used for both the zero test and the
            // write.
            uint btTotemOffer = obj.btTotemOffer;
            // Skips zero values. A btTotemOffer of 0 produces no bytes at all, not even a field
            // header.
            if (btTotemOffer != 0U)
            {
                // The header packs the field number and wire type into a varint: (1 << 3) | 0
                // gives the single byte 8 for field 1 with the Variant wire type.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Writes the value as a base-128 varint. For example, 300 takes two bytes and any
                // value of 2^28 or more takes five.
                ProtoWriter.WriteUInt32(btTotemOffer, writer);
            }
            uint btTotemEmoneyAddOffer = obj.btTotemEmoneyAddOffer;
            if (btTotemEmoneyAddOffer != 0U)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(btTotemEmoneyAddOffer, writer);
            }
            uint btNobilityRank = obj.btNobilityRank;
            if (btNobilityRank != 0U)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(btNobilityRank, writer);
            }
            uint btNobilityOffer = obj.btNobilityOffer;
            if (btNobilityOffer != 0U)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(btNobilityOffer, writer);
            }
            uint btMgcXPOffer = obj.btMgcXPOffer;
            if (btMgcXPOffer != 0U)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(btMgcXPOffer, writer);
            }
            // nTemp is signed. A negative int32 is written sign-extended, so -1 costs ten payload
            // bytes, while small positive values cost one.
            int nTemp = obj.nTemp;
            if (nTemp != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                // Written with WriteInt32, so the Read for this type must use ReadInt32 for field
                // 6.
                ProtoWriter.WriteInt32(nTemp, writer);
            }
            // usMgcFieldOffer is an int and is written as signed. Field 7 on the read side must
            // keep using ReadInt32.
            int usMgcFieldOffer = obj.usMgcFieldOffer;
            if (usMgcFieldOffer != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(usMgcFieldOffer, writer);
            }
            // Field 8 is unsigned again, between two groups of signed fields.
            uint btCastleOffer = obj.btCastleOffer;
            if (btCastleOffer != 0U)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(btCastleOffer, writer);
            }
            // Fields 9, 10 and 11 are all signed and are written with WriteInt32.
            int usSynOffer = obj.usSynOffer;
            if (usSynOffer != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(usSynOffer, writer);
            }
            int usSynWarChronosphereOffer = obj.usSynWarChronosphereOffer;
            if (usSynWarChronosphereOffer != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(usSynWarChronosphereOffer, writer);
            }
            int sSynWarCrazyOffer = obj.sSynWarCrazyOffer;
            if (sSynWarCrazyOffer != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sSynWarCrazyOffer, writer);
            }
            // Field 12 is unsigned, like field 8.
            uint btSynAltarOffer = obj.btSynAltarOffer;
            if (btSynAltarOffer != 0U)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(btSynAltarOffer, writer);
            }
            // usSynRank is the last known field. Its header is (13 << 3) | 0 = 104, which still
            // fits in one byte.
            uint usSynRank = obj.usSynRank;
            if (usSynRank != 0U)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usSynRank, writer);
            }
            // Runs after every known field, so unknown fields captured by an earlier Read are
            // re-emitted at the end of the message.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a CppMsgBattleLevListEx_t using the same field numbers and signedness as the Write
        /// above: 1–5, 8, 12 and 13 are unsigned, and 6, 7, 9, 10 and 11 are signed. It follows the
        /// same lazy-creation, merge and extension-data rules as the first Read in this class.
        /// </summary>
        private static global::CppMsg.CppMsgBattleLevListEx_t Read(global::CppMsg.CppMsgBattleLevListEx_t obj, ProtoReader reader)
        {
            int num;
            // A return value of 0 from ReadFieldHeader marks the end of this message.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                uint num2;
                if (num == 1)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t = new global::CppMsg.CppMsgBattleLevListEx_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t, reader);
                        obj = cppMsgBattleLevListEx_t;
                    }
                    // Matches WriteUInt32 for field 1. A repeated field 1 overwrites the earlier
                    // value.
                    num2 = reader.ReadUInt32();
                    obj.btTotemOffer = num2;
                }
                else if (num == 2)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t2 = new global::CppMsg.CppMsgBattleLevListEx_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t2, reader);
                        obj = cppMsgBattleLevListEx_t2;
                    }
                    num2 = reader.ReadUInt32();
                    obj.btTotemEmoneyAddOffer = num2;
                }
                else if (num == 3)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t3 = new global::CppMsg.CppMsgBattleLevListEx_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t3, reader);
                        obj = cppMsgBattleLevListEx_t3;
                    }
                    num2 = reader.ReadUInt32();
                    obj.btNobilityRank = num2;
                }
                else if (num == 4)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t4 = new global::CppMsg.CppMsgBattleLevListEx_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t4, reader);
                        obj = cppMsgBattleLevListEx_t4;
                    }
                    num2 = reader.ReadUInt32();
                    obj.btNobilityOffer = num2;
                }
                else if (num == 5)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t5 = new global::CppMsg.CppMsgBattleLevListEx_t();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t5, reader);
                        obj = cppMsgBattleLevListEx_t5;
                    }
                    num2 = reader.ReadUInt32();
                    obj.btMgcXPOffer = num2;
                }
                else
                {
                    // Fields from 6 on are handled inside this else, where the signed scratch
                    // value is declared.
                    int num3;
                    if (num == 6)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t6 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t6, reader);
                            obj = cppMsgBattleLevListEx_t6;
                        }
                        // Field 6 is signed here because Write emits nTemp with WriteInt32.
                        num3 = reader.ReadInt32();
                        obj.nTemp = num3;
                    }
                    else if (num == 7)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t7 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t7, reader);
                            obj = cppMsgBattleLevListEx_t7;
                        }
                        num3 = reader.ReadInt32();
                        // Field 7 is stored into the int member usMgcFieldOffer, consistent with
                        // how it is written.
                        obj.usMgcFieldOffer = num3;
                    }
                    else if (num == 8)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t8 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t8, reader);
                            obj = cppMsgBattleLevListEx_t8;
                        }
                        // Field 8 is read unsigned, mirroring WriteUInt32 for btCastleOffer.
                        num2 = reader.ReadUInt32();
                        obj.btCastleOffer = num2;
                    }
                    else if (num == 9)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t9 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t9, reader);
                            obj = cppMsgBattleLevListEx_t9;
                        }
                        num3 = reader.ReadInt32();
                        // Fields 9 to 11 are read as signed, mirroring their Write calls.
                        obj.usSynOffer = num3;
                    }
                    else if (num == 10)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t10 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t10, reader);
                            obj = cppMsgBattleLevListEx_t10;
                        }
                        num3 = reader.ReadInt32();
                        obj.usSynWarChronosphereOffer = num3;
                    }
                    else if (num == 11)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t11 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t11, reader);
                            obj = cppMsgBattleLevListEx_t11;
                        }
                        num3 = reader.ReadInt32();
                        obj.sSynWarCrazyOffer = num3;
                    }
                    else if (num == 12)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t12 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t12, reader);
                            obj = cppMsgBattleLevListEx_t12;
                        }
                        num2 = reader.ReadUInt32();
                        // Field 12 is read unsigned into btSynAltarOffer.
                        obj.btSynAltarOffer = num2;
                    }
                    else if (num == 13)
                    {
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t13 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t13, reader);
                            obj = cppMsgBattleLevListEx_t13;
                        }
                        num2 = reader.ReadUInt32();
                        // Field 13 is the last known number for this type.
                        obj.usSynRank = num2;
                    }
                    else
                    {
                        // Field numbers above 13, or any number not handled above, fall through to
                        // this branch.
                        if (obj == null)
                        {
                            global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t14 = new global::CppMsg.CppMsgBattleLevListEx_t();
                            ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t14, reader);
                            obj = cppMsgBattleLevListEx_t14;
                        }
                        // Keeps the unknown field with the object so the Write above can append it
                        // again.
                        reader.AppendExtensionData(obj);
                    }
                }
            }
            // An empty stream with no caller object still produces an instance, so callers never
            // get null.
            if (obj == null)
            {
                global::CppMsg.CppMsgBattleLevListEx_t cppMsgBattleLevListEx_t15 = new global::CppMsg.CppMsgBattleLevListEx_t();
                ProtoBuf.ProtoReader.NoteObject(cppMsgBattleLevListEx_t15, reader);
                obj = cppMsgBattleLevListEx_t15;
            }
            // The caller's object is updated in place when one is passed in.
            return obj;
        }

        /// <summary>
        /// Writes a CppMsgConnect as nine fields. Fields 1–7 and 9 are unsigned varints; field 8 is
        /// a length-delimited byte array that is written whenever it is non-null. Zero-valued
        /// integers are omitted, and extension data follows the known fields.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgConnect obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::CppMsg.CppMsgConnect))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgConnect), obj.GetType());
            }
            // dwData is field 1. It is written only when it is non-zero, like every integer member
            // here.
            uint dwData = obj.dwData;
            if (dwData != 0U)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwData, writer);
            }
            uint dwPlayerId = obj.dwPlayerId;
            if (dwPlayerId != 0U)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwPlayerId, writer);
            }
            uint idMainPlayer = obj.idMainPlayer;
            if (idMainPlayer != 0U)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idMainPlayer, writer);
            }
            // dwIP is written as a varint, so its size depends on its value: anything at or above
            // 2^28 takes five bytes.
            uint dwIP = obj.dwIP;
            if (dwIP != 0U)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwIP, writer);
            }
            uint dwCheckVal = obj.dwCheckVal;
            if (dwCheckVal != 0U)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwCheckVal, writer);
            }
            uint dwErrorCheck = obj.dwErrorCheck;
            if (dwErrorCheck != 0U)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwErrorCheck, writer);
            }
            // ucType is a uint and is written as field 7 with WriteUInt32.
            uint ucType = obj.ucType;
            if (ucType != 0U)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucType, writer);
            }
            // The byte array is tested for null, not for length. An empty array is still written,
            // as a header followed by a length of 0, which is two bytes in total.
            byte[] szInfo = obj.szInfo;
            if (szInfo != null)
            {
                // WireType.String marks a length-delimited payload. The header byte is (8 << 3) |
                // 2 = 66.
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                // Writes the array's length as a varint followed by its bytes.
                ProtoWriter.WriteBytes(szInfo, writer);
            }
            // idAccount comes after the byte field. The order of the Write calls sets the order on
            // the wire, but Read accepts the fields in any order.
            uint idAccount = obj.idAccount;
            if (idAccount != 0U)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idAccount, writer);
            }
            // Re-emits any unknown fields that a previous Read stored on this object.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a CppMsgConnect, the mirror of the Write above. Fields 1–7 and 9 are read as
        /// unsigned integers; field 8 is read as bytes into szInfo. Unknown fields go to extension
        /// data, and the instance is created lazily and is never null on return.
        /// </summary>
        private static global::CppMsg.CppMsgConnect Read(global::CppMsg.CppMsgConnect obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                uint num2;
                if (num == 1)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect, reader);
                        obj = cppMsgConnect;
                    }
                    num2 = reader.ReadUInt32();
                    obj.dwData = num2;
                }
                else if (num == 2)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect2 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect2, reader);
                        obj = cppMsgConnect2;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 2 is stored into dwPlayerId. A later field 2 overwrites it.
                    obj.dwPlayerId = num2;
                }
                else if (num == 3)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect3 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect3, reader);
                        obj = cppMsgConnect3;
                    }
                    num2 = reader.ReadUInt32();
                    obj.idMainPlayer = num2;
                }
                else if (num == 4)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect4 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect4, reader);
                        obj = cppMsgConnect4;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 4 is read as a full 32-bit unsigned value into dwIP.
                    obj.dwIP = num2;
                }
                else if (num == 5)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect5 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect5, reader);
                        obj = cppMsgConnect5;
                    }
                    num2 = reader.ReadUInt32();
                    obj.dwCheckVal = num2;
                }
                else if (num == 6)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect6 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect6, reader);
                        obj = cppMsgConnect6;
                    }
                    num2 = reader.ReadUInt32();
                    obj.dwErrorCheck = num2;
                }
                else if (num == 7)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect7 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect7, reader);
                        obj = cppMsgConnect7;
                    }
                    num2 = reader.ReadUInt32();
                    // ucType is read with ReadUInt32, the same as it is written.
                    obj.ucType = num2;
                }
                else if (num == 8)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect8 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect8, reader);
                        obj = cppMsgConnect8;
                    }
                    // Passes the current szInfo into AppendBytes, which reads the length-prefixed
                    // payload. Because the current array is passed in, a merge or a repeated field
                    // 8 can build on the existing bytes instead of discarding them.
                    byte[] array = ProtoBuf.ProtoReader.AppendBytes(obj.szInfo, reader);
                    // szInfo is only replaced when AppendBytes returns an array, so a null result
                    // leaves the existing value untouched.
                    if (array != null)
                    {
                        obj.szInfo = array;
                    }
                }
                else if (num == 9)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect9 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect9, reader);
                        obj = cppMsgConnect9;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 9 is read last only in the order of this branch chain; it can arrive
                    // anywhere in the stream.
                    obj.idAccount = num2;
                }
                else
                {
                    // Unknown field numbers for CppMsgConnect land here.
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgConnect cppMsgConnect10 = new global::CppMsg.CppMsgConnect();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgConnect10, reader);
                        obj = cppMsgConnect10;
                    }
                    // obj was guaranteed non-null just above, which extension data storage needs.
                    reader.AppendExtensionData(obj);
                }
            }
            // An empty CppMsgConnect message still returns a new default instance.
            if (obj == null)
            {
                global::CppMsg.CppMsgConnect cppMsgConnect11 = new global::CppMsg.CppMsgConnect();
                ProtoBuf.ProtoReader.NoteObject(cppMsgConnect11, reader);
                obj = cppMsgConnect11;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CppMsgContactPerson as three unsigned varints (fields 1–3) and a byte array
        /// (field 4), then its extension data. Zero integers and a null szBuf are skipped.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgContactPerson obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::CppMsg.CppMsgContactPerson))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgContactPerson), obj.GetType());
            }
            // isUser is a uint, so any non-zero value is written, not only 1.
            uint isUser = obj.isUser;
            if (isUser != 0U)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(isUser, writer);
            }
            uint usType = obj.usType;
            if (usType != 0U)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usType, writer);
            }
            uint ucBox = obj.ucBox;
            if (ucBox != 0U)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucBox, writer);
            }
            // A null szBuf writes nothing. A zero-length array is still written as an empty
            // length-delimited field.
            byte[] szBuf = obj.szBuf;
            if (szBuf != null)
            {
                // Field 4 uses WireType.String because the payload carries its own length prefix.
                // The header byte is (4 << 3) | 2 = 34.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteBytes(szBuf, writer);
            }
            // Unknown fields read earlier are appended after szBuf.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a CppMsgContactPerson, mapping fields 1–3 to unsigned members and field 4 to
        /// szBuf. It follows the same lazy creation, merge and extension-data handling as the other
        /// Read methods in this class.
        /// </summary>
        private static global::CppMsg.CppMsgContactPerson Read(global::CppMsg.CppMsgContactPerson obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                uint num2;
                if (num == 1)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgContactPerson cppMsgContactPerson = new global::CppMsg.CppMsgContactPerson();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgContactPerson, reader);
                        obj = cppMsgContactPerson;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 1 is stored into isUser. A repeated field 1 overwrites the earlier
                    // value.
                    obj.isUser = num2;
                }
                else if (num == 2)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgContactPerson cppMsgContactPerson2 = new global::CppMsg.CppMsgContactPerson();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgContactPerson2, reader);
                        obj = cppMsgContactPerson2;
                    }
                    num2 = reader.ReadUInt32();
                    obj.usType = num2;
                }
                else if (num == 3)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgContactPerson cppMsgContactPerson3 = new global::CppMsg.CppMsgContactPerson();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgContactPerson3, reader);
                        obj = cppMsgContactPerson3;
                    }
                    num2 = reader.ReadUInt32();
                    // Field 3 is stored into ucBox.
                    obj.ucBox = num2;
                }
                else if (num == 4)
                {
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgContactPerson cppMsgContactPerson4 = new global::CppMsg.CppMsgContactPerson();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgContactPerson4, reader);
                        obj = cppMsgContactPerson4;
                    }
                    // The current szBuf is handed to AppendBytes so incoming bytes can build on
                    // what the object already holds.
                    byte[] array = ProtoBuf.ProtoReader.AppendBytes(obj.szBuf, reader);
                    if (array != null)
                    {
                        // The assignment is skipped when AppendBytes returns null, so szBuf keeps
                        // its previous value.
                        obj.szBuf = array;
                    }
                }
                else
                {
                    // Any field number other than 1–4 is kept as extension data.
                    if (obj == null)
                    {
                        global::CppMsg.CppMsgContactPerson cppMsgContactPerson5 = new global::CppMsg.CppMsgContactPerson();
                        ProtoBuf.ProtoReader.NoteObject(cppMsgContactPerson5, reader);
                        obj = cppMsgContactPerson5;
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            // Ensures that a message with no fields still yields an object.
            if (obj == null)
            {
                global::CppMsg.CppMsgContactPerson cppMsgContactPerson6 = new global::CppMsg.CppMsgContactPerson();
                ProtoBuf.ProtoReader.NoteObject(cppMsgContactPerson6, reader);
                obj = cppMsgContactPerson6;
            }
            // Returns the filled instance, which is the same object as the caller's obj when one
            // was supplied.
            return obj;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
