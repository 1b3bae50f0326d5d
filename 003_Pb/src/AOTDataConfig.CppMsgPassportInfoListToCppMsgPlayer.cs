public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a CppMsgPassportInfoList from a protobuf stream by reading field headers until the
    /// reader reports the end of the message. Field 1 holds length-delimited CppMsgPassportInfo
    /// entries, and each entry is decoded by the sibling Read overload for that type. Any other
    /// field number is kept as extension data on the instance rather than dropped. A non-null value
    /// is filled in place, so its existing content is merged with what is read. The method always
    /// returns an instance, even when the payload has no fields.
    /// </summary>
    private static global::CppMsg.CppMsgPassportInfoList Read(global::CppMsg.CppMsgPassportInfoList value,
        global::ProtoBuf.ProtoReader reader) {
        // obj starts as the caller's instance and stays null until the first field arrives, so an
        // instance is only allocated when there is something to store or nothing was supplied.
        var obj = value;
        int fieldNumber2;
        // ReadFieldHeader returns the next field number, or 0 when the current message or stream
        // has no more fields; the same number is kept in both locals.
        var num1 = fieldNumber2 = reader.ReadFieldHeader();
        // An empty payload skips the loop and goes straight to the fallback at the end, which
        // creates an empty instance.
        if (num1 > 0) {
            do {
                // The empty then-branch means every field number other than 1 falls through to the
                // extension-data path below.
                if (fieldNumber2 != 1) {
                } else {
                    // The instance is created on demand and passed to NoteObject before any of its
                    // content is read, so the reader knows about the object before nested items
                    // are decoded.
                    if (obj == null) {
                        var created = new global::CppMsg.CppMsgPassportInfoList();
                        global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        obj = created;
                    }
                    // Decoded entries are appended to the list taken from the instance's infos
                    // member, after any entries it already holds when the caller passed an
                    // existing object.
                    var list = obj.infos;
                    if (list == null)
                        list = new global::System.Collections.Generic.List<global::CppMsg.CppMsgPassportInfo>();
                    // num2 holds the current field number (1), so the inner loop can keep
                    // consuming back-to-back entries of the same field without returning to the
                    // outer loop.
                    var num2 = reader.FieldNumber;
                    do {
                        // Each entry is a length-prefixed nested message; StartSubItem confines
                        // the reader to that entry's bytes and returns a token that the matching
                        // EndSubItem call needs, so the two calls must stay paired around the
                        // nested Read.
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested reader build a fresh CppMsgPassportInfo
                        // for each entry instead of merging into an earlier one.
                        var info = global::AOTDataConfig.Read((global::CppMsg.CppMsgPassportInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        // Entries are added in wire order and duplicates are kept; nothing is
                        // de-duplicated or sorted.
                        list.Add(info);
                    } while (reader.TryReadFieldHeader(num2));
                    // In a do-while, continue jumps to the loop condition, which reads the next
                    // header; this skips the extension handling meant for unknown fields.
                    continue;
                }

                // The unknown-field path also needs an instance, because the raw field data is
                // stored on the object itself.
                if (obj == null) {
                    var created = new global::CppMsg.CppMsgPassportInfoList();
                    global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                    obj = created;
                }
                // The unrecognised field is read from the stream and kept through the IExtensible
                // interface, so the Write path can append it again and the field survives a
                // read-then-write round trip.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            } while ((fieldNumber2 = reader.ReadFieldHeader()) > 0);
        }

        // obj is non-null here when the caller passed an instance or at least one field was read.
        if (obj != null) return obj;
        // An empty or zero-length message still produces an empty, registered instance, so callers
        // never receive null from this method.
        var created1 = new global::CppMsg.CppMsgPassportInfoList();
        global::ProtoBuf.ProtoReader.NoteObject((object)created1, reader);
        obj = created1;
        return obj;
    }

    /// <summary>
    /// Encodes a CppMsgPlayer as protobuf fields 1 to 83 in ascending field order, then appends any
    /// extension data kept on the object. Scalar fields equal to zero are left out, so a reader
    /// sees them as their default value. Fields 4 and 83 are lists written one element per header.
    /// value must not be null, because GetType is called on it first.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgPlayer value, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact CppMsgPlayer type is accepted; an instance of a derived class makes
        // ThrowUnexpectedSubtype raise, because this writer only knows the base type's fields.
        if (value.GetType() != typeof(global::CppMsg.CppMsgPlayer))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgPlayer), value.GetType());
        // Example: id 300 is written as header byte 0x08 (field 1 shifted left by 3, wire type 0)
        // followed by the varint bytes 0xAC 0x02.
        var id = value.id;
        // Zero is skipped because a protobuf reader leaves an absent field at its default of zero,
        // so a zero value still round-trips and costs no bytes.
        if (id != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }

        // Each scalar field up to 82 follows the same read, compare-to-zero, header and write
        // pattern; only nPose (23) is written with WriteInt32, and fields 4 and 83 are the only
        // ones written from lists.
        var dwLookFace = value.dwLookFace;
        if (dwLookFace != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwLookFace, writer);
        }

        var dwRealLookFace = value.dwRealLookFace;
        if (dwRealLookFace != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwRealLookFace, writer);
        }

        // dwStatus is written unpacked: each element gets its own field-4 header. Elements are not
        // filtered, so a list [3, 0, 7] emits three header and value pairs including the zero,
        // while a null list emits nothing.
        var dwStatus = value.dwStatus;
        if (dwStatus != null)
            foreach (var num in dwStatus) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }

        // From here the scalar fields are again single values; the order of the blocks matches the
        // field numbers, which keeps the output in ascending field order.
        var usStatuaryLife = value.usStatuaryLife;
        if (usStatuaryLife != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usStatuaryLife, writer);
        }

        var usStatuaryFrame = value.usStatuaryFrame;
        if (usStatuaryFrame != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usStatuaryFrame, writer);
        }

        var dwNpcData = value.dwNpcData;
        if (dwNpcData != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwNpcData, writer);
        }

        var nNpcPos = value.nNpcPos;
        if (nNpcPos != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(nNpcPos, writer);
        }

        // A uint32 varint takes 1 to 5 bytes: 127 fits in one byte, 128 needs two (0x80 0x01), and
        // 4294967295 needs five.
        var usBattleLev = value.usBattleLev;
        if (usBattleLev != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usBattleLev, writer);
        }

        var idSyn = value.idSyn;
        if (idSyn != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idSyn, writer);
        }

        var dwMonsterMaxLife = value.dwMonsterMaxLife;
        if (dwMonsterMaxLife != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwMonsterMaxLife, writer);
        }

        var dwArmorType = value.dwArmorType;
        if (dwArmorType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwArmorType, writer);
        }

        var dwWeaponRType = value.dwWeaponRType;
        if (dwWeaponRType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwWeaponRType, writer);
        }

        var dwMantleType = value.dwMantleType;
        if (dwMantleType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwMantleType, writer);
        }

        var dwMonsterLife = value.dwMonsterLife;
        if (dwMonsterLife != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwMonsterLife, writer);
        }

        // Field 16 is the first whose header takes two bytes: 16 shifted left by 3 is 128, encoded
        // as 0x80 0x01, while fields 1 to 15 fit in one byte.
        var dwMountType = value.dwMountType;
        if (dwMountType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwMountType, writer);
        }

        var dwMonsterLevel = value.dwMonsterLevel;
        if (dwMonsterLevel != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwMonsterLevel, writer);
        }

        var usHair = value.usHair;
        if (usHair != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usHair, writer);
        }

        var cLength = value.cLength;
        if (cLength != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(cLength, writer);
        }

        var cFat = value.cFat;
        if (cFat != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(cFat, writer);
        }

        var ucDir = value.ucDir;
        if (ucDir != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucDir, writer);
        }

        var ucRemainBeCoachTimes = value.ucRemainBeCoachTimes;
        if (ucRemainBeCoachTimes != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucRemainBeCoachTimes, writer);
        }

        // nPose is the only signed field; it is compared with plain 0 and written with WriteInt32
        // under the Variant wire type, so a negative value is not zigzag encoded and takes ten
        // bytes on the wire.
        var nPose = value.nPose;
        if (nPose != 0) {
            // Example: field 23 with wire type 0 gives 23 shifted left by 3, which is 184, encoded
            // as header bytes 0xB8 0x01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(nPose, writer);
        }

        var ucUserLevel = value.ucUserLevel;
        if (ucUserLevel != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucUserLevel, writer);
        }

        var ucUserProfession = value.ucUserProfession;
        if (ucUserProfession != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucUserProfession, writer);
        }

        var ucReduceSpeedRate = value.ucReduceSpeedRate;
        if (ucReduceSpeedRate != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucReduceSpeedRate, writer);
        }

        var ucTutorLevel = value.ucTutorLevel;
        if (ucTutorLevel != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucTutorLevel, writer);
        }

        var ucMercenaryRank = value.ucMercenaryRank;
        if (ucMercenaryRank != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucMercenaryRank, writer);
        }

        var ucNobilityRank = value.ucNobilityRank;
        if (ucNobilityRank != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucNobilityRank, writer);
        }

        var idMonsterType = value.idMonsterType;
        if (idMonsterType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idMonsterType, writer);
        }

        var ucType = value.ucType;
        if (ucType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucType, writer);
        }

        var ucTeamStatus = value.ucTeamStatus;
        if (ucTeamStatus != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucTeamStatus, writer);
        }

        var ucTeamMemberAmount = value.ucTeamMemberAmount;
        if (ucTeamMemberAmount != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucTeamMemberAmount, writer);
        }

        var ucHistorySort = value.ucHistorySort;
        if (ucHistorySort != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucHistorySort, writer);
        }

        var ucCurrentSort = value.ucCurrentSort;
        if (ucCurrentSort != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucCurrentSort, writer);
        }

        // The local names here drop the underscore of the property names, but the values written
        // come from ucHistorySort_W, ucCurrentSort_W, ucHistorySort_P and ucCurrentSort_P.
        var ucHistorySortW = value.ucHistorySort_W;
        if (ucHistorySortW != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucHistorySortW, writer);
        }

        var ucCurrentSortW = value.ucCurrentSort_W;
        if (ucCurrentSortW != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucCurrentSortW, writer);
        }

        var ucHistorySortP = value.ucHistorySort_P;
        if (ucHistorySortP != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucHistorySortP, writer);
        }

        var ucCurrentSortP = value.ucCurrentSort_P;
        if (ucCurrentSortP != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucCurrentSortP, writer);
        }

        var ucMemberTitle = value.ucMemberTitle;
        if (ucMemberTitle != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucMemberTitle, writer);
        }

        var idBusinessType = value.idBusinessType;
        if (idBusinessType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idBusinessType, writer);
        }

        var usRoleType = value.usRoleType;
        if (usRoleType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usRoleType, writer);
        }

        var usTotalTimeLife = value.usTotalTimeLife;
        if (usTotalTimeLife != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usTotalTimeLife, writer);
        }

        var usLapseTimeLife = value.usLapseTimeLife;
        if (usLapseTimeLife != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usLapseTimeLife, writer);
        }

        var idFamily = value.idFamily;
        if (idFamily != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idFamily, writer);
        }

        var idMonsterOwner = value.idMonsterOwner;
        if (idMonsterOwner != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idMonsterOwner, writer);
        }

        var usFamilyRank = value.usFamilyRank;
        if (usFamilyRank != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usFamilyRank, writer);
        }

        var usMonsterStyle = value.usMonsterStyle;
        if (usMonsterStyle != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usMonsterStyle, writer);
        }

        var usSynRank = value.usSynRank;
        if (usSynRank != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usSynRank, writer);
        }

        var usFlag = value.usFlag;
        if (usFlag != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usFlag, writer);
        }

        // Field numbers above 15 keep their two-byte header up to field 2047, so every header in
        // this method from field 16 onward takes exactly two bytes.
        var ucCoachTimes = value.ucCoachTimes;
        if (ucCoachTimes != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucCoachTimes, writer);
        }

        var ucSpecialData = value.ucSpecialData;
        if (ucSpecialData != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucSpecialData, writer);
        }

        var ucWingLevel = value.ucWingLevel;
        if (ucWingLevel != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucWingLevel, writer);
        }

        var ucStingExternal = value.ucStingExternal;
        if (ucStingExternal != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucStingExternal, writer);
        }

        var ucFireBall = value.ucFireBall;
        if (ucFireBall != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucFireBall, writer);
        }

        var ucCommonLevChallengeSort = value.ucCommonLevChallengeSort;
        if (ucCommonLevChallengeSort != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucCommonLevChallengeSort, writer);
        }

        var ucProfLevChallengeSort = value.ucProfLevChallengeSort;
        if (ucProfLevChallengeSort != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucProfLevChallengeSort, writer);
        }

        var ucLevChallengeOver30 = value.ucLevChallengeOver30;
        if (ucLevChallengeOver30 != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucLevChallengeOver30, writer);
        }

        var ucGod = value.ucGod;
        if (ucGod != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucGod, writer);
        }

        var ucGodLev = value.ucGodLev;
        if (ucGodLev != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucGodLev, writer);
        }

        var ucFlySpeed = value.ucFlySpeed;
        if (ucFlySpeed != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucFlySpeed, writer);
        }

        var ucSynCoat = value.ucSynCoat;
        if (ucSynCoat != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucSynCoat, writer);
        }

        var ucDemonLev = value.ucDemonLev;
        if (ucDemonLev != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucDemonLev, writer);
        }

        // Example: field 64 gives 64 shifted left by 3, which is 512, encoded as header bytes 0x80
        // 0x04.
        var idMate = value.idMate;
        if (idMate != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idMate, writer);
        }

        var idFarBounder = value.idFarBounder;
        if (idFarBounder != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idFarBounder, writer);
        }

        var sBodyTypePower = value.sBodyTypePower;
        if (sBodyTypePower != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(sBodyTypePower, writer);
        }

        var usMountStarLev = value.usMountStarLev;
        if (usMountStarLev != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usMountStarLev, writer);
        }

        var idDriver = value.idDriver;
        if (idDriver != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idDriver, writer);
        }

        var ucPassengerPos = value.ucPassengerPos;
        if (ucPassengerPos != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucPassengerPos, writer);
        }

        var ucDriverType = value.ucDriverType;
        if (ucDriverType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucDriverType, writer);
        }

        var idCountry = value.idCountry;
        if (idCountry != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idCountry, writer);
        }

        var idServer = value.idServer;
        if (idServer != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idServer, writer);
        }

        var idGameSrvSyn = value.idGameSrvSyn;
        if (idGameSrvSyn != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idGameSrvSyn, writer);
        }

        var ucGmCoat = value.ucGmCoat;
        if (ucGmCoat != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucGmCoat, writer);
        }

        var ucRingLev = value.ucRingLev;
        if (ucRingLev != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucRingLev, writer);
        }

        var ucSpiriteCall = value.ucSpiriteCall;
        if (ucSpiriteCall != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucSpiriteCall, writer);
        }

        var ucRingEffectLev = value.ucRingEffectLev;
        if (ucRingEffectLev != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(ucRingEffectLev, writer);
        }

        var idSupremeVipCoatID = value.idSupremeVipCoatID;
        if (idSupremeVipCoatID != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(78, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idSupremeVipCoatID, writer);
        }

        var idSupremeVipEffectID = value.idSupremeVipEffectID;
        if (idSupremeVipEffectID != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(79, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idSupremeVipEffectID, writer);
        }

        // The local is named supremeVipMirageId, but the value written as field 80 comes from the
        // idSupremeVipMirageID property.
        var supremeVipMirageId = value.idSupremeVipMirageID;
        if (supremeVipMirageId != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(80, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(supremeVipMirageId, writer);
        }

        var idCarry = value.idCarry;
        if (idCarry != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(81, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idCarry, writer);
        }

        var idCarryType = value.idCarryType;
        if (idCarryType != 0U) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(82, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idCarryType, writer);
        }

        // szBuf is a list of byte arrays written as repeated field 83 with the length-delimited
        // wire type; a null list writes nothing, and the list's order is preserved on the wire.
        var szBuf = value.szBuf;
        if (szBuf != null)
            foreach (var numArray in szBuf) {
                // Example: the header is (83 shifted left by 3) plus 2, which is 666, encoded as
                // 0x9A 0x05; a three-byte element then follows as 0x03 and its three bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(83, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(numArray, writer);
            }

        // Extension data goes last, after field 83, so unknown fields kept by a Read are emitted
        // again after all the known fields of this message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
    }
}
