/*
 * Pairs a dwType value with a dwData value as a two-field protobuf message, tags 1 and 2, and
 * serves as the element type of CppMsgUserAttrib.aUserAttrib. Both are uints sent as varints and
 * skipped when 0, so an entry with both fields zero encodes as an empty message of length 0.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using ProtoBuf;

namespace CppMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgST_UserAttribStruct")]
	public partial class CppMsgST_UserAttribStruct : global::ProtoBuf.IExtensible
	{
		public CppMsgST_UserAttribStruct() {}
		
		/// <summary>
		/// This class gives dwType no meaning of its own; how dwData is read for a given dwType is
		/// decided by the code handling the list.
		/// </summary>
		private uint _dwType = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwType
		{
			get { return _dwType; }
			set { _dwType = value; }
		}
		private uint _dwData = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dwData
		{
			get { return _dwData; }
			set { _dwData = value; }
		}
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

#endregion
