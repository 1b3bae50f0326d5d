using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Writes fields in ascending field-number order; zero scalars and a null szBuf emit nothing,
	/// so the output for an all-default message holds only any retained unknown fields.
	/// </summary>
	private static void Write(CppMsg.CppMsgAction2 message, ProtoWriter writer)
	{
		// Exact-type match: a derived instance would lose every member this method does not know
		// about, so it throws instead of writing a partial message.
		if (message.GetType() != typeof(CppMsg.CppMsgAction2))
		{
			ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgAction2), message.GetType());
		}
		uint dwTimeStamp = message.dwTimeStamp;
		// A zero is never written, so on read the field keeps whatever the target already holds; a
		// zero cannot overwrite a nonzero value when merging into an existing instance.
		if (dwTimeStamp != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// Varint size grows with magnitude: 127 takes one byte, 300 takes two.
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
		List<byte[]> szBuf = message.szBuf;
		if (szBuf != null)
		{
			// Repeated bytes get one header per element rather than one packed block; an empty
			// list writes the same bytes as a null one.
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
		uint usPosy = message.usPosy;
		if (usPosy != 0U)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(usPosy, writer);
		}
		// Re-emits unknown fields captured by Read, after the known ones, so a round trip keeps
		// fields this model does not declare.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges into message when one is passed; otherwise a new instance is made on the first field.
	/// The result is never null, even for empty input.
	/// </summary>
	private static CppMsg.CppMsgAction2 Read(CppMsg.CppMsgAction2 message, ProtoReader reader)
	{
		for (;;)
		{
			int num = reader.ReadFieldHeader();
			// Zero marks the end of the stream or of the current length-limited sub-item.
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
					message = new CppMsg.CppMsgAction2();
					// Registers the new instance with the reader before its fields are filled in.
					ProtoReader.NoteObject(message, reader);
				}
				uint dwTimeStamp = reader.ReadUInt32();
				message.dwTimeStamp = dwTimeStamp;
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
				int fieldNumber = reader.FieldNumber;
				// Consumes every consecutive occurrence of field 10 in one pass; AppendBytes with
				// null yields a fresh array per element.
				do
				{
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
			// Any field number not in the switch lands here and is kept as extension data instead
			// of being dropped.
			if (message == null)
			{
				message = new CppMsg.CppMsgAction2();
				ProtoReader.NoteObject(message, reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			message = new CppMsg.CppMsgAction2();
			ProtoReader.NoteObject(message, reader);
		}
		return message;
	}

	/// <summary>
	/// Same zero-skip rule as the action message; sub-messages are written only when non-null.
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
		CppMsg.CppMsgBattleLevList_t stuList = message.stuList;
		if (stuList != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			// Length-prefixed sub-message: a non-null but all-default stuList still writes a
			// header with zero length, so the reader recreates it as non-null.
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
		// A null or empty infos writes nothing, so after a read infos stays as it was on the
		// target.
		List<byte[]> infos = message.infos;
		if (infos != null)
		{
			foreach (byte[] elem in infos)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteBytes(elem, writer);
			}
		}
		uint btAction = message.btAction;
		if (btAction != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btAction, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Same lazy creation and merge rules as the action message's Read.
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
				// StartSubItem limits reading to the declared length; EndSubItem checks that
				// exactly that many bytes were consumed, so the nested Read must sit between them.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Passing the current stuList means a repeated field 3 merges into the same object
				// instead of replacing it.
				CppMsg.CppMsgBattleLevList_t stuListValue = AOTDataConfig.Read(stuList, reader);
				ProtoReader.EndSubItem(token, reader);
				// Assigns only a non-null result, leaving any existing stuList in place otherwise.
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
				// Gathers consecutive occurrences of field 5 in one pass.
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
	/// Fields 1 to 25 carry no nested messages, only scalar varints plus retained unknown fields.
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
			// From field 16 on, the key needs two bytes, because (16 << 3) | 0 = 128 is past the
			// one-byte limit of 127.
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
		// Signed int32 fields are written as plain varints: -1 is sign-extended to 64 bits and
		// takes ten bytes, while 1 takes one.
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
		// Negative values are written like any nonzero value; only an exact zero is skipped.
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
		// Field numbers, not the order of members in the message class, fix the wire layout;
		// btUserLev is field 25 although it relates to field 1.
		uint btUserLev = message.btUserLev;
		if (btUserLev != 0U)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(btUserLev, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static readonly Dictionary<Type, int> knownTypes;
}
