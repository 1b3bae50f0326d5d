#pragma warning disable CS1591

using System;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Applies a protocol-buffer stream to an existing instance.
    /// </summary>
    /// <param name="value">The existing instance to be modified (can be null).</param>
    /// <param name="source">The binary stream to apply to the instance (cannot be null).</param>
    /// <returns>The updated instance; a new one if the original instance was null.</returns>
    private static CppMsg.CppMsgUserInfo Read(CppMsg.CppMsgUserInfo value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the current message or
        // length-limited sub-message is exhausted, so the loop ends at the right place without a
        // length check here. Each iteration must consume its field's payload exactly once;
        // otherwise the next header read would start inside data.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Field numbers 1 through 79 each select one member. For example, a header byte 0x08
            // decodes as field 1 with wire type 0 (varint), which selects case 1 and dwLookFace.
            switch (num)
            {
                case 1:
                    // Every case repeats this lazy creation: the instance is built only when the
                    // first field arrives, and NoteObject registers it with the reader at once so
                    // reference-tracked data later in the stream can resolve to this same object.
                    // When the caller passed an instance, it is updated in place, and members
                    // absent from the stream keep their previous values.
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // ReadUInt32 decodes the varint payload. For example, the bytes AC 02 give
                    // 0x2C + (0x02 << 7) = 44 + 256 = 300.
                    uint val2 = source.ReadUInt32();
                    // The member is assigned only after the read returns, so a truncated payload
                    // that makes the reader throw leaves this member unchanged.
                    value.dwLookFace = val2;
                    break;
                case 2:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val830 = source.ReadUInt32();
                    value.usHair = val830;
                    break;
                case 3:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // cLength is read as a signed 32-bit value. Under standard protobuf encoding a
                    // negative number occupies the full ten-byte varint form, and ReadInt32
                    // restores it as negative.
                    int val832 = source.ReadInt32();
                    value.cLength = val832;
                    break;
                case 4:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int val834 = source.ReadInt32();
                    value.cFat = val834;
                    break;
                case 5:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val836 = source.ReadUInt32();
                    value.dwMoney = val836;
                    break;
                case 6:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val838 = source.ReadUInt32();
                    value.dwEmoney = val838;
                    break;
                case 7:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // nExp is one of the 64-bit members, so ReadUInt64 keeps values above
                    // uint.MaxValue (4294967295), which the 32-bit readers used by most other
                    // cases cannot represent.
                    ulong val840 = source.ReadUInt64();
                    value.nExp = val840;
                    break;
                case 8:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int val842 = source.ReadInt32();
                    value.dwTutorExp = val842;
                    break;
                case 9:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val844 = source.ReadUInt32();
                    value.dwMercenaryExp = val844;
                    break;
                case 10:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int val846 = source.ReadInt32();
                    value.nPotential = val846;
                    break;
                case 11:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val848 = source.ReadUInt32();
                    value.usForce = val848;
                    break;
                case 12:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val850 = source.ReadUInt32();
                    value.usConstitution = val850;
                    break;
                case 13:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val852 = source.ReadUInt32();
                    value.usDexterity = val852;
                    break;
                case 14:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val854 = source.ReadUInt32();
                    value.usReduceSpeedRate = val854;
                    break;
                case 15:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val856 = source.ReadUInt32();
                    value.usHealth = val856;
                    break;
                case 16:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val858 = source.ReadUInt32();
                    value.usSoul = val858;
                    break;
                case 17:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val860 = source.ReadUInt32();
                    value.usAdditionalPoint = val860;
                    break;
                case 18:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val862 = source.ReadUInt32();
                    value.usLife = val862;
                    break;
                case 19:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val864 = source.ReadUInt32();
                    value.usMaxLife = val864;
                    break;
                case 20:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val866 = source.ReadUInt32();
                    value.usMana = val866;
                    break;
                case 21:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val868 = source.ReadUInt32();
                    value.dwSoulValue = val868;
                    break;
                case 22:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val870 = source.ReadUInt32();
                    value.dwMaxSoulValue = val870;
                    break;
                case 23:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Like the other ReadInt32 cases (3, 4, 8, 10, 51 and 60), this member holds a
                    // signed value, so negative numbers from the sender are preserved.
                    int val872 = source.ReadInt32();
                    value.sPk = val872;
                    break;
                case 24:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val874 = source.ReadUInt32();
                    value.ucLevel = val874;
                    break;
                case 25:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val876 = source.ReadUInt32();
                    value.ucProfession = val876;
                    break;
                case 26:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val878 = source.ReadUInt32();
                    value.ucNobility = val878;
                    break;
                case 27:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val880 = source.ReadUInt32();
                    value.ucMetempsychosis = val880;
                    break;
                case 28:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val882 = source.ReadUInt32();
                    value.ucAutoAllot = val882;
                    break;
                case 29:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val884 = source.ReadUInt32();
                    value.ucTutorLevel = val884;
                    break;
                case 30:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val886 = source.ReadUInt32();
                    value.ucMercenaryLevel = val886;
                    break;
                case 31:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val888 = source.ReadUInt32();
                    value.ucNobilityRank = val888;
                    break;
                case 32:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val890 = source.ReadUInt32();
                    value.usMaxEudemon = val890;
                    break;
                case 33:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val892 = source.ReadUInt32();
                    value.dwExploit = val892;
                    break;
                case 34:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val894 = source.ReadUInt32();
                    value.dwBonusPoints = val894;
                    break;
                case 35:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val896 = source.ReadUInt32();
                    value.ucEudBroodPackSize = val896;
                    break;
                case 36:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val898 = source.ReadUInt32();
                    value.ucWingLevel = val898;
                    break;
                case 37:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val900 = source.ReadUInt32();
                    value.ucEudemonPackSize = val900;
                    break;
                case 38:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val902 = source.ReadUInt32();
                    value.ucDemonLev = val902;
                    break;
                case 39:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Field 39 is one of eight 64-bit members (7, 39, and 43 through 48) decoded
                    // with ReadUInt64 rather than the 32-bit readers.
                    ulong val904 = source.ReadUInt64();
                    value.u64DemonExp = val904;
                    break;
                case 40:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val906 = source.ReadUInt32();
                    value.dwDisableFlag = val906;
                    break;
                case 41:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val908 = source.ReadUInt32();
                    value.ucGodLevel = val908;
                    break;
                case 42:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val910 = source.ReadUInt32();
                    value.ucDeification = val910;
                    break;
                case 43:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ulong val912 = source.ReadUInt64();
                    value.u64GodExp = val912;
                    break;
                case 44:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ulong val914 = source.ReadUInt64();
                    value.u64IlluButterfly = val914;
                    break;
                case 45:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ulong val916 = source.ReadUInt64();
                    value.u64IlluFish = val916;
                    break;
                case 46:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ulong val918 = source.ReadUInt64();
                    value.u64IlluShell = val918;
                    break;
                case 47:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ulong val920 = source.ReadUInt64();
                    value.u64IlluHerbal = val920;
                    break;
                case 48:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ulong val922 = source.ReadUInt64();
                    value.u64IlluOre = val922;
                    break;
                case 49:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val924 = source.ReadUInt32();
                    value.dwVipLevel = val924;
                    break;
                case 50:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val926 = source.ReadUInt32();
                    value.dwWood = val926;
                    break;
                case 51:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    int val928 = source.ReadInt32();
                    value.nBusiness = val928;
                    break;
                case 52:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val930 = source.ReadUInt32();
                    value.dwTokenEmoney = val930;
                    break;
                case 53:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val932 = source.ReadUInt32();
                    value.dwTmoney = val932;
                    break;
                case 54:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val934 = source.ReadUInt32();
                    value.dwSocialClass = val934;
                    break;
                case 55:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val936 = source.ReadUInt32();
                    value.dwCmoney = val936;
                    break;
                case 56:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val938 = source.ReadUInt32();
                    value.dwCmoneyLimit = val938;
                    break;
                case 57:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val940 = source.ReadUInt32();
                    value.idEudKernel = val940;
                    break;
                case 58:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val942 = source.ReadUInt32();
                    value.dwRefineryTimeEnd = val942;
                    break;
                case 59:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val944 = source.ReadUInt32();
                    value.idServer = val944;
                    break;
                case 60:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // idCountry is signed, unlike idServer in case 59, so a negative value read
                    // here stays negative.
                    int val946 = source.ReadInt32();
                    value.idCountry = val946;
                    break;
                case 61:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val948 = source.ReadUInt32();
                    value.ucBoundaryLev = val948;
                    break;
                case 62:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val950 = source.ReadUInt32();
                    value.dwBoundaryExp = val950;
                    break;
                case 63:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val952 = source.ReadUInt32();
                    value.dwOfferPoint = val952;
                    break;
                case 64:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val954 = source.ReadUInt32();
                    value.ucRingLev = val954;
                    break;
                case 65:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val956 = source.ReadUInt32();
                    value.ucSpiriteCall = val956;
                    break;
                case 66:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val958 = source.ReadUInt32();
                    value.ucOpenUserPackageSize = val958;
                    break;
                case 67:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val960 = source.ReadUInt32();
                    value.ucOpenTaskPackageNum = val960;
                    break;
                case 68:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val962 = source.ReadUInt32();
                    value.ucOpenMaterialPackageNum = val962;
                    break;
                case 69:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val964 = source.ReadUInt32();
                    value.idSoulWeapon = val964;
                    break;
                case 70:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val966 = source.ReadUInt32();
                    value.idSoulEud = val966;
                    break;
                case 71:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val968 = source.ReadUInt32();
                    value.usRebirthSoulLev = val968;
                    break;
                case 72:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val970 = source.ReadUInt32();
                    value.dwEmblem = val970;
                    break;
                case 73:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val972 = source.ReadUInt32();
                    value.dwSoulWeaponDestoryTIme = val972;
                    break;
                case 74:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val974 = source.ReadUInt32();
                    value.dwTalentCoin = val974;
                    break;
                case 75:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val976 = source.ReadUInt32();
                    value.dwEudCoin = val976;
                    break;
                case 76:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val978 = source.ReadUInt32();
                    value.dwEquipCoin = val978;
                    break;
                case 77:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Field 77 is the only repeated field in this reader, and each entry uses wire
                    // type 2 (length-delimited). Its header is (77 << 3) | 2 = 618, encoded as the
                    // two varint bytes EA 04. Entries are added to the list obtained from szBufss,
                    // or to a new list when that member is null.
                    System.Collections.Generic.List<byte[]> list42 = value.szBufss;
                    if (list42 == null) list42 = new System.Collections.Generic.List<byte[]>();
                    // The field number is captured before the loop because TryReadFieldHeader
                    // needs it to decide whether the following header continues this same repeated
                    // field.
                    int field42 = source.FieldNumber;
                    // A do-while is used because ReadFieldHeader has already consumed the first
                    // element's header, so one payload must be read before probing for another.
                    // TryReadFieldHeader consumes the next header only when it carries the same
                    // field number; otherwise it leaves the reader where it is, and the outer loop
                    // reads that header normally.
                    do
                    {
                        // AppendBytes with a null target returns an array holding exactly the
                        // length-prefixed payload, so each element is its own array. A zero-length
                        // entry yields an empty array rather than being dropped.
                        list42.Add(ProtoBuf.ProtoReader.AppendBytes(null, source));
                    } while (source.TryReadFieldHeader(field42));
                    break;
                case 78:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val982 = source.ReadUInt32();
                    // Field 78 has header (78 << 3) | 0 = 624, which travels as the two varint
                    // bytes F0 04, so a case number above 15 always costs two header bytes.
                    value.id = val982;
                    break;
                case 79:
                    if (value == null) { value = new CppMsg.CppMsgUserInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    uint val984 = source.ReadUInt32();
                    value.nBestBattleLev = val984;
                    break;
                // Any field number without a case, for example 80, arrives here. The instance is
                // still created first, so the unknown data has an object to be stored on.
                default:
                    if (value == null)
                    {
                        value = new CppMsg.CppMsgUserInfo();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // AppendExtensionData copies the raw field, header included, into the object's
                    // extension storage through IExtensible, so the field is kept rather than
                    // lost. This call also consumes the payload, which keeps the loop aligned on
                    // the next header.
                    source.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        // A stream that ends before any field never enters a case, so the instance is created here
        // instead. A null argument with an empty stream therefore yields a new default-valued
        // object, and this method never returns null.
        if (value == null)
        {
            value = new CppMsg.CppMsgUserInfo();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        // Returns the reference the caller passed when it was non-null, otherwise the lazily
        // created instance.
        return value;
    }

    /// <summary>
    /// Writes a protocol-buffer representation of the given instance to the supplied dest.
    /// </summary>
    /// <param name="value">The existing instance to be serialized (cannot be null).</param>
    /// <param name="dest">The destination stream to write to.</param>
    private static void Write(DataConfig.AppItem value, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type check rejects subclasses of AppItem: ThrowUnexpectedSubtype raises an
        // exception because this writer knows only these base members and would not carry a
        // subclass's extra data. A null value fails at GetType before anything is written.
        if (value.GetType() != typeof(DataConfig.AppItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.AppItem), value.GetType());
        uint val1086 = value.itemid;
        // itemid is written on every call, even when zero, as header byte (1 << 3) | 0 = 0x08
        // followed by the varint. For example, itemid 300 becomes 08 AC 02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val1086, dest);
        string val1088 = value.name;
        // name and path are skipped only when null. A zero-length string is still written as a
        // header plus a zero length byte, so a reader sees the field as present.
        if (val1088 != null)
        {
            // The field 2 header is (2 << 3) | 2 = 0x12, marking a length-delimited payload.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // WriteString emits the UTF-8 byte count as a varint and then the bytes, so "abc"
            // after header 0x12 becomes 12 03 61 62 63.
            ProtoBuf.ProtoWriter.WriteString(val1088, dest);
        }
        string val1090 = value.path;
        if (val1090 != null)
        {
            // The field 3 header is (3 << 3) | 2 = 0x1A.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1090, dest);
        }
        string val1092 = value.desc;
        // Unlike name and path, desc and path_big are also omitted when zero-length. On the wire,
        // an empty value and an absent one look the same, and a blank field costs no bytes.
        if ((val1092 != null) && (val1092 != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1092, dest);
        }
        string val1094 = value.path_big;
        if ((val1094 != null) && (val1094 != ""))
        {
            // The field 5 header is (5 << 3) | 2 = 42 (0x2A).
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1094, dest);
        }
        // Any extension data held by the object is written last, after known fields 1 through 5,
        // so fields this model does not recognise are passed on rather than dropped.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
}
