/*
 * Wraps a list of CppMsgPassportInfo entries as one protobuf-net message, with each entry nested
 * under tag 1 as a length-prefixed submessage. An empty list serializes to nothing, and unknown
 * fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;

namespace CppMsg
{
    [global::ProtoBuf.ProtoContract(Name = @"CppMsgPassportInfoList")]
    [global::System.Serializable]
    public partial class CppMsgPassportInfoList : global::ProtoBuf.IExtensible
    {
        public CppMsgPassportInfoList() { }

        /// <summary>
        /// The list is get-only and never null, so callers fill it in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsg.CppMsgPassportInfo> _infos = new global::System.Collections.Generic.List<CppMsg.CppMsgPassportInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsg.CppMsgPassportInfo> infos
        {
            get { return _infos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
