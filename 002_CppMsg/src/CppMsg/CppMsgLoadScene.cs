/*
 * Asks for a scene to be loaded, as a protobuf-net message holding a scene id and a flag under
 * tags 1 and 2. Both fields are optional: a zero id or a false flag is not written, so a reader
 * cannot tell it from an absent field.
 */
using System;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgLoadScene")]
	[global::System.Serializable]
	public partial class CppMsgLoadScene : global::ProtoBuf.IExtensible
	{
		public CppMsgLoadScene() {}
		
		private int _nSceneId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nSceneId
		{
			get { return _nSceneId; }
			set { _nSceneId = value; }
		}
		private bool _bWithoutUi = default(bool);
		/// <summary>
		/// A bool is sent as a varint 0 or 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bWithoutUi", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool bWithoutUi
		{
			get { return _bWithoutUi; }
			set { _bWithoutUi = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
