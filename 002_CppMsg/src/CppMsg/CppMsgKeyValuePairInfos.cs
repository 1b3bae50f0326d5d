/*
 * Groups key/value pairs as repeated message field 1. Each pair is written as its own
 * length-delimited nested message, so an empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name="CppMsgKeyValuePairInfos")]
    public class CppMsgKeyValuePairInfos : IExtensible
    {
        /// <summary>
        /// Readonly and getter-only, so decoding appends into this list rather than replacing it.
        /// </summary>
        private readonly List<CppMsg.CppMsgKeyValuePair> _infos = new List<CppMsg.CppMsgKeyValuePair>();
        [ProtoMember(1, Name="infos", DataFormat = DataFormat.Default)]
        public List<CppMsg.CppMsgKeyValuePair> infos
        {
            get { return this._infos; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
