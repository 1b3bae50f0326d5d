/*
 * Carries a protobuf-net message with a signed value, two unsigned counters and a repeated list of
 * CppMsgST_MsgPackageEudInfo entries, each nested as its own length-prefixed message under tag 4.
 * The three scalars are skipped on write while they are zero, and unknown fields are held in the
 * extension object so they round-trip.
 */
using System;
using System.Collections.Generic;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgOfficialEud")]
	[global::System.Serializable]
	public partial class CppMsgOfficialEud : global::ProtoBuf.IExtensible
	{
		public CppMsgOfficialEud() {}
		
		private int _nData = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nData
		{
			get { return _nData; }
			set { _nData = value; }
		}
		private uint _usType = default(uint);
		/// <summary>
		/// A uint written with TwosComplement is a plain varint of its value, so uint.MaxValue
		/// takes five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usType
		{
			get { return _usType; }
			set { _usType = value; }
		}
		private uint _usAmount = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usAmount
		{
			get { return _usAmount; }
			set { _usAmount = value; }
		}
		/// <summary>
		/// The list is readonly and created up front, so callers add items to it instead of
		/// replacing it, and deserializing appends to whatever it already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CppMsg.CppMsgST_MsgPackageEudInfo> _setItemInfo = new global::System.Collections.Generic.List<CppMsg.CppMsgST_MsgPackageEudInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"setItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CppMsg.CppMsgST_MsgPackageEudInfo> setItemInfo
		{
			get { return _setItemInfo; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
