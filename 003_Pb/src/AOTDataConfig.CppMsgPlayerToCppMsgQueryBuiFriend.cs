/*
 * Converts between protobuf wire data and two message types: Read rebuilds a CppMsgPlayer from a
 * ProtoReader, and Write emits a CppMsgQueryBuiFriend to a ProtoWriter. Read loops over field
 * headers and maps field numbers 1 to 83 onto player members. It collects field 4 as a list of
 * uint, in packed or unpacked form, and field 83 as a list of byte arrays, and keeps any other
 * field as extension data. Write puts out three varint fields, skipping zeros, and then replays
 * stored extension data. Both methods are static and share no state, so everything passes through
 * the reader or writer argument.
 */
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a CppMsgPlayer from the reader, one field per header, until ReadFieldHeader
    /// returns zero at the end of the message or enclosing sub-item. The obj passed in may be null,
    /// and a null obj gets a new player created lazily on the first field seen, or at the end if
    /// the input holds no fields at all. An existing obj is updated in place, so fields missing
    /// from the input keep their prior values, and a field that repeats takes the value read last.
    /// </summary>
    private static global::CppMsg.CppMsgPlayer Read(global::CppMsg.CppMsgPlayer obj, global::ProtoBuf.ProtoReader reader)
    {
        // num holds the field number decoded from the header, not the raw tag. The wire type stays
        // on the reader, and case 4 checks it later through reader.WireType.
        int num;
        // A header value of zero marks the end of input for this message, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // list is declared once per loop pass and assigned only in case 4, so it never carries
            // a value from one field into the next.
            List<uint> list;
            // fieldNumber is used by the two repeated cases, 4 and 83, and each sets it from
            // reader.FieldNumber just before use, so a value from an earlier pass never reaches
            // TryReadFieldHeader.
            int fieldNumber;
            // Each case handles one field number. Scalar cases overwrite the member, while list
            // cases add to it.
            switch (num)
            {
                // The cases cover every field number from 1 to 83 without a gap. The loop admits
                // only positive numbers, so default receives only numbers of 84 and above.
                case 1:
                    // This same lazy-create block appears in every case, because the first field
                    // seen can be any field number. Any new case needs it too, or a null obj would
                    // be dereferenced.
                    if (obj == null)
                    {
                        // Each case gives its new instance a different local name, but all 85
                        // creation sites in this method do the same three steps: construct, call
                        // NoteObject, then assign to obj.
                        CppMsg.CppMsgPlayer cppMsgPlayer1 = new CppMsg.CppMsgPlayer();
                        // The instance is registered with the reader before any field is assigned.
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer1, reader);
                        // Once obj is set, every later pass skips these creation blocks, so a call
                        // creates at most one instance.
                        obj = cppMsgPlayer1;
                    }
                    // Field numbers here are the wire contract shared with the sender. Renumbering
                    // a case moves data into the wrong member without any error.
                    obj.id = reader.ReadUInt32();
                    // Worked example: field 1 holding 200 arrives as 0x08 (field 1, varint) then
                    // 0xC8 0x01. ReadFieldHeader returns 1, and ReadUInt32 consumes the two value
                    // bytes, giving 200.
                    break;
                // Cases 2 to 83 repeat the case 1 pattern of lazy creation followed by one read
                // into one member. Only cases 4, 23 and 83 differ in how the value is read. No
                // range check is applied to any value in this method.
                case 2:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer2 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer2, reader);
                        obj = cppMsgPlayer2;
                    }
                    obj.dwLookFace = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer3 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer3, reader);
                        obj = cppMsgPlayer3;
                    }
                    obj.dwRealLookFace = reader.ReadUInt32();
                    break;
                // Worked example for values 1 and 2. Packed, they arrive as 0x22 0x02 0x01 0x02
                // (tag 4<<3|2, length 2, two varints). Unpacked, they arrive as 0x20 0x01 0x20
                // 0x02 (tag 4<<3|0 before each value). Either way the values 1 and then 2 are
                // added in that order.
                case 4:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer4 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer4, reader);
                        obj = cppMsgPlayer4;
                    }
                    // Elements are appended to the existing list when there is one, so a field
                    // split across several packed blocks or single elements builds up one sequence
                    // in arrival order.
                    list = obj.dwStatus;
                    if (list == null)
                    {
                        list = new List<uint>();
                    }
                    // A repeated unsigned field may come packed or unpacked, and a reader must
                    // accept both. A length-delimited wire type means packed: one header, then a
                    // byte length, then back-to-back varints.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // StartSubItem bounds reading to the declared length, so HasSubValue turns
                        // false exactly at the end of the packed block. EndSubItem must follow, or
                        // the reader's position and nesting will not match the rest of the
                        // message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Every element inside a packed block is read as a varint. An empty block
                        // (length zero) adds nothing and is valid.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            // With the packed example above, the declared length is 2, so two
                            // passes read 1 and 2, and the third HasSubValue check returns false.
                            list.Add(reader.ReadUInt32());
                        }
                        // The token passed here must be the one returned by the StartSubItem call
                        // above, since it pairs the two calls.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked form: each element carries its own header with the same field
                        // number. The number is saved so TryReadFieldHeader can take the next
                        // header only when it repeats this field, and otherwise leave it for the
                        // outer loop.
                        fieldNumber = reader.FieldNumber;
                        // A do/while is needed because the header for the first element has
                        // already been consumed by the outer loop, so that value has to be read
                        // before any further header is checked.
                        do
                        {
                            // In the unpacked example, the first pass reads 1 under the header the
                            // outer loop already took. TryReadFieldHeader(4) then consumes the
                            // second 0x20, the second pass reads 2, and the next check finds no
                            // further field 4.
                            list.Add(reader.ReadUInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer5 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer5, reader);
                        obj = cppMsgPlayer5;
                    }
                    obj.usStatuaryLife = reader.ReadUInt32();
                    break;
                case 6:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer6 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer6, reader);
                        obj = cppMsgPlayer6;
                    }
                    obj.usStatuaryFrame = reader.ReadUInt32();
                    break;
                case 7:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer7 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer7, reader);
                        obj = cppMsgPlayer7;
                    }
                    obj.dwNpcData = reader.ReadUInt32();
                    break;
                case 8:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer8 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer8, reader);
                        obj = cppMsgPlayer8;
                    }
                    obj.nNpcPos = reader.ReadUInt32();
                    break;
                case 9:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer9 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer9, reader);
                        obj = cppMsgPlayer9;
                    }
                    obj.usBattleLev = reader.ReadUInt32();
                    break;
                case 10:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer10 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer10, reader);
                        obj = cppMsgPlayer10;
                    }
                    obj.idSyn = reader.ReadUInt32();
                    break;
                case 11:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer11 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer11, reader);
                        obj = cppMsgPlayer11;
                    }
                    obj.dwMonsterMaxLife = reader.ReadUInt32();
                    break;
                case 12:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer12 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer12, reader);
                        obj = cppMsgPlayer12;
                    }
                    obj.dwArmorType = reader.ReadUInt32();
                    break;
                case 13:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer13 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer13, reader);
                        obj = cppMsgPlayer13;
                    }
                    obj.dwWeaponRType = reader.ReadUInt32();
                    break;
                case 14:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer14 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer14, reader);
                        obj = cppMsgPlayer14;
                    }
                    obj.dwMantleType = reader.ReadUInt32();
                    break;
                case 15:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer15 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer15, reader);
                        obj = cppMsgPlayer15;
                    }
                    obj.dwMonsterLife = reader.ReadUInt32();
                    break;
                // From field 16 upward the tag no longer fits in one byte. Field 16 with the
                // varint type gives 16<<3 = 128, which is encoded as 0x80 0x01. ReadFieldHeader
                // decodes both sizes, so the case code is the same.
                case 16:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer16 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer16, reader);
                        obj = cppMsgPlayer16;
                    }
                    obj.dwMountType = reader.ReadUInt32();
                    break;
                case 17:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer17 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer17, reader);
                        obj = cppMsgPlayer17;
                    }
                    obj.dwMonsterLevel = reader.ReadUInt32();
                    break;
                case 18:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer18 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer18, reader);
                        obj = cppMsgPlayer18;
                    }
                    obj.usHair = reader.ReadUInt32();
                    break;
                case 19:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer19 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer19, reader);
                        obj = cppMsgPlayer19;
                    }
                    obj.cLength = reader.ReadUInt32();
                    break;
                case 20:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer20 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer20, reader);
                        obj = cppMsgPlayer20;
                    }
                    obj.cFat = reader.ReadUInt32();
                    break;
                case 21:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer21 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer21, reader);
                        obj = cppMsgPlayer21;
                    }
                    obj.ucDir = reader.ReadUInt32();
                    break;
                case 22:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer22 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer22, reader);
                        obj = cppMsgPlayer22;
                    }
                    obj.ucRemainBeCoachTimes = reader.ReadUInt32();
                    break;
                case 23:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer23 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer23, reader);
                        obj = cppMsgPlayer23;
                    }
                    // Field 23 is read as a signed 32-bit varint, unlike the unsigned reads around
                    // it. Changing it to ReadUInt32 would misread negative values. Under standard
                    // varint encoding, -1 arrives as ten bytes and would not fit an unsigned
                    // 32-bit read.
                    obj.nPose = reader.ReadInt32();
                    break;
                case 24:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer24 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer24, reader);
                        obj = cppMsgPlayer24;
                    }
                    obj.ucUserLevel = reader.ReadUInt32();
                    break;
                case 25:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer25 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer25, reader);
                        obj = cppMsgPlayer25;
                    }
                    obj.ucUserProfession = reader.ReadUInt32();
                    break;
                case 26:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer26 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer26, reader);
                        obj = cppMsgPlayer26;
                    }
                    obj.ucReduceSpeedRate = reader.ReadUInt32();
                    break;
                case 27:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer27 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer27, reader);
                        obj = cppMsgPlayer27;
                    }
                    obj.ucTutorLevel = reader.ReadUInt32();
                    break;
                case 28:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer28 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer28, reader);
                        obj = cppMsgPlayer28;
                    }
                    obj.ucMercenaryRank = reader.ReadUInt32();
                    break;
                case 29:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer29 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer29, reader);
                        obj = cppMsgPlayer29;
                    }
                    obj.ucNobilityRank = reader.ReadUInt32();
                    break;
                case 30:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer30 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer30, reader);
                        obj = cppMsgPlayer30;
                    }
                    obj.idMonsterType = reader.ReadUInt32();
                    break;
                case 31:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer31 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer31, reader);
                        obj = cppMsgPlayer31;
                    }
                    obj.ucType = reader.ReadUInt32();
                    break;
                case 32:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer32 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer32, reader);
                        obj = cppMsgPlayer32;
                    }
                    obj.ucTeamStatus = reader.ReadUInt32();
                    break;
                case 33:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer33 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer33, reader);
                        obj = cppMsgPlayer33;
                    }
                    obj.ucTeamMemberAmount = reader.ReadUInt32();
                    break;
                case 34:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer34 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer34, reader);
                        obj = cppMsgPlayer34;
                    }
                    obj.ucHistorySort = reader.ReadUInt32();
                    break;
                case 35:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer35 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer35, reader);
                        obj = cppMsgPlayer35;
                    }
                    obj.ucCurrentSort = reader.ReadUInt32();
                    break;
                case 36:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer36 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer36, reader);
                        obj = cppMsgPlayer36;
                    }
                    obj.ucHistorySort_W = reader.ReadUInt32();
                    break;
                case 37:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer37 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer37, reader);
                        obj = cppMsgPlayer37;
                    }
                    obj.ucCurrentSort_W = reader.ReadUInt32();
                    break;
                case 38:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer38 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer38, reader);
                        obj = cppMsgPlayer38;
                    }
                    obj.ucHistorySort_P = reader.ReadUInt32();
                    break;
                case 39:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer39 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer39, reader);
                        obj = cppMsgPlayer39;
                    }
                    obj.ucCurrentSort_P = reader.ReadUInt32();
                    break;
                case 40:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer40 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer40, reader);
                        obj = cppMsgPlayer40;
                    }
                    obj.ucMemberTitle = reader.ReadUInt32();
                    break;
                case 41:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer41 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer41, reader);
                        obj = cppMsgPlayer41;
                    }
                    obj.idBusinessType = reader.ReadUInt32();
                    break;
                case 42:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer42 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer42, reader);
                        obj = cppMsgPlayer42;
                    }
                    obj.usRoleType = reader.ReadUInt32();
                    break;
                case 43:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer43 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer43, reader);
                        obj = cppMsgPlayer43;
                    }
                    obj.usTotalTimeLife = reader.ReadUInt32();
                    break;
                case 44:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer44 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer44, reader);
                        obj = cppMsgPlayer44;
                    }
                    obj.usLapseTimeLife = reader.ReadUInt32();
                    break;
                case 45:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer45 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer45, reader);
                        obj = cppMsgPlayer45;
                    }
                    obj.idFamily = reader.ReadUInt32();
                    break;
                case 46:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer46 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer46, reader);
                        obj = cppMsgPlayer46;
                    }
                    obj.idMonsterOwner = reader.ReadUInt32();
                    break;
                case 47:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer47 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer47, reader);
                        obj = cppMsgPlayer47;
                    }
                    obj.usFamilyRank = reader.ReadUInt32();
                    break;
                case 48:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer48 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer48, reader);
                        obj = cppMsgPlayer48;
                    }
                    obj.usMonsterStyle = reader.ReadUInt32();
                    break;
                case 49:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer49 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer49, reader);
                        obj = cppMsgPlayer49;
                    }
                    obj.usSynRank = reader.ReadUInt32();
                    break;
                case 50:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer50 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer50, reader);
                        obj = cppMsgPlayer50;
                    }
                    obj.usFlag = reader.ReadUInt32();
                    break;
                case 51:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer51 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer51, reader);
                        obj = cppMsgPlayer51;
                    }
                    obj.ucCoachTimes = reader.ReadUInt32();
                    break;
                case 52:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer52 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer52, reader);
                        obj = cppMsgPlayer52;
                    }
                    obj.ucSpecialData = reader.ReadUInt32();
                    break;
                case 53:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer53 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer53, reader);
                        obj = cppMsgPlayer53;
                    }
                    obj.ucWingLevel = reader.ReadUInt32();
                    break;
                case 54:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer54 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer54, reader);
                        obj = cppMsgPlayer54;
                    }
                    obj.ucStingExternal = reader.ReadUInt32();
                    break;
                case 55:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer55 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer55, reader);
                        obj = cppMsgPlayer55;
                    }
                    obj.ucFireBall = reader.ReadUInt32();
                    break;
                case 56:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer56 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer56, reader);
                        obj = cppMsgPlayer56;
                    }
                    obj.ucCommonLevChallengeSort = reader.ReadUInt32();
                    break;
                case 57:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer57 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer57, reader);
                        obj = cppMsgPlayer57;
                    }
                    obj.ucProfLevChallengeSort = reader.ReadUInt32();
                    break;
                case 58:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer58 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer58, reader);
                        obj = cppMsgPlayer58;
                    }
                    obj.ucLevChallengeOver30 = reader.ReadUInt32();
                    break;
                case 59:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer59 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer59, reader);
                        obj = cppMsgPlayer59;
                    }
                    obj.ucGod = reader.ReadUInt32();
                    break;
                case 60:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer60 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer60, reader);
                        obj = cppMsgPlayer60;
                    }
                    obj.ucGodLev = reader.ReadUInt32();
                    break;
                case 61:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer61 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer61, reader);
                        obj = cppMsgPlayer61;
                    }
                    obj.ucFlySpeed = reader.ReadUInt32();
                    break;
                case 62:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer62 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer62, reader);
                        obj = cppMsgPlayer62;
                    }
                    obj.ucSynCoat = reader.ReadUInt32();
                    break;
                case 63:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer63 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer63, reader);
                        obj = cppMsgPlayer63;
                    }
                    obj.ucDemonLev = reader.ReadUInt32();
                    break;
                case 64:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer64 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer64, reader);
                        obj = cppMsgPlayer64;
                    }
                    obj.idMate = reader.ReadUInt32();
                    break;
                case 65:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer65 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer65, reader);
                        obj = cppMsgPlayer65;
                    }
                    obj.idFarBounder = reader.ReadUInt32();
                    break;
                case 66:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer66 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer66, reader);
                        obj = cppMsgPlayer66;
                    }
                    obj.sBodyTypePower = reader.ReadUInt32();
                    break;
                case 67:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer67 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer67, reader);
                        obj = cppMsgPlayer67;
                    }
                    obj.usMountStarLev = reader.ReadUInt32();
                    break;
                case 68:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer68 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer68, reader);
                        obj = cppMsgPlayer68;
                    }
                    obj.idDriver = reader.ReadUInt32();
                    break;
                case 69:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer69 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer69, reader);
                        obj = cppMsgPlayer69;
                    }
                    obj.ucPassengerPos = reader.ReadUInt32();
                    break;
                case 70:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer70 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer70, reader);
                        obj = cppMsgPlayer70;
                    }
                    obj.ucDriverType = reader.ReadUInt32();
                    break;
                case 71:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer71 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer71, reader);
                        obj = cppMsgPlayer71;
                    }
                    obj.idCountry = reader.ReadUInt32();
                    break;
                case 72:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer72 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer72, reader);
                        obj = cppMsgPlayer72;
                    }
                    obj.idServer = reader.ReadUInt32();
                    break;
                case 73:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer73 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer73, reader);
                        obj = cppMsgPlayer73;
                    }
                    obj.idGameSrvSyn = reader.ReadUInt32();
                    break;
                case 74:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer74 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer74, reader);
                        obj = cppMsgPlayer74;
                    }
                    obj.ucGmCoat = reader.ReadUInt32();
                    break;
                case 75:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer75 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer75, reader);
                        obj = cppMsgPlayer75;
                    }
                    obj.ucRingLev = reader.ReadUInt32();
                    break;
                case 76:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer76 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer76, reader);
                        obj = cppMsgPlayer76;
                    }
                    obj.ucSpiriteCall = reader.ReadUInt32();
                    break;
                case 77:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer77 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer77, reader);
                        obj = cppMsgPlayer77;
                    }
                    obj.ucRingEffectLev = reader.ReadUInt32();
                    break;
                case 78:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer78 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer78, reader);
                        obj = cppMsgPlayer78;
                    }
                    obj.idSupremeVipCoatID = reader.ReadUInt32();
                    break;
                case 79:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer79 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer79, reader);
                        obj = cppMsgPlayer79;
                    }
                    obj.idSupremeVipEffectID = reader.ReadUInt32();
                    break;
                case 80:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer80 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer80, reader);
                        obj = cppMsgPlayer80;
                    }
                    obj.idSupremeVipMirageID = reader.ReadUInt32();
                    break;
                case 81:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer81 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer81, reader);
                        obj = cppMsgPlayer81;
                    }
                    obj.idCarry = reader.ReadUInt32();
                    break;
                case 82:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer82 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer82, reader);
                        obj = cppMsgPlayer82;
                    }
                    obj.idCarryType = reader.ReadUInt32();
                    break;
                // Field 83 with the length-delimited type has tag 83<<3|2 = 666, which goes on the
                // wire as the two bytes 0x9A 0x05, followed by a length and that many raw bytes.
                case 83:
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer83 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer83, reader);
                        obj = cppMsgPlayer83;
                    }
                    // Byte-array elements are appended in arrival order, after any items the
                    // existing list already holds.
                    List<byte[]> list2 = obj.szBuf;
                    if (list2 == null)
                    {
                        list2 = new List<byte[]>();
                    }
                    // Byte-array elements are never packed, so only the repeated-header form is
                    // handled here. Each header with field 83 adds one array, and the loop stops
                    // at the first different field number, which the outer switch then reads.
                    fieldNumber = reader.FieldNumber;
                    // Worked example with two elements of lengths 3 and 0: the first AppendBytes
                    // returns a three-byte array, TryReadFieldHeader(83) matches the next tag, the
                    // second pass returns an empty array, and the loop ends at the following
                    // header.
                    do
                    {
                        // Passing null to AppendBytes asks for a fresh array for every element, so
                        // items in the list do not share a buffer. A zero-length value adds an
                        // empty array, not null.
                        list2.Add(global::ProtoBuf.ProtoReader.AppendBytes(null, reader));
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // The non-matching header that TryReadFieldHeader left unread is the one the
                    // outer loop reads next.
                    break;
                // Unknown field numbers are not dropped. They are stored as extension data on the
                // object, so a message from a newer schema can be read and written again without
                // losing those fields.
                default:
                    // For example, a header with field number 90 lands here, and its value goes
                    // into the object's extension store instead of being skipped.
                    if (obj == null)
                    {
                        CppMsg.CppMsgPlayer cppMsgPlayer84 = new CppMsg.CppMsgPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer84, reader);
                        obj = cppMsgPlayer84;
                    }
                    // The obj must exist before AppendExtensionData runs, since the unknown bytes
                    // are attached to that instance. The null check above ensures this.
                    reader.AppendExtensionData(obj);
                    // Each call adds one field, so several unknown fields build up in arrival
                    // order.
                    break;
            }
        }
        // With no fields in the input, the loop never runs, and the caller would get null without
        // this step. Empty input therefore yields a default player, never null.
        if (obj == null)
        {
            CppMsg.CppMsgPlayer cppMsgPlayer85 = new CppMsg.CppMsgPlayer();
            // NoteObject registers the new instance with the reader before anything else uses it,
            // so reference tracking inside the reader can resolve this object. Every creation path
            // in this method does this right after construction.
            global::ProtoBuf.ProtoReader.NoteObject(cppMsgPlayer85, reader);
            obj = cppMsgPlayer85;
        }
        // Callers must use the returned reference. When obj came in null, this return value is the
        // only handle to the new player. When obj was given, the same instance comes back.
        return obj;
    }

    /// <summary>
    /// Writes a CppMsgQueryBuiFriend in protobuf wire form. Only non-zero scalar fields are
    /// written, and then any extension data kept from an earlier read is appended. The obj must not
    /// be null, since GetType is called on it first.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgQueryBuiFriend obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The writer handles exactly this type. A derived instance throws, because its extra
        // members would be lost silently if only these three fields were written.
        if (obj.GetType() != typeof(global::CppMsg.CppMsgQueryBuiFriend))
        {
            // The exact-type test compares GetType results, so a subclass fails here even though
            // an is check would accept it.
            TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgQueryBuiFriend), obj.GetType());
        }
        // Each member is read once into a local, and that same local is both tested and written,
        // so the value checked is the value sent.
        uint usAction = obj.usAction;
        // Zero is the default for these fields, so it is left out of the output. A reader that
        // never sees the field ends up with zero anyway, and an object with all fields zero and no
        // extensions writes no bytes.
        if (usAction != 0U)
        {
            // Field 1 is a varint. A reader pairs it with ReadUInt32, so field number and wire
            // type must stay in step with the read side.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // WriteUInt32 emits the value as a varint. 5 becomes the single byte 0x05, while 200
            // becomes 0xC8 0x01. With the header, usAction = 5 yields 0x08 0x05.
            global::ProtoBuf.ProtoWriter.WriteUInt32(usAction, writer);
        }
        // Worked example: usAction 0, idTarget 7, idSubUser 0 and no extensions produce just the
        // two bytes 0x10 0x07.
        uint idTarget = obj.idTarget;
        if (idTarget != 0U)
        {
            // Field 2, varint, same zero-skip rule as field 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idTarget, writer);
        }
        uint idSubUser = obj.idSubUser;
        if (idSubUser != 0U)
        {
            // Field 3, varint, same zero-skip rule.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // The header for field 3 is 3<<3|0 = 0x18, so idSubUser = 200 adds 0x18 0xC8 0x01.
            global::ProtoBuf.ProtoWriter.WriteUInt32(idSubUser, writer);
        }
        // Unknown fields kept during reading are written last, after the known fields. This
        // round-trips data from newer senders. Protobuf readers accept fields in any order.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
