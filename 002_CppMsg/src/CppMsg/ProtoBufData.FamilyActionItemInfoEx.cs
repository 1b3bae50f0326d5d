/*
 * Defines four protobuf-net message contracts that carry numeric fields and repeated byte-array
 * fields between this program and a peer through the ProtoBuf serializer. Each class only holds
 * data: a caller sets properties and passes the object to the serializer, or deserializes one and
 * reads its properties back. No member here validates, converts or combines values. The
 * ProtoMember tag numbers, not the property names, fix where each value sits on the wire, so both
 * ends must agree on them. Every class also keeps its own extension store, which preserves fields
 * whose tags it does not declare.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace CppMsg {
	
	
	/// <summary>
	/// Carries four scalar fields and one repeated byte-array field. The Name given to
	/// ProtoContract labels the message in generated schema text, but only tag numbers travel on
	/// the wire, so a class rename does not affect peers.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CppMsgFamily")]
	public class CppMsgFamily : IExtensible
	{
		
		/// <summary>
		/// Each optional scalar in this file pairs IsRequired=false with DefaultValue(0). The
		/// serializer can therefore skip the field while it holds 0, and an absent field reads back
		/// as 0, so a receiver cannot tell an explicit 0 from a value that was never set.
		/// </summary>
		private uint _usAction;
		/// <summary>
		/// TwosComplement writes the value as a base-128 varint. For example, usAction = 300 goes
		/// out as the bytes 0xAC 0x02 after a one-byte key, values 0 to 127 take one byte, and the
		/// uint maximum takes five bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"usAction", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usAction
		{
			get { return _usAction; }
			set { _usAction = value; }
		}
		
		private uint _idTarget;
		[ProtoMember(2, IsRequired = false, Name=@"idTarget", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idTarget
		{
			get { return _idTarget; }
			set { _idTarget = value; }
		}
		
		private uint _dwData;
		[ProtoMember(3, IsRequired = false, Name=@"dwData", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		
		/// <summary>
		/// nRank is signed, and TwosComplement sign-extends a negative value to 64 bits, so nRank =
		/// -1 costs ten varint bytes. Switching it to ZigZag would shrink that to one byte but
		/// would change the wire format every peer reads.
		/// </summary>
		private int _nRank;
		[ProtoMember(4, IsRequired = false, Name=@"nRank", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nRank
		{
			get { return _nRank; }
			set { _nRank = value; }
		}
		
		/// <summary>
		/// The list is created with the object and has no setter, so it is never null and callers
		/// can call Add straight away. On deserialization protobuf-net adds each incoming entry to
		/// this same list, so reading into an object that already holds entries appends to them
		/// instead of replacing them. Each byte[] is written as its own length-delimited record
		/// under tag 5, and an empty list writes nothing.
		/// </summary>
		private readonly List<byte[]> _szBuf = new List<byte[]>();
		[ProtoMember(5, Name=@"szBuf", DataFormat = DataFormat.Default)]
		public List<byte[]> szBuf
		{
			get { return _szBuf; }
		}
		/// <summary>
		/// Holds, per instance, any incoming fields whose tags this class does not declare, so they
		/// are written out again when the object is reserialized. It stays null until the
		/// serializer or a caller asks for it to be created.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member that delegates to Extensible.GetExtensionObject, passing the
		/// field by ref so that a store created on demand (createIfMissing true) is kept in this
		/// instance for later calls.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares seventeen tagged members, numbered 1 through 17 without gaps. Fourteen are uint or
	/// int scalars and three (szName, szLeader, dwID) are repeated. A new member must take tag 18
	/// or above, because reusing a tag makes old data decode into the wrong property.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CppMsgFamilyAttrInfo")]
	public class CppMsgFamilyAttrInfo : IExtensible
	{
		
		private uint _usAction;
		[ProtoMember(1, IsRequired = false, Name=@"usAction", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usAction
		{
			get { return _usAction; }
			set { _usAction = value; }
		}
		
		private uint _idFamily;
		[ProtoMember(2, IsRequired = false, Name=@"idFamily", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idFamily
		{
			get { return _idFamily; }
			set { _idFamily = value; }
		}
		
		/// <summary>
		/// szName is repeated bytes rather than a string, so the serializer moves raw bytes and
		/// applies no text encoding. Any encoding or decoding of the name happens outside this
		/// class, and each list entry is a separate record.
		/// </summary>
		private readonly List<byte[]> _szName = new List<byte[]>();
		[ProtoMember(3, Name=@"szName", DataFormat = DataFormat.Default)]
		public List<byte[]> szName
		{
			get { return _szName; }
		}
		
		/// <summary>
		/// usRank is uint here, while the rank field of CppMsgFamily is int. Changing either type
		/// changes how its varint decodes on the other side.
		/// </summary>
		private uint _usRank;
		[ProtoMember(4, IsRequired = false, Name=@"usRank", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usRank
		{
			get { return _usRank; }
			set { _usRank = value; }
		}
		
		/// <summary>
		/// Like szName, this field appends on deserialization and is never null. Clear it before
		/// reusing an instance if the old entries must not be sent again.
		/// </summary>
		private readonly List<byte[]> _szLeader = new List<byte[]>();
		[ProtoMember(5, Name=@"szLeader", DataFormat = DataFormat.Default)]
		public List<byte[]> szLeader
		{
			get { return _szLeader; }
		}
		
		/// <summary>
		/// dwMoneyHi (tag 6) and dwMoneyLo (tag 7) are separate uint fields. Nothing in this class
		/// combines them, so code that reads or writes one has to keep the other consistent.
		/// </summary>
		private uint _dwMoneyHi;
		[ProtoMember(6, IsRequired = false, Name=@"dwMoneyHi", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwMoneyHi
		{
			get { return _dwMoneyHi; }
			set { _dwMoneyHi = value; }
		}
		
		private uint _dwMoneyLo;
		[ProtoMember(7, IsRequired = false, Name=@"dwMoneyLo", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwMoneyLo
		{
			get { return _dwMoneyLo; }
			set { _dwMoneyLo = value; }
		}
		
		/// <summary>
		/// nRepute, nAmount, nChallengers, nStarTower and nUserProffer are signed int with
		/// TwosComplement, so each negative value costs ten bytes on the wire, just as a negative
		/// rank does.
		/// </summary>
		private int _nRepute;
		[ProtoMember(8, IsRequired = false, Name=@"nRepute", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nRepute
		{
			get { return _nRepute; }
			set { _nRepute = value; }
		}
		
		private int _nAmount;
		[ProtoMember(9, IsRequired = false, Name=@"nAmount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nAmount
		{
			get { return _nAmount; }
			set { _nAmount = value; }
		}
		
		private uint _idChallengeMap;
		[ProtoMember(10, IsRequired = false, Name=@"idChallengeMap", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idChallengeMap
		{
			get { return _idChallengeMap; }
			set { _idChallengeMap = value; }
		}
		
		private uint _idOccupyMap;
		[ProtoMember(11, IsRequired = false, Name=@"idOccupyMap", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idOccupyMap
		{
			get { return _idOccupyMap; }
			set { _idOccupyMap = value; }
		}
		
		private int _nChallengers;
		[ProtoMember(12, IsRequired = false, Name=@"nChallengers", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nChallengers
		{
			get { return _nChallengers; }
			set { _nChallengers = value; }
		}
		
		private int _nStarTower;
		[ProtoMember(13, IsRequired = false, Name=@"nStarTower", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nStarTower
		{
			get { return _nStarTower; }
			set { _nStarTower = value; }
		}
		
		private uint _usUserRank;
		[ProtoMember(14, IsRequired = false, Name=@"usUserRank", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usUserRank
		{
			get { return _usUserRank; }
			set { _usUserRank = value; }
		}
		
		private int _nUserProffer;
		[ProtoMember(15, IsRequired = false, Name=@"nUserProffer", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nUserProffer
		{
			get { return _nUserProffer; }
			set { _nUserProffer = value; }
		}
		
		/// <summary>
		/// idFamily1 (tag 16) and idFamily (tag 2) are unrelated as far as the serializer is
		/// concerned. Tag 16 is also the first here whose key needs two bytes: the key is tag × 8 +
		/// wire type, so tag 15 gives 120, which fits in one byte, while tag 16 gives 128, which
		/// needs two.
		/// </summary>
		private uint _idFamily1;
		[ProtoMember(16, IsRequired = false, Name=@"idFamily1", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idFamily1
		{
			get { return _idFamily1; }
			set { _idFamily1 = value; }
		}
		
		/// <summary>
		/// A repeated uint without IsPacked, so each element is written with its own key. For tag
		/// 17 the key is 136, which takes two bytes, so the IDs 1, 2 and 3 cost 3 × (2 + 1) = 9
		/// bytes. Like the byte lists, it is never null and appends on deserialization.
		/// </summary>
		private readonly List<uint> _dwID = new List<uint>();
		[ProtoMember(17, Name=@"dwID", DataFormat = DataFormat.TwosComplement)]
		public List<uint> dwID
		{
			get { return _dwID; }
		}
		/// <summary>
		/// Separate store for this class; unknown tags received in a CppMsgFamilyAttrInfo are kept
		/// here and written out again with it.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Declares twelve tags, 1 through 12. Eleven are uint scalars and tag 10 is a repeated
	/// byte-array field. Its tag, not its place among the properties, identifies each field, so
	/// reordering the source is wire-safe but renumbering is not.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CppMsgAction2")]
	public class CppMsgAction2 : IExtensible
	{
		
		/// <summary>
		/// Stored as a plain uint with no clock handling in this class. A value of 0 is
		/// indistinguishable from absent, and a large value such as 4294967295 takes five varint
		/// bytes.
		/// </summary>
		private uint _dwTimeStamp;
		[ProtoMember(1, IsRequired = false, Name=@"dwTimeStamp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwTimeStamp
		{
			get { return _dwTimeStamp; }
			set { _dwTimeStamp = value; }
		}
		
		private uint _idNpc;
		[ProtoMember(2, IsRequired = false, Name=@"idNpc", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idNpc
		{
			get { return _idNpc; }
			set { _idNpc = value; }
		}
		
		private uint _idUser;
		[ProtoMember(3, IsRequired = false, Name=@"idUser", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		
		/// <summary>
		/// usDir and the coordinate fields below are full uint values with no range check here;
		/// whatever the caller sets is sent unchanged.
		/// </summary>
		private uint _usDir;
		[ProtoMember(4, IsRequired = false, Name=@"usDir", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usDir
		{
			get { return _usDir; }
			set { _usDir = value; }
		}
		
		private uint _usAction;
		[ProtoMember(5, IsRequired = false, Name=@"usAction", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usAction
		{
			get { return _usAction; }
			set { _usAction = value; }
		}
		
		private uint _idTarget;
		[ProtoMember(6, IsRequired = false, Name=@"idTarget", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idTarget
		{
			get { return _idTarget; }
			set { _idTarget = value; }
		}
		
		private uint _dwData;
		[ProtoMember(7, IsRequired = false, Name=@"dwData", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		
		private uint _usTargetPosX;
		[ProtoMember(8, IsRequired = false, Name=@"usTargetPosX", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usTargetPosX
		{
			get { return _usTargetPosX; }
			set { _usTargetPosX = value; }
		}
		
		private uint _usTargetPosY;
		[ProtoMember(9, IsRequired = false, Name=@"usTargetPosY", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usTargetPosY
		{
			get { return _usTargetPosY; }
			set { _usTargetPosY = value; }
		}
		
		/// <summary>
		/// Same behaviour as the other byte lists: never null, one record per entry under tag 10,
		/// and appended to rather than replaced when deserializing into an existing object.
		/// </summary>
		private readonly List<byte[]> _szBuf = new List<byte[]>();
		[ProtoMember(10, Name=@"szBuf", DataFormat = DataFormat.Default)]
		public List<byte[]> szBuf
		{
			get { return _szBuf; }
		}
		
		/// <summary>
		/// usPosX (tag 11) and the following tag 12 are independent fields from the target
		/// coordinates at tags 8 and 9. Setting one pair leaves the other at 0, which is then
		/// omitted on the wire.
		/// </summary>
		private uint _usPosX;
		[ProtoMember(11, IsRequired = false, Name=@"usPosX", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usPosX
		{
			get { return _usPosX; }
			set { _usPosX = value; }
		}
		
		private uint _usPosy;
		[ProtoMember(12, IsRequired = false, Name=@"usPosy", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usPosy
		{
			get { return _usPosy; }
			set { _usPosy = value; }
		}
	  /// <summary>
	  /// Extension store for CppMsgAction2, so unknown tags survive a read-then-write of this
	  /// message.
	  /// </summary>
	  private IExtension extensionObject;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	  
	/// <summary>
	/// The largest contract here, with thirty-three tags numbered 1 through 33: thirty uint
	/// scalars, two int scalars (nData and nExtraAddi) and one repeated byte-array field at tag 31.
	/// Tags 1 to 15 use one-byte keys and tags 16 to 33 use two-byte keys, so frequently set fields
	/// cost less when they sit at low tags.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CppMsgItemInfoEx")]
	public class CppMsgItemInfoEx : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
	  
		private uint _idOwner;
		[ProtoMember(2, IsRequired = false, Name=@"idOwner", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idOwner
		{
			get { return _idOwner; }
			set { _idOwner = value; }
		}
	  
		private uint _dwPrice;
		[ProtoMember(3, IsRequired = false, Name=@"dwPrice", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwPrice
		{
			get { return _dwPrice; }
			set { _dwPrice = value; }
		}
	  
		private uint _dwType;
		[ProtoMember(4, IsRequired = false, Name=@"dwType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwType
		{
			get { return _dwType; }
			set { _dwType = value; }
		}
	  
		private uint _usAmount;
		[ProtoMember(5, IsRequired = false, Name=@"usAmount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usAmount
		{
			get { return _usAmount; }
			set { _usAmount = value; }
		}
	  
		private uint _usAmountLimit;
		[ProtoMember(6, IsRequired = false, Name=@"usAmountLimit", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint usAmountLimit
		{
			get { return _usAmountLimit; }
			set { _usAmountLimit = value; }
		}
	  
		/// <summary>
		/// ucAction, ucStatus, ucPosition and the gem and magic fields are uint with no range limit
		/// in this class; any uint value is accepted and sent.
		/// </summary>
		private uint _ucAction;
		[ProtoMember(7, IsRequired = false, Name=@"ucAction", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucAction
		{
			get { return _ucAction; }
			set { _ucAction = value; }
		}
	  
		private uint _ucStatus;
		[ProtoMember(8, IsRequired = false, Name=@"ucStatus", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucStatus
		{
			get { return _ucStatus; }
			set { _ucStatus = value; }
		}
	  
		private uint _ucPosition;
		[ProtoMember(9, IsRequired = false, Name=@"ucPosition", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucPosition
		{
			get { return _ucPosition; }
			set { _ucPosition = value; }
		}
	  
		private uint _ucGem1;
		[ProtoMember(10, IsRequired = false, Name=@"ucGem1", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucGem1
		{
			get { return _ucGem1; }
			set { _ucGem1 = value; }
		}
	  
		private uint _ucGem2;
		[ProtoMember(11, IsRequired = false, Name=@"ucGem2", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucGem2
		{
			get { return _ucGem2; }
			set { _ucGem2 = value; }
		}
	  
		private uint _ucMagic1;
		[ProtoMember(12, IsRequired = false, Name=@"ucMagic1", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucMagic1
		{
			get { return _ucMagic1; }
			set { _ucMagic1 = value; }
		}
	  
		private uint _ucMagic2;
		[ProtoMember(13, IsRequired = false, Name=@"ucMagic2", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucMagic2
		{
			get { return _ucMagic2; }
			set { _ucMagic2 = value; }
		}
	  
		private uint _ucMagic3;
		[ProtoMember(14, IsRequired = false, Name=@"ucMagic3", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucMagic3
		{
			get { return _ucMagic3; }
			set { _ucMagic3 = value; }
		}
	  
		/// <summary>
		/// nData is signed, so a negative value costs ten bytes, and 0 is omitted like every other
		/// scalar here.
		/// </summary>
		private int _nData;
		[ProtoMember(15, IsRequired = false, Name=@"nData", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nData
		{
			get { return _nData; }
			set { _nData = value; }
		}
	  
		/// <summary>
		/// The wire Name keeps the m_ prefix exactly as the property does, which matters only to
		/// schema text. Tag 16 is the first field in this class with a two-byte key.
		/// </summary>
		private uint _m_dwLocked;
		[ProtoMember(16, IsRequired = false, Name=@"m_dwLocked", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint m_dwLocked
		{
			get { return _m_dwLocked; }
			set { _m_dwLocked = value; }
		}
	  
		private uint _dwWarGhostExp;
		[ProtoMember(17, IsRequired = false, Name=@"dwWarGhostExp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwWarGhostExp
		{
			get { return _dwWarGhostExp; }
			set { _dwWarGhostExp = value; }
		}
	  
		private uint _dwGemAtkType;
		[ProtoMember(18, IsRequired = false, Name=@"dwGemAtkType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwGemAtkType
		{
			get { return _dwGemAtkType; }
			set { _dwGemAtkType = value; }
		}
	  
		private uint _dwAvaliableTime;
		[ProtoMember(19, IsRequired = false, Name=@"dwAvaliableTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwAvaliableTime
		{
			get { return _dwAvaliableTime; }
			set { _dwAvaliableTime = value; }
		}
	  
		private uint _ucEudemonAttack1;
		[ProtoMember(20, IsRequired = false, Name=@"ucEudemonAttack1", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucEudemonAttack1
		{
			get { return _ucEudemonAttack1; }
			set { _ucEudemonAttack1 = value; }
		}
	  
		private uint _ucEudemonAttack2;
		[ProtoMember(21, IsRequired = false, Name=@"ucEudemonAttack2", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucEudemonAttack2
		{
			get { return _ucEudemonAttack2; }
			set { _ucEudemonAttack2 = value; }
		}
	  
		private uint _ucEudemonAttack3;
		[ProtoMember(22, IsRequired = false, Name=@"ucEudemonAttack3", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucEudemonAttack3
		{
			get { return _ucEudemonAttack3; }
			set { _ucEudemonAttack3 = value; }
		}
	  
		private uint _ucEudemonAttack4;
		[ProtoMember(23, IsRequired = false, Name=@"ucEudemonAttack4", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucEudemonAttack4
		{
			get { return _ucEudemonAttack4; }
			set { _ucEudemonAttack4 = value; }
		}
	  
		private uint _ucSpecialEffect;
		[ProtoMember(24, IsRequired = false, Name=@"ucSpecialEffect", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucSpecialEffect
		{
			get { return _ucSpecialEffect; }
			set { _ucSpecialEffect = value; }
		}
	  
		/// <summary>
		/// dwFlag is held as an opaque uint; this class defines no meaning for its bits and does
		/// not mask them.
		/// </summary>
		private uint _dwFlag;
		[ProtoMember(25, IsRequired = false, Name=@"dwFlag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwFlag
		{
			get { return _dwFlag; }
			set { _dwFlag = value; }
		}
	  
		private uint _ucGem3;
		[ProtoMember(26, IsRequired = false, Name=@"ucGem3", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ucGem3
		{
			get { return _ucGem3; }
			set { _ucGem3 = value; }
		}
	  
		private uint _dwProgress;
		[ProtoMember(27, IsRequired = false, Name=@"dwProgress", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwProgress
		{
			get { return _dwProgress; }
			set { _dwProgress = value; }
		}
	  
		/// <summary>
		/// nExtraAddi is the second signed field in this class, with the same ten-byte cost for
		/// negative values.
		/// </summary>
		private int _nExtraAddi;
		[ProtoMember(28, IsRequired = false, Name=@"nExtraAddi", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int nExtraAddi
		{
			get { return _nExtraAddi; }
			set { _nExtraAddi = value; }
		}
	  
		private uint _unActiveTime;
		[ProtoMember(29, IsRequired = false, Name=@"unActiveTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint unActiveTime
		{
			get { return _unActiveTime; }
			set { _unActiveTime = value; }
		}
	  
		private uint _dwDataEx;
		[ProtoMember(30, IsRequired = false, Name=@"dwDataEx", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwDataEx
		{
			get { return _dwDataEx; }
			set { _dwDataEx = value; }
		}
	  
		/// <summary>
		/// Repeated bytes placed at tag 31 among scalar fields. It is never null, writes one record
		/// per entry and appends when deserializing into an existing instance.
		/// </summary>
		private readonly List<byte[]> _szBuf = new List<byte[]>();
		[ProtoMember(31, Name=@"szBuf", DataFormat = DataFormat.Default)]
		public List<byte[]> szBuf
		{
			get { return _szBuf; }
		}
	  
		/// <summary>
		/// Tags 32 and 33 still fit two-byte keys: 33 × 8 = 264. Two bytes cover keys up to 16383,
		/// which is every tag up to 2047.
		/// </summary>
		private uint _dwTradeTime;
		[ProtoMember(32, IsRequired = false, Name=@"dwTradeTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint dwTradeTime
		{
			get { return _dwTradeTime; }
			set { _dwTradeTime = value; }
		}
	  
		private uint _idSpiritGem;
		[ProtoMember(33, IsRequired = false, Name=@"idSpiritGem", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint idSpiritGem
		{
			get { return _idSpiritGem; }
			set { _idSpiritGem = value; }
		}
	  
	  /// <summary>
	  /// Extension store for CppMsgItemInfoEx. It is null until first requested with
	  /// createIfMissing true, and it keeps undeclared incoming tags for reserialization.
	  /// </summary>
	  private IExtension extensionObject;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
