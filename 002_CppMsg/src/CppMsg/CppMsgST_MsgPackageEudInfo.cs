/*
 * Describes one packaged item as a flat protobuf-net message of sixteen optional fields: fifteen
 * numeric values under tags 1 to 15 and a byte array under tag 16. Every field is skipped on write
 * while it equals its default, 0 or null, and reads back as that default when absent, so zero and
 * absent cannot be told apart. Unknown tags are held in the extension object, so a read followed
 * by a rewrite keeps them.
 */
using System;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgST_MsgPackageEudInfo")]
	[global::System.Serializable]
	public partial class CppMsgST_MsgPackageEudInfo : global::ProtoBuf.IExtensible
	{
		public CppMsgST_MsgPackageEudInfo() {}
		
		private uint _idEudemon = default(uint);
		/// <summary>
		/// Unsigned ids use TwosComplement, which for a uint is a plain varint: the value 300
		/// becomes the two bytes 0xAC 0x02 after the one-byte key 8.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idEudemon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idEudemon
		{
			get { return _idEudemon; }
			set { _idEudemon = value; }
		}
		private uint _idItemType = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idItemType
		{
			get { return _idItemType; }
			set { _idItemType = value; }
		}
		private uint _idOwner = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idOwner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idOwner
		{
			get { return _idOwner; }
			set { _idOwner = value; }
		}
		private int _nType = default(int);
		/// <summary>
		/// Signed int fields such as this one use TwosComplement, so a negative value is
		/// sign-extended to 64 bits and takes ten bytes; an nType of -1 is written as the key 32
		/// followed by ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nStarLev = default(int);
		/// <summary>
		/// nType, nStarLev and nSort are the only signed fields here; the rest are uint, so storing
		/// a negative int in them needs an explicit cast in C#.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nStarLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nStarLev
		{
			get { return _nStarLev; }
			set { _nStarLev = value; }
		}
		private int _nSort = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nSort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nSort
		{
			get { return _nSort; }
			set { _nSort = value; }
		}
		private uint _ucLev = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucLev
		{
			get { return _ucLev; }
			set { _ucLev = value; }
		}
		/// <summary>
		/// Declared as uint rather than bool, so any unsigned value round-trips here, not only 0
		/// and 1.
		/// </summary>
		private uint _bGrown = default(uint);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bGrown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint bGrown
		{
			get { return _bGrown; }
			set { _bGrown = value; }
		}
		private uint _ucGod = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ucGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucGod
		{
			get { return _ucGod; }
			set { _ucGod = value; }
		}
		private uint _ucGodLev = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ucGodLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucGodLev
		{
			get { return _ucGodLev; }
			set { _ucGodLev = value; }
		}
		private uint _idHelmet = default(uint);
		/// <summary>
		/// Tags 11 to 15 still fit a one-byte key, since a key is the tag shifted left three bits
		/// plus the wire type; tag 15 gives 120.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idHelmet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idHelmet
		{
			get { return _idHelmet; }
			set { _idHelmet = value; }
		}
		private uint _idWeapon1 = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"idWeapon1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idWeapon1
		{
			get { return _idWeapon1; }
			set { _idWeapon1 = value; }
		}
		private uint _idNecklace = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"idNecklace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idNecklace
		{
			get { return _idNecklace; }
			set { _idNecklace = value; }
		}
		private uint _idArmor = default(uint);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"idArmor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idArmor
		{
			get { return _idArmor; }
			set { _idArmor = value; }
		}
		private uint _idShoes = default(uint);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"idShoes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idShoes
		{
			get { return _idShoes; }
			set { _idShoes = value; }
		}
		/// <summary>
		/// Tag 16 with wire type 2 gives key 130, which needs the two varint bytes 0x82 0x01. The
		/// array's bytes follow a varint length as-is, with no text decoding, and a null array is
		/// not written.
		/// </summary>
		private byte[] _szName = default(byte[]);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] szName
		{
			// The getter hands out the stored array itself, so changes made through it show up in
			// this message.
			get { return _szName; }
			set { _szName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
