/*
 * Static Read and Write overloads that turn CppMsg objects into protobuf wire format and back
 * through protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers until the
 * reader reports none and creates its message on first need, registering it with NoteObject. Field
 * numbers it does not recognize go into extension data. Each Write rejects subtypes, emits fields
 * in ascending number order (most of them skipped when zero or null), then appends the stored
 * extension data. Nested messages are handled by calling the matching overload inside a
 * length-prefixed sub-item, as CppMsgSchoolMember does for CppMsgST_MEMBERINFO.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Read and Write for the CppMsg types whose methods no other part of this class holds, in the
/// pattern of AOTDataConfig.cs, from the [ProtoMember] attributes of the 002 classes.
/// </summary>
public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Decodes one CppMsgFriendInfo. It merges into message when one is passed and otherwise
	/// creates it on first need. Fields 1 to 13 map to members; any other number goes into
	/// extension data.
	/// </summary>
	private static CppMsg.CppMsgFriendInfo Read(CppMsg.CppMsgFriendInfo message, ProtoReader reader)
	{
		// Runs until ReadFieldHeader returns 0, which the reader does at the end of the stream or
		// at the end of the enclosing length-prefixed sub-item.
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
				// Creation is lazy so that a caller-supplied instance is reused. NoteObject
				// registers a new one with the reader before its fields are set, and every later
				// Read in this class follows the same step.
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				// Unsigned varint: the bytes AC 02 decode to 300. A later field 1 in the same
				// stream overwrites the earlier value.
				uint dwLook = reader.ReadUInt32();
				message.dwLook = dwLook;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucLevel = reader.ReadUInt32();
				message.ucLevel = ucLevel;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucProfession = reader.ReadUInt32();
				message.ucProfession = ucProfession;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				// Signed and not zigzag-encoded, so -1 arrives as a ten-byte varint and still
				// decodes to -1.
				int sPk = reader.ReadInt32();
				message.sPk = sPk;
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwSynID_Rank = reader.ReadUInt32();
				message.dwSynID_Rank = dwSynID_Rank;
				continue;
			}
			case 6:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				// AppendBytes joins the incoming bytes onto any szMate already held, so two
				// field-6 entries in one stream concatenate instead of one replacing the other.
				byte[] szMate = ProtoReader.AppendBytes(message.szMate, reader);
				// A null result leaves the existing szMate untouched.
				if (szMate != null)
				{
					message.szMate = szMate;
				}
				continue;
			}
			case 7:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucNobilityRank = reader.ReadUInt32();
				message.ucNobilityRank = ucNobilityRank;
				continue;
			}
			case 8:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucAction = reader.ReadUInt32();
				message.ucAction = ucAction;
				continue;
			}
			case 9:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucMemberTitle = reader.ReadUInt32();
				message.ucMemberTitle = ucMemberTitle;
				continue;
			}
			case 10:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint usRank = reader.ReadUInt32();
				message.usRank = usRank;
				continue;
			}
			case 11:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				int nStatus = reader.ReadInt32();
				message.nStatus = nStatus;
				continue;
			}
			case 12:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint usChallengePos = reader.ReadUInt32();
				message.usChallengePos = usChallengePos;
				continue;
			}
			case 13:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriendInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint idFriend = reader.ReadUInt32();
				message.idFriend = idFriend;
				continue;
			}
			}
			// Reached only for a field number the switch does not handle. The raw field is stored
			// as extension data so that Write can emit it again.
			if (message == null)
			{
				message = new CppMsg.CppMsgFriendInfo();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		// When no instance was passed and the input held no fields, a new empty instance is still
		// returned, so the caller does not get null back.
		if (message == null)
		{
			message = new CppMsg.CppMsgFriendInfo();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Encodes fields in ascending number order. Any uint or int that is 0 and any null byte array
	/// is left out, because a fresh reader leaves such members at 0 or null anyway.
	/// </summary>
	private static void Write(CppMsg.CppMsgFriendInfo message, ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived instance makes ThrowUnexpectedSubtype throw.
		if (message.GetType() != typeof(CppMsg.CppMsgFriendInfo))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgFriendInfo), message.GetType());
		}
		uint dwLook = message.dwLook;
		if (dwLook != 0U)
		{
			// Field 1 with varint wire type gives the tag byte 08, so a dwLook of 5 is written as
			// 08 05.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwLook, writer);
		}
		uint ucLevel = message.ucLevel;
		if (ucLevel != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucLevel, writer);
		}
		uint ucProfession = message.ucProfession;
		if (ucProfession != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucProfession, writer);
		}
		// Signed int sent as a plain varint: an sPk of -1 takes ten bytes after its tag, while 0
		// is skipped.
		int sPk = message.sPk;
		if (sPk != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sPk, writer);
		}
		uint dwSynID_Rank = message.dwSynID_Rank;
		if (dwSynID_Rank != 0U)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwSynID_Rank, writer);
		}
		byte[] szMate = message.szMate;
		if (szMate != null)
		{
			// Length-delimited: the tag is (6 << 3) | 2 = 50 (0x32), then the length, then the
			// bytes. An empty but non-null array is still written, as 32 00.
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteBytes(szMate, writer);
		}
		uint ucNobilityRank = message.ucNobilityRank;
		if (ucNobilityRank != 0U)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucNobilityRank, writer);
		}
		uint ucAction = message.ucAction;
		if (ucAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucAction, writer);
		}
		uint ucMemberTitle = message.ucMemberTitle;
		if (ucMemberTitle != 0U)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucMemberTitle, writer);
		}
		uint usRank = message.usRank;
		if (usRank != 0U)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usRank, writer);
		}
		int nStatus = message.nStatus;
		if (nStatus != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nStatus, writer);
		}
		uint usChallengePos = message.usChallengePos;
		if (usChallengePos != 0U)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usChallengePos, writer);
		}
		uint idFriend = message.idFriend;
		if (idFriend != 0U)
		{
			// Field 13 still fits a one-byte tag: 13 << 3 = 104 (0x68).
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idFriend, writer);
		}
		// Extension data gathered by Read goes last, after all known fields.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgGuiEvent: two signed ints and a repeated string in field 3.
	/// </summary>
	private static CppMsg.CppMsgGuiEvent Read(CppMsg.CppMsgGuiEvent message, ProtoReader reader)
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
					message = new CppMsg.CppMsgGuiEvent();
					ProtoReader.NoteObject(message, reader);
				}
				int nCtrlId = reader.ReadInt32();
				message.nCtrlId = nCtrlId;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgGuiEvent();
					ProtoReader.NoteObject(message, reader);
				}
				int nEventType = reader.ReadInt32();
				message.nEventType = nEventType;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgGuiEvent();
					ProtoReader.NoteObject(message, reader);
				}
				List<string> list = message.infos;
				if (list == null)
				{
					list = new List<string>();
				}
				// Remembers the current field number so that TryReadFieldHeader keeps looping only
				// while the next header repeats field 3. A different header is left for the next
				// ReadFieldHeader in the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgGuiEvent();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgGuiEvent();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes nCtrlId and nEventType without the zero check used elsewhere in this class, so both
	/// appear on the wire even when 0: a zeroed event starts 08 00 10 00.
	/// </summary>
	private static void Write(CppMsg.CppMsgGuiEvent message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgGuiEvent))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgGuiEvent), message.GetType());
		}
		int nCtrlId = message.nCtrlId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(nCtrlId, writer);
		int nEventType = message.nEventType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(nEventType, writer);
		// Each string gets its own field-3 header, so ["a", "b"] becomes 1A 01 61 1A 01 62. A null
		// or empty list writes nothing.
		List<string> infos = message.infos;
		if (infos != null)
		{
			foreach (string elem in infos)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(elem, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgIntInfo, whose only known field 1 is a repeated int32 that may arrive packed
	/// or unpacked.
	/// </summary>
	private static CppMsg.CppMsgIntInfo Read(CppMsg.CppMsgIntInfo message, ProtoReader reader)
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
					message = new CppMsg.CppMsgIntInfo();
					ProtoReader.NoteObject(message, reader);
				}
				List<int> list = message.infos;
				if (list == null)
				{
					list = new List<int>();
				}
				// Packed form: one length-delimited block holding bare varints. HasSubValue keeps
				// reading until the block's length is used up, so [1, 2] packed as 0A 02 01 02
				// yields 1 then 2.
				if (reader.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
					continue;
				}
				// Unpacked form: one varint per field-1 header, read as a run while the headers
				// stay on field 1.
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(reader.ReadInt32());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgIntInfo();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgIntInfo();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes the unpacked form, so [1, 2] becomes 08 01 08 02; Read accepts this form and the
	/// packed one alike.
	/// </summary>
	private static void Write(CppMsg.CppMsgIntInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgIntInfo))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgIntInfo), message.GetType());
		}
		List<int> infos = message.infos;
		// A null or empty infos writes no field 1, which a reader cannot tell apart from an empty
		// list.
		if (infos != null)
		{
			foreach (int elem in infos)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(elem, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgItem: fields 1 to 17, all unsigned varints.
	/// </summary>
	private static CppMsg.CppMsgItem Read(CppMsg.CppMsgItem message, ProtoReader reader)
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
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint id = reader.ReadUInt32();
				message.id = id;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwData = reader.ReadUInt32();
				message.dwData = dwData;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				// Field 3 is usPosY and field 4 is usPosX. The field numbers, not the member
				// order, fix the wire layout, so Write must keep the same pairing.
				uint usPosY = reader.ReadUInt32();
				message.usPosY = usPosY;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint usPosX = reader.ReadUInt32();
				message.usPosX = usPosX;
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint u4UsedTimes = reader.ReadUInt32();
				message.u4UsedTimes = u4UsedTimes;
				continue;
			}
			case 6:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint u8UpLevNum = reader.ReadUInt32();
				message.u8UpLevNum = u8UpLevNum;
				continue;
			}
			case 7:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint u20ExpPrecent = reader.ReadUInt32();
				message.u20ExpPrecent = u20ExpPrecent;
				continue;
			}
			case 8:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint usAction = reader.ReadUInt32();
				message.usAction = usAction;
				continue;
			}
			case 9:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint usFlag = reader.ReadUInt32();
				message.usFlag = usFlag;
				continue;
			}
			case 10:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint nData1 = reader.ReadUInt32();
				message.nData1 = nData1;
				continue;
			}
			case 11:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint idTarget = reader.ReadUInt32();
				message.idTarget = idTarget;
				continue;
			}
			case 12:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint usBuyItemNumber = reader.ReadUInt32();
				message.usBuyItemNumber = usBuyItemNumber;
				continue;
			}
			case 13:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucBuyItemWay = reader.ReadUInt32();
				message.ucBuyItemWay = ucBuyItemWay;
				continue;
			}
			case 14:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucPayType = reader.ReadUInt32();
				message.ucPayType = ucPayType;
				continue;
			}
			case 15:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint nPrice = reader.ReadUInt32();
				message.nPrice = nPrice;
				continue;
			}
			case 16:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint usApplyPosX = reader.ReadUInt32();
				message.usApplyPosX = usApplyPosX;
				continue;
			}
			case 17:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgItem();
					ProtoReader.NoteObject(message, reader);
				}
				uint usApplyPosY = reader.ReadUInt32();
				message.usApplyPosY = usApplyPosY;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgItem();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgItem();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Encodes CppMsgItem's seventeen uint members in field order 1 to 17, each skipped when 0.
	/// </summary>
	private static void Write(CppMsg.CppMsgItem message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgItem))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgItem), message.GetType());
		}
		uint id = message.id;
		if (id != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(id, writer);
		}
		uint dwData = message.dwData;
		if (dwData != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwData, writer);
		}
		uint usPosY = message.usPosY;
		if (usPosY != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usPosY, writer);
		}
		uint usPosX = message.usPosX;
		if (usPosX != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usPosX, writer);
		}
		uint u4UsedTimes = message.u4UsedTimes;
		if (u4UsedTimes != 0U)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(u4UsedTimes, writer);
		}
		uint u8UpLevNum = message.u8UpLevNum;
		if (u8UpLevNum != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(u8UpLevNum, writer);
		}
		uint u20ExpPrecent = message.u20ExpPrecent;
		if (u20ExpPrecent != 0U)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(u20ExpPrecent, writer);
		}
		uint usAction = message.usAction;
		if (usAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usAction, writer);
		}
		uint usFlag = message.usFlag;
		if (usFlag != 0U)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usFlag, writer);
		}
		uint nData1 = message.nData1;
		if (nData1 != 0U)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(nData1, writer);
		}
		uint idTarget = message.idTarget;
		if (idTarget != 0U)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idTarget, writer);
		}
		uint usBuyItemNumber = message.usBuyItemNumber;
		if (usBuyItemNumber != 0U)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usBuyItemNumber, writer);
		}
		uint ucBuyItemWay = message.ucBuyItemWay;
		if (ucBuyItemWay != 0U)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucBuyItemWay, writer);
		}
		uint ucPayType = message.ucPayType;
		if (ucPayType != 0U)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucPayType, writer);
		}
		uint nPrice = message.nPrice;
		if (nPrice != 0U)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(nPrice, writer);
		}
		uint usApplyPosX = message.usApplyPosX;
		if (usApplyPosX != 0U)
		{
			// Field 16 is the first one whose tag needs two bytes: 16 << 3 = 128 is written as 80
			// 01, and field 17 as 88 01.
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usApplyPosX, writer);
		}
		uint usApplyPosY = message.usApplyPosY;
		if (usApplyPosY != 0U)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usApplyPosY, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgQueryInfo: four uints and repeated byte arrays in field 5.
	/// </summary>
	private static CppMsg.CppMsgQueryInfo Read(CppMsg.CppMsgQueryInfo message, ProtoReader reader)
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
					message = new CppMsg.CppMsgQueryInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint idTarget = reader.ReadUInt32();
				message.idTarget = idTarget;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgQueryInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwData = reader.ReadUInt32();
				message.dwData = dwData;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgQueryInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucAction = reader.ReadUInt32();
				message.ucAction = ucAction;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgQueryInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint usQueryType = reader.ReadUInt32();
				message.usQueryType = usQueryType;
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgQueryInfo();
					ProtoReader.NoteObject(message, reader);
				}
				List<byte[]> list = message.szBuf;
				if (list == null)
				{
					list = new List<byte[]>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					// Passing null makes AppendBytes return a fresh array for each entry, so
					// repeated field-5 entries stay separate. For single byte fields such as
					// szMate, repeats are joined instead.
					list.Add(ProtoReader.AppendBytes(null, reader));
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgQueryInfo();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgQueryInfo();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Each szBuf element is written as its own field-5 entry with tag 2A ((5 &lt;&lt; 3) | 2), so
	/// entry order and boundaries survive the round trip.
	/// </summary>
	private static void Write(CppMsg.CppMsgQueryInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgQueryInfo))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgQueryInfo), message.GetType());
		}
		uint idTarget = message.idTarget;
		if (idTarget != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idTarget, writer);
		}
		uint dwData = message.dwData;
		if (dwData != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwData, writer);
		}
		uint ucAction = message.ucAction;
		if (ucAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucAction, writer);
		}
		uint usQueryType = message.usQueryType;
		if (usQueryType != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usQueryType, writer);
		}
		List<byte[]> szBuf = message.szBuf;
		if (szBuf != null)
		{
			foreach (byte[] elem in szBuf)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteBytes(elem, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgResumePlayer: four uints and the byte array szName in field 5.
	/// </summary>
	private static CppMsg.CppMsgResumePlayer Read(CppMsg.CppMsgResumePlayer message, ProtoReader reader)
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
					message = new CppMsg.CppMsgResumePlayer();
					ProtoReader.NoteObject(message, reader);
				}
				uint idAccount = reader.ReadUInt32();
				message.idAccount = idAccount;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgResumePlayer();
					ProtoReader.NoteObject(message, reader);
				}
				uint usLevel = reader.ReadUInt32();
				message.usLevel = usLevel;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgResumePlayer();
					ProtoReader.NoteObject(message, reader);
				}
				uint usProfession = reader.ReadUInt32();
				message.usProfession = usProfession;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgResumePlayer();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucCanRegisterDragonride = reader.ReadUInt32();
				message.ucCanRegisterDragonride = ucCanRegisterDragonride;
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgResumePlayer();
					ProtoReader.NoteObject(message, reader);
				}
				// As with szMate, a repeated field 5 concatenates onto szName.
				byte[] szName = ProtoReader.AppendBytes(message.szName, reader);
				if (szName != null)
				{
					message.szName = szName;
				}
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgResumePlayer();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgResumePlayer();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Mirrors the Read above: uints that are 0 and a null szName are left out.
	/// </summary>
	private static void Write(CppMsg.CppMsgResumePlayer message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgResumePlayer))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgResumePlayer), message.GetType());
		}
		uint idAccount = message.idAccount;
		if (idAccount != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idAccount, writer);
		}
		uint usLevel = message.usLevel;
		if (usLevel != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usLevel, writer);
		}
		uint usProfession = message.usProfession;
		if (usProfession != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usProfession, writer);
		}
		uint ucCanRegisterDragonride = message.ucCanRegisterDragonride;
		if (ucCanRegisterDragonride != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucCanRegisterDragonride, writer);
		}
		byte[] szName = message.szName;
		if (szName != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteBytes(szName, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgRoleSelect's two uint ids. A message holding only unknown fields still returns
	/// an instance with both ids at 0.
	/// </summary>
	private static CppMsg.CppMsgRoleSelect Read(CppMsg.CppMsgRoleSelect message, ProtoReader reader)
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
					message = new CppMsg.CppMsgRoleSelect();
					ProtoReader.NoteObject(message, reader);
				}
				uint idAccount = reader.ReadUInt32();
				message.idAccount = idAccount;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgRoleSelect();
					ProtoReader.NoteObject(message, reader);
				}
				uint idAuthoAccount = reader.ReadUInt32();
				message.idAuthoAccount = idAuthoAccount;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgRoleSelect();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgRoleSelect();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// An instance with both ids at 0 encodes to no known fields, only any kept extension data.
	/// </summary>
	private static void Write(CppMsg.CppMsgRoleSelect message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgRoleSelect))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgRoleSelect), message.GetType());
		}
		uint idAccount = message.idAccount;
		if (idAccount != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idAccount, writer);
		}
		uint idAuthoAccount = message.idAuthoAccount;
		if (idAuthoAccount != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idAuthoAccount, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgSchoolMember: ucAmount, repeated nested CppMsgST_MEMBERINFO records in field
	/// 2, and ucAction.
	/// </summary>
	private static CppMsg.CppMsgSchoolMember Read(CppMsg.CppMsgSchoolMember message, ProtoReader reader)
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
					message = new CppMsg.CppMsgSchoolMember();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucAmount = reader.ReadUInt32();
				message.ucAmount = ucAmount;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgSchoolMember();
					ProtoReader.NoteObject(message, reader);
				}
				List<CppMsg.CppMsgST_MEMBERINFO> list = message.setMembers;
				if (list == null)
				{
					list = new List<CppMsg.CppMsgST_MEMBERINFO>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					// StartSubItem reads the length prefix and limits the reader to that block, so
					// the nested Read stops at its end instead of consuming the outer fields.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The cast picks the CppMsgST_MEMBERINFO overload of Read, since a bare null
					// matches every overload. Passing null also makes that overload build a fresh
					// record for each entry.
					list.Add(AOTDataConfig.Read((CppMsg.CppMsgST_MEMBERINFO)null, reader));
					// EndSubItem returns the reader to the outer message at the byte after the
					// block.
					ProtoReader.EndSubItem(token, reader);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgSchoolMember();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucAction = reader.ReadUInt32();
				message.ucAction = ucAction;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgSchoolMember();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgSchoolMember();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Encodes CppMsgSchoolMember. ucAmount is written from its own member and is not taken from
	/// the size of setMembers here.
	/// </summary>
	private static void Write(CppMsg.CppMsgSchoolMember message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgSchoolMember))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSchoolMember), message.GetType());
		}
		uint ucAmount = message.ucAmount;
		if (ucAmount != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucAmount, writer);
		}
		List<CppMsg.CppMsgST_MEMBERINFO> setMembers = message.setMembers;
		// A null or empty setMembers writes no field 2 at all.
		if (setMembers != null)
		{
			foreach (CppMsg.CppMsgST_MEMBERINFO elem in setMembers)
			{
				// Tag 12 ((2 << 3) | 2) comes first. StartSubItem and EndSubItem then wrap the
				// nested Write so that the block gets its length prefix.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(elem, writer);
				AOTDataConfig.Write(elem, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		uint ucAction = message.ucAction;
		if (ucAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucAction, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgServerInfo: one uint and two signed ints.
	/// </summary>
	private static CppMsg.CppMsgServerInfo Read(CppMsg.CppMsgServerInfo message, ProtoReader reader)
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
					message = new CppMsg.CppMsgServerInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint unActionType = reader.ReadUInt32();
				message.unActionType = unActionType;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgServerInfo();
					ProtoReader.NoteObject(message, reader);
				}
				// dwServerSystemTime and dwServerTimeZone are signed, so a negative value arrives
				// as a ten-byte varint and decodes back to the same negative int.
				int dwServerSystemTime = reader.ReadInt32();
				message.dwServerSystemTime = dwServerSystemTime;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgServerInfo();
					ProtoReader.NoteObject(message, reader);
				}
				int dwServerTimeZone = reader.ReadInt32();
				message.dwServerTimeZone = dwServerTimeZone;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgServerInfo();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgServerInfo();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Encodes CppMsgServerInfo. A dwServerTimeZone of 0 is left out like any other zero, and a
	/// reader restores it as 0.
	/// </summary>
	private static void Write(CppMsg.CppMsgServerInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgServerInfo))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgServerInfo), message.GetType());
		}
		uint unActionType = message.unActionType;
		if (unActionType != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(unActionType, writer);
		}
		int dwServerSystemTime = message.dwServerSystemTime;
		if (dwServerSystemTime != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(dwServerSystemTime, writer);
		}
		int dwServerTimeZone = message.dwServerTimeZone;
		if (dwServerTimeZone != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(dwServerTimeZone, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgST_EudemonAttribInfo: a uint pair in fields 1 and 2.
	/// </summary>
	private static CppMsg.CppMsgST_EudemonAttribInfo Read(CppMsg.CppMsgST_EudemonAttribInfo message, ProtoReader reader)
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
					message = new CppMsg.CppMsgST_EudemonAttribInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwType = reader.ReadUInt32();
				message.dwType = dwType;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgST_EudemonAttribInfo();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwData = reader.ReadUInt32();
				message.dwData = dwData;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgST_EudemonAttribInfo();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgST_EudemonAttribInfo();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Two-field mirror of the Read above; an all-zero pair writes only extension data.
	/// </summary>
	private static void Write(CppMsg.CppMsgST_EudemonAttribInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgST_EudemonAttribInfo))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_EudemonAttribInfo), message.GetType());
		}
		uint dwType = message.dwType;
		if (dwType != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwType, writer);
		}
		uint dwData = message.dwData;
		if (dwData != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwData, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgST_ITEMATTRIB, which has the same two-uint layout as
	/// CppMsgST_EudemonAttribInfo under its own member names.
	/// </summary>
	private static CppMsg.CppMsgST_ITEMATTRIB Read(CppMsg.CppMsgST_ITEMATTRIB message, ProtoReader reader)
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
					message = new CppMsg.CppMsgST_ITEMATTRIB();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucAttributeType = reader.ReadUInt32();
				message.ucAttributeType = ucAttributeType;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgST_ITEMATTRIB();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwAttributeData = reader.ReadUInt32();
				message.dwAttributeData = dwAttributeData;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgST_ITEMATTRIB();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgST_ITEMATTRIB();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Writes ucAttributeType as field 1 and dwAttributeData as field 2, each skipped when 0.
	/// </summary>
	private static void Write(CppMsg.CppMsgST_ITEMATTRIB message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgST_ITEMATTRIB))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_ITEMATTRIB), message.GetType());
		}
		uint ucAttributeType = message.ucAttributeType;
		if (ucAttributeType != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucAttributeType, writer);
		}
		uint dwAttributeData = message.dwAttributeData;
		if (dwAttributeData != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwAttributeData, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes CppMsgFriend: uints, the signed nStatus in field 10, and two byte arrays, szName in
	/// field 7 and szFriendRemark in field 9. Each byte array concatenates if its field repeats.
	/// </summary>
	private static CppMsg.CppMsgFriend Read(CppMsg.CppMsgFriend message, ProtoReader reader)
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
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint dwLookFace = reader.ReadUInt32();
				message.dwLookFace = dwLookFace;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucAction = reader.ReadUInt32();
				message.ucAction = ucAction;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucOnlineFlag = reader.ReadUInt32();
				message.ucOnlineFlag = ucOnlineFlag;
				continue;
			}
			case 4:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucLevel = reader.ReadUInt32();
				message.ucLevel = ucLevel;
				continue;
			}
			case 5:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucSell = reader.ReadUInt32();
				message.ucSell = ucSell;
				continue;
			}
			case 6:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint ucBox = reader.ReadUInt32();
				message.ucBox = ucBox;
				continue;
			}
			case 7:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				// AppendBytes starts from any szName already held, so a caller-supplied message
				// with a name gets the incoming bytes added after it.
				byte[] szName = ProtoReader.AppendBytes(message.szName, reader);
				if (szName != null)
				{
					message.szName = szName;
				}
				continue;
			}
			case 8:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint idData = reader.ReadUInt32();
				message.idData = idData;
				continue;
			}
			case 9:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				byte[] szFriendRemark = ProtoReader.AppendBytes(message.szFriendRemark, reader);
				if (szFriendRemark != null)
				{
					message.szFriendRemark = szFriendRemark;
				}
				continue;
			}
			case 10:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				int nStatus = reader.ReadInt32();
				message.nStatus = nStatus;
				continue;
			}
			case 11:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint idFriend = reader.ReadUInt32();
				message.idFriend = idFriend;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgFriend();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgFriend();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Decodes CppMsgQueryBuiFriend: three uints in fields 1 to 3. A field with any other number is
	/// kept as extension data.
	/// </summary>
	private static CppMsg.CppMsgQueryBuiFriend Read(CppMsg.CppMsgQueryBuiFriend message, ProtoReader reader)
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
					message = new CppMsg.CppMsgQueryBuiFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint usAction = reader.ReadUInt32();
				message.usAction = usAction;
				continue;
			}
			case 2:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgQueryBuiFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint idTarget = reader.ReadUInt32();
				message.idTarget = idTarget;
				continue;
			}
			case 3:
			{
				if (message == null)
				{
					message = new CppMsg.CppMsgQueryBuiFriend();
					ProtoReader.NoteObject(message, reader);
				}
				uint idSubUser = reader.ReadUInt32();
				message.idSubUser = idSubUser;
				continue;
			}
			}
			if (message == null)
			{
				message = new CppMsg.CppMsgQueryBuiFriend();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgQueryBuiFriend();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Encodes CppMsgST_MEMBERINFO's twenty fields. The byte arrays szName and szMate go first as
	/// fields 1 and 2, then scalar fields 3 to 20, with each zero or null member left out.
	/// </summary>
	private static void Write(CppMsg.CppMsgST_MEMBERINFO message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(CppMsg.CppMsgST_MEMBERINFO))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_MEMBERINFO), message.GetType());
		}
		byte[] szName = message.szName;
		if (szName != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteBytes(szName, writer);
		}
		byte[] szMate = message.szMate;
		if (szMate != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteBytes(szMate, writer);
		}
		uint ucLevel = message.ucLevel;
		if (ucLevel != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucLevel, writer);
		}
		uint ucProfession = message.ucProfession;
		if (ucProfession != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucProfession, writer);
		}
		uint ucBetrayalDays = message.ucBetrayalDays;
		if (ucBetrayalDays != 0U)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucBetrayalDays, writer);
		}
		uint usPkValue = message.usPkValue;
		if (usPkValue != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usPkValue, writer);
		}
		uint usRank = message.usRank;
		if (usRank != 0U)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usRank, writer);
		}
		uint ucNobilityRank = message.ucNobilityRank;
		if (ucNobilityRank != 0U)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucNobilityRank, writer);
		}
		uint ucRelation = message.ucRelation;
		if (ucRelation != 0U)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucRelation, writer);
		}
		uint ucStatus = message.ucStatus;
		if (ucStatus != 0U)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucStatus, writer);
		}
		uint ucMemberTitle = message.ucMemberTitle;
		if (ucMemberTitle != 0U)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(ucMemberTitle, writer);
		}
		uint dwSynID_Rank = message.dwSynID_Rank;
		if (dwSynID_Rank != 0U)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwSynID_Rank, writer);
		}
		uint dwLookFace = message.dwLookFace;
		if (dwLookFace != 0U)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(dwLookFace, writer);
		}
		uint usStatus = message.usStatus;
		if (usStatus != 0U)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usStatus, writer);
		}
		uint usBattleLev = message.usBattleLev;
		if (usBattleLev != 0U)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usBattleLev, writer);
		}
		// nJoinDate is the only signed member here; a negative value takes ten bytes after its
		// tag.
		int nJoinDate = message.nJoinDate;
		if (nJoinDate != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nJoinDate, writer);
		}
		uint usChallengePos = message.usChallengePos;
		if (usChallengePos != 0U)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usChallengePos, writer);
		}
		uint bSell = message.bSell;
		if (bSell != 0U)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			// bSell and bBox are uints, so any nonzero value is written as it is, not reduced to
			// 1.
			ProtoWriter.WriteUInt32(bSell, writer);
		}
		uint idMember = message.idMember;
		if (idMember != 0U)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idMember, writer);
		}
		uint bBox = message.bBox;
		if (bBox != 0U)
		{
			// Field 20's tag needs two bytes: 20 << 3 = 160 is written as A0 01.
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(bBox, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
