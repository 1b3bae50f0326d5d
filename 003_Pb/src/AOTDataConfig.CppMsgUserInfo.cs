#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Writes only obj's own fields to dest, with no outer header or length prefix for the message
    /// itself. A null obj throws NullReferenceException at the first GetType call, before anything
    /// is written.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgUserInfo obj, ProtoWriter dest)
    {
        // This is an exact type comparison, not an "is" test. An instance of a class derived from
        // CppMsgUserInfo fails it, and ThrowUnexpectedSubtype is reached before any byte goes to
        // dest, so a derived object is rejected rather than written with its extra members
        // dropped.
        if (obj.GetType() != typeof(global::CppMsg.CppMsgUserInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgUserInfo), obj.GetType());

        // Every scalar below follows this pattern: read the member, cast it to the wire type, and
        // skip it entirely when it equals zero, so a default-valued member costs no bytes. For
        // field 1 with value 300, the output is tag byte 0x08 ((1 << 3) | 0 for Variant) followed
        // by the varint 0xAC 0x02.
        uint tmp1 = (uint)obj.dwLookFace;
        if (tmp1 != default(uint))
        {
            // The header and the value are a pair. The value write that follows encodes according
            // to the wire type given here, so the two calls must stay adjacent and in this order.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp1, dest);
        }
        else
        {
        }
        // The explicit (uint) cast is applied to each unsigned member. The varint still uses only
        // as many bytes as the value needs, so a value of 5 takes one byte whatever the member's
        // declared size.
        uint tmp2 = (uint)obj.usHair;
        if (tmp2 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp2, dest);
        }
        else
        {
        }
        // Signed members such as cLength go through WriteInt32. Under protobuf varint rules a
        // negative int32 is sign-extended to 64 bits, so -1 is written as ten bytes while 1 is one
        // byte; only the zero check decides whether the field appears.
        int tmp3 = (int)obj.cLength;
        if (tmp3 != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp3, dest);
        }
        else
        {
        }
        int tmp4 = (int)obj.cFat;
        if (tmp4 != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp4, dest);
        }
        else
        {
        }
        // A zero dwMoney is omitted like every other zero scalar, so on the wire an explicit zero
        // and an unset member look identical.
        uint tmp5 = (uint)obj.dwMoney;
        if (tmp5 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp5, dest);
        }
        else
        {
        }
        uint tmp6 = (uint)obj.dwEmoney;
        if (tmp6 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp6, dest);
        }
        else
        {
        }
        // nExp is cast to ulong and written with WriteUInt64, so values above uint.MaxValue
        // survive intact; 5,000,000,000 needs 35 bits and therefore five varint bytes.
        ulong tmp7 = (ulong)obj.nExp;
        if (tmp7 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp7, dest);
        }
        else
        {
        }
        // dwTutorExp goes through the signed path. The cast and the WriteInt32 call must agree
        // with how field 8 is read, because negative values encode differently from the unsigned
        // path.
        int tmp8 = (int)obj.dwTutorExp;
        if (tmp8 != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp8, dest);
        }
        else
        {
        }
        uint tmp9 = (uint)obj.dwMercenaryExp;
        if (tmp9 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp9, dest);
        }
        else
        {
        }
        int tmp10 = (int)obj.nPotential;
        if (tmp10 != default(int))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp10, dest);
        }
        else
        {
        }
        uint tmp11 = (uint)obj.usForce;
        if (tmp11 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp11, dest);
        }
        else
        {
        }
        uint tmp12 = (uint)obj.usConstitution;
        if (tmp12 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp12, dest);
        }
        else
        {
        }
        uint tmp13 = (uint)obj.usDexterity;
        if (tmp13 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp13, dest);
        }
        else
        {
        }
        uint tmp14 = (uint)obj.usReduceSpeedRate;
        if (tmp14 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp14, dest);
        }
        else
        {
        }
        uint tmp15 = (uint)obj.usHealth;
        if (tmp15 != default(uint))
        {
            // Field 15 is the last one whose tag fits in a single byte: (15 << 3) | 0 = 120.
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp15, dest);
        }
        else
        {
        }
        uint tmp16 = (uint)obj.usSoul;
        if (tmp16 != default(uint))
        {
            // From field 16 onward the tag takes two bytes: 16 << 3 = 128 exceeds 127, so it is
            // written as the varint 0x80 0x01.
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp16, dest);
        }
        else
        {
        }
        uint tmp17 = (uint)obj.usAdditionalPoint;
        if (tmp17 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp17, dest);
        }
        else
        {
        }
        uint tmp18 = (uint)obj.usLife;
        if (tmp18 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp18, dest);
        }
        else
        {
        }
        uint tmp19 = (uint)obj.usMaxLife;
        if (tmp19 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp19, dest);
        }
        else
        {
        }
        uint tmp20 = (uint)obj.usMana;
        if (tmp20 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp20, dest);
        }
        else
        {
        }
        uint tmp21 = (uint)obj.dwSoulValue;
        if (tmp21 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp21, dest);
        }
        else
        {
        }
        uint tmp22 = (uint)obj.dwMaxSoulValue;
        if (tmp22 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp22, dest);
        }
        else
        {
        }
        // sPk takes the signed path like cLength. A negative value is still written rather than
        // skipped, since only exact zero is omitted.
        int tmp23 = (int)obj.sPk;
        if (tmp23 != default(int))
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp23, dest);
        }
        else
        {
        }
        // ucLevel and the other members prefixed uc also pass through the uint cast, and any value
        // from 1 to 127 takes a single varint byte.
        uint tmp24 = (uint)obj.ucLevel;
        if (tmp24 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp24, dest);
        }
        else
        {
        }
        uint tmp25 = (uint)obj.ucProfession;
        if (tmp25 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp25, dest);
        }
        else
        {
        }
        uint tmp26 = (uint)obj.ucNobility;
        if (tmp26 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp26, dest);
        }
        else
        {
        }
        uint tmp27 = (uint)obj.ucMetempsychosis;
        if (tmp27 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp27, dest);
        }
        else
        {
        }
        uint tmp28 = (uint)obj.ucAutoAllot;
        if (tmp28 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp28, dest);
        }
        else
        {
        }
        uint tmp29 = (uint)obj.ucTutorLevel;
        if (tmp29 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp29, dest);
        }
        else
        {
        }
        uint tmp30 = (uint)obj.ucMercenaryLevel;
        if (tmp30 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp30, dest);
        }
        else
        {
        }
        uint tmp31 = (uint)obj.ucNobilityRank;
        if (tmp31 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp31, dest);
        }
        else
        {
        }
        uint tmp32 = (uint)obj.usMaxEudemon;
        if (tmp32 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp32, dest);
        }
        else
        {
        }
        uint tmp33 = (uint)obj.dwExploit;
        if (tmp33 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp33, dest);
        }
        else
        {
        }
        uint tmp34 = (uint)obj.dwBonusPoints;
        if (tmp34 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp34, dest);
        }
        else
        {
        }
        uint tmp35 = (uint)obj.ucEudBroodPackSize;
        if (tmp35 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp35, dest);
        }
        else
        {
        }
        uint tmp36 = (uint)obj.ucWingLevel;
        if (tmp36 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp36, dest);
        }
        else
        {
        }
        uint tmp37 = (uint)obj.ucEudemonPackSize;
        if (tmp37 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp37, dest);
        }
        else
        {
        }
        uint tmp38 = (uint)obj.ucDemonLev;
        if (tmp38 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp38, dest);
        }
        else
        {
        }
        // u64DemonExp is one of the 64-bit members. Its cast to ulong and its WriteUInt64 call
        // must stay matched, or values above 32 bits would be truncated.
        ulong tmp39 = (ulong)obj.u64DemonExp;
        if (tmp39 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp39, dest);
        }
        else
        {
        }
        // dwDisableFlag is written as a plain unsigned varint. A value with the top bit set, such
        // as 0x80000000, needs 32 bits and therefore takes five bytes.
        uint tmp40 = (uint)obj.dwDisableFlag;
        if (tmp40 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp40, dest);
        }
        else
        {
        }
        uint tmp41 = (uint)obj.ucGodLevel;
        if (tmp41 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(41, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp41, dest);
        }
        else
        {
        }
        uint tmp42 = (uint)obj.ucDeification;
        if (tmp42 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp42, dest);
        }
        else
        {
        }
        ulong tmp43 = (ulong)obj.u64GodExp;
        if (tmp43 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp43, dest);
        }
        else
        {
        }
        // Fields 44 to 48 are consecutive 64-bit members. Each one is omitted independently when
        // zero, so any subset of them may appear in the output.
        ulong tmp44 = (ulong)obj.u64IlluButterfly;
        if (tmp44 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(44, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp44, dest);
        }
        else
        {
        }
        ulong tmp45 = (ulong)obj.u64IlluFish;
        if (tmp45 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp45, dest);
        }
        else
        {
        }
        ulong tmp46 = (ulong)obj.u64IlluShell;
        if (tmp46 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(46, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp46, dest);
        }
        else
        {
        }
        ulong tmp47 = (ulong)obj.u64IlluHerbal;
        if (tmp47 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(47, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp47, dest);
        }
        else
        {
        }
        ulong tmp48 = (ulong)obj.u64IlluOre;
        if (tmp48 != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(48, WireType.Variant, dest);
            ProtoWriter.WriteUInt64((ulong)tmp48, dest);
        }
        else
        {
        }
        uint tmp49 = (uint)obj.dwVipLevel;
        if (tmp49 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(49, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp49, dest);
        }
        else
        {
        }
        uint tmp50 = (uint)obj.dwWood;
        if (tmp50 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp50, dest);
        }
        else
        {
        }
        int tmp51 = (int)obj.nBusiness;
        if (tmp51 != default(int))
        {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp51, dest);
        }
        else
        {
        }
        uint tmp52 = (uint)obj.dwTokenEmoney;
        if (tmp52 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp52, dest);
        }
        else
        {
        }
        uint tmp53 = (uint)obj.dwTmoney;
        if (tmp53 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp53, dest);
        }
        else
        {
        }
        uint tmp54 = (uint)obj.dwSocialClass;
        if (tmp54 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp54, dest);
        }
        else
        {
        }
        uint tmp55 = (uint)obj.dwCmoney;
        if (tmp55 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp55, dest);
        }
        else
        {
        }
        uint tmp56 = (uint)obj.dwCmoneyLimit;
        if (tmp56 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp56, dest);
        }
        else
        {
        }
        uint tmp57 = (uint)obj.idEudKernel;
        if (tmp57 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp57, dest);
        }
        else
        {
        }
        uint tmp58 = (uint)obj.dwRefineryTimeEnd;
        if (tmp58 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp58, dest);
        }
        else
        {
        }
        uint tmp59 = (uint)obj.idServer;
        if (tmp59 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp59, dest);
        }
        else
        {
        }
        // idCountry is written signed, so a negative id takes the ten-byte sign-extended form,
        // while a positive id below 128 takes one byte.
        int tmp60 = (int)obj.idCountry;
        if (tmp60 != default(int))
        {
            ProtoWriter.WriteFieldHeader(60, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)tmp60, dest);
        }
        else
        {
        }
        uint tmp61 = (uint)obj.ucBoundaryLev;
        if (tmp61 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp61, dest);
        }
        else
        {
        }
        uint tmp62 = (uint)obj.dwBoundaryExp;
        if (tmp62 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(62, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp62, dest);
        }
        else
        {
        }
        uint tmp63 = (uint)obj.dwOfferPoint;
        if (tmp63 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(63, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp63, dest);
        }
        else
        {
        }
        uint tmp64 = (uint)obj.ucRingLev;
        if (tmp64 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(64, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp64, dest);
        }
        else
        {
        }
        uint tmp65 = (uint)obj.ucSpiriteCall;
        if (tmp65 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(65, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp65, dest);
        }
        else
        {
        }
        uint tmp66 = (uint)obj.ucOpenUserPackageSize;
        if (tmp66 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(66, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp66, dest);
        }
        else
        {
        }
        uint tmp67 = (uint)obj.ucOpenTaskPackageNum;
        if (tmp67 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(67, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp67, dest);
        }
        else
        {
        }
        uint tmp68 = (uint)obj.ucOpenMaterialPackageNum;
        if (tmp68 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(68, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp68, dest);
        }
        else
        {
        }
        uint tmp69 = (uint)obj.idSoulWeapon;
        if (tmp69 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(69, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp69, dest);
        }
        else
        {
        }
        uint tmp70 = (uint)obj.idSoulEud;
        if (tmp70 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(70, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp70, dest);
        }
        else
        {
        }
        uint tmp71 = (uint)obj.usRebirthSoulLev;
        if (tmp71 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(71, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp71, dest);
        }
        else
        {
        }
        uint tmp72 = (uint)obj.dwEmblem;
        if (tmp72 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(72, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp72, dest);
        }
        else
        {
        }
        uint tmp73 = (uint)obj.dwSoulWeaponDestoryTIme;
        if (tmp73 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(73, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp73, dest);
        }
        else
        {
        }
        uint tmp74 = (uint)obj.dwTalentCoin;
        if (tmp74 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(74, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp74, dest);
        }
        else
        {
        }
        uint tmp75 = (uint)obj.dwEudCoin;
        if (tmp75 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(75, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp75, dest);
        }
        else
        {
        }
        uint tmp76 = (uint)obj.dwEquipCoin;
        if (tmp76 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(76, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp76, dest);
        }
        else
        {
        }
            { // szBufss
                // Field 77 is repeated. A null collection and an empty one both write nothing, and
                // each element gets its own header and length-delimited bytes, so three items
                // yield three separate field-77 records in iteration order rather than one packed
                // block.
                var tmp = obj.szBufss;
                if (tmp != null)
                    foreach (var item in tmp)
                    {
                        // WireType.String is protobuf's length-delimited type, and WriteBytes
                        // supplies the length prefix. A 4-byte item becomes the tag bytes 0xEA
                        // 0x04 ((77 << 3) | 2 = 618), then the length 0x04, then the four bytes.
                        ProtoWriter.WriteFieldHeader(77, WireType.String, dest);
                        ProtoWriter.WriteBytes(item, dest);
                    }
            }
        // From here the temporary numbering lags the field number by one, because szBufss used no
        // numbered temporary; tmp77 is field 78. A member added later must take its number from
        // the WriteFieldHeader call, not from the variable name.
        uint tmp77 = (uint)obj.id;
        if (tmp77 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(78, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp77, dest);
        }
        else
        {
        }
        // Field 79 is the highest known field number. Keeping ascending order up to this point
        // puts every known field before any extension data.
        uint tmp78 = (uint)obj.nBestBattleLev;
        if (tmp78 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(79, WireType.Variant, dest);
            ProtoWriter.WriteUInt32((uint)tmp78, dest);
        }
        else
        {
        }
        // Runs last, after all known fields. Any fields obj retained from an earlier read that
        // this type does not define are copied to dest, so a message that is read and written back
        // keeps data this code does not itself know about.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
