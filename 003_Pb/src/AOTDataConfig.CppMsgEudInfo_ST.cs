public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes each known member of obj into dest as a protobuf field, in ascending field-number
    /// order from 1 to 47, and then appends any extension data obj carries. Each integer member is
    /// written only when it is non-zero, and szName is written only when it is non-null, so an
    /// instance with all defaults produces nothing but its extension data. The field numbers and
    /// wire types here must match the cases in Read below. If one side changes alone, the other
    /// side either stores the value in a different member or passes it to extension data.
    /// </summary>
    private static void Write(CppMsg.CppMsgEudInfo_ST obj, ProtoBuf.ProtoWriter dest)
    {
        // The type match is exact, so an instance of any type derived from CppMsgEudInfo_ST is
        // rejected through ThrowUnexpectedSubtype rather than written as its base. A null obj
        // fails here with a NullReferenceException from GetType, before anything reaches dest.
        if (obj.GetType() != typeof(CppMsg.CppMsgEudInfo_ST)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgEudInfo_ST), obj.GetType());
        // Overflow checking is switched off for the whole body. The statements below only copy
        // members and call the writer, so this setting matters only for arithmetic added inside
        // the block.
        unchecked
        {
            // Worked example: idItem = 300 is written as the header byte 0x08, which is (1 << 3) |
            // 0 for field 1 with the Variant wire type, followed by the varint bytes 0xAC 0x02.
            uint num = obj.idItem;
            // A zero is skipped, so on the wire it looks the same as a field that was never set. A
            // fresh object in Read also starts at 0, so both give the same result. When Read
            // merges into an existing object, however, a zero sent this way cannot overwrite a
            // non-zero value already stored there.
            if (num != 0U)
            {
                // For field numbers 1 to 15, the header (number << 3 | wire type) fits in one
                // varint byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
            }
            uint num2 = obj.idItemType;
            if (num2 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
            }
            // Fields 3 to 12 follow the same pattern: read the member, skip it if it is zero,
            // otherwise write a Variant header and then the value with WriteUInt32.
            uint num3 = obj.usPhyAtkMin;
            if (num3 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
            }
            uint num4 = obj.usPhyAtkMax;
            if (num4 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num4, dest);
            }
            uint num5 = obj.usMgcAtkMin;
            if (num5 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num5, dest);
            }
            uint num6 = obj.usMgcAtkMax;
            if (num6 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num6, dest);
            }
            uint num7 = obj.usPhyDef;
            if (num7 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num7, dest);
            }
            uint num8 = obj.usMgcDef;
            if (num8 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num8, dest);
            }
            // dwLife and dwMaxLife are written independently and exactly as stored. Nothing here
            // compares them or limits one by the other.
            uint num9 = obj.dwLife;
            if (num9 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num9, dest);
            }
            uint num10 = obj.dwMaxLife;
            if (num10 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num10, dest);
            }
            uint num11 = obj.usFidelity;
            if (num11 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num11, dest);
            }
            // WriteUInt32 writes the full 32-bit value, so a value in ucRebornTimes or any other
            // member with this prefix is not narrowed when it is serialized.
            uint num12 = obj.ucRebornTimes;
            if (num12 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num12, dest);
            }
            // i64Exp is a signed long written as a plain Variant rather than zigzag-encoded. A
            // positive value such as 1000 takes two bytes (0xE8 0x07), but any negative value is
            // sign-extended to ten bytes; for example, -1 becomes nine 0xFF bytes followed by
            // 0x01.
            long num13 = obj.i64Exp;
            if (num13 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num13, dest);
            }
            // ucExpType resumes the unsigned pattern at field 14, directly after the single long
            // field 13.
            uint num14 = obj.ucExpType;
            if (num14 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num14, dest);
            }
            uint num15 = obj.ucLevel;
            if (num15 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num15, dest);
            }
            // From field 16 onward, the header needs two bytes. For example, (16 << 3) | 0 = 128
            // is written as 0x80 0x01, so each non-zero member from here adds at least three
            // bytes.
            uint num16 = obj.ucFlag;
            if (num16 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num16, dest);
            }
            uint num17 = obj.ucRebornAble;
            if (num17 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num17, dest);
            }
            uint num18 = obj.usLuck;
            if (num18 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num18, dest);
            }
            uint num19 = obj.ucDamageType;
            if (num19 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num19, dest);
            }
            // The five members ucTalent1 to ucTalent5 occupy consecutive fields 20 to 24 in the
            // order of their numeric suffix.
            uint num20 = obj.ucTalent1;
            if (num20 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num20, dest);
            }
            uint num21 = obj.ucTalent2;
            if (num21 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num21, dest);
            }
            uint num22 = obj.ucTalent3;
            if (num22 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num22, dest);
            }
            uint num23 = obj.ucTalent4;
            if (num23 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num23, dest);
            }
            uint num24 = obj.ucTalent5;
            if (num24 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num24, dest);
            }
            uint num25 = obj.usInitLife;
            if (num25 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num25, dest);
            }
            uint num26 = obj.usInitDef;
            if (num26 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num26, dest);
            }
            uint num27 = obj.usInitPhy;
            if (num27 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num27, dest);
            }
            uint num28 = obj.usInitMgc;
            if (num28 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num28, dest);
            }
            // dwCardId is handled like every other unsigned member: it is skipped when it is 0, so
            // a 0 cannot be told apart from an absent card id after reading.
            uint num29 = obj.dwCardId;
            if (num29 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num29, dest);
            }
            uint num30 = obj.dwStarLev;
            if (num30 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num30, dest);
            }
            uint num31 = obj.dwHatchRemainTime;
            if (num31 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num31, dest);
            }
            uint num32 = obj.usRebornTimesAdd;
            if (num32 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num32, dest);
            }
            uint num33 = obj.usCinnabar;
            if (num33 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num33, dest);
            }
            // dwSpecialFlag (field 34) and m_dwSpecialFlag2 (field 46) are separate fields. Each
            // is written whole as an unsigned varint, with no bit manipulation in this method.
            uint num34 = obj.dwSpecialFlag;
            if (num34 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num34, dest);
            }
            uint num35 = obj.ucGodExpType;
            if (num35 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num35, dest);
            }
            uint num36 = obj.ucGod;
            if (num36 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num36, dest);
            }
            uint num37 = obj.ucGodLev;
            if (num37 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num37, dest);
            }
            // i64GodStrength is the second long member. It follows the same unzigzagged Variant
            // encoding as field 13, so a negative value also costs ten bytes here.
            long num38 = obj.i64GodStrength;
            if (num38 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num38, dest);
            }
            // Fields 39 to 44 are unsigned varints again, each skipped when it is 0.
            uint num39 = obj.dwMajorAttr;
            if (num39 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num39, dest);
            }
            uint num40 = obj.ucMinorAttr1;
            if (num40 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num40, dest);
            }
            uint num41 = obj.ucMinorAttr2;
            if (num41 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num41, dest);
            }
            uint num42 = obj.ucPanacea;
            if (num42 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num42, dest);
            }
            uint num43 = obj.usGodStep;
            if (num43 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num43, dest);
            }
            uint num44 = obj.usBeastSoul;
            if (num44 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num44, dest);
            }
            // szName is the only length-delimited field. Its header for field 45 is (45 << 3) | 2
            // = 362, written as 0xEA 0x02. A 3-byte name is therefore sent as 0xEA 0x02 0x03
            // followed by its three bytes as they stand, with no text encoding applied.
            byte[] array = obj.szName;
            // Only null is skipped. An empty array is still written, as the header followed by a
            // length of 0, and Read turns that back into a non-null empty array.
            if (array != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(array, dest);
            }
            // m_dwSpecialFlag2 comes after the byte field only because its number is 46. Read
            // dispatches on field numbers, so the write order does not affect which member
            // receives a value.
            uint num45 = obj.m_dwSpecialFlag2;
            if (num45 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num45, dest);
            }
            uint num46 = obj.dwLook;
            if (num46 != 0U)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(num46, dest);
            }
            // Extension data is written last. It contains the raw fields that Read passed to
            // extension data because their numbers matched no case, so such fields survive a read
            // followed by a write.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
    /// <summary>
    /// Reads fields from source into obj and returns the result. When obj is null, a new instance
    /// is created the first time a field arrives or when the input ends, so the return value is
    /// never null. A non-null obj is updated in place: members whose fields are absent keep their
    /// current values. Fields may arrive in any order. If a number repeats, the last value wins for
    /// integer members, while for szName the bytes are concatenated.
    /// </summary>
    private static CppMsg.CppMsgEudInfo_ST Read(CppMsg.CppMsgEudInfo_ST obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the number of the next field and sets the reader up to read that
        // field's value. It returns 0 at the end of the message, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Each case reads exactly one value for its field before continuing. If a case skipped
            // reading the value, the next ReadFieldHeader would start inside the unread bytes and
            // misinterpret them as a header.
            switch (num)
            {
                case 1:
                    {
                        // The object is created only when the first field arrives. NoteObject
                        // registers the new instance with the reader before any member is set on
                        // it. The same guarded block is repeated in every case because any field
                        // number can be the first one in the stream.
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // ReadUInt32 decodes the varint written by WriteUInt32. For example, the
                        // bytes 0xAC 0x02 read back as 300 for idItem.
                        uint num2 = source.ReadUInt32();
                        obj.idItem = num2;
                        // continue goes straight back to ReadFieldHeader. This skips the
                        // extension-data step at the bottom of the loop, which is only for numbers
                        // that match no case.
                        continue;
                    }
                case 2:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.idItemType = num2;
                        continue;
                    }
                case 3:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usPhyAtkMin = num2;
                        continue;
                    }
                case 4:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usPhyAtkMax = num2;
                        continue;
                    }
                case 5:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usMgcAtkMin = num2;
                        continue;
                    }
                case 6:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usMgcAtkMax = num2;
                        continue;
                    }
                case 7:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usPhyDef = num2;
                        continue;
                    }
                case 8:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usMgcDef = num2;
                        continue;
                    }
                case 9:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // dwLife and dwMaxLife (case 10) are stored as read, with no check that
                        // one is within the other.
                        obj.dwLife = num2;
                        continue;
                    }
                case 10:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.dwMaxLife = num2;
                        continue;
                    }
                case 11:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usFidelity = num2;
                        continue;
                    }
                case 12:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucRebornTimes = num2;
                        continue;
                    }
                case 13:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // ReadInt64 undoes the unzigzagged encoding from Write, so the ten-byte
                        // form of -1 is read back as -1 into i64Exp.
                        long num3 = source.ReadInt64();
                        obj.i64Exp = num3;
                        continue;
                    }
                case 14:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucExpType = num2;
                        continue;
                    }
                case 15:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucLevel = num2;
                        continue;
                    }
                case 16:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // ucFlag receives the whole 32-bit value read. No mask or range is applied
                        // here, even though some prefixes on these member names suggest narrower
                        // types.
                        obj.ucFlag = num2;
                        continue;
                    }
                case 17:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucRebornAble = num2;
                        continue;
                    }
                case 18:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usLuck = num2;
                        continue;
                    }
                case 19:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucDamageType = num2;
                        continue;
                    }
                case 20:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // Cases 20 to 24 fill ucTalent1 to ucTalent5 in order and match fields 20
                        // to 24 in Write.
                        obj.ucTalent1 = num2;
                        continue;
                    }
                case 21:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucTalent2 = num2;
                        continue;
                    }
                case 22:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucTalent3 = num2;
                        continue;
                    }
                case 23:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucTalent4 = num2;
                        continue;
                    }
                case 24:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucTalent5 = num2;
                        continue;
                    }
                case 25:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usInitLife = num2;
                        continue;
                    }
                case 26:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usInitDef = num2;
                        continue;
                    }
                case 27:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usInitPhy = num2;
                        continue;
                    }
                case 28:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usInitMgc = num2;
                        continue;
                    }
                case 29:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // dwCardId is assigned whatever arrives, including 0. A 0 does come
                        // through if the sender writes one explicitly, even though Write itself
                        // never emits it.
                        obj.dwCardId = num2;
                        continue;
                    }
                case 30:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.dwStarLev = num2;
                        continue;
                    }
                case 31:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.dwHatchRemainTime = num2;
                        continue;
                    }
                case 32:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usRebornTimesAdd = num2;
                        continue;
                    }
                case 33:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usCinnabar = num2;
                        continue;
                    }
                case 34:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.dwSpecialFlag = num2;
                        continue;
                    }
                case 35:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucGodExpType = num2;
                        continue;
                    }
                case 36:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucGod = num2;
                        continue;
                    }
                case 37:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucGodLev = num2;
                        continue;
                    }
                case 38:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // Same handling as case 13: the signed long is read as a plain varint into
                        // i64GodStrength.
                        long num3 = source.ReadInt64();
                        obj.i64GodStrength = num3;
                        continue;
                    }
                case 39:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.dwMajorAttr = num2;
                        continue;
                    }
                case 40:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucMinorAttr1 = num2;
                        continue;
                    }
                case 41:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucMinorAttr2 = num2;
                        continue;
                    }
                case 42:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.ucPanacea = num2;
                        continue;
                    }
                case 43:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        obj.usGodStep = num2;
                        continue;
                    }
                case 44:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // usBeastSoul is the last unsigned field before the only byte field, case
                        // 45.
                        obj.usBeastSoul = num2;
                        continue;
                    }
                case 45:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // The current szName is passed in because AppendBytes adds the newly read
                        // bytes to it. A name of "ab" followed by a repeated field holding "c"
                        // ends up as the three bytes "abc" rather than "c". Merging into an object
                        // that already has a name therefore extends that name.
                        byte[] array = obj.szName;
                        byte[] array2 = ProtoBuf.ProtoReader.AppendBytes(array, source);
                        // The result is assigned only when it is non-null. A zero-length field
                        // read into a null szName still gives an empty array, so that case is
                        // distinguished from an absent name.
                        if (array2 != null) obj.szName = array2;
                        continue;
                    }
                case 46:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // m_dwSpecialFlag2 is read with the same varint handling as dwSpecialFlag
                        // in case 34, and neither value is combined with the other.
                        obj.m_dwSpecialFlag2 = num2;
                        continue;
                    }
                case 47:
                    {
                        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        uint num2 = source.ReadUInt32();
                        // dwLook at field 47 is the highest known number. Any number above it, or
                        // any gap such as 0 or 48, falls through to the extension-data handling
                        // below.
                        obj.dwLook = num2;
                        continue;
                    }
            }
            // This point is reached only when the field number matched no case. The object is
            // created here too, so an unknown field that comes first still has somewhere to be
            // stored.
            if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // AppendExtensionData consumes the unknown field's value and keeps its bytes on obj.
            // Without this step the loop would misread the next header, and Write could not send
            // the field back out.
            source.AppendExtensionData(obj);
        }
        // If the input contains no fields at all, the loop ends before anything is created. This
        // line makes sure the caller still gets an instance with every member at 0 and szName
        // null, never null.
        if (obj == null) { obj = new CppMsg.CppMsgEudInfo_ST(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        // The returned reference is the same obj that was passed in whenever the caller supplied
        // one, so a merge changes that object in place.
        return obj;
    }
}
