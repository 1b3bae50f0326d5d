/*
 * Groups a user id, a count and a list of CppMsgST_UserAttribStruct entries into one protobuf
 * message for protobuf-net, tags 1 to 3. dwAttributeNum is a separate stored value, not derived
 * from aUserAttrib.Count, so the two agree only if both are set to match.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using ProtoBuf;
using System.Collections.Generic;

namespace CppMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgUserAttrib")]
	public partial class CppMsgUserAttrib : global::ProtoBuf.IExtensible
	{
		public CppMsgUserAttrib() {}
		
		private uint _idUser = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint idUser
		{
			get { return _idUser; }
			set { _idUser = value; }
		}
		private uint _dwAttributeNum = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwAttributeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwAttributeNum
		{
			get { return _dwAttributeNum; }
			set { _dwAttributeNum = value; }
		}
		/// <summary>
		/// Created once and get-only, so decoding appends into it and merging into a filled
		/// instance adds to what is there; each entry is written as its own tag 3 length-delimited
		/// message, and an empty list adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CppMsg.CppMsgST_UserAttribStruct> _aUserAttrib = new global::System.Collections.Generic.List<CppMsg.CppMsgST_UserAttribStruct>();
		[global::ProtoBuf.ProtoMember(3, Name=@"aUserAttrib", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CppMsg.CppMsgST_UserAttribStruct> aUserAttrib
		{
			get { return _aUserAttrib; }
		}
  
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#endregion
