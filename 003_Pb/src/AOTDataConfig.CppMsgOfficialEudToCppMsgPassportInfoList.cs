/*
 * Converts several CppMsg message types to and from the protocol buffer wire format with
 * protobuf-net's ProtoWriter and ProtoReader, as part of a TypeModel. Each Write method accepts
 * only its exact type and writes scalar fields only when they differ from their default. Nested
 * and repeated messages are written as length-delimited sub-items through the matching Write
 * overload, and stored unknown fields are replayed at the end. Each Read method loops over field
 * headers until the reader reports the end, creates its object on the first field, and reads
 * nested messages between StartSubItem and EndSubItem with the matching Read overload. It keeps
 * unrecognised fields as extension data so a later Write can emit them again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using CppMsg;
public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Writes only the body of one CppMsgOfficialEud as fields 1 to 4. When it is nested, the
    /// caller has already opened the sub-item, as the setItemInfo loop below does for its own
    /// elements.
    /// </summary>
    private static void Write(CppMsgOfficialEud obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact runtime type is accepted. Any subclass goes to ThrowUnexpectedSubtype
        // instead of being written with this layout.
        if (((object)((object)obj).GetType()) != typeof(CppMsgOfficialEud)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgOfficialEud), ((object)obj).GetType());
        int nData = obj.nData;
        // Zero is the default and is not written at all, so a reader sees the field as absent.
        // With nData = 7 the bytes are 0x08 (field 1, varint) and then 0x07. Because nData is
        // signed, a negative value such as -1 is written by WriteInt32 as a ten-byte varint.
        if (nData != (int)(0)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(nData, writer); }
        uint usType = obj.usType;
        // Unsigned fields follow the same rule. With usType = 5 the output is header 0x10 (field 2
        // shifted left by three, wire type 0) and then 0x05; with usType = 0 nothing is written.
        if (usType != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(usType, writer); }
        uint usAmount = obj.usAmount;
        if (usAmount != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(usAmount, writer); }
        {
            List<CppMsgST_MsgPackageEudInfo> val = obj.setItemInfo;
            // Each element gets its own field-4 header, so the list is written unpacked. A null
            // list and an empty list both write nothing and look the same on the wire. The
            // enumerator is disposed in finally even if writing an element throws.
            if (val != null) { List<CppMsgST_MsgPackageEudInfo>.Enumerator en = val.GetEnumerator(); try { while (en.MoveNext()) {
                        CppMsgST_MsgPackageEudInfo rec = en.Current;
                        // Wire type String means length-delimited: header byte 0x22 for field 4,
                        // then the element's byte length, then its bytes.
                        ProtoBuf.ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves the length prefix, and EndSubItem with the same
                        // token fills it in after the nested Write has emitted the element. These
                        // three calls must stay in this order and in balanced pairs.
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(rec, writer);
                        // The cast selects the CppMsgST_MsgPackageEudInfo overload of Write.
                        Write((CppMsgST_MsgPackageEudInfo)(rec), writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }} finally { en.Dispose(); } }
        }
        // Unknown fields that an earlier Read stored through IExtensible are written last. They
        // therefore survive a read-then-write round trip even though no case here handles them.
        CppMsgOfficialEud another = (obj); ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(another)), writer);
    }
    /// <summary>
    /// Decodes a CppMsgOfficialEud. It merges into obj when one is passed and creates a new
    /// instance otherwise, and it never returns null. A scalar field that arrives more than once is
    /// overwritten, so the last value wins.
    /// </summary>
    private static CppMsgOfficialEud Read(CppMsgOfficialEud obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop; real field numbers are positive.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Any field number other than 1 to 4 lands here.
                default:
                    // The object is created lazily on the first field of any kind, so every case
                    // repeats this null check before it touches obj.
                    if(obj == null)
                    {
                        // NoteObject tells the reader about the new instance as soon as it exists,
                        // before any of its fields are set.
                        CppMsgOfficialEud another = (obj = new CppMsgOfficialEud()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    // The unhandled field is copied into obj's extension storage instead of being
                    // dropped. The Write method's AppendExtensionData call later emits it again.
                    reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null)
                    {
                        CppMsgOfficialEud another = (obj = new CppMsgOfficialEud()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.nData = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null)
                    {
                        CppMsgOfficialEud another = (obj = new CppMsgOfficialEud()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.usType = reader.ReadUInt32();
                    break;
                case 3:
                    if(obj == null)
                    {
                        CppMsgOfficialEud another = (obj = new CppMsgOfficialEud()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.usAmount = reader.ReadUInt32();
                    break;
                // Field 4 is the repeated element list, read here as one or more consecutive
                // length-delimited sub-items.
                case 4:
                    {
                        if(obj == null)
                        {
                            CppMsgOfficialEud another = (obj = new CppMsgOfficialEud()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                        }
                        // The list already on obj is reused, so when reading into a populated
                        // object the new elements follow the existing ones.
                        List<CppMsgST_MsgPackageEudInfo> list = obj.setItemInfo;
                        if(list == null) list = new global::System.Collections.Generic.List<CppMsgST_MsgPackageEudInfo>();
                        // Records the number of the header just read so the loop below can keep
                        // consuming repeats of the same field.
                        fieldNumber = reader.FieldNumber;
                        // Each pass reads one element into a fresh instance, because null is
                        // passed to Read, and adds it to the list. TryReadFieldHeader consumes the
                        // next header only if it is field 4 again. Three back-to-back elements are
                        // therefore read in one visit to this case, and any other header is left
                        // for the outer while loop.
                        do { ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(reader); CppMsgST_MsgPackageEudInfo item = Read((CppMsgST_MsgPackageEudInfo)null, reader); ProtoBuf.ProtoReader.EndSubItem(tok, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }

        // Reached when the input held no fields at all, such as a sub-item of length 0. A default
        // instance is still created so the caller gets an object with every field at its default.
        if(obj == null)
        {
            CppMsgOfficialEud another = (obj = new CppMsgOfficialEud()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
        }

        return (obj);
    }
    /// <summary>
    /// Writes a CppMsgPackage: eight unsigned fields numbered 1 to 8, followed by the repeated item
    /// list at field 9. Because zeros are skipped, an id of 0 reads back the same as a missing id.
    /// </summary>
    private static void Write(CppMsgPackage obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)((object)obj).GetType()) != typeof(CppMsgPackage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgPackage), ((object)obj).GetType());
        uint id = obj.id;
        if (id != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(id, writer); }
        uint ucAction = obj.ucAction;
        if (ucAction != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(ucAction, writer); }
        uint ucType = obj.ucType;
        if (ucType != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(ucType, writer); }
        uint dwData = obj.dwData;
        if (dwData != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(dwData, writer); }
        uint idPlayer = obj.idPlayer;
        if (idPlayer != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(5), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(idPlayer, writer); }
        uint iPageIndex = obj.iPageIndex;
        if (iPageIndex != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(6), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(iPageIndex, writer); }
        uint usItemAmount = obj.usItemAmount;
        if (usItemAmount != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(7), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(usItemAmount, writer); }
        uint idItem = obj.idItem;
        if (idItem != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(8), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(idItem, writer); }
        {
            // As with the OfficialEud list, a null or empty setItemInfo produces no bytes.
            List<CppMsgST_MsgPackageItemInfo> val = obj.setItemInfo;
            if (val != null) { List<CppMsgST_MsgPackageItemInfo>.Enumerator en = val.GetEnumerator(); try { while (en.MoveNext()) {
                        CppMsgST_MsgPackageItemInfo rec = en.Current;
                        // Field 9 with wire type String gives header byte 0x4A, written once for
                        // each element.
                        ProtoBuf.ProtoWriter.WriteFieldHeader((int)(9), ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(rec, writer);
                        Write((CppMsgST_MsgPackageItemInfo)(rec), writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }} finally { en.Dispose(); } }
        }
        // Stored unknown fields are emitted after every known field.
        CppMsgPackage another = (obj); ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(another)), writer);
    }
    /// <summary>
    /// Follows the same lazy-create and merge pattern as the CppMsgOfficialEud reader: cases 1 to 8
    /// are plain uint assignments and case 9 is the repeated item list.
    /// </summary>
    private static CppMsgPackage Read(CppMsgPackage obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Unrecognised field numbers are kept as extension data rather than skipped.
                default:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.id = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.ucAction = reader.ReadUInt32();
                    break;
                case 3:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.ucType = reader.ReadUInt32();
                    break;
                case 4:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.dwData = reader.ReadUInt32();
                    break;
                case 5:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.idPlayer = reader.ReadUInt32();
                    break;
                case 6:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.iPageIndex = reader.ReadUInt32();
                    break;
                case 7:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.usItemAmount = reader.ReadUInt32();
                    break;
                case 8:
                    if(obj == null)
                    {
                        CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.idItem = reader.ReadUInt32();
                    break;
                case 9:
                    {
                        if(obj == null)
                        {
                            CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                        }
                        List<CppMsgST_MsgPackageItemInfo> list = obj.setItemInfo;
                        if(list == null) list = new global::System.Collections.Generic.List<CppMsgST_MsgPackageItemInfo>();
                        // Captures field 9 so that TryReadFieldHeader in the loop below matches
                        // only further item elements.
                        fieldNumber = reader.FieldNumber;
                        // The loop stops at the first header that is not field 9. A field-9
                        // element that arrives after some other field starts a new visit to this
                        // case.
                        do { ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(reader); CppMsgST_MsgPackageItemInfo item = Read((CppMsgST_MsgPackageItemInfo)null, reader); ProtoBuf.ProtoReader.EndSubItem(tok, reader); list.Add(item); } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
            }
        }

        // An input with no fields still yields a CppMsgPackage with all fields at their defaults.
        if(obj == null)
        {
            CppMsgPackage another = (obj = new CppMsgPackage()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
        }

        return (obj);
    }
    /// <summary>
    /// Writes a CppMsgPartner. Its infoPartner is a single optional nested message, written only
    /// when non-null.
    /// </summary>
    private static void Write(CppMsgPartner obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)((object)obj).GetType()) != typeof(CppMsgPartner)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgPartner), ((object)obj).GetType());
        uint idSubUser = obj.idSubUser;
        if (idSubUser != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(idSubUser, writer); }
        uint idTarget = obj.idTarget;
        if (idTarget != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(idTarget, writer); }
        CppMsgPartnerInfo_t typedVal = obj.infoPartner;
        // Uses the same token pairing as the list elements but runs at most once. For field 3 the
        // header byte is 0x1A, followed by the nested message's length.
        if (typedVal != null) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(typedVal, writer); Write((CppMsgPartnerInfo_t)(typedVal), writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
        uint usAction = obj.usAction;
        if (usAction != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(usAction, writer); }
        // Unknown fields captured on read are appended after field 4.
        CppMsgPartner another = (obj); ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(another)), writer);
    }
    /// <summary>
    /// Decodes a CppMsgPartner. Field 3 is merged into any existing nested object instead of
    /// replacing it.
    /// </summary>
    private static CppMsgPartner Read(CppMsgPartner obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null)
                    {
                        CppMsgPartner another = (obj = new CppMsgPartner()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null)
                    {
                        CppMsgPartner another = (obj = new CppMsgPartner()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.idSubUser = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null)
                    {
                        CppMsgPartner another = (obj = new CppMsgPartner()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.idTarget = reader.ReadUInt32();
                    break;
                case 3:
                    {
                        if(obj == null)
                        {
                            CppMsgPartner another = (obj = new CppMsgPartner()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                        }
                        // The current infoPartner, which may be null, is passed to the nested
                        // Read. A second field-3 occurrence therefore merges into the object read
                        // from the first.
                        CppMsgPartnerInfo_t _t = ((obj).infoPartner);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The nested Read consumes only the bytes inside this sub-item, because
                        // its header loop ends at the sub-item boundary.
                        CppMsgPartnerInfo_t val = Read((CppMsgPartnerInfo_t)_t, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // The CppMsgPartnerInfo_t reader always returns an object, so this
                        // assignment happens on every field-3 occurrence.
                        if (val != null)(obj).infoPartner = val; break; 
                    }
                case 4:
                    if(obj == null)
                    {
                        CppMsgPartner another = (obj = new CppMsgPartner()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.usAction = reader.ReadUInt32();
                    break;
            }
        }

        // With no fields in the input, a default CppMsgPartner is created and returned.
        if(obj == null)
        {
            CppMsgPartner another = (obj = new CppMsgPartner()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
        }

        return (obj);
    }
    /// <summary>
    /// Writes a CppMsgPartnerInfo_t: unsigned and signed varints plus one byte array, each omitted
    /// at its default.
    /// </summary>
    private static void Write(CppMsgPartnerInfo_t obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)((object)obj).GetType()) != typeof(CppMsgPartnerInfo_t)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgPartnerInfo_t), ((object)obj).GetType());
        uint idUser = obj.idUser;
        if (idUser != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(idUser, writer); }
        // nRemainHour is signed, so a negative value is still written, as a ten-byte varint.
        int nRemainHour = obj.nRemainHour;
        if (nRemainHour != (int)(0)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(nRemainHour, writer); }
        uint dwLookFace = obj.dwLookFace;
        if (dwLookFace != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(dwLookFace, writer); }
        // A null array is skipped, but an empty non-null array is written as field 4 with length
        // 0, giving the bytes 0x22 0x00. The string field in CppMsgPassportInfo behaves
        // differently: it skips both null and empty.
        byte[] szName = obj.szName;
        if (szName != null) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteBytes(szName, writer); }
        // bOnline and bSell are ints, so any non-zero value is written, including negatives, not
        // only 1.
        int bOnline = obj.bOnline;
        if (bOnline != (int)(0)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(5), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(bOnline, writer); }
        int bSell = obj.bSell;
        if (bSell != (int)(0)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(6), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(bSell, writer); }
        uint id = obj.id;
        if (id != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(7), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(id, writer); }
        uint bBox = obj.bBox;
        if (bBox != 0) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(8), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(bBox, writer); }
        CppMsgPartnerInfo_t another = (obj); ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(another)), writer);
    }
    /// <summary>
    /// Decodes a CppMsgPartnerInfo_t with the same lazy creation. Field 4 is the only case that
    /// combines repeated occurrences instead of overwriting.
    /// </summary>
    private static CppMsgPartnerInfo_t Read(CppMsgPartnerInfo_t obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.idUser = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.nRemainHour = reader.ReadInt32();
                    break;
                case 3:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.dwLookFace = reader.ReadUInt32();
                    break;
                case 4:
                    {
                        if(obj == null)
                        {
                            CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                        }
                        byte[] _bt = ((obj).szName);
                        // AppendBytes receives the current array, so repeated field-4 occurrences
                        // are appended to the bytes already on obj rather than replacing them. On
                        // a freshly created object the array starts from whatever the constructor
                        // left.
                        byte[] val = ProtoBuf.ProtoReader.AppendBytes(_bt, reader);
                        if (val != null)(obj).szName = val; break; 
                    }
                case 5:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.bOnline = reader.ReadInt32();
                    break;
                case 6:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.bSell = reader.ReadInt32();
                    break;
                case 7:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.id = reader.ReadUInt32();
                    break;
                case 8:
                    if(obj == null)
                    {
                        CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.bBox = reader.ReadUInt32();
                    break;
            }
        }

        // Empty input still produces a default CppMsgPartnerInfo_t.
        if(obj == null)
        {
            CppMsgPartnerInfo_t another = (obj = new CppMsgPartnerInfo_t()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
        }

        return (obj);
    }
    /// <summary>
    /// Writes a CppMsgPassportInfo: a string, an enum and three booleans, each omitted at its
    /// default.
    /// </summary>
    private static void Write(CppMsgPassportInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)((object)obj).GetType()) != typeof(CppMsgPassportInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgPassportInfo), ((object)obj).GetType());
        string passportName = obj.passportName;
        // Both null and "" are skipped. After a round trip, an empty name leaves passportName at
        // whatever value the target object already held.
        if (passportName != null && passportName != "") { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(passportName, writer); }
        CppMsgPassportInfo.PassportState state = obj.state;
        // NORMAL is the default and is omitted. Other members are mapped explicitly to wire
        // numbers, so UNVALID becomes the bytes 0x10 0x01. Any value that is not a named member,
        // such as an integer cast to the enum, goes to ThrowEnumException.
        if (state != CppMsgPassportInfo.PassportState.NORMAL) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(2), ProtoBuf.WireType.Variant, writer); switch (state) { case CppMsgPassportInfo.PassportState.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)(0), writer); break; case CppMsgPassportInfo.PassportState.UNVALID: ProtoBuf.ProtoWriter.WriteInt32((int)(1), writer); break; default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)state); break; } }
        bool bIsCurrPassport = obj.bIsCurrPassport;
        // Booleans are written only when true, as a single varint byte of 1.
        if (bIsCurrPassport != (bool)(false)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(3), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(bIsCurrPassport, writer); }
        bool bHadSecurityKey = obj.bHadSecurityKey;
        if (bHadSecurityKey != (bool)(false)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(4), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(bHadSecurityKey, writer); }
        bool bGameLock = obj.bGameLock;
        if (bGameLock != (bool)(false)) { ProtoBuf.ProtoWriter.WriteFieldHeader((int)(5), ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(bGameLock, writer); }
        // Extension data is emitted after field 5.
        CppMsgPassportInfo another = (obj); ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(another)), writer);
    }
    /// <summary>
    /// Decodes a CppMsgPassportInfo. Its enum field is validated against the two known wire
    /// numbers.
    /// </summary>
    private static CppMsgPassportInfo Read(CppMsgPassportInfo obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if(obj == null)
                    {
                        CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
                    break;
                case 1:
                    {
                        if(obj == null)
                        {
                            CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                        }
                        // The string read here replaces passportName only when non-null, and the
                        // last field-1 occurrence wins.
                        string val = reader.ReadString();
                        if (val != null)(obj).passportName = val; break; 
                    }
                // The enum field is read as a signed varint and then mapped to a named member.
                case 2:
                    {
                        if(obj == null)
                        {
                            CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                        }
                        // The number is mapped by value rather than cast, so only 0 and 1 are
                        // accepted. A value of 2, for example, goes to ThrowEnumException instead
                        // of producing an unnamed enum value.
                        int stateValue = reader.ReadInt32();
                        switch (stateValue)
                        {
                            case (int)(0): (obj).state = CppMsgPassportInfo.PassportState.NORMAL; break;
                            case (int)(1): (obj).state = CppMsgPassportInfo.PassportState.UNVALID; break;
                            default: reader.ThrowEnumException(typeof(CppMsgPassportInfo.PassportState), stateValue); break;
                        }
                        break;
                    }
                case 3:
                    if(obj == null)
                    {
                        CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.bIsCurrPassport = reader.ReadBoolean();
                    break;
                case 4:
                    if(obj == null)
                    {
                        CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.bHadSecurityKey = reader.ReadBoolean();
                    break;
                case 5:
                    if(obj == null)
                    {
                        CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
                    }
                    obj.bGameLock = reader.ReadBoolean();
                    break;
            }
        }

        // With no fields in the input, a default CppMsgPassportInfo is returned.
        if(obj == null)
        {
            CppMsgPassportInfo another = (obj = new CppMsgPassportInfo()); ProtoBuf.ProtoReader.NoteObject(((object)(another)), reader);
        }

        return (obj);
    }
    /// <summary>
    /// Writes a bare PassportState as field 1. The header is always written, even for NORMAL,
    /// unlike the state field inside CppMsgPassportInfo.
    /// </summary>
    private static void Write(CppMsgPassportInfo.PassportState state, ProtoBuf.ProtoWriter writer)
    {
        // Uses the same explicit member-to-number map as the CppMsgPassportInfo writer, so NORMAL
        // becomes 0 and UNVALID becomes 1.
        ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.Variant, writer); switch (state) { case CppMsgPassportInfo.PassportState.NORMAL: ProtoBuf.ProtoWriter.WriteInt32((int)(0), writer); break; case CppMsgPassportInfo.PassportState.UNVALID: ProtoBuf.ProtoWriter.WriteInt32((int)(1), writer); break; default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)state); break; }
    }
    /// <summary>
    /// Reads a bare PassportState from the next varint. The state argument is not used, because the
    /// wire number alone decides the result.
    /// </summary>
    private static CppMsgPassportInfo.PassportState Read(CppMsgPassportInfo.PassportState state, ProtoBuf.ProtoReader reader)
    {
        int stateValue = reader.ReadInt32();
        // Only 0 and 1 return here; every other number falls through to the exception below.
        switch (stateValue) { case (int)(0): return CppMsgPassportInfo.PassportState.NORMAL; case (int)(1): return CppMsgPassportInfo.PassportState.UNVALID; }

        // Reached only for numbers other than 0 and 1.
        reader.ThrowEnumException(typeof(CppMsgPassportInfo.PassportState), stateValue);
        // Gives the method a return value on the path that ThrowEnumException is meant to end.
        return default(CppMsgPassportInfo.PassportState);
    }

    /// <summary>
    /// Writes a CppMsgPassportInfoList as a repeated field 1. Each info is written as a sub-message
    /// by the CppMsgPassportInfo overload above.
    /// </summary>
    private static void Write(CppMsg.CppMsgPassportInfoList obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact list type is accepted; subclasses are rejected before anything is
        // written.
        if ((((object)((object)obj).GetType())) != typeof(CppMsg.CppMsgPassportInfoList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgPassportInfoList), ((object)obj).GetType());
        {
            System.Collections.Generic.List<CppMsg.CppMsgPassportInfo> list = obj.infos;
            // A null list and a list with no infos both write nothing here. Only extension data,
            // if any, follows.
            if (list != null) {
                System.Collections.Generic.List<CppMsg.CppMsgPassportInfo>.Enumerator en = list.GetEnumerator(); try { while (en.MoveNext()) {
                        CppMsg.CppMsgPassportInfo rec = en.Current;
                        // Each info gets its own header byte 0x0A, which is field 1 with wire type
                        // 2.
                        ProtoBuf.ProtoWriter.WriteFieldHeader((int)(1), ProtoBuf.WireType.String, writer);
                        // The token from StartSubItem must reach EndSubItem after the nested Write
                        // so the info's length prefix is filled in.
                        ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(rec, writer);
                        Write((CppMsg.CppMsgPassportInfo)(rec), writer);
                        ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }} finally { en.Dispose(); } }
        }
        // Unknown fields kept on the list object are replayed after all infos.
        CppMsg.CppMsgPassportInfoList another = (obj); ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(another)), writer);
    }
}
