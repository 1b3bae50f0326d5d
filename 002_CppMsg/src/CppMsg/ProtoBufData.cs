/*
 * Defines protobuf-net message contracts that map C# objects to and from Protocol Buffers wire
 * bytes: eight classes, each a set of optional numbered fields stored in private backing fields
 * behind plain getters and setters. Every scalar is written as a varint and every byte array as a
 * length-delimited field. A scalar or byte array whose value equals its declared default (zero or
 * null) is left out of the stream, so a reader cannot tell a sent zero from an absent field. Two
 * classes nest others: the message list carries repeated entries, and the partner message embeds
 * one info record. Each class keeps fields it does not declare in an extension object, so they
 * survive a read and a rewrite.
 */
namespace CppMsg
{
	/// <summary>
	/// Contract for a contact record with eleven optional fields tagged 1 to 11. The ProtoContract
	/// Name is the message name protobuf-net uses when it describes the schema. Message names never
	/// appear in the wire bytes, so only the tag numbers tie this class to data from the other
	/// side.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgContactPersonInfo")]
	public class CppMsgContactPersonInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The public parameterless constructor lets protobuf-net create an empty instance and then
		/// assign fields as it reads them. Every field starts at its default, which is also the
		/// value a missing field leaves behind.
		/// </summary>
		public CppMsgContactPersonInfo() {}
		
		private uint _dwLook = default(uint);
		/// <summary>
		/// Tag 1 is this field's wire identity: renumbering it breaks compatibility with data
		/// already written, while renaming the property does not. The key byte is (1&lt;&lt;3)|0 =
		/// 8. TwosComplement writes the uint as a plain varint: 0 is skipped, 127 takes one byte,
		/// 300 takes two (0xAC 0x02), and values of 2^28 or more take five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwLook
		{
			get { return _dwLook; }
			set { _dwLook = value; }
		}
		private uint _ucLevel = default(uint);
		/// <summary>
		/// The DefaultValue attribute matches the field initializer, so a zero level is not sent at
		/// all. Keeping the attribute and the initializer equal matters, because protobuf-net omits
		/// values equal to the attribute, not to the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		private uint _ucProfession = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucProfession
		{
			get { return _ucProfession; }
			set { _ucProfession = value; }
		}
		private int _sPk = default(int);
		/// <summary>
		/// This is a signed int under TwosComplement. A negative value is sign-extended to 64 bits
		/// before varint encoding, so -1 costs ten bytes plus the key, while 1 costs one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sPk
		{
			get { return _sPk; }
			set { _sPk = value; }
		}
		private uint _dwSynID = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwSynID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwSynID
		{
			get { return _dwSynID; }
			set { _dwSynID = value; }
		}
		private uint _ucNobilityRank = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucNobilityRank
		{
			get { return _ucNobilityRank; }
			set { _ucNobilityRank = value; }
		}
		private uint _ucMemberTitle = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucMemberTitle
		{
			get { return _ucMemberTitle; }
			set { _ucMemberTitle = value; }
		}
		private uint _usRank = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usRank
		{
			get { return _usRank; }
			set { _usRank = value; }
		}
		private uint _usChallengePos = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usChallengePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usChallengePos
		{
			get { return _usChallengePos; }
			set { _usChallengePos = value; }
		}
		private byte[] _szMate = default(byte[]);
		/// <summary>
		/// Sent as a length-delimited field of raw bytes, with no text encoding applied in this
		/// class. Null is not written, and a reader that finds no tag 10 leaves the property null,
		/// so code that turns it into text has to handle null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"szMate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szMate
		{
			get { return _szMate; }
			set { _szMate = value; }
		}
		private uint _idContactPerson = default(uint);
		/// <summary>
		/// Tag 11 still fits a one-byte key, (11&lt;&lt;3)|0 = 88. Tags 1 to 15 all do, and tag 16
		/// and above need two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idContactPerson", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idContactPerson
		{
			get { return _idContactPerson; }
			set { _idContactPerson = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare. With it, a message from a sender
		/// that uses more tags keeps those fields when it is read and written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference. The
		/// backing field is passed by ref so the helper can store the object it creates lazily when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Contract for a friend entry with eleven optional fields tagged 1 to 11, including two
	/// byte-array fields at tags 7 and 9. Several property names match the contact class, but their
	/// tags differ (ucLevel is 4 here and 2 there), so bytes of one type do not decode
	/// field-for-field as the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgFriend")]
	public class CppMsgFriend : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The parameterless constructor is needed for protobuf-net to create the object before
		/// reading into it.
		/// </summary>
		public CppMsgFriend() {}
		
		private uint _dwLookFace = default(uint);
		/// <summary>
		/// Encoded as a plain varint under tag 1, with key byte 8. Zero is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwLookFace
		{
			get { return _dwLookFace; }
			set { _dwLookFace = value; }
		}
		private uint _ucAction = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucAction
		{
			get { return _ucAction; }
			set { _ucAction = value; }
		}
		private uint _ucOnlineFlag = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucOnlineFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucOnlineFlag
		{
			get { return _ucOnlineFlag; }
			set { _ucOnlineFlag = value; }
		}
		private uint _ucLevel = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		private uint _ucSell = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucSell
		{
			get { return _ucSell; }
			set { _ucSell = value; }
		}
		private uint _ucBox = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ucBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucBox
		{
			get { return _ucBox; }
			set { _ucBox = value; }
		}
		private byte[] _szName = default(byte[]);
		/// <summary>
		/// Tag 7 carries raw name bytes as length-delimited data: the key byte (7&lt;&lt;3)|2 = 58,
		/// then the length, then the bytes. A null array writes nothing and reads back as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		private uint _idData = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"idData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idData
		{
			get { return _idData; }
			set { _idData = value; }
		}
		private byte[] _szFriendRemark = default(byte[]);
		/// <summary>
		/// Tag 9 follows the same null rules as szName, so a friend without a remark round-trips
		/// with a null array.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"szFriendRemark", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szFriendRemark
		{
			get { return _szFriendRemark; }
			set { _szFriendRemark = value; }
		}
		private int _nStatus = default(int);
		/// <summary>
		/// A negative status is sign-extended and costs ten bytes on the wire, while zero is not
		/// sent at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nStatus
		{
			get { return _nStatus; }
			set { _nStatus = value; }
		}
		private uint _idFriend = default(uint);
		/// <summary>
		/// Tag 11 with key byte 88. An id of 0 is indistinguishable from an absent id after
		/// decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idFriend
		{
			get { return _idFriend; }
			set { _idFriend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Contract for friend details with thirteen optional fields tagged 1 to 13. Tags 1 to 4 hold
	/// the same-named fields as the contact class, but from tag 5 the layouts differ (szMate is tag
	/// 6 here and tag 10 there), so the two types are not interchangeable.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgFriendInfo")]
	public class CppMsgFriendInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The parameterless constructor lets the serializer build an empty instance before it
		/// fills the fields.
		/// </summary>
		public CppMsgFriendInfo() {}
		
		private uint _dwLook = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwLook
		{
			get { return _dwLook; }
			set { _dwLook = value; }
		}
		private uint _ucLevel = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucLevel
		{
			get { return _ucLevel; }
			set { _ucLevel = value; }
		}
		private uint _ucProfession = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucProfession
		{
			get { return _ucProfession; }
			set { _ucProfession = value; }
		}
		private int _sPk = default(int);
		/// <summary>
		/// Signed and TwosComplement-encoded like the contact class's sPk, so the same ten-byte
		/// cost applies to negative values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sPk
		{
			get { return _sPk; }
			set { _sPk = value; }
		}
		private uint _dwSynID_Rank = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwSynID_Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwSynID_Rank
		{
			get { return _dwSynID_Rank; }
			set { _dwSynID_Rank = value; }
		}
		private byte[] _szMate = default(byte[]);
		/// <summary>
		/// Length-delimited raw bytes at tag 6. Null means absent, both when writing and after
		/// reading.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szMate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szMate
		{
			get { return _szMate; }
			set { _szMate = value; }
		}
		private uint _ucNobilityRank = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucNobilityRank
		{
			get { return _ucNobilityRank; }
			set { _ucNobilityRank = value; }
		}
		private uint _ucAction = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucAction
		{
			get { return _ucAction; }
			set { _ucAction = value; }
		}
		private uint _ucMemberTitle = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucMemberTitle
		{
			get { return _ucMemberTitle; }
			set { _ucMemberTitle = value; }
		}
		private uint _usRank = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usRank
		{
			get { return _usRank; }
			set { _usRank = value; }
		}
		private int _nStatus = default(int);
		/// <summary>
		/// Signed varint at tag 11 here, whereas the friend class puts nStatus at tag 10. Code that
		/// copies between the types must map by property, not by tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nStatus
		{
			get { return _nStatus; }
			set { _nStatus = value; }
		}
		private uint _usChallengePos = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"usChallengePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usChallengePos
		{
			get { return _usChallengePos; }
			set { _usChallengePos = value; }
		}
		private uint _idFriend = default(uint);
		/// <summary>
		/// Tag 13 is the highest tag in this file and still uses a one-byte key, (13&lt;&lt;3)|0 =
		/// 104.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"idFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idFriend
		{
			get { return _idFriend; }
			set { _idFriend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// One entry of CppMsgMessageList.tMessages, with six optional fields tagged 1 to 6. It is
	/// written inside the list as a length-delimited sub-message, so its own tags are scoped to the
	/// entry.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgMessageList_Message_t")]
	public class CppMsgMessageList_Message_t : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The parameterless constructor is used when protobuf-net creates each list element while
		/// reading tag 3 of the parent.
		/// </summary>
		public CppMsgMessageList_Message_t() {}
		
		private int _nIndex = default(int);
		/// <summary>
		/// Signed varint: a negative index costs ten bytes, and zero is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nIndex
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}
		private uint _idUser = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		private byte[] _szName = default(byte[]);
		/// <summary>
		/// Raw bytes at tag 3. Null is omitted and reads back as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		private int _nAddition = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAddition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nAddition
		{
			get { return _nAddition; }
			set { _nAddition = value; }
		}
		private byte[] _szWords = default(byte[]);
		/// <summary>
		/// Message body bytes at tag 5, under the same null and length-prefix rules as szName.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szWords", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szWords
		{
			get { return _szWords; }
			set { _szWords = value; }
		}
		private uint _idMessage = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idMessage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idMessage
		{
			get { return _idMessage; }
			set { _idMessage = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Contract for a page of messages: two scalar fields, a repeated list of entries, and a page
	/// number.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgMessageList")]
	public class CppMsgMessageList : global::ProtoBuf.IExtensible
	{
		public CppMsgMessageList() {}
		
		private int _usIndex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usIndex
		{
			get { return _usIndex; }
			set { _usIndex = value; }
		}
		private int _usAmount = default(int);
		/// <summary>
		/// A plain int field. Nothing in this class keeps it equal to tMessages.Count, so the two
		/// are set and read independently.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usAmount
		{
			get { return _usAmount; }
			set { _usAmount = value; }
		}
		/// <summary>
		/// The list is readonly and exposed without a setter. protobuf-net fills the existing list
		/// by adding each tag-3 entry it reads, so deserializing into an instance that already
		/// holds entries appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::CppMsg.CppMsgMessageList_Message_t> _tMessages = new global::System.Collections.Generic.List<global::CppMsg.CppMsgMessageList_Message_t>();
		/// <summary>
		/// There is no DefaultValue here: an empty list writes nothing, and a list of n entries
		/// writes n separate tag-3 fields in list order, each with key byte (3&lt;&lt;3)|2 = 26.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"tMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CppMsg.CppMsgMessageList_Message_t> tMessages
		{
			get { return _tMessages; }
		}
  
		private int _nPageNo = default(int);
		/// <summary>
		/// Tag 4 is written after the list entries because protobuf-net emits members in tag order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nPageNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nPageNo
		{
			get { return _nPageNo; }
			set { _nPageNo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Contract for a record carrying four uint fields, a list of byte arrays and a target id, all
	/// optional.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgName")]
	public class CppMsgName : global::ProtoBuf.IExtensible
	{
		public CppMsgName() {}
		
		private uint _dwData = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		private uint _usPosX = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPosX
		{
			get { return _usPosX; }
			set { _usPosX = value; }
		}
		private uint _usPosY = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usPosY
		{
			get { return _usPosY; }
			set { _usPosY = value; }
		}
		private uint _usType = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usType
		{
			get { return _usType; }
			set { _usType = value; }
		}
		/// <summary>
		/// A repeated bytes field: each array in the list is its own tag-5 entry. For example,
		/// buffers of 3 and 5 bytes give two entries, each made of key byte (5&lt;&lt;3)|2 = 42, a
		/// length byte and the data: 5 + 7 = 12 bytes. Reading into a reused instance appends to
		/// the existing list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<byte[]> _szBufs = new global::System.Collections.Generic.List<byte[]>();
		[global::ProtoBuf.ProtoMember(5, Name=@"szBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<byte[]> szBufs
		{
			get { return _szBufs; }
		}
  
		private uint _idTarget = default(uint);
		/// <summary>
		/// Tag 6 comes after the repeated field in the output, because members are written in tag
		/// order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idTarget
		{
			get { return _idTarget; }
			set { _idTarget = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Contract for the partner details embedded in CppMsgPartner.infoPartner, with eight optional
	/// fields tagged 1 to 8.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgPartnerInfo_t")]
	public class CppMsgPartnerInfo_t : global::ProtoBuf.IExtensible
	{
		public CppMsgPartnerInfo_t() {}
		
		private uint _idUser = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		private int _nRemainHour = default(int);
		/// <summary>
		/// A signed int: negative values are sign-extended to ten bytes, and zero is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRemainHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nRemainHour
		{
			get { return _nRemainHour; }
			set { _nRemainHour = value; }
		}
		private uint _dwLookFace = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwLookFace
		{
			get { return _dwLookFace; }
			set { _dwLookFace = value; }
		}
		private byte[] _szName = default(byte[]);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		private int _bOnline = default(int);
		/// <summary>
		/// Declared as int rather than bool, so any integer round-trips unchanged and 0 is the
		/// omitted default. bSell follows the same rule, while bBox at tag 8 is a uint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bOnline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bOnline
		{
			get { return _bOnline; }
			set { _bOnline = value; }
		}
		private int _bSell = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bSell
		{
			get { return _bSell; }
			set { _bSell = value; }
		}
		private uint _id = default(uint);
		/// <summary>
		/// Tag 7 with key byte 56. A zero id is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _bBox = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint bBox
		{
			get { return _bBox; }
			set { _bBox = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Contract wrapping one CppMsgPartnerInfo_t with two ids and an action value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgPartner")]
	public class CppMsgPartner : global::ProtoBuf.IExtensible
	{
		public CppMsgPartner() {}
		
		private uint _idSubUser = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idSubUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idSubUser
		{
			get { return _idSubUser; }
			set { _idSubUser = value; }
		}
		private uint _idTarget = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idTarget
		{
			get { return _idTarget; }
			set { _idTarget = value; }
		}
		/// <summary>
		/// An embedded message. When it is non-null, it is written as a length-delimited tag-3
		/// field containing the serialized CppMsgPartnerInfo_t. When it is null, nothing is
		/// written, and a reader leaves the property null, so check it before reading its fields.
		/// </summary>
		private global::CppMsg.CppMsgPartnerInfo_t _infoPartner = default(global::CppMsg.CppMsgPartnerInfo_t);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoPartner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::CppMsg.CppMsgPartnerInfo_t infoPartner
		{
			get { return _infoPartner; }
			set { _infoPartner = value; }
		}
		private uint _usAction = default(uint);
		/// <summary>
		/// The last field, tag 4, is a uint varint. A zero action is omitted and decodes as zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usAction
		{
			get { return _usAction; }
			set { _usAction = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
