/*
 * Protobuf-net contract that pairs a chest type with a count. Unknown fields are kept through
 * IExtensible, so they come back out on a later write.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
	/// <summary>
	/// How many chests of one type the account holds.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgChestInfo")]
	public class MsgChestInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both members are IsRequired, so protobuf-net writes them even when zero: chestType as
		/// field 1 and chestnum as field 2, each a plain unsigned varint.
		/// </summary>
		private uint _chestType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"chestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint chestType
		{
			get { return _chestType; }
			set { _chestType = value; }
		}
		private uint _chestnum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"chestnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint chestnum
		{
			get { return _chestnum; }
			set { _chestnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
