/*
 * Holds one record of 46 integer values and one byte array, each bound to a fixed protobuf tag
 * from 1 to 47, so protobuf-net can write an instance to the wire format and read it back. Every
 * property is a bare get/set over a private backing field with no validation, so any value is kept
 * exactly as assigned. Integer fields travel as varints and are left out on write when they equal
 * 0, so a receiver cannot tell an explicit 0 from a missing field. CppMsgEudPackage carries lists
 * of these records in setEudInfo, and tags this contract does not name are kept in
 * extensionObject.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using ProtoBuf;

namespace CppMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgEudInfo_ST")]
	public partial class CppMsgEudInfo_ST : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this empty public constructor when decoding, so
		/// the field initializers alone set the starting values before decoded tags overwrite them.
		/// </summary>
		public CppMsgEudInfo_ST() {}
		
		/// <summary>
		/// Tag 1 with a varint payload: idItem = 300 is written as the key byte 0x08 followed by
		/// 0xAC 0x02, three bytes in all, while idItem = 0 writes nothing.
		/// </summary>
		private uint _idItem = default(uint);
		/// <summary>
		/// IsRequired = false together with a DefaultValue of 0 is what lets protobuf-net skip the
		/// field when it is 0 and leave the property at 0 when the tag is absent from the input.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idItem
		{
			get { return _idItem; }
			set { _idItem = value; }
		}
		/// <summary>
		/// Decoding matches fields by tag number, not by position, so a payload that carries tag 2
		/// before tag 1 still fills idItemType and idItem correctly.
		/// </summary>
		private uint _idItemType = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idItemType
		{
			get { return _idItemType; }
			set { _idItemType = value; }
		}
		/// <summary>
		/// usPhyAtkMin (tag 3) and usPhyAtkMax (tag 4) are stored independently; nothing in this
		/// class keeps the minimum at or below the maximum, so a decoded record may hold any pair.
		/// </summary>
		private uint _usPhyAtkMin = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usPhyAtkMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPhyAtkMin
		{
			get { return _usPhyAtkMin; }
			set { _usPhyAtkMin = value; }
		}
		private uint _usPhyAtkMax = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usPhyAtkMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPhyAtkMax
		{
			get { return _usPhyAtkMax; }
			set { _usPhyAtkMax = value; }
		}
		/// <summary>
		/// usMgcAtkMin and usMgcAtkMax, tags 5 and 6, are likewise separate values with no ordering
		/// enforced between them.
		/// </summary>
		private uint _usMgcAtkMin = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usMgcAtkMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usMgcAtkMin
		{
			get { return _usMgcAtkMin; }
			set { _usMgcAtkMin = value; }
		}
		private uint _usMgcAtkMax = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"usMgcAtkMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usMgcAtkMax
		{
			get { return _usMgcAtkMax; }
			set { _usMgcAtkMax = value; }
		}
		private uint _usPhyDef = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usPhyDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPhyDef
		{
			get { return _usPhyDef; }
			set { _usPhyDef = value; }
		}
		private uint _usMgcDef = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usMgcDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usMgcDef
		{
			get { return _usMgcDef; }
			set { _usMgcDef = value; }
		}
		/// <summary>
		/// dwLife and dwMaxLife, tags 9 and 10, have no check between them either; a dwLife above
		/// dwMaxLife is stored and sent unchanged.
		/// </summary>
		private uint _dwLife = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"dwLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwLife
		{
			get { return _dwLife; }
			set { _dwLife = value; }
		}
		private uint _dwMaxLife = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dwMaxLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwMaxLife
		{
			get { return _dwMaxLife; }
			set { _dwMaxLife = value; }
		}
		private uint _usFidelity = default(uint);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"usFidelity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usFidelity
		{
			get { return _usFidelity; }
			set { _usFidelity = value; }
		}
		/// <summary>
		/// The backing type is a full uint with no masking, so values up to 4294967295 are
		/// accepted; for example 200 goes out as the key 0x60 followed by 0xC8 0x01.
		/// </summary>
		private uint _ucRebornTimes = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ucRebornTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucRebornTimes
		{
			get { return _ucRebornTimes; }
			set { _ucRebornTimes = value; }
		}
		/// <summary>
		/// Tag 13 is a signed long in TwosComplement form, not ZigZag: a value of 5 costs one
		/// payload byte (0x05), while -1 costs ten (nine 0xFF bytes then 0x01), and every negative
		/// value takes the full ten bytes because its top bit is set.
		/// </summary>
		private long _i64Exp = default(long);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"i64Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long i64Exp
		{
			get { return _i64Exp; }
			set { _i64Exp = value; }
		}
		private uint _ucExpType = default(uint);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ucExpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucExpType
		{
			get { return _ucExpType; }
			set { _ucExpType = value; }
		}
		private uint _ucLevel = default(uint);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		/// <summary>
		/// From tag 16 on, the field key no longer fits in one byte: ucFlag's key is (16 &lt;&lt;
		/// 3) | 0 = 128, written as 0x80 0x01, so each field from here up to tag 47 spends two
		/// bytes on its key.
		/// </summary>
		private uint _ucFlag = default(uint);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ucFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucFlag
		{
			get { return _ucFlag; }
			set { _ucFlag = value; }
		}
		/// <summary>
		/// Stored as a uint rather than a bool, so any number, not just 0 or 1, round-trips; a
		/// receiver sees exactly the value the sender set.
		/// </summary>
		private uint _ucRebornAble = default(uint);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ucRebornAble", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucRebornAble
		{
			get { return _ucRebornAble; }
			set { _ucRebornAble = value; }
		}
		private uint _usLuck = default(uint);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"usLuck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usLuck
		{
			get { return _usLuck; }
			set { _usLuck = value; }
		}
		private uint _ucDamageType = default(uint);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ucDamageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucDamageType
		{
			get { return _ucDamageType; }
			set { _ucDamageType = value; }
		}
		/// <summary>
		/// ucTalent1 through ucTalent5 take consecutive tags 20 to 24 as five separate scalars
		/// rather than one repeated field, so each is set, skipped when 0 and read on its own.
		/// </summary>
		private uint _ucTalent1 = default(uint);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ucTalent1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucTalent1
		{
			get { return _ucTalent1; }
			set { _ucTalent1 = value; }
		}
		private uint _ucTalent2 = default(uint);
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ucTalent2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucTalent2
		{
			get { return _ucTalent2; }
			set { _ucTalent2 = value; }
		}
		private uint _ucTalent3 = default(uint);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ucTalent3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucTalent3
		{
			get { return _ucTalent3; }
			set { _ucTalent3 = value; }
		}
		private uint _ucTalent4 = default(uint);
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"ucTalent4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucTalent4
		{
			get { return _ucTalent4; }
			set { _ucTalent4 = value; }
		}
		private uint _ucTalent5 = default(uint);
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ucTalent5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucTalent5
		{
			get { return _ucTalent5; }
			set { _ucTalent5 = value; }
		}
		/// <summary>
		/// usInitLife, usInitDef, usInitPhy and usInitMgc, tags 25 to 28, are plain stored values;
		/// no property here derives them from, or writes them into, any other property.
		/// </summary>
		private uint _usInitLife = default(uint);
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"usInitLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usInitLife
		{
			get { return _usInitLife; }
			set { _usInitLife = value; }
		}
		private uint _usInitDef = default(uint);
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"usInitDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usInitDef
		{
			get { return _usInitDef; }
			set { _usInitDef = value; }
		}
		private uint _usInitPhy = default(uint);
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"usInitPhy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usInitPhy
		{
			get { return _usInitPhy; }
			set { _usInitPhy = value; }
		}
		private uint _usInitMgc = default(uint);
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"usInitMgc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usInitMgc
		{
			get { return _usInitMgc; }
			set { _usInitMgc = value; }
		}
		private uint _dwCardId = default(uint);
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"dwCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwCardId
		{
			get { return _dwCardId; }
			set { _dwCardId = value; }
		}
		private uint _dwStarLev = default(uint);
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"dwStarLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwStarLev
		{
			get { return _dwStarLev; }
			set { _dwStarLev = value; }
		}
		private uint _dwHatchRemainTime = default(uint);
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"dwHatchRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwHatchRemainTime
		{
			get { return _dwHatchRemainTime; }
			set { _dwHatchRemainTime = value; }
		}
		private uint _usRebornTimesAdd = default(uint);
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"usRebornTimesAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usRebornTimesAdd
		{
			get { return _usRebornTimesAdd; }
			set { _usRebornTimesAdd = value; }
		}
		private uint _usCinnabar = default(uint);
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"usCinnabar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usCinnabar
		{
			get { return _usCinnabar; }
			set { _usCinnabar = value; }
		}
		/// <summary>
		/// dwSpecialFlag (tag 34) and m_dwSpecialFlag2 (tag 46) are independent uints; this class
		/// applies no bit layout to either, so any combination of bits round-trips as sent.
		/// </summary>
		private uint _dwSpecialFlag = default(uint);
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"dwSpecialFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwSpecialFlag
		{
			get { return _dwSpecialFlag; }
			set { _dwSpecialFlag = value; }
		}
		private uint _ucGodExpType = default(uint);
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"ucGodExpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucGodExpType
		{
			get { return _ucGodExpType; }
			set { _ucGodExpType = value; }
		}
		private uint _ucGod = default(uint);
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"ucGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucGod
		{
			get { return _ucGod; }
			set { _ucGod = value; }
		}
		private uint _ucGodLev = default(uint);
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"ucGodLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucGodLev
		{
			get { return _ucGodLev; }
			set { _ucGodLev = value; }
		}
		/// <summary>
		/// Same TwosComplement long encoding as i64Exp, at tag 38, whose key (38 &lt;&lt; 3) = 304
		/// is written as 0xB0 0x02; negative values take ten payload bytes.
		/// </summary>
		private long _i64GodStrength = default(long);
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"i64GodStrength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long i64GodStrength
		{
			get { return _i64GodStrength; }
			set { _i64GodStrength = value; }
		}
		private uint _dwMajorAttr = default(uint);
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"dwMajorAttr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwMajorAttr
		{
			get { return _dwMajorAttr; }
			set { _dwMajorAttr = value; }
		}
		private uint _ucMinorAttr1 = default(uint);
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ucMinorAttr1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucMinorAttr1
		{
			get { return _ucMinorAttr1; }
			set { _ucMinorAttr1 = value; }
		}
		private uint _ucMinorAttr2 = default(uint);
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"ucMinorAttr2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucMinorAttr2
		{
			get { return _ucMinorAttr2; }
			set { _ucMinorAttr2 = value; }
		}
		private uint _ucPanacea = default(uint);
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"ucPanacea", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucPanacea
		{
			get { return _ucPanacea; }
			set { _ucPanacea = value; }
		}
		private uint _usGodStep = default(uint);
		[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"usGodStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usGodStep
		{
			get { return _usGodStep; }
			set { _usGodStep = value; }
		}
		private uint _usBeastSoul = default(uint);
		[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"usBeastSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usBeastSoul
		{
			get { return _usBeastSoul; }
			set { _usBeastSoul = value; }
		}
		/// <summary>
		/// Unlike the integer fields, szName has no initializer and starts as null, and a null
		/// array is not written. A set array goes out as tag 45 length-delimited: key 0xEA 0x02, a
		/// varint length, then the bytes unchanged. No text encoding is applied here, so how the
		/// bytes map to characters is up to the code that reads them. The setter keeps the array
		/// reference it is given, so later changes to that array show through the property.
		/// </summary>
		private byte[] _szName;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		/// <summary>
		/// The key for tag 46 is (46 &lt;&lt; 3) = 368, written as 0xF0 0x02; like dwSpecialFlag it
		/// starts at 0 and is not sent while 0.
		/// </summary>
		private uint _m_dwSpecialFlag2 = default(uint);
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"m_dwSpecialFlag2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint m_dwSpecialFlag2
		{
			get { return _m_dwSpecialFlag2; }
			set { _m_dwSpecialFlag2 = value; }
		}
		/// <summary>
		/// dwLook holds the highest tag in this contract, 47. Tags are what tie wire data to
		/// properties, so giving an existing tag to a different property would make older payloads
		/// decode into the wrong one.
		/// </summary>
		private uint _dwLook = default(uint);
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"dwLook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwLook
		{
			get { return _dwLook; }
			set { _dwLook = value; }
		}
		/// <summary>
		/// Starts null and stays null until protobuf-net meets a tag outside 1 to 47 or asks for
		/// the store with createIfMissing set; unknown fields kept here are written back out when
		/// the instance is serialized again, so a round trip through this class does not drop them.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface member, so it is reachable only through an IExtensible reference;
		/// Extensible.GetExtensionObject returns the existing store, creates and assigns one
		/// through the ref when createIfMissing is true, or returns null when it is false and none
		/// exists.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#endregion
