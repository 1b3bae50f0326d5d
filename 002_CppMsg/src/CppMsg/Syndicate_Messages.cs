/*
 * Declares protobuf-net message contracts for syndicate messages. CppMsgSchoolMember carries a
 * repeated list of CppMsgST_MEMBERINFO records, and CppMsgSynProfferAttrib carries a repeated list
 * of CppMsgST_SYNPROFFERATTRIB pairs. CppMsgSyndicate, CppMsgSyndicateAttributeInfo and
 * CppMsgSynMemberInfo stand alone. The classes hold no logic: each property wraps one private
 * field, and protobuf-net reads and writes it through the ProtoMember tag, which fixes its place
 * on the wire. Scalars left at zero and byte arrays left null are skipped on write, so a receiver
 * sees an absent field and a zero the same way. Each class keeps unrecognised fields in its
 * extension object, so they survive a read-then-write pass.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using ProtoBuf;

namespace CppMsg
{
	/// <summary>
	/// Flat record of twenty optional fields with tags 1 through 20. The C# property names can be
	/// changed freely, but a tag number or DataFormat cannot change without breaking every peer
	/// that reads these bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgST_MEMBERINFO")]
	[global::System.Serializable]
	public class CppMsgST_MEMBERINFO : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Held as raw bytes, and no text encoding is applied in this class, so turning the bytes
		/// into a string is left to the code that reads it. Null is the default and means the field
		/// is left off the wire.
		/// </summary>
		private byte[] _szName = null;
		private byte[] _szMate = null;
		/// <summary>
		/// Every numeric field here is a uint whatever its name suggests. Nothing in the class
		/// narrows or range-checks the value, so code copying it into a smaller type must check the
		/// range itself.
		/// </summary>
		private uint _ucLevel;
		private uint _ucProfession;
		private uint _ucBetrayalDays;
		private uint _usPkValue;
		private uint _usRank;
		private uint _ucNobilityRank;
		private uint _ucRelation;
		private uint _ucStatus;
		private uint _ucMemberTitle;
		private uint _dwSynID_Rank;
		private uint _dwLookFace;
		private uint _usStatus;
		private uint _usBattleLev;
		/// <summary>
		/// The only signed field in this record. With TwosComplement, any negative value is written
		/// as a ten-byte varint, not a short one.
		/// </summary>
		private int _nJoinDate;
		private uint _usChallengePos;
		private uint _bSell;
		private uint _idMember;
		private uint _bBox;
		/// <summary>
		/// Starts null and is created by the protobuf-net Extensible helper on first use, typically
		/// when an unknown tag turns up while reading.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Tag 1 with wire type 2 (length-delimited) gives the key byte 0x0A. A three-byte name is
		/// written as 0A 03 followed by the three bytes, five bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"szMate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] szMate
		{
			get { return _szMate; }
			set { _szMate = value; }
		}
		/// <summary>
		/// TwosComplement on a uint is a plain varint. For example, ucLevel = 300 is written as key
		/// 0x18 ((3 &lt;&lt; 3) | 0) followed by AC 02, and ucLevel = 0 is not written at all
		/// because it equals the DefaultValue.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucProfession
		{
			get { return _ucProfession; }
			set { _ucProfession = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucBetrayalDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucBetrayalDays
		{
			get { return _ucBetrayalDays; }
			set { _ucBetrayalDays = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"usPkValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usPkValue
		{
			get { return _usPkValue; }
			set { _usPkValue = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usRank
		{
			get { return _usRank; }
			set { _usRank = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucNobilityRank
		{
			get { return _ucNobilityRank; }
			set { _ucNobilityRank = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ucRelation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucRelation
		{
			get { return _ucRelation; }
			set { _ucRelation = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ucStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucStatus
		{
			get { return _ucStatus; }
			set { _ucStatus = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucMemberTitle
		{
			get { return _ucMemberTitle; }
			set { _ucMemberTitle = value; }
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dwSynID_Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwSynID_Rank
		{
			get { return _dwSynID_Rank; }
			set { _dwSynID_Rank = value; }
		}
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwLookFace
		{
			get { return _dwLookFace; }
			set { _dwLookFace = value; }
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"usStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usStatus
		{
			get { return _usStatus; }
			set { _usStatus = value; }
		}
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"usBattleLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usBattleLev
		{
			get { return _usBattleLev; }
			set { _usBattleLev = value; }
		}
		/// <summary>
		/// Switching this to ZigZag would shrink negative values but change the bytes, so peers
		/// reading a plain varint would decode them wrongly. Tag 16 is the first key that needs two
		/// bytes: (16 &lt;&lt; 3) = 128 gives 80 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"nJoinDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nJoinDate
		{
			get { return _nJoinDate; }
			set { _nJoinDate = value; }
		}
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"usChallengePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usChallengePos
		{
			get { return _usChallengePos; }
			set { _usChallengePos = value; }
		}
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"bSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint bSell
		{
			get { return _bSell; }
			set { _bSell = value; }
		}
		/// <summary>
		/// Tags of 16 and above cost a two-byte key. Here (19 &lt;&lt; 3) | 0 = 152 is written as
		/// 98 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"idMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idMember
		{
			get { return _idMember; }
			set { _idMember = value; }
		}
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"bBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint bBox
		{
			get { return _bBox; }
			set { _bBox = value; }
		}
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through IExtensible. The
		/// field is passed by ref so the helper can create the extension object and store it on
		/// first use when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a count, an action value and a repeated list of member records.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgSchoolMember")]
	[global::System.Serializable]
	public class CppMsgSchoolMember : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// ucAmount is an ordinary field and is not derived from setMembers.Count. A sender must
		/// set both itself, and a reader gets whatever value arrived.
		/// </summary>
		private uint _ucAmount;
		private uint _ucAction;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and created with the instance, so setMembers is never null and needs no setter.
		/// protobuf-net fills it by adding items to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CppMsgST_MEMBERINFO> _setMembers = new global::System.Collections.Generic.List<CppMsgST_MEMBERINFO>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ucAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucAmount
		{
			get { return _ucAmount; }
			set { _ucAmount = value; }
		}
		/// <summary>
		/// Repeated field: each CppMsgST_MEMBERINFO goes out as its own tag-2 length-delimited
		/// record (key 0x12), in list order, and an empty list writes nothing. Reading into an
		/// instance that already has items appends to it rather than replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"setMembers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CppMsgST_MEMBERINFO> setMembers
		{
			get { return _setMembers; }
		}
		/// <summary>
		/// Tag 3 follows the list's tag 2. Writes follow tag order, so ucAction comes after all
		/// member records on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucAction
		{
			get { return _ucAction; }
			set { _ucAction = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Seven tagged fields, including a repeated list of byte arrays at tag 6.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgSyndicate")]
	[global::System.Serializable]
	public class CppMsgSyndicate : global::ProtoBuf.IExtensible
	{
		private uint _idTarget;
		private uint _dwData;
		private uint _idFealty;
		private uint _idUser;
		private uint _ucIndex;
		private uint _usAction;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Created with the instance and never replaced, so szBufs is never null. Items read off
		/// the wire are added here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<byte[]> _szBufs = new global::System.Collections.Generic.List<byte[]>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idTarget
		{
			get { return _idTarget; }
			set { _idTarget = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idFealty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idFealty
		{
			get { return _idFealty; }
			set { _idFealty = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucIndex
		{
			get { return _ucIndex; }
			set { _ucIndex = value; }
		}
		/// <summary>
		/// Each byte array is written as a separate tag-6 record (key 0x32) holding its length and
		/// bytes. Order is kept, so position in the list is the only index a reader has.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"szBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<byte[]> szBufs
		{
			get { return _szBufs; }
		}

		/// <summary>
		/// Declared after szBufs but tagged 7. Only the tag number matters on the wire; the order
		/// of declaration does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usAction
		{
			get { return _usAction; }
			set { _usAction = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Flat snapshot of 27 optional fields with tags 1 through 27. Tags 16 and up take two-byte
	/// keys.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgSyndicateAttributeInfo")]
	[global::System.Serializable]
	public class CppMsgSyndicateAttributeInfo : global::ProtoBuf.IExtensible
	{
		private uint _idSyndicate;
		/// <summary>
		/// Signed 32-bit field. A negative value here takes ten bytes on the wire under
		/// TwosComplement.
		/// </summary>
		private int _nProffer;
		/// <summary>
		/// Full signed 64-bit range. Small positive values stay short, but any negative value is
		/// written as ten bytes, and a receiver using a 32-bit type would lose the high bits.
		/// </summary>
		private long _n64SyndicateFund;
		private uint _dwGodFieldCrystal;
		private uint _dwSynEmoney;
		private uint _dwSyndicatePopulation;
		private uint _dwSyndicateFamer;
		private uint _usMantle;
		private uint _usRank;
		private uint _ucSynRank;
		private uint _ucLevel;
		private uint _ucMemberTitle;
		private uint _ucMemorialLev;
		private uint _dwEarth;
		private uint _dwFire;
		private uint _dwWater;
		private uint _dwWind;
		private uint _dwExpSpar;
		private uint _ucReqSynEudType;
		private uint _ucSynEudExist;
		/// <summary>
		/// Tag 21 with wire type 2 gives key (21 &lt;&lt; 3) | 2 = 170, written as AA 01. Null
		/// means the field is not sent, and it stays null after reading if no tag-21 record
		/// arrives.
		/// </summary>
		private byte[] _szLeader = null;
		private uint _idOriginalSyn;
		/// <summary>
		/// Signed field, so the same ten-byte rule applies to negative values.
		/// </summary>
		private int _nDesignation;
		/// <summary>
		/// Unsigned 64-bit varint. A value with only bit 0 set is written as the single byte 01,
		/// while a value with bit 63 set needs all ten bytes.
		/// </summary>
		private ulong _u64SacredTitleMask;
		private uint _idAltarEudCnnMonsterType;
		/// <summary>
		/// Held as a uint. Bits beyond any smaller width are sent unchanged, since nothing here
		/// masks them.
		/// </summary>
		private uint _usAltarUnlockMask;
		private uint _ucAltarLev;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Tag 1, key 0x08. If it is zero, the field is skipped on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idSyndicate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idSyndicate
		{
			get { return _idSyndicate; }
			set { _idSyndicate = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nProffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nProffer
		{
			get { return _nProffer; }
			set { _nProffer = value; }
		}
		/// <summary>
		/// Tag 3 on a long: key 0x18, and DataFormat.TwosComplement applies sign extension, not
		/// zigzag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"n64SyndicateFund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long n64SyndicateFund
		{
			get { return _n64SyndicateFund; }
			set { _n64SyndicateFund = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dwGodFieldCrystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwGodFieldCrystal
		{
			get { return _dwGodFieldCrystal; }
			set { _dwGodFieldCrystal = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwSynEmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwSynEmoney
		{
			get { return _dwSynEmoney; }
			set { _dwSynEmoney = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dwSyndicatePopulation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwSyndicatePopulation
		{
			get { return _dwSyndicatePopulation; }
			set { _dwSyndicatePopulation = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dwSyndicateFamer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwSyndicateFamer
		{
			get { return _dwSyndicateFamer; }
			set { _dwSyndicateFamer = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usMantle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usMantle
		{
			get { return _usMantle; }
			set { _usMantle = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usRank
		{
			get { return _usRank; }
			set { _usRank = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ucSynRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucSynRank
		{
			get { return _ucSynRank; }
			set { _ucSynRank = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucMemberTitle
		{
			get { return _ucMemberTitle; }
			set { _ucMemberTitle = value; }
		}
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ucMemorialLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucMemorialLev
		{
			get { return _ucMemorialLev; }
			set { _ucMemorialLev = value; }
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"dwEarth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwEarth
		{
			get { return _dwEarth; }
			set { _dwEarth = value; }
		}
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dwFire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwFire
		{
			get { return _dwFire; }
			set { _dwFire = value; }
		}
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"dwWater", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwWater
		{
			get { return _dwWater; }
			set { _dwWater = value; }
		}
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"dwWind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwWind
		{
			get { return _dwWind; }
			set { _dwWind = value; }
		}
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"dwExpSpar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwExpSpar
		{
			get { return _dwExpSpar; }
			set { _dwExpSpar = value; }
		}
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ucReqSynEudType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucReqSynEudType
		{
			get { return _ucReqSynEudType; }
			set { _ucReqSynEudType = value; }
		}
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ucSynEudExist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucSynEudExist
		{
			get { return _ucSynEudExist; }
			set { _ucSynEudExist = value; }
		}
		/// <summary>
		/// Same null-means-absent rule as szName in CppMsgST_MEMBERINFO. The bytes pass through
		/// untouched.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"szLeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] szLeader
		{
			get { return _szLeader; }
			set { _szLeader = value; }
		}
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"idOriginalSyn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idOriginalSyn
		{
			get { return _idOriginalSyn; }
			set { _idOriginalSyn = value; }
		}
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"nDesignation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nDesignation
		{
			get { return _nDesignation; }
			set { _nDesignation = value; }
		}
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"u64SacredTitleMask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong u64SacredTitleMask
		{
			get { return _u64SacredTitleMask; }
			set { _u64SacredTitleMask = value; }
		}
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"idAltarEudCnnMonsterType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idAltarEudCnnMonsterType
		{
			get { return _idAltarEudCnnMonsterType; }
			set { _idAltarEudCnnMonsterType = value; }
		}
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"usAltarUnlockMask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usAltarUnlockMask
		{
			get { return _usAltarUnlockMask; }
			set { _usAltarUnlockMask = value; }
		}
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"ucAltarLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucAltarLev
		{
			get { return _ucAltarLev; }
			set { _ucAltarLev = value; }
		}
		/// <summary>
		/// Same extension hook as in the other classes. It holds unknown tags so that, for example,
		/// a tag 28 sent by a newer peer is written back out rather than dropped.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A second member record whose tags differ from CppMsgST_MEMBERINFO. Here szName is tag 6, not
	/// tag 1, so bytes written for one type cannot be read as the other.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgSynMemberInfo")]
	[global::System.Serializable]
	public class CppMsgSynMemberInfo : global::ProtoBuf.IExtensible
	{
		private uint _ucProfession;
		private uint _ucNobilityRank;
		private uint _ucLevel;
		/// <summary>
		/// Signed, unlike usPkValue in CppMsgST_MEMBERINFO, which is a uint. Negative values here
		/// cost ten bytes.
		/// </summary>
		private int _sPk;
		private uint _dwLookFace;
		private byte[] _szName = null;
		private byte[] _szMate = null;
		/// <summary>
		/// Signed int here, while the usStatus field of CppMsgST_MEMBERINFO is a uint. Copying
		/// between the two needs an explicit cast.
		/// </summary>
		private int _nStatus;
		private uint _nEudProfferSort;
		private uint _nTotalProfferSort;
		private uint _usChallengePos;
		private uint _usRank;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucProfession
		{
			get { return _ucProfession; }
			set { _ucProfession = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucNobilityRank
		{
			get { return _ucNobilityRank; }
			set { _ucNobilityRank = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sPk
		{
			get { return _sPk; }
			set { _sPk = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwLookFace
		{
			get { return _dwLookFace; }
			set { _dwLookFace = value; }
		}
		/// <summary>
		/// Tag 6 with wire type 2 gives key 0x32, then the length and the raw bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"szMate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public byte[] szMate
		{
			get { return _szMate; }
			set { _szMate = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nStatus
		{
			get { return _nStatus; }
			set { _nStatus = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nEudProfferSort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint nEudProfferSort
		{
			get { return _nEudProfferSort; }
			set { _nEudProfferSort = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nTotalProfferSort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint nTotalProfferSort
		{
			get { return _nTotalProfferSort; }
			set { _nTotalProfferSort = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"usChallengePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usChallengePos
		{
			get { return _usChallengePos; }
			set { _usChallengePos = value; }
		}
		/// <summary>
		/// Tag 12 is the last field, so every key in this class fits in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usRank
		{
			get { return _usRank; }
			set { _usRank = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single type/value pair; CppMsgSynProfferAttrib carries a list of these.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgST_SYNPROFFERATTRIB")]
	[global::System.Serializable]
	public class CppMsgST_SYNPROFFERATTRIB : global::ProtoBuf.IExtensible
	{
		private uint _usAttributeType;
		/// <summary>
		/// The value is signed. Under TwosComplement, -1 becomes FF FF FF FF FF FF FF FF FF 01
		/// after the key 0x10.
		/// </summary>
		private int _nAttributeData;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// If zero, this field is omitted, and a reader sees 0 whether it was sent or not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usAttributeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint usAttributeType
		{
			get { return _usAttributeType; }
			set { _usAttributeType = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAttributeData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int nAttributeData
		{
			get { return _nAttributeData; }
			set { _nAttributeData = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a user id, a count and a repeated list of attribute pairs.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgSynProfferAttrib")]
	[global::System.Serializable]
	public class CppMsgSynProfferAttrib : global::ProtoBuf.IExtensible
	{
		private uint _idUser;
		/// <summary>
		/// Not tied to setProfferAttribs.Count by anything in this class. The sender sets it and
		/// the reader gets it as sent.
		/// </summary>
		private uint _dwAttributeNum;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and created with the instance, so the list is never null. Deserialising adds
		/// items to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CppMsgST_SYNPROFFERATTRIB> _setProfferAttribs = new global::System.Collections.Generic.List<CppMsgST_SYNPROFFERATTRIB>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwAttributeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint dwAttributeNum
		{
			get { return _dwAttributeNum; }
			set { _dwAttributeNum = value; }
		}
		/// <summary>
		/// Each pair is written as its own tag-3 record (key 0x1A). An empty list sends nothing, so
		/// the reader ends up with an empty list, not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"setProfferAttribs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CppMsgST_SYNPROFFERATTRIB> setProfferAttribs
		{
			get { return _setProfferAttribs; }
		}
		/// <summary>
		/// Keeps unknown fields of this message, such as a tag 4 from a peer with more fields, so
		/// they are written back out on the next serialise.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
