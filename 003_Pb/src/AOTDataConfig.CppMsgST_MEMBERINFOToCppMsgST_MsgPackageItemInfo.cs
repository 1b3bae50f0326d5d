  /*
   * Converts three CppMsg message types to and from the protobuf wire format using protobuf-net's
   * ProtoReader and ProtoWriter, as static helpers on the partial AOTDataConfig type model. Each
   * Read loops over field headers until the reader reports the end of the message. It switches on
   * the field number to set one member, creates the target object the first time one is needed and
   * registers it with the reader, and keeps unknown fields as extension data. Each Write first
   * checks that the object is exactly the expected type. It then emits members in ascending
   * field-number order, skips those holding their default value, and finally replays stored
   * extension data. A Read and Write pair for one type must agree on field numbers and wire types,
   * because the stream carries only numbers, not member names.
   */
  using System;

public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a CppMsgST_MEMBERINFO from the reader. obj may be null, in which case an instance is
    /// created on demand; a non-null obj has the incoming fields merged into it. The result is
    /// returned and is never null.
    /// </summary>
    private static global::CppMsg.CppMsgST_MEMBERINFO Read(global::CppMsg.CppMsgST_MEMBERINFO obj, global::ProtoBuf.ProtoReader reader)
    {
                int num;
        // ReadFieldHeader yields the next field number and returns zero once the current message
        // ends, which stops the loop. A message with no fields leaves the loop at once.
        while ((num = reader.ReadFieldHeader()) > 0) {
                        // Field numbers 1 to 20 each map to one member. A scalar field that
                        // appears twice simply overwrites the earlier value, so the last
                        // occurrence wins.
                        switch (num)
            {
                // Fields 1 and 2 are length-delimited byte payloads; every field from 3 to 20 is a
                // varint.
                case 1:
                    {
 					// obj is created lazily and passed to NoteObject before any member is set, so
 					// the reader knows the instance it is building. The same guard repeats in
 					// every case because any field may be the first one seen.
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					// AppendBytes adds the payload to whatever obj.szName already holds instead of
 					// replacing it. A second field 1 in the stream, or a pre-filled obj passed in,
 					// therefore yields concatenated bytes. The null check keeps the old array when
 					// nothing comes back.
 					byte[] tmp = global::ProtoBuf.ProtoReader.AppendBytes(obj.szName, reader); if(tmp != null) obj.szName = tmp;
                    }
                    break;
                case 2:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					byte[] tmp = global::ProtoBuf.ProtoReader.AppendBytes(obj.szMate, reader); if(tmp != null) obj.szMate = tmp;
                    }
                    break;
                case 3:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					// Read as an unsigned 32-bit varint: a wire value of 300, encoded as the two
 					// bytes 0xAC 0x02, sets ucLevel to 300.
 					uint v; v = reader.ReadUInt32(); obj.ucLevel = v;
                    }
                    break;
                case 4:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucProfession = v;
                    }
                    break;
                case 5:
                    {
                        if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucBetrayalDays = v;
                    }
                    break;
                case 6:
                    {
                        if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.usPkValue = v;
                    }
                    break;
                case 7:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.usRank = v;
                    }
                    break;
                case 8:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucNobilityRank = v;
                    }
                    break;
                case 9:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucRelation = v;
                    }
                    break;
                case 10:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucStatus = v;
                    }
                    break;
                case 11:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucMemberTitle = v;
                    }
                    break;
                case 12:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.dwSynID_Rank = v;
                    }
                    break;
                case 13:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.dwLookFace = v;
                    }
                    break;
                case 14:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.usStatus = v;
                    }
                    break;
                case 15:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.usBattleLev = v;
                    }
                    break;
                case 16:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					// nJoinDate is the only member of this message read as a signed int; every
 					// other numeric field goes through ReadUInt32.
 					int v; v = reader.ReadInt32(); obj.nJoinDate = v;
                    }
                    break;
                case 17:
                    {
                        if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.usChallengePos = v;
                    }
                    break;
                case 18:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.bSell = v;
                    }
                    break;
                case 19:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idMember = v;
                    }
                    break;
                case 20:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.bBox = v;
                    }
                    break;
                // Any field number outside 1 to 20 lands here, for example a field 21 from a newer
                // sender.
                default:
					// An instance must exist before extension data can be attached, hence the same
					// lazy creation as in the numbered cases.
					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
					// Stores the raw field on obj so it is not lost and can be emitted again when
					// the same object is serialized.
					reader.AppendExtensionData(obj);
					break;
                        }
        }

		// Reached when the stream held no fields and no object was passed in. An empty message
		// still produces a fresh, registered instance with every member at its default.
		if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MEMBERINFO(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
        return obj;
    }
    /// <summary>
    /// Serializes a CppMsgST_MsgPackageEudInfo. obj must be non-null, since its runtime type is
    /// inspected first.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgST_MsgPackageEudInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted; a subclass instance throws through
        // ThrowUnexpectedSubtype, since only the members listed below have field numbers here.
        if((object)obj.GetType() != typeof(global::CppMsg.CppMsgST_MsgPackageEudInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgST_MsgPackageEudInfo), obj.GetType());

		{
		// Each member is copied into a local and compared with its default.
		uint val = obj.idEudemon;
		// Zero values produce no bytes at all. On Read, an absent field leaves the member at its
		// default, so a zero written here comes back as zero.
		if (val != default(uint))
		{
			// The header packs field number and wire type into one varint: field 1 with Variant
			// (type 0) becomes (1 << 3) | 0 = 8, the single byte 0x08.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idItemType;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idOwner;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// nType, nStarLev and nSort are the signed members of this message and go through
		// WriteInt32 rather than WriteUInt32.
		int val = obj.nType;
		if (val != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			// With Variant wire type a negative value such as -1 is sign-extended and takes ten
			// bytes on the wire, while non-negative values encode as for the unsigned fields.
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
		}
		{
		int val = obj.nStarLev;
		if (val != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
		}
		{
		int val = obj.nSort;
		if (val != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
		}
		}
		{
		uint val = obj.ucLev;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// bGrown is written as a full uint, so any nonzero value, not only 1, is written and read
		// back as it is.
		uint val = obj.bGrown;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucGod;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucGodLev;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idHelmet;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idWeapon1;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idNecklace;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idArmor;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idShoes;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// The byte array is tested only for null, not for length.
		byte[] val = obj.szName;
		// An empty array therefore still produces field 16 with a zero length prefix, while null
		// writes nothing.
		if (val != null)
		{
			// Field 16 with wire type String (2) gives (16 << 3) | 2 = 130, which needs the two
			// varint bytes 0x82 0x01 before the length prefix and payload.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteBytes(val, writer);
		}
		}

		// Written after all known fields, so unknown fields captured when this object was read are
		// emitted back unchanged; with none stored, nothing is added.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the same type that the Write above produces, with fields 1 to 16 mapped to the same
    /// members and wire types. An object written there and read here into a fresh instance
    /// therefore comes back with equal member values.
    /// </summary>
    private static global::CppMsg.CppMsgST_MsgPackageEudInfo Read(global::CppMsg.CppMsgST_MsgPackageEudInfo obj, global::ProtoBuf.ProtoReader reader)
    {
                int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
                        switch (num)
            {
                case 1:
                    {
 					// Here break sits inside each case block, but the flow matches the MEMBERINFO
 					// reader: each case handles exactly one field and returns to the header loop.
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idEudemon = v;
                       break;
                    }
                case 2:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idItemType = v;
                       break;
                    }
                case 3:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idOwner = v;
                       break;
                    }
                case 4:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					// Cases 4 to 6 read signed values with ReadInt32 to match the WriteInt32 calls
 					// for nType, nStarLev and nSort.
 					int v; v = reader.ReadInt32(); obj.nType = v;
                       break;
                    }
                case 5:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					int v; v = reader.ReadInt32(); obj.nStarLev = v;
                       break;
                    }
                case 6:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					int v; v = reader.ReadInt32(); obj.nSort = v;
                       break;
                    }
                case 7:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucLev = v;
                       break;
                    }
                case 8:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.bGrown = v;
                       break;
                    }
                case 9:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucGod = v;
                       break;
                    }
                case 10:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.ucGodLev = v;
                       break;
                    }
                case 11:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idHelmet = v;
                       break;
                    }
                case 12:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idWeapon1 = v;
                       break;
                    }
                case 13:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idNecklace = v;
                       break;
                    }
                case 14:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idArmor = v;
                       break;
                    }
                case 15:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					uint v; v = reader.ReadUInt32(); obj.idShoes = v;
                       break;
                    }
                case 16:
                    {
 					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
 					// As in the MEMBERINFO reader, AppendBytes extends an existing szName rather
 					// than replacing it, and a null result keeps the old array.
 					byte[] tmp = global::ProtoBuf.ProtoReader.AppendBytes(obj.szName, reader); if(tmp != null) obj.szName = tmp;
                       break;
                    }
                // Field numbers above 16, or any not listed, are preserved as extension data on
                // obj instead of being dropped.
                default:
					if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
					reader.AppendExtensionData(obj);
					break;
                        }
        }

		// An empty stream with no object passed in still yields a new registered instance, so
		// callers never get null.
		if(obj == null) { var localObj = new global::CppMsg.CppMsgST_MsgPackageEudInfo(); global::ProtoBuf.ProtoReader.NoteObject(localObj, reader); obj = localObj; };
        return obj;
    }
    /// <summary>
    /// Serializes a CppMsgST_MsgPackageItemInfo as fields 1 to 32. obj must be non-null because its
    /// type is checked before any member is read.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgST_MsgPackageItemInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Same exact-type rule as for CppMsgST_MsgPackageEudInfo: a derived instance throws before
        // any bytes are written.
        if((object)obj.GetType() != typeof(global::CppMsg.CppMsgST_MsgPackageItemInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgST_MsgPackageItemInfo), obj.GetType());

		{
		uint val = obj.idItem;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.idItemType;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// usAmount is written as a full 32-bit value; an amount of 0 writes nothing for field 3,
		// and a reader sees the field as absent.
		uint val = obj.usAmount;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.usAmountLimit;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucStatus;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucGem1;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucGem2;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucMagic1;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucMagic2;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucMagic3;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.nData;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.dwLocked;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.dwWarGhostExp;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.dwGemAtkType;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.dwAvailabeTime;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucEudemonAttack1;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucEudemonAttack2;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucEudemonAttack3;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucEudemonAttack4;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucSpecialEffect;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucFlag;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.ucGem3;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.dwProgress;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.nExtraAddi;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		uint val = obj.unActiveTime;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// Strings follow a different rule from the byte arrays of the other message.
		string val = obj.szForgeName;
		// Both null and "" are skipped, so the stream cannot distinguish them and a reader leaves
		// the member at whatever default it has.
		if (val != null && val != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
			// WriteString emits the UTF-8 bytes after a varint length. The header for field 26
			// with wire type 2 is (26 << 3) | 2 = 210, encoded as 0xD2 0x01.
			global::ProtoBuf.ProtoWriter.WriteString(val, writer);
		}
		}
		{
		string val = obj.szName;
		if (val != null && val != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(val, writer);
		}
		}
		{
		// dwData sits between the string fields because the output follows field numbers, not
		// member kinds, keeping it ascending throughout.
		uint val = obj.dwData;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// szMan and szWoman use the same null-or-empty skip as szForgeName and szName.
		string val = obj.szMan;
		if (val != null && val != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(val, writer);
		}
		}
		{
		string val = obj.szWoman;
		if (val != null && val != "")
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(val, writer);
		}
		}
		{
		uint val = obj.dwTradeTime;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		{
		// idSpiritGem has the highest field number, 32: (32 << 3) | 0 = 256, which encodes as the
		// two bytes 0x80 0x02.
		uint val = obj.idSpiritGem;
		if (val != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
		}
		}
		
		// Any extension data stored on obj is appended after field 32, so unknown fields follow
		// all known ones in the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
