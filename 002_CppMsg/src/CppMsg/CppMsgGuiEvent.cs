/*
 * Carries one GUI event as a protobuf-net message: a control id and an event type, which are
 * always written, plus any number of string details. Unknown fields read from the wire are kept in
 * the extension object, so they survive a read and a rewrite.
 */
using System;
using System.Collections.Generic;

namespace CppMsg
{
	[global::ProtoBuf.ProtoContract(Name=@"CppMsgGuiEvent")]
	[global::System.Serializable]
	public partial class CppMsgGuiEvent : global::ProtoBuf.IExtensible
	{
		public CppMsgGuiEvent() {}
		
		private int _nCtrlId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCtrlId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCtrlId
		{
			get { return _nCtrlId; }
			set { _nCtrlId = value; }
		}
		private int _nEventType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nEventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nEventType
		{
			get { return _nEventType; }
			set { _nEventType = value; }
		}
		private readonly global::System.Collections.Generic.List<string> _infos = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// The list is get-only and never null. Deserializing appends one string for each tag-3
		/// entry, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> infos
		{
			get { return _infos; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
