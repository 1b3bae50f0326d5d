/*
 * Describes one passport as a protobuf-net message made of a name, a PassportState and three flags
 * under tags 1 to 5. Each field is optional and is omitted on write while it holds its default
 * (empty name, NORMAL or false), so a fresh instance serializes to no bytes apart from any stored
 * extension data.
 */
using System;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgPassportInfo")]
	[global::System.Serializable]
	public partial class CppMsgPassportInfo : global::ProtoBuf.IExtensible
	{
		public CppMsgPassportInfo() {}
		
		private string _passportName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string passportName
		{
			get { return _passportName; }
			set { _passportName = value; }
		}
		/// <summary>
		/// The initializer and the DefaultValue are both NORMAL; keeping them equal means a field
		/// skipped on write and a field absent on read come back the same.
		/// </summary>
		private CppMsgPassportInfo.PassportState _state = CppMsgPassportInfo.PassportState.NORMAL;
		/// <summary>
		/// Sent as a varint of the enum value: UNVALID goes out as key byte 16 (tag 2 shifted left
		/// three bits, wire type 0) followed by 1, while NORMAL is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(CppMsgPassportInfo.PassportState.NORMAL)]
		public CppMsgPassportInfo.PassportState state
		{
			get { return _state; }
			set { _state = value; }
		}
		private bool _bIsCurrPassport = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bIsCurrPassport", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bIsCurrPassport
		{
			get { return _bIsCurrPassport; }
			set { _bIsCurrPassport = value; }
		}
		private bool _bHadSecurityKey = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bHadSecurityKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bHadSecurityKey
		{
			get { return _bHadSecurityKey; }
			set { _bHadSecurityKey = value; }
		}
		private bool _bGameLock = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bGameLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bGameLock
		{
			get { return _bGameLock; }
			set { _bGameLock = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		/// <summary>
		/// Enum members map to wire integers by their Value, so renumbering one changes what
		/// existing data decodes to.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"PassportState")]
		public enum PassportState
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=0)]
			NORMAL = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"UNVALID", Value=1)]
			UNVALID = 1
		}
	}
}
