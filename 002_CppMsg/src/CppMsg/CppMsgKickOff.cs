/*
 * Carries a kick-off notice as a protobuf-net message with an optional timestamp and device name.
 * Each field is left out of the output while it equals its default, 0 or the empty string, and
 * keeps that default when it is absent on read.
 */
using System;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgKickOff")]
	[global::System.Serializable]
	public partial class CppMsgKickOff : global::ProtoBuf.IExtensible
	{
		public CppMsgKickOff() {}
		
		private long _timestamp = default(long);
		/// <summary>
		/// TwosComplement varint encoding means a negative timestamp takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}
		private string _devicename = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"devicename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string devicename
		{
			get { return _devicename; }
			set { _devicename = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
