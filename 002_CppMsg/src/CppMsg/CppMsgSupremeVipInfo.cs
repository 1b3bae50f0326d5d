/*
 * Holds one user's VIP record as a protobuf-net message of four optional uint fields: user id,
 * level, and a begin and an end value. Each field is skipped on write while it is 0 and reads back
 * as 0 when absent, so an all-default instance serializes to no bytes apart from stored extension
 * data.
 */
using System;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgSupremeVipInfo")]
	[global::System.Serializable]
	public partial class CppMsgSupremeVipInfo : global::ProtoBuf.IExtensible
	{
		public CppMsgSupremeVipInfo() {}
		
		private uint _idUser = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		private uint _nVipLevel = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint nVipLevel
		{
			get { return _nVipLevel; }
			set { _nVipLevel = value; }
		}
		private uint _dwBeginTime = default(uint);
		/// <summary>
		/// Values are stored as given: the setters accept any pair of values, and any ordering
		/// between begin and end is left to callers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwBeginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwBeginTime
		{
			get { return _dwBeginTime; }
			set { _dwBeginTime = value; }
		}
		private uint _dwEndTime = default(uint);
		/// <summary>
		/// A uint field holding uint.MaxValue encodes as a five-byte varint after the key byte 32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dwEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwEndTime
		{
			get { return _dwEndTime; }
			set { _dwEndTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
