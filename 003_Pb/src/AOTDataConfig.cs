/*
 * Encodes and decodes a few message classes in the protocol buffers wire format, as part of a
 * TypeModel in which each type has its own static Write and Read pair. Each Write checks the exact
 * runtime type and writes every non-zero scalar, every non-null nested message and each element of
 * a repeated byte-array field under a fixed field number. It then writes out any unknown fields
 * kept on the object. Each Read loops over field headers until the reader reports the end, creates
 * the target object when it first needs it, assigns fields by number and stores unrecognised
 * fields as extension data so a later Write can pass them on. Nested messages go through the
 * matching Write or Read overload between StartSubItem and EndSubItem. A static table gives each
 * supported type a fixed integer key.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Field numbers 1 to 12 here must agree with the Read overload below and with whatever
	/// produces or consumes the bytes; renumbering one makes data already encoded decode into the
	/// wrong member. Zero values are skipped, so a reader cannot tell a zero field from an absent
	/// one.
	/// </summary>
	private static void Write(CppMsg.CppMsgAction2 message, ProtoWriter writer)
	{
		// Only the exact class is accepted: for any derived instance ThrowUnexpectedSubtype
		// throws, and nothing is written.
		if (message.GetType() != typeof(CppMsg.CppMsgAction2))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgAction2), message.GetType());
		}
		uint dwTimeStamp = message.dwTimeStamp;
		// A zero value writes nothing. Field 1 as a varint gets tag byte (1<<3)|0 = 8, and a value
		// such as 300 then follows as the two bytes 0xAC 0x02.
		if (dwTimeStamp != 0U)
		{
			// The header carries the field number and wire type together and must come before each
			// value; Variant means the value that follows is a varint.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwTimeStamp, writer);
		}
		uint idNpc = message.idNpc;
		if (idNpc != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idNpc, writer);
		}
		uint idUser = message.idUser;
		if (idUser != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idUser, writer);
		}
		uint usDir = message.usDir;
		if (usDir != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usDir, writer);
		}
		uint usAction = message.usAction;
		if (usAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usAction, writer);
		}
		uint idTarget = message.idTarget;
		if (idTarget != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idTarget, writer);
		}
		uint dwData = message.dwData;
		if (dwData != 0U)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwData, writer);
		}
		uint usTargetPosX = message.usTargetPosX;
		if (usTargetPosX != 0U)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usTargetPosX, writer);
		}
		uint usTargetPosY = message.usTargetPosY;
		if (usTargetPosY != 0U)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usTargetPosY, writer);
		}
		// Each element is written as its own field-10 entry with wire type 2 (tag byte 10<<3|2 =
		// 82) and a length prefix, so a list of three arrays yields three tagged entries; a null
		// or empty list writes nothing.
		List<byte[]> szBuf = message.szBuf;
		if (szBuf != null)
		{
			foreach (byte[] elem in szBuf)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteBytes(elem, writer);
			}
		}
		uint usPosX = message.usPosX;
		if (usPosX != 0U)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usPosX, writer);
		}
		// Field 12 gets tag byte 12<<3 = 96, still a single byte, as for every field number up to
		// 15.
		uint usPosy = message.usPosy;
		if (usPosy != 0U)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usPosy, writer);
		}
		// Writes the unknown fields that Read stored on this message after the known ones, so
		// fields this code does not recognise survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges the stream into message. When a non-null object is passed, fields missing from the
	/// stream keep their current values: an object holding idNpc 5, read against a stream with only
	/// field 1, still has idNpc 5 afterwards. A null argument is replaced by a new object as soon
	/// as the first field arrives.
	/// </summary>
	private static CppMsg.CppMsgAction2 Read(CppMsg.CppMsgAction2 message, ProtoReader reader)
	{
		for (;;)
		{
			// Returns the next field number, or zero at the end of the input or of the enclosing
			// sub-item, which ends the loop.
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			switch (num)
			{
			case 1:
			{
				// Every case repeats this lazy creation because the first field in the stream can
				// have any number; NoteObject registers the new object with the reader before its
				// fields are filled in.
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				// ReadUInt32 decodes the varint. If the same field number occurs twice, the later
				// value overwrites the earlier one, so the last value wins.
				uint dwTimeStamp = reader.ReadUInt32();
				message.dwTimeStamp = dwTimeStamp;
				// continue returns to the header loop; only field numbers without a case fall out
				// of the switch into the unknown-field handling below.
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint idNpc = reader.ReadUInt32();
				message.idNpc = idNpc;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint idUser = reader.ReadUInt32();
				message.idUser = idUser;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint usDir = reader.ReadUInt32();
				message.usDir = usDir;
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint usAction = reader.ReadUInt32();
				message.usAction = usAction;
				continue;
			}
			case 6:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint idTarget = reader.ReadUInt32();
				message.idTarget = idTarget;
				continue;
			}
			case 7:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwData = reader.ReadUInt32();
				message.dwData = dwData;
				continue;
			}
			case 8:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint usTargetPosX = reader.ReadUInt32();
				message.usTargetPosX = usTargetPosX;
				continue;
			}
			case 9:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint usTargetPosY = reader.ReadUInt32();
				message.usTargetPosY = usTargetPosY;
				continue;
			}
			case 10:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				List<byte[]> list = message.szBuf;
				if (list == null)
				{
					list = new List<byte[]>();
				}
				// The current field number is saved so the loop below can take all directly
				// following entries with the same number in one pass. TryReadFieldHeader only
				// consumes the next header when it matches; any other header is left for the outer
				// loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					// Passing null to AppendBytes starts a new array for each entry, so every
					// element is a separate byte[] with that entry's length.
					list.Add(ProtoReader.AppendBytes(null, reader));
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 11:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint usPosX = reader.ReadUInt32();
				message.usPosX = usPosX;
				continue;
			}
			case 12:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgAction2();
					ProtoReader.NoteObject(message, reader);
				}
				uint usPosy = reader.ReadUInt32();
				message.usPosy = usPosy;
				continue;
			}
			}
			// Reached only for field numbers outside 1 to 12. The field is kept as extension data
			// on the message instead of being dropped, and the Write overload above sends it back
			// out through AppendExtensionData.
			if (message == null)
			{
				message = new CppMsg.CppMsgAction2();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		// For an empty input, or an empty sub-item when called from an enclosing Read, message is
		// still null here. A default object with all fields zero is created, so the method never
		// returns null.
		if (message == null)
		{
			message = new CppMsg.CppMsgAction2();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Fields 3 and 4 are nested messages, each written as a length-delimited sub-item. Fields 1, 2
	/// and 6 are varints that are skipped when zero, and field 5 repeats byte arrays in the same
	/// way as szBuf in CppMsgAction2.
	/// </summary>
	private static void Write(CppMsg.CppMsgBattleLevAttrib message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgBattleLevAttrib))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgBattleLevAttrib), message.GetType());
		}
		uint btProf = message.btProf;
		if (btProf != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btProf, writer);
		}
		uint idUser = message.idUser;
		if (idUser != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idUser, writer);
		}
		// A null nested object writes nothing, and on read a missing field 3 leaves any existing
		// stuList on the target untouched.
		CppMsg.CppMsgBattleLevList_t stuList = message.stuList;
		if (stuList != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			// StartSubItem and EndSubItem enclose the nested message in a length-delimited field.
			// The nested Write must run between them so its bytes are counted in the length, and
			// the token must be handed to the matching EndSubItem.
			SubItemToken token = ProtoWriter.StartSubItem(stuList, writer);
			AOTDataConfig.Write(stuList, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		CppMsg.CppMsgBattleLevListEx_t stuListEx = message.stuListEx;
		if (stuListEx != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(stuListEx, writer);
			AOTDataConfig.Write(stuListEx, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		List<byte[]> infos = message.infos;
		if (infos != null)
		{
			foreach (byte[] elem in infos)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteBytes(elem, writer);
			}
		}
		// btAction is written after the repeated field 5, in ascending field-number order like
		// every other field here.
		uint btAction = message.btAction;
		if (btAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btAction, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Uses the same merge rules as the CppMsgAction2 reader. Fields 3 and 4 recurse into the
	/// nested Read overloads, and any number outside 1 to 6 becomes extension data.
	/// </summary>
	private static CppMsg.CppMsgBattleLevAttrib Read(CppMsg.CppMsgBattleLevAttrib message, ProtoReader reader)
	{
		for (;;)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			switch (num)
			{
			case 1:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgBattleLevAttrib();
					ProtoReader.NoteObject(message, reader);
				}
				uint btProf = reader.ReadUInt32();
				message.btProf = btProf;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgBattleLevAttrib();
					ProtoReader.NoteObject(message, reader);
				}
				uint idUser = reader.ReadUInt32();
				message.idUser = idUser;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgBattleLevAttrib();
					ProtoReader.NoteObject(message, reader);
				}
				CppMsg.CppMsgBattleLevList_t stuList = message.stuList;
				// StartSubItem reads the length prefix and limits the reader to it, so the nested
				// Read's header loop stops at the end of the sub-item instead of running on into
				// the parent's fields.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// The current stuList is passed in, so a second field-3 entry merges into the
				// object built from the first one; when stuList is null, the nested Read creates a
				// new object.
				CppMsg.CppMsgBattleLevList_t stuListValue = AOTDataConfig.Read(stuList, reader);
				ProtoReader.EndSubItem(token, reader);
				if (stuListValue != null)
				{
					message.stuList = stuListValue;
				}
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgBattleLevAttrib();
					ProtoReader.NoteObject(message, reader);
				}
				// Handled like field 3: the existing stuListEx is handed on so that repeated
				// entries merge, with its own StartSubItem and EndSubItem pair around the nested
				// read.
				CppMsg.CppMsgBattleLevListEx_t stuListEx = message.stuListEx;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				CppMsg.CppMsgBattleLevListEx_t stuListExValue = AOTDataConfig.Read(stuListEx, reader);
				ProtoReader.EndSubItem(token, reader);
				if (stuListExValue != null)
				{
					message.stuListEx = stuListExValue;
				}
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgBattleLevAttrib();
					ProtoReader.NoteObject(message, reader);
				}
				List<byte[]> list = message.infos;
				if (list == null)
				{
					list = new List<byte[]>();
				}
				// Consecutive field-5 entries are read in this one pass; a field-5 entry that
				// appears later, after other fields, is handled when the outer loop reaches it.
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(ProtoReader.AppendBytes(null, reader));
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 6:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgBattleLevAttrib();
					ProtoReader.NoteObject(message, reader);
				}
				uint btAction = reader.ReadUInt32();
				message.btAction = btAction;
				continue;
			}
			}
			// Any field number outside 1 to 6 lands here, including numbers this model does not
			// know, and is stored as extension data.
			if (message == null)
			{
				message = new CppMsg.CppMsgBattleLevAttrib();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgBattleLevAttrib();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// All 25 fields are varints that are skipped when zero. Fields 19, 20, 22, 23 and 24 are
	/// signed and go through WriteInt32; under the protocol buffers varint encoding a negative
	/// int32 is sign-extended to 64 bits, so a value of -1 takes ten bytes instead of one. The
	/// other fields use WriteUInt32.
	/// </summary>
	private static void Write(CppMsg.CppMsgBattleLevList_t message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgBattleLevList_t))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgBattleLevList_t), message.GetType());
		}
		uint btUserLevAdd = message.btUserLevAdd;
		if (btUserLevAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btUserLevAdd, writer);
		}
		uint btUserGodLev = message.btUserGodLev;
		if (btUserGodLev != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btUserGodLev, writer);
		}
		uint btUserGodLevAdd = message.btUserGodLevAdd;
		if (btUserGodLevAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btUserGodLevAdd, writer);
		}
		uint btEquipQualityAdd = message.btEquipQualityAdd;
		if (btEquipQualityAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipQualityAdd, writer);
		}
		uint btEquipBestFit = message.btEquipBestFit;
		if (btEquipBestFit != 0U)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipBestFit, writer);
		}
		uint btEquipBestFitAdd = message.btEquipBestFitAdd;
		if (btEquipBestFitAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipBestFitAdd, writer);
		}
		uint btEquipLowestPlus = message.btEquipLowestPlus;
		if (btEquipLowestPlus != 0U)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipLowestPlus, writer);
		}
		uint btEquipLowestPlusAdd = message.btEquipLowestPlusAdd;
		if (btEquipLowestPlusAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipLowestPlusAdd, writer);
		}
		uint btEquipTotalSocket = message.btEquipTotalSocket;
		if (btEquipTotalSocket != 0U)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipTotalSocket, writer);
		}
		uint btEquipTotalSocketAdd = message.btEquipTotalSocketAdd;
		if (btEquipTotalSocketAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btEquipTotalSocketAdd, writer);
		}
		uint btBattleGem = message.btBattleGem;
		if (btBattleGem != 0U)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btBattleGem, writer);
		}
		uint btBattleGemAdd = message.btBattleGemAdd;
		if (btBattleGemAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btBattleGemAdd, writer);
		}
		uint btAdvanceGem = message.btAdvanceGem;
		if (btAdvanceGem != 0U)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btAdvanceGem, writer);
		}
		uint btAdvanceGemAdd = message.btAdvanceGemAdd;
		if (btAdvanceGemAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btAdvanceGemAdd, writer);
		}
		uint btStarLevTrump = message.btStarLevTrump;
		if (btStarLevTrump != 0U)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btStarLevTrump, writer);
		}
		uint btStarLevTrumpAdd = message.btStarLevTrumpAdd;
		if (btStarLevTrumpAdd != 0U)
		{
			// From field 16 onward the tag value needs two varint bytes: 16<<3 = 128, which does
			// not fit in seven bits. Fields 1 to 15 take one byte.
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btStarLevTrumpAdd, writer);
		}
		uint btBattleLevTrump = message.btBattleLevTrump;
		if (btBattleLevTrump != 0U)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btBattleLevTrump, writer);
		}
		uint btBattleLevTrumpAdd = message.btBattleLevTrumpAdd;
		if (btBattleLevTrumpAdd != 0U)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btBattleLevTrumpAdd, writer);
		}
		// Signed field: a negative value is written, because only zero is skipped.
		int sKernelStarLev = message.sKernelStarLev;
		if (sKernelStarLev != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sKernelStarLev, writer);
		}
		int sBattleLevKernelAdd = message.sBattleLevKernelAdd;
		if (sBattleLevKernelAdd != 0)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sBattleLevKernelAdd, writer);
		}
		uint btSacredTitleOffer = message.btSacredTitleOffer;
		if (btSacredTitleOffer != 0U)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btSacredTitleOffer, writer);
		}
		int nExtraAdd = message.nExtraAdd;
		if (nExtraAdd != 0)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nExtraAdd, writer);
		}
		int sTalent = message.sTalent;
		if (sTalent != 0)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sTalent, writer);
		}
		int sOther = message.sOther;
		if (sOther != 0)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sOther, writer);
		}
		// btUserLev is field 25 even though it is the base value for btUserLevAdd (field 1). The
		// field numbers identify the values on the wire; the order of these blocks only sets the
		// order in which they are written.
		uint btUserLev = message.btUserLev;
		if (btUserLev != 0U)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btUserLev, writer);
		}
		// Unknown fields recorded by a previous read are appended after field 25.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Maps each supported type to an integer key from 0 to 213 with no gaps. Lookups are by exact
	/// Type, so a derived class is a different key and has no entry of its own.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// The keys of the Serialize and Deserialize switches, one per type.
	/// </summary>
	static AOTDataConfig()
	{
		// Filled once by the static constructor before any member of the class is used. The
		// collection initializer calls Add, so listing the same type twice would throw during type
		// initialization and make the whole class unusable. Entries are grouped by namespace,
		// sorted by name within each group, and nested types follow their containing type. Adding
		// a type in name order therefore means renumbering every later entry, and all code that
		// relies on these numbers must change with it.
		knownTypes = new Dictionary<Type, int>
		{
			{ typeof(CppMsg.CppMsgAction2), 0 },
			{ typeof(CppMsg.CppMsgBattleLevAttrib), 1 },
			{ typeof(CppMsg.CppMsgBattleLevList_t), 2 },
			{ typeof(CppMsg.CppMsgBattleLevListEx_t), 3 },
			{ typeof(CppMsg.CppMsgConnect), 4 },
			{ typeof(CppMsg.CppMsgContactPerson), 5 },
			{ typeof(CppMsg.CppMsgContactPersonInfo), 6 },
			{ typeof(CppMsg.CppMsgDataArray), 7 },
			{ typeof(CppMsg.CppMsgEudemonAttrib), 8 },
			{ typeof(CppMsg.CppMsgEudInfo_ST), 9 },
			{ typeof(CppMsg.CppMsgEudPackage), 10 },
			{ typeof(CppMsg.CppMsgFamily), 11 },
			{ typeof(CppMsg.CppMsgFamilyAttrInfo), 12 },
			{ typeof(CppMsg.CppMsgFriend), 13 },
			{ typeof(CppMsg.CppMsgFriendInfo), 14 },
			{ typeof(CppMsg.CppMsgGuiEvent), 15 },
			{ typeof(CppMsg.CppMsgIntInfo), 16 },
			{ typeof(CppMsg.CppMsgItem), 17 },
			{ typeof(CppMsg.CppMsgItemAttrib), 18 },
			{ typeof(CppMsg.CppMsgItemInfo), 19 },
			{ typeof(CppMsg.CppMsgItemInfoEx), 20 },
			{ typeof(CppMsg.CppMsgKeyBytesPair), 21 },
			{ typeof(CppMsg.CppMsgKeyValuePair), 22 },
			{ typeof(CppMsg.CppMsgKeyValuePairInfos), 23 },
			{ typeof(CppMsg.CppMsgKickOff), 24 },
			{ typeof(CppMsg.CppMsgLoadScene), 25 },
			{ typeof(CppMsg.CppMsgMessageList), 26 },
			{ typeof(CppMsg.CppMsgMessageList_Message_t), 27 },
			{ typeof(CppMsg.CppMsgMsgAction), 28 },
			{ typeof(CppMsg.CppMsgName), 29 },
			{ typeof(CppMsg.CppMsgOfficialEud), 30 },
			{ typeof(CppMsg.CppMsgPackage), 31 },
			{ typeof(CppMsg.CppMsgPartner), 32 },
			{ typeof(CppMsg.CppMsgPartnerInfo_t), 33 },
			{ typeof(CppMsg.CppMsgPassportInfo), 34 },
			{ typeof(CppMsg.CppMsgPassportInfo.PassportState), 35 },
			{ typeof(CppMsg.CppMsgPassportInfoList), 36 },
			{ typeof(CppMsg.CppMsgPlayer), 37 },
			{ typeof(CppMsg.CppMsgQueryBuiFriend), 38 },
			{ typeof(CppMsg.CppMsgQueryInfo), 39 },
			{ typeof(CppMsg.CppMsgResumePlayer), 40 },
			{ typeof(CppMsg.CppMsgRoleSelect), 41 },
			{ typeof(CppMsg.CppMsgSchoolMember), 42 },
			{ typeof(CppMsg.CppMsgServerInfo), 43 },
			{ typeof(CppMsg.CppMsgST_EudemonAttribInfo), 44 },
			{ typeof(CppMsg.CppMsgST_ITEMATTRIB), 45 },
			{ typeof(CppMsg.CppMsgST_MEMBERINFO), 46 },
			{ typeof(CppMsg.CppMsgST_MsgPackageEudInfo), 47 },
			{ typeof(CppMsg.CppMsgST_MsgPackageItemInfo), 48 },
			{ typeof(CppMsg.CppMsgST_SYNPROFFERATTRIB), 49 },
			{ typeof(CppMsg.CppMsgST_UserAttribStruct), 50 },
			{ typeof(CppMsg.CppMsgStrInfo), 51 },
			{ typeof(CppMsg.CppMsgSupremeVipInfo), 52 },
			{ typeof(CppMsg.CppMsgSyndicate), 53 },
			{ typeof(CppMsg.CppMsgSyndicateAttributeInfo), 54 },
			{ typeof(CppMsg.CppMsgSynMemberInfo), 55 },
			{ typeof(CppMsg.CppMsgSynProfferAttrib), 56 },
			{ typeof(CppMsg.CppMsgTalk), 57 },
			{ typeof(CppMsg.CppMsgUserAttrib), 58 },
			{ typeof(CppMsg.CppMsgUserInfo), 59 },
			{ typeof(DataConfig.AppItem), 60 },
			{ typeof(DataConfig.AppItemArray), 61 },
			{ typeof(DataConfig.Audio), 62 },
			{ typeof(DataConfig.AudioArray), 63 },
			{ typeof(DataConfig.CommonConfig), 64 },
			{ typeof(DataConfig.CommonConfigArray), 65 },
			{ typeof(DataConfig.GameMainCharacterPositionConfig), 66 },
			{ typeof(DataConfig.GameMainCharacterPositionConfigArray), 67 },
			{ typeof(DataConfig.Item), 68 },
			{ typeof(DataConfig.ItemArray), 69 },
			{ typeof(DataConfig.ItemType), 70 },
			{ typeof(DataConfig.ItemTypeArray), 71 },
			{ typeof(DataConfig.LotteryMap), 72 },
			{ typeof(DataConfig.LotteryMapArray), 73 },
			{ typeof(DataConfig.ProfessionalName), 74 },
			{ typeof(DataConfig.ProfessionalNameArray), 75 },
			{ typeof(DataConfig.SafetyCheckItemDef), 76 },
			{ typeof(DataConfig.SafetyCheckItemDefArray), 77 },
			{ typeof(DataConfig.Scene), 78 },
			{ typeof(DataConfig.SceneArray), 79 },
			{ typeof(DataConfig.ScoreMallItemDef), 80 },
			{ typeof(DataConfig.ScoreMallItemDefArray), 81 },
			{ typeof(DataConfig.StrDef), 82 },
			{ typeof(DataConfig.StrDefArray), 83 },
			{ typeof(DataConfig.SynRankDef), 84 },
			{ typeof(DataConfig.SynRankDefArray), 85 },
			{ typeof(DataConfig.TaskImformation), 86 },
			{ typeof(DataConfig.TaskImformation_Share), 87 },
			{ typeof(DataConfig.TaskImformation_ShareArray), 88 },
			{ typeof(DataConfig.TaskImformationArray), 89 },
			{ typeof(NetMsg.AandQSubjectInfo), 90 },
			{ typeof(NetMsg.AandQSubjectInfo.SubType), 91 },
			{ typeof(NetMsg.ErrorMsg), 92 },
			{ typeof(NetMsg.ErrorMsg.ErrCode), 93 },
			{ typeof(NetMsg.IntegralConsigneeReal), 94 },
			{ typeof(NetMsg.IntegralConsigneeVirtual), 95 },
			{ typeof(NetMsg.IntegralMapInfo), 96 },
			{ typeof(NetMsg.IntegralShopItem), 97 },
			{ typeof(NetMsg.LoginRecord), 98 },
			{ typeof(NetMsg.MsgAandQTaskSubmitS2C), 99 },
			{ typeof(NetMsg.MsgAddIntegralConsigneeRealC2S), 100 },
			{ typeof(NetMsg.MsgAddIntegralConsigneeRealS2C), 101 },
			{ typeof(NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), 102 },
			{ typeof(NetMsg.MsgAddIntegralConsigneeVirtualC2S), 103 },
			{ typeof(NetMsg.MsgAddIntegralConsigneeVirtualS2C), 104 },
			{ typeof(NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), 105 },
			{ typeof(NetMsg.MsgAnswerAandQSubjectC2S), 106 },
			{ typeof(NetMsg.MsgAnswerAandQSubjectS2C), 107 },
			{ typeof(NetMsg.MsgAnswerAandQSubjectS2C.ErrCode), 108 },
			{ typeof(NetMsg.MsgAnswerSurveySubjectC2S), 109 },
			{ typeof(NetMsg.MsgAnswerSurveySubjectS2C), 110 },
			{ typeof(NetMsg.MsgAnswerSurveySubjectS2C.ErrCode), 111 },
			{ typeof(NetMsg.MsgCancelResetAuthTokenC2S), 112 },
			{ typeof(NetMsg.MsgChestInfo), 113 },
			{ typeof(NetMsg.MsgClearLogonLockC2S), 114 },
			{ typeof(NetMsg.MsgClearLogonLockS2C), 115 },
			{ typeof(NetMsg.MsgClearLogonLockS2C.ErrCode), 116 },
			{ typeof(NetMsg.MsgCompleteShareTaskC2S), 117 },
			{ typeof(NetMsg.MsgCompleteShareTaskS2C), 118 },
			{ typeof(NetMsg.MsgCompleteShareTaskS2C.ErrCode), 119 },
			{ typeof(NetMsg.MsgDialogBox), 120 },
			{ typeof(NetMsg.MsgDialogBox.DialogType), 121 },
			{ typeof(NetMsg.MsgDialogBox.OptType), 122 },
			{ typeof(NetMsg.MsgExchangeIntegralItemC2S), 123 },
			{ typeof(NetMsg.MsgExchangeIntegralItemS2C), 124 },
			{ typeof(NetMsg.MsgExchangeIntegralItemS2C.returnCode), 125 },
			{ typeof(NetMsg.MsgGetTaskAwardC2S), 126 },
			{ typeof(NetMsg.MsgGetTaskAwardS2C), 127 },
			{ typeof(NetMsg.MsgGetTaskAwardS2C.ErrCode), 128 },
			{ typeof(NetMsg.MsgIntegralChange), 129 },
			{ typeof(NetMsg.MsgIntegralLotteryC2S), 130 },
			{ typeof(NetMsg.MsgIntegralLotteryS2C), 131 },
			{ typeof(NetMsg.MsgIntegralLotteryS2C.RET_CODE), 132 },
			{ typeof(NetMsg.MsgLockGameC2S), 133 },
			{ typeof(NetMsg.MsgLockGameS2C), 134 },
			{ typeof(NetMsg.MsgLockGameS2C.ReturnCode), 135 },
			{ typeof(NetMsg.MsgLoginChestS2C), 136 },
			{ typeof(NetMsg.MsgLoginChestS2C.ErrCode), 137 },
			{ typeof(NetMsg.MsgModifyIntegralConsigneeRealC2S), 138 },
			{ typeof(NetMsg.MsgModifyIntegralConsigneeRealS2C), 139 },
			{ typeof(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), 140 },
			{ typeof(NetMsg.MsgModifyIntegralConsigneeVirtualC2S), 141 },
			{ typeof(NetMsg.MsgModifyIntegralConsigneeVirtualS2C), 142 },
			{ typeof(NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), 143 },
			{ typeof(NetMsg.MsgNewNotifyS2C), 144 },
			{ typeof(NetMsg.MsgNotifysInfoC2S), 145 },
			{ typeof(NetMsg.MsgNotifysInfoS2C), 146 },
			{ typeof(NetMsg.MsgOpenChestC2S), 147 },
			{ typeof(NetMsg.MsgOpenChestS2C), 148 },
			{ typeof(NetMsg.MsgOpenChestS2C.ErrCode), 149 },
			{ typeof(NetMsg.MsgOpenTaskPannelC2S), 150 },
			{ typeof(NetMsg.MsgPassportExamC2S), 151 },
			{ typeof(NetMsg.MsgPassportExamS2C), 152 },
			{ typeof(NetMsg.MsgPassportExamS2C.ErrCode), 153 },
			{ typeof(NetMsg.MsgQueryAandQSubjectC2S), 154 },
			{ typeof(NetMsg.MsgQueryAandQSubjectS2C), 155 },
			{ typeof(NetMsg.MsgQueryAandQSubjectS2C.ErrCode), 156 },
			{ typeof(NetMsg.MsgQueryAuthTokenC2S), 157 },
			{ typeof(NetMsg.MsgQueryAuthTokenS2C), 158 },
			{ typeof(NetMsg.MsgQueryAuthTokenS2C.ReturnCode), 159 },
			{ typeof(NetMsg.MsgQueryChestC2S), 160 },
			{ typeof(NetMsg.MsgQueryChestS2C), 161 },
			{ typeof(NetMsg.MsgQueryChestS2C.ErrCode), 162 },
			{ typeof(NetMsg.MsgQueryFinishedShareTaskInfoC2S), 163 },
			{ typeof(NetMsg.MsgQueryFinishedShareTaskInfoS2C), 164 },
			{ typeof(NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode), 165 },
			{ typeof(NetMsg.MsgQueryIntegralConsigneeReal), 166 },
			{ typeof(NetMsg.MsgQueryIntegralConsigneeVirtual), 167 },
			{ typeof(NetMsg.MsgQueryIntegralMapInfoC2S), 168 },
			{ typeof(NetMsg.MsgQueryIntegralMapInfoS2C), 169 },
			{ typeof(NetMsg.MsgQueryIntegralShopItemC2S), 170 },
			{ typeof(NetMsg.MsgQueryIntegralShopItemS2C), 171 },
			{ typeof(NetMsg.MsgQueryLockStatusC2S), 172 },
			{ typeof(NetMsg.MsgQueryLockStatusS2C), 173 },
			{ typeof(NetMsg.MsgQueryLockStatusS2C.LockStatus), 174 },
			{ typeof(NetMsg.MsgQueryLoginRecordC2S), 175 },
			{ typeof(NetMsg.MsgQueryLoginRecordS2C), 176 },
			{ typeof(NetMsg.MsgQueryRoleInfoC2S), 177 },
			{ typeof(NetMsg.MsgQueryRoleInfoS2C), 178 },
			{ typeof(NetMsg.MsgQueryShareTaskInfoC2S), 179 },
			{ typeof(NetMsg.MsgQueryShareTaskInfoS2C), 180 },
			{ typeof(NetMsg.MsgQueryShareTaskInfoS2C.ErrCode), 181 },
			{ typeof(NetMsg.MsgQuerySurveySubjectC2S), 182 },
			{ typeof(NetMsg.MsgQuerySurveySubjectS2C), 183 },
			{ typeof(NetMsg.MsgQuerySurveySubjectS2C.ErrCode), 184 },
			{ typeof(NetMsg.MsgQueryTaskC2S), 185 },
			{ typeof(NetMsg.MsgQueryTaskS2C), 186 },
			{ typeof(NetMsg.MsgRemoveTaskS2C), 187 },
			{ typeof(NetMsg.MsgResetAuthTokenS2C), 188 },
			{ typeof(NetMsg.MsgSecureNotifyS2C), 189 },
			{ typeof(NetMsg.MsgSetAuthTokenC2S), 190 },
			{ typeof(NetMsg.MsgSetLogonLockC2S), 191 },
			{ typeof(NetMsg.MsgSetLogonLockS2C), 192 },
			{ typeof(NetMsg.MsgSetLogonLockS2C.ErrCode), 193 },
			{ typeof(NetMsg.MsgShareTaskSubmitS2C), 194 },
			{ typeof(NetMsg.MsgStartTaskC2S), 195 },
			{ typeof(NetMsg.MsgStartTaskS2C), 196 },
			{ typeof(NetMsg.MsgStartTaskS2C.ErrCode), 197 },
			{ typeof(NetMsg.MsgSurveyStepC2S), 198 },
			{ typeof(NetMsg.MsgSynDeviceInfo), 199 },
			{ typeof(NetMsg.MsgTaskInfo), 200 },
			{ typeof(NetMsg.MsgTaskInfo.State), 201 },
			{ typeof(NetMsg.MsgTotalIntegral), 202 },
			{ typeof(NetMsg.MsgUnlockGameC2S), 203 },
			{ typeof(NetMsg.MsgUnlockGameS2C), 204 },
			{ typeof(NetMsg.MsgUnlockGameS2C.ReturnCode), 205 },
			{ typeof(NetMsg.MsgUpdateTaskInfoS2C), 206 },
			{ typeof(NetMsg.NotifyInfo), 207 },
			{ typeof(NetMsg.RecordType), 208 },
			{ typeof(NetMsg.SecureNotifyInfo), 209 },
			{ typeof(NetMsg.ShareTaskInfo), 210 },
			{ typeof(NetMsg.SurveySubjectAnswerInfo), 211 },
			{ typeof(NetMsg.SurveySubjectInfo), 212 },
			{ typeof(NetMsg.SurveySubjectInfo.SubType), 213 },
		};
	}
}
