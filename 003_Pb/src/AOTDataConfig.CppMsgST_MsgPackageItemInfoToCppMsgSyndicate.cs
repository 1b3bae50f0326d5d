/*
 * Converts a set of message classes to and from the protobuf wire format with protobuf-net's
 * low-level ProtoWriter and ProtoReader, as members of a TypeModel. Each Write first checks that
 * the object's runtime type is exactly the class it expects. It then writes every non-zero scalar
 * as a varint under a fixed field number, writes each list entry as its own record, and ends by
 * appending any stored extension data. Each Read loops over field headers until the reader reports
 * zero, creates and registers the target object the first time it is needed, stores known fields
 * by number and hands unknown numbers to extension data. A class's Write and Read must agree on
 * field numbers and wire types, because the stream carries only numbers and no names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Fills or creates an item-info object from the reader. Fields 1 to 25, 28, 31 and 32 are
    /// unsigned varints, and fields 26, 27, 29 and 30 are strings. When obj is passed in non-null,
    /// values are merged into it, so any field absent from the stream keeps the value obj already
    /// had.
    /// </summary>
    private static CppMsg.CppMsgST_MsgPackageItemInfo Read(CppMsg.CppMsgST_MsgPackageItemInfo obj, ProtoReader source)
    {
        // Holds the field number of the header just read; a value of 0 means there is nothing left
        // to read at this level.
        int field;
        // ReadFieldHeader consumes one key (field number and wire type) and returns 0 at the end
        // of the message, so the loop ends there and never sees a negative or zero field.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Field 1 is handled after this chain, at the bottom of the loop body. Every other
            // branch ends in continue, so the code below the chain runs only when field equals 1.
            if (field != 1)
            {
                if (field == 2)
                {
                    // Creates the object only when a field actually arrives. NoteObject registers
                    // the new instance with the reader before any of its fields are set, so
                    // reference tracking inside the reader sees the same instance this method goes
                    // on to fill.
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadUInt32 decodes a varint and overwrites the field. If field 2 occurs
                    // twice, the later value wins, because each occurrence assigns again.
                    uint idItemType = source.ReadUInt32();
                    obj.idItemType = idItemType;
                    continue;
                }
                if (field == 3)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Worked example: the key byte 0x18 is (3 << 3) | 0, which is field 3 with
                    // varint wire type. It is followed by 0x96 0x01, giving 0x16 + 1 * 128 = 150,
                    // so usAmount becomes 150.
                    uint usAmount = source.ReadUInt32();
                    obj.usAmount = usAmount;
                    continue;
                }
                if (field == 4)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint usAmountLimit = source.ReadUInt32();
                    obj.usAmountLimit = usAmountLimit;
                    continue;
                }
                if (field == 5)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Stored as a full uint. Any narrowing that the name might suggest is not
                    // applied here, so values above 255 pass through unchanged.
                    uint ucStatus = source.ReadUInt32();
                    obj.ucStatus = ucStatus;
                    continue;
                }
                if (field == 6)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucGem1 = source.ReadUInt32();
                    obj.ucGem1 = ucGem1;
                    continue;
                }
                if (field == 7)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucGem2 = source.ReadUInt32();
                    obj.ucGem2 = ucGem2;
                    continue;
                }
                if (field == 8)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucMagic1 = source.ReadUInt32();
                    obj.ucMagic1 = ucMagic1;
                    continue;
                }
                if (field == 9)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucMagic2 = source.ReadUInt32();
                    obj.ucMagic2 = ucMagic2;
                    continue;
                }
                if (field == 10)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucMagic3 = source.ReadUInt32();
                    obj.ucMagic3 = ucMagic3;
                    continue;
                }
                if (field == 11)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint nData = source.ReadUInt32();
                    obj.nData = nData;
                    continue;
                }
                if (field == 12)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint dwLocked = source.ReadUInt32();
                    obj.dwLocked = dwLocked;
                    continue;
                }
                if (field == 13)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Follows the same create-then-assign pattern as every other scalar branch;
                    // only the field number and target member differ.
                    uint dwWarGhostExp = source.ReadUInt32();
                    obj.dwWarGhostExp = dwWarGhostExp;
                    continue;
                }
                if (field == 14)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint dwGemAtkType = source.ReadUInt32();
                    obj.dwGemAtkType = dwGemAtkType;
                    continue;
                }
                if (field == 15)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint dwAvailabeTime = source.ReadUInt32();
                    obj.dwAvailabeTime = dwAvailabeTime;
                    continue;
                }
                if (field == 16)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucEudemonAttack1 = source.ReadUInt32();
                    obj.ucEudemonAttack1 = ucEudemonAttack1;
                    continue;
                }
                if (field == 17)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucEudemonAttack2 = source.ReadUInt32();
                    obj.ucEudemonAttack2 = ucEudemonAttack2;
                    continue;
                }
                if (field == 18)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucEudemonAttack3 = source.ReadUInt32();
                    obj.ucEudemonAttack3 = ucEudemonAttack3;
                    continue;
                }
                if (field == 19)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucEudemonAttack4 = source.ReadUInt32();
                    obj.ucEudemonAttack4 = ucEudemonAttack4;
                    continue;
                }
                if (field == 20)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Fields 16 to 32 need two-byte keys on the wire, because a field number
                    // shifted left by three exceeds 127. The reader decodes these keys without any
                    // special handling here.
                    uint ucSpecialEffect = source.ReadUInt32();
                    obj.ucSpecialEffect = ucSpecialEffect;
                    continue;
                }
                if (field == 21)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucFlag = source.ReadUInt32();
                    obj.ucFlag = ucFlag;
                    continue;
                }
                if (field == 22)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint ucGem3 = source.ReadUInt32();
                    obj.ucGem3 = ucGem3;
                    continue;
                }
                if (field == 23)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint dwProgress = source.ReadUInt32();
                    obj.dwProgress = dwProgress;
                    continue;
                }
                if (field == 24)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint nExtraAddi = source.ReadUInt32();
                    obj.nExtraAddi = nExtraAddi;
                    continue;
                }
                if (field == 25)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint unActiveTime = source.ReadUInt32();
                    obj.unActiveTime = unActiveTime;
                    continue;
                }
                if (field == 26)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadString reads a length-prefixed UTF-8 payload. The null check means that
                    // a null result leaves the member's previous value in place rather than
                    // clearing it.
                    string szForgeName = source.ReadString();
                    if (szForgeName != null)
                    {
                        obj.szForgeName = szForgeName;
                    }
                    continue;
                }
                if (field == 27)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Uses the same null-guarded string pattern as field 26. A zero-length string
                    // on the wire is not null, so it does replace the old value.
                    string szName = source.ReadString();
                    if (szName != null)
                    {
                        obj.szName = szName;
                    }
                    continue;
                }
                if (field == 28)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // This member shares its name with members of other classes in this document,
                    // but here it sits under field 28, not field 2.
                    uint dwData = source.ReadUInt32();
                    obj.dwData = dwData;
                    continue;
                }
                if (field == 29)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    string szMan = source.ReadString();
                    if (szMan != null)
                    {
                        obj.szMan = szMan;
                    }
                    continue;
                }
                if (field == 30)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    string szWoman = source.ReadString();
                    if (szWoman != null)
                    {
                        obj.szWoman = szWoman;
                    }
                    continue;
                }
                if (field == 31)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint dwTradeTime = source.ReadUInt32();
                    obj.dwTradeTime = dwTradeTime;
                    continue;
                }
                if (field == 32)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    uint idSpiritGem = source.ReadUInt32();
                    obj.idSpiritGem = idSpiritGem;
                    continue;
                }
                // Any field number not matched above (33 and up) ends here. The object must exist
                // before AppendExtensionData can attach the raw field to it, which is why it is
                // created first.
                if (obj == null)
                {
                    CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // Keeps the unknown field's raw bytes with obj instead of discarding them, so that
                // a Write using ProtoWriter.AppendExtensionData can emit them again.
                source.AppendExtensionData(obj);
                continue;
            }
            if (obj == null)
            {
                CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // Field 1 branch: idItem is read as an unsigned varint and, like the other scalars, is
            // overwritten by any later occurrence.
            uint idItem = source.ReadUInt32();
            obj.idItem = idItem;
        }
        // This is reached when the stream held no fields at all; for example, a zero-length
        // payload makes ReadFieldHeader return 0 at once. Creating the object here means the
        // method never returns null.
        if (obj == null)
        {
            CppMsg.CppMsgST_MsgPackageItemInfo created = new CppMsg.CppMsgST_MsgPackageItemInfo();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 and 2 as varints, omitting any field that equals zero, and then appends
    /// extension data.
    /// </summary>
    private static void Write(CppMsg.CppMsgST_SYNPROFFERATTRIB obj, ProtoWriter dest)
    {
        // Rejects a subclass instance, because this writer only knows the fields declared on this
        // exact class. ThrowUnexpectedSubtype raises an exception that names both types.
        if (obj.GetType() != typeof(CppMsg.CppMsgST_SYNPROFFERATTRIB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_SYNPROFFERATTRIB), obj.GetType());
        }
        uint usAttributeType = obj.usAttributeType;
        // A zero value is not written at all. A reader starting from a fresh object already holds
        // 0 there, so the value survives a round trip; a reader merging into an existing object
        // keeps whatever that object held.
        if (usAttributeType != 0)
        {
            // The key byte is (1 << 3) | 0 = 0x08, meaning field 1 with varint wire type.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usAttributeType, dest);
        }
        // This field is signed. WriteInt32 writes a negative value as a sign-extended varint, so
        // -1 takes ten bytes after the key 0x10, while small positive values take one.
        int nAttributeData = obj.nAttributeData;
        if (nAttributeData != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nAttributeData, dest);
        }
        // Unknown fields that an earlier Read captured are written last, after the known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 as an unsigned and field 2 as a signed varint; the objects are created lazily,
    /// as in every Read here.
    /// </summary>
    private static CppMsg.CppMsgST_SYNPROFFERATTRIB Read(CppMsg.CppMsgST_SYNPROFFERATTRIB obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field == 2)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_SYNPROFFERATTRIB created = new CppMsg.CppMsgST_SYNPROFFERATTRIB();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadInt32 reverses the sign extension that WriteInt32 applied, so ten bytes
                    // that encode -1 come back as -1.
                    int nAttributeData = source.ReadInt32();
                    obj.nAttributeData = nAttributeData;
                    continue;
                }
                if (obj == null)
                {
                    CppMsg.CppMsgST_SYNPROFFERATTRIB created = new CppMsg.CppMsgST_SYNPROFFERATTRIB();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // Field numbers other than 1 and 2 are kept as extension data on the object, not
                // dropped.
                source.AppendExtensionData(obj);
                continue;
            }
            if (obj == null)
            {
                CppMsg.CppMsgST_SYNPROFFERATTRIB created = new CppMsg.CppMsgST_SYNPROFFERATTRIB();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint usAttributeType = source.ReadUInt32();
            obj.usAttributeType = usAttributeType;
        }
        if (obj == null)
        {
            CppMsg.CppMsgST_SYNPROFFERATTRIB created = new CppMsg.CppMsgST_SYNPROFFERATTRIB();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes dwType as field 1 and dwData as field 2 when each is non-zero, then appends extension
    /// data. The layout matches the Read below.
    /// </summary>
    private static void Write(CppMsg.CppMsgST_UserAttribStruct obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsg.CppMsgST_UserAttribStruct))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_UserAttribStruct), obj.GetType());
        }
        // For example, dwType = 3 and dwData = 0 produce just 0x08 0x03, because the zero field is
        // skipped.
        uint dwType = obj.dwType;
        if (dwType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwType, dest);
        }
        uint dwData = obj.dwData;
        if (dwData != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwData, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirrors the Write above: field 1 goes into dwType, field 2 into dwData, and anything else
    /// into extension data.
    /// </summary>
    private static CppMsg.CppMsgST_UserAttribStruct Read(CppMsg.CppMsgST_UserAttribStruct obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field == 2)
                {
                    if (obj == null)
                    {
                        CppMsg.CppMsgST_UserAttribStruct created = new CppMsg.CppMsgST_UserAttribStruct();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // A later field-2 record overwrites an earlier one, because each occurrence
                    // assigns again.
                    uint dwData = source.ReadUInt32();
                    obj.dwData = dwData;
                    continue;
                }
                if (obj == null)
                {
                    CppMsg.CppMsgST_UserAttribStruct created = new CppMsg.CppMsgST_UserAttribStruct();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                continue;
            }
            if (obj == null)
            {
                CppMsg.CppMsgST_UserAttribStruct created = new CppMsg.CppMsgST_UserAttribStruct();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // Reached only when field is 1, because every branch in the chain above ends in
            // continue.
            uint dwType = source.ReadUInt32();
            obj.dwType = dwType;
        }
        if (obj == null)
        {
            // An empty stream still yields a new registered object with both members at their
            // default of zero.
            CppMsg.CppMsgST_UserAttribStruct created = new CppMsg.CppMsgST_UserAttribStruct();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes each string in infos as its own field-1 record with the length-delimited wire type. A
    /// null list and an empty list both write no records, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(CppMsg.CppMsgStrInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsg.CppMsgStrInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgStrInfo), obj.GetType());
        }
        List<string> infos = obj.infos;
        if (infos != null)
        {
            // Worked example: infos ["a", "bc"] produces 0x0A 0x01 'a' 0x0A 0x02 'b' 'c', where
            // 0x0A is (1 << 3) | 2.
            using (List<string>.Enumerator enumerator = infos.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(current, dest);
                }
            }
        }
        // Extension data follows the list records, so any unknown fields come after all the
        // strings.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads repeated field-1 strings, and sends every other field number to extension data.
    /// </summary>
    private static CppMsg.CppMsgStrInfo Read(CppMsg.CppMsgStrInfo obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (obj == null)
                {
                    CppMsg.CppMsgStrInfo created = new CppMsg.CppMsgStrInfo();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                continue;
            }
            if (obj == null)
            {
                CppMsg.CppMsgStrInfo created = new CppMsg.CppMsgStrInfo();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // Takes the object's existing list, or a new one when that list is null, as the target
            // for this run of strings.
            List<string> list = obj.infos;
            if (list == null)
            {
                list = new List<string>();
            }
            // Saves the number of the header that was just consumed, so the inner loop keeps going
            // only while the next header carries the same number.
            int fieldNumber = source.FieldNumber;
            // The header for the first string has already been consumed by ReadFieldHeader, so the
            // loop reads a value before it tests anything.
            do
            {
                list.Add(source.ReadString());
            } while (source.TryReadFieldHeader(fieldNumber));
        }
        if (obj == null)
        {
            CppMsg.CppMsgStrInfo created = new CppMsg.CppMsgStrInfo();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes four unsigned varints, as fields 1 to 4, skipping any that are zero, and then appends
    /// extension data.
    /// </summary>
    private static void Write(CppMsg.CppMsgSupremeVipInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsg.CppMsgSupremeVipInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSupremeVipInfo), obj.GetType());
        }
        uint idUser = obj.idUser;
        if (idUser != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idUser, dest);
        }
        uint nVipLevel = obj.nVipLevel;
        if (nVipLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(nVipLevel, dest);
        }
        // The begin and end values are written independently, so either one can be absent from the
        // stream when it is zero.
        uint dwBeginTime = obj.dwBeginTime;
        if (dwBeginTime != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwBeginTime, dest);
        }
        uint dwEndTime = obj.dwEndTime;
        if (dwEndTime != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwEndTime, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 4 into the matching members. Because the tests are nested, field 3 and
    /// field 4 are checked first and fields 2 and 1 are handled as the nesting unwinds.
    /// </summary>
    private static CppMsg.CppMsgSupremeVipInfo Read(CppMsg.CppMsgSupremeVipInfo obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                // Only field values other than 1 and 2 enter this branch. Inside it, 3 and 4 are
                // matched and anything else goes to extension data.
                if (field != 2)
                {
                    if (field == 3)
                    {
                        if (obj == null)
                        {
                            CppMsg.CppMsgSupremeVipInfo created = new CppMsg.CppMsgSupremeVipInfo();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        uint dwBeginTime = source.ReadUInt32();
                        obj.dwBeginTime = dwBeginTime;
                        continue;
                    }
                    if (field == 4)
                    {
                        if (obj == null)
                        {
                            CppMsg.CppMsgSupremeVipInfo created = new CppMsg.CppMsgSupremeVipInfo();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        uint dwEndTime = source.ReadUInt32();
                        obj.dwEndTime = dwEndTime;
                        continue;
                    }
                    if (obj == null)
                    {
                        CppMsg.CppMsgSupremeVipInfo created = new CppMsg.CppMsgSupremeVipInfo();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
                // Reached only for field 2, after the inner block has handled every other value
                // with continue.
                if (obj == null)
                {
                    CppMsg.CppMsgSupremeVipInfo created = new CppMsg.CppMsgSupremeVipInfo();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                uint nVipLevel = source.ReadUInt32();
                obj.nVipLevel = nVipLevel;
                continue;
            }
            // Field 1 falls through to here. As in the other Reads, it is the only case without an
            // explicit continue.
            if (obj == null)
            {
                CppMsg.CppMsgSupremeVipInfo created = new CppMsg.CppMsgSupremeVipInfo();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            uint idUser = source.ReadUInt32();
            obj.idUser = idUser;
        }
        // An empty message yields a new object with all four members at zero, never null.
        if (obj == null)
        {
            CppMsg.CppMsgSupremeVipInfo created = new CppMsg.CppMsgSupremeVipInfo();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 5 and field 7 as non-zero unsigned varints, and field 6 as one
    /// length-delimited record per byte array, in number order. Extension data is appended at the
    /// end.
    /// </summary>
    private static void Write(CppMsg.CppMsgSyndicate obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsg.CppMsgSyndicate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSyndicate), obj.GetType());
        }
        uint idTarget = obj.idTarget;
        if (idTarget != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idTarget, dest);
        }
        uint dwData = obj.dwData;
        if (dwData != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwData, dest);
        }
        uint idFealty = obj.idFealty;
        if (idFealty != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idFealty, dest);
        }
        uint idUser = obj.idUser;
        if (idUser != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idUser, dest);
        }
        uint ucIndex = obj.ucIndex;
        if (ucIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucIndex, dest);
        }
        // A null list writes nothing for field 6, so on the wire it looks the same as an empty
        // list.
        List<byte[]> szBufs = obj.szBufs;
        if (szBufs != null)
        {
            using (List<byte[]>.Enumerator enumerator = szBufs.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    byte[] current = enumerator.Current;
                    // The key byte 0x32 is (6 << 3) | 2. A 3-byte array is therefore written as
                    // 0x32, then the length 3, then its three bytes.
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    ProtoWriter.WriteBytes(current, dest);
                }
            }
        }
        // Field 7 is written after the repeated field 6. A reader matches fields by number, so
        // this order is not required for decoding.
        uint usAction = obj.usAction;
        if (usAction != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usAction, dest);
        }
        // Unknown fields kept from an earlier Read are written after field 7.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the same seven fields the Write above produces. The != tests nest so that field 7 and
    /// unknown numbers are handled deepest, and the branches for fields 6 down to 1 follow as the
    /// nesting unwinds.
    /// </summary>
    private static CppMsg.CppMsgSyndicate Read(CppMsg.CppMsgSyndicate obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    // Only numbers other than 1 to 6 get this far; 7 is read as
                                    // usAction, and anything else becomes extension data.
                                    if (field == 7)
                                    {
                                        if (obj == null)
                                        {
                                            CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                                            ProtoReader.NoteObject(created, source);
                                            obj = created;
                                        }
                                        uint usAction = source.ReadUInt32();
                                        obj.usAction = usAction;
                                        continue;
                                    }
                                    if (obj == null)
                                    {
                                        CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                                        ProtoReader.NoteObject(created, source);
                                        obj = created;
                                    }
                                    source.AppendExtensionData(obj);
                                    continue;
                                }
                                if (obj == null)
                                {
                                    CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                                    ProtoReader.NoteObject(created, source);
                                    obj = created;
                                }
                                // Takes the object's existing list, or a new one when that list is
                                // null, as the target for this run of byte arrays.
                                List<byte[]> list = obj.szBufs;
                                if (list == null)
                                {
                                    list = new List<byte[]>();
                                }
                                // Remembers field 6 so that consecutive field-6 records are
                                // gathered in one pass.
                                int fieldNumber = source.FieldNumber;
                                do
                                {
                                    // Passing null to AppendBytes makes it return a newly
                                    // allocated array holding exactly the length-delimited
                                    // payload.
                                    list.Add(ProtoReader.AppendBytes(null, source));
                                } while (source.TryReadFieldHeader(fieldNumber));
                                continue;
                            }
                            if (obj == null)
                            {
                                CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                                ProtoReader.NoteObject(created, source);
                                obj = created;
                            }
                            // Field 5 branch: ucIndex is read as a full unsigned varint with no
                            // range check.
                            uint ucIndex = source.ReadUInt32();
                            obj.ucIndex = ucIndex;
                            continue;
                        }
                        if (obj == null)
                        {
                            CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                            ProtoReader.NoteObject(created, source);
                            obj = created;
                        }
                        // Field 4 branch: idUser is overwritten by any later occurrence of field
                        // 4.
                        uint idUser = source.ReadUInt32();
                        obj.idUser = idUser;
                        continue;
                    }
                    if (obj == null)
                    {
                        CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                        ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 3 branch: reached only when field is 3, because the deeper branches
                    // have all continued.
                    uint idFealty = source.ReadUInt32();
                    obj.idFealty = idFealty;
                    continue;
                }
                if (obj == null)
                {
                    CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                    ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                uint dwData = source.ReadUInt32();
                obj.dwData = dwData;
                continue;
            }
            if (obj == null)
            {
                CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
                ProtoReader.NoteObject(created, source);
                obj = created;
            }
            // Field 1 branch: it is the fall-through case, reached when field equals 1.
            uint idTarget = source.ReadUInt32();
            obj.idTarget = idTarget;
        }
        // This guarantees a non-null result even when the payload contained no fields.
        if (obj == null)
        {
            CppMsg.CppMsgSyndicate created = new CppMsg.CppMsgSyndicate();
            ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
}
