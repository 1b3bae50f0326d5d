/*
 * Serializes item configuration records with protobuf-net's low-level ProtoReader and ProtoWriter.
 * Read(Item) walks the field tags of one Item message and fills its fields. Read(ItemArray) uses
 * it for each entry of repeated field 1, and Write(ItemArray) writes each entry as a
 * length-delimited field 1 through Write(Item, writer). Write(ItemType) emits a flat record of
 * fields 1–65. In every reader, the object is created only when the first field arrives, or after
 * the loop if none arrive. Unrecognised tags are kept as extension data so the writers can append
 * them again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Fills the passed Item, or a new one when null, by looping over field headers until
	/// ReadFieldHeader returns 0 at the end of the message. Tags 1 and 4–14 are read as uint32 and
	/// tags 2 and 3 as strings; each tag overwrites its field, so a repeated tag keeps the last
	/// value.
	/// </summary>
	private static DataConfig.Item Read(DataConfig.Item _, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader())>0)
		{ switch (tag)
			{
#pragma warning disable 0612
		case 1:
		// The same lazy create-and-NoteObject step starts every case, so whichever field arrives
		// first creates the instance and registers it with the reader before any assignment.
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.id = value;
	}
break;
case 2:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		string value = reader.ReadString();
		// A null string leaves the name already on the object unchanged rather than clearing it.
		if (value != null) _.name = value;
	}
break;
case 3:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		string value = reader.ReadString();
		// Same null rule as for the name: desc keeps its prior value when the reader yields null.
		if (value != null) _.desc = value;
	}
break;
case 4:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.monopoly = value;
	}
break;
case 5:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.requiredProf = value;
	}
break;
case 6:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.requiredLevel = value;
	}
break;
case 7:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.requiredSex = value;
	}
break;
case 8:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.canUse = value;
	}
break;
case 9:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.canSell = value;
	}
break;
case 10:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.canThrow = value;
	}
break;
case 11:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.price = value;
	}
break;
case 12:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.priceE = value;
	}
break;
case 13:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.priceBind = value;
	}
break;
case 14:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
		{
		uint value = reader.ReadUInt32();
		_.maxStackSize = value;
	}
break;
			// Any tag not listed, for example 15, is stored on the object as extension data, so
			// round-tripping keeps fields this reader does not know. The object is created first
			// so there is somewhere to store them.
			default:
				if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
				reader.AppendExtensionData(_);
				break;
#pragma warning restore 0612
			}
		}
		// A message with no fields, such as a zero-length sub-message, still yields a new Item
		// rather than null.
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.Item(), reader);
return _;
	}
	/// <summary>
	/// Writes the array as repeated field 1, one length-delimited sub-message per item, then any
	/// stored extension data. A null items list writes no field 1 at all, which Read(ItemArray)
	/// turns back into an array without items.
	/// </summary>
	private static void Write(DataConfig.ItemArray _, ProtoWriter writer)
	{
#pragma warning disable 0612
		// Only the exact ItemArray type is accepted; an instance of a derived type throws instead
		// of being written with only the base fields.
		if(((object)_).GetType() != typeof(DataConfig.ItemArray)) TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemArray), ((object)_).GetType());

#pragma warning restore 0612
if(_.items != null) {
		foreach (DataConfig.Item item in _.items) {
			// WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
			// the nested write so the sub-message is framed with its length.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
		// Extension data captured by Read(ItemArray) goes after the known fields, so unknown
		// fields survive a read-then-write cycle.
		ProtoWriter.AppendExtensionData(_, writer);
	}
	/// <summary>
	/// Reads an ItemArray message; field 1 entries become Items and every other tag becomes
	/// extension data. Empty input still produces an ItemArray object.
	/// </summary>
	private static DataConfig.ItemArray Read(DataConfig.ItemArray _, ProtoReader reader)
	{
		int tag;
		while ((tag = reader.ReadFieldHeader())>0)
		{ switch (tag)
			{
#pragma warning disable 0612
		case 1:
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.ItemArray(), reader);
		List<DataConfig.Item> list = _.items;
		// The field number is remembered so the loop below can keep consuming entries while the
		// next header carries the same tag.
		if(list == null) list = new List<DataConfig.Item>();int field = reader.FieldNumber;
		// The do-while reads a run of consecutive field 1 entries in one pass. For example, three
		// items in a row give three iterations, and the loop stops when TryReadFieldHeader sees a
		// different tag. A later field 1 run re-enters this case.
		do {
			SubItemToken token = ProtoReader.StartSubItem(reader);
			// Passing null makes Read(Item) create a fresh instance for every entry, so no two
			// list elements share an object.
			DataConfig.Item item = Read((DataConfig.Item)null, reader);
			// EndSubItem closes the sub-message with the token from StartSubItem so the reader
			// resumes after that entry's length; the two calls must stay paired around the Read.
			ProtoReader.EndSubItem(token, reader);
			list.Add(item);
		} while (reader.TryReadFieldHeader(field));
break;
			default:
				// As in Read(Item), unknown tags create the object if needed and are kept as
				// extension data.
				if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.ItemArray(), reader);
				reader.AppendExtensionData(_);
				break;
#pragma warning restore 0612
			}
		}
		if(_ == null) ProtoReader.NoteObject(_ = new DataConfig.ItemArray(), reader);
return _;
	}
	/// <summary>
	/// Writes every numeric field as a varint even when it is zero, 62 uint fields in all. The
	/// three string fields, 2, 64 and 65, are written only when non-null. Field numbers follow
	/// declaration order from 1 to 65; any reader of this data must use the same numbering.
	/// </summary>
	private static void Write(DataConfig.ItemType _, ProtoWriter writer)
	{
#pragma warning disable 0612
		// Only the exact ItemType type is accepted; a derived instance throws rather than being
		// written partially.
		if(((object)_).GetType() != typeof(DataConfig.ItemType)) TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemType), ((object)_).GetType());
{ { uint __val = _.uID; 
	// Zero is not skipped here, so the output always contains field 1, and the same holds for each
	// uint field below.
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	// A null szName omits field 2 entirely, so a reader sees the field as absent rather than as an
	// empty string.
	ProtoWriter.WriteUInt32(__val, writer);}}if(_.szName != null) {string __val = _.szName;
	ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
	ProtoWriter.WriteString(__val, writer);}{ { uint __val = _.ucRequiredProfession; 
	ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucRequiredWeaponSkill; 
	ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucRequiredLevel; 
	ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucRequiredSex; 
	ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usRequiredForce; 
	ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usRequiredSpeed; 
	ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usRequiredHealth; 
	ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usRequiredSoul; 
	ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucMonopoly; 
	ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usWeight; 
	ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.uPrice; 
	ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.uLuck; 
	ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwMaxAttack; 
	ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwMinAttack; 
	ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwDefense; 
	ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usDexterity; 
	ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usDodge; 
	ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.sLife; 
	ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.sMana; 
	ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usAmount; 
	ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usAmountLimit; 
	ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucStatus; 
	ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucGem1; 
	ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucGem2; 
	ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucMagic1; 
	ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucMagic2; 
	ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucMagic3; 
	ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwMagicAttack; 
	ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwMagicDefence; 
	ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usRange; 
	ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usAttackSpeed; 
	ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.nHitarte; 
	ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usTarget; 
	ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.uEPrice; 
	ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official1; 
	ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official2; 
	ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official3; 
	ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official4; 
	ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official5; 
	ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official6; 
	ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official7; 
	ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official8; 
	ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official9; 
	ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official10; 
	ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official11; 
	ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official12; 
	ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.Official13; 
	ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwSoulValue; 
	ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.nReqGod; 
	ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucRequiredGodLevel; 
	ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwCanBeOffer; 
	ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.usDemon; 
	ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwTimePrice; 
	ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwFlagBit; 
	ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwGrowthSec; 
	ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.dwSacrificePoint; 
	ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucEquipType; 
	ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.ucBagType; 
	ProtoWriter.WriteFieldHeader(60, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.bCanCompose; 
	ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.uCallupID; 
	ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
	ProtoWriter.WriteUInt32(__val, writer);}}{ { uint __val = _.uMagicType; 
	ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
	// The two description strings come last as fields 64 and 65, each skipped when null, like
	// szName.
	ProtoWriter.WriteUInt32(__val, writer);}}if(_.szGetDesc != null) {string __val = _.szGetDesc;
	ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
	ProtoWriter.WriteString(__val, writer);}if(_.szDesc != null) {string __val = _.szDesc;
	ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
	ProtoWriter.WriteString(__val, writer);}
#pragma warning restore 0612
		// Any extension data stored on the object is appended after field 65, so unknown fields
		// picked up when reading are written back out.
		ProtoWriter.AppendExtensionData(_, writer);
	}
}
