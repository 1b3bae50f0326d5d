/*
 * Wraps a batch of CppMsgEudInfo_ST records together with eight scalar fields as one protobuf
 * message, tags 1 to 9, for protobuf-net to read and write. The scalars are plain get/set values
 * sent only when nonzero, while setEudInfo is a get-only list that the serializer fills in place.
 * usSize is stored separately from setEudInfo.Count, so setting one does not change the other.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using ProtoBuf;
using System.Collections.Generic;

namespace CppMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgEudPackage")]
	public partial class CppMsgEudPackage : global::ProtoBuf.IExtensible
	{
		public CppMsgEudPackage() {}
		
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _idOwnerPlayer = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idOwnerPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idOwnerPlayer
		{
			get { return _idOwnerPlayer; }
			set { _idOwnerPlayer = value; }
		}
		/// <summary>
		/// The only signed 32-bit field here: in TwosComplement form a negative value is
		/// sign-extended, so -1 costs ten payload bytes, while 0 is not written at all.
		/// </summary>
		private int _iPageIndex = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPageIndex
		{
			get { return _iPageIndex; }
			set { _iPageIndex = value; }
		}
		private uint _ucAction = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucAction
		{
			get { return _ucAction; }
			set { _ucAction = value; }
		}
		private uint _ucType = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ucType
		{
			get { return _ucType; }
			set { _ucType = value; }
		}
		private uint _dwData = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		private uint _usSize = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usSize
		{
			get { return _usSize; }
			set { _usSize = value; }
		}
		/// <summary>
		/// Get-only and created once, so decoding appends each element to this list instead of
		/// replacing it; merging a payload into an instance that already has items adds to them.
		/// Each record goes out as its own length-delimited tag 8 entry, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CppMsg.CppMsgEudInfo_ST> _setEudInfo = new global::System.Collections.Generic.List<CppMsg.CppMsgEudInfo_ST>();
		[global::ProtoBuf.ProtoMember(8, Name=@"setEudInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CppMsg.CppMsgEudInfo_ST> setEudInfo
		{
			get { return _setEudInfo; }
		}
  
		/// <summary>
		/// Tag 9 follows the list, so on the wire idItem comes after every setEudInfo entry;
		/// readers match by tag and accept it in any position.
		/// </summary>
		private uint _idItem = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idItem
		{
			get { return _idItem; }
			set { _idItem = value; }
		}
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#endregion
