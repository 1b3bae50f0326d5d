/*
 * Carries a list of strings as repeated protobuf field 1, with each entry written under its own
 * tag and length prefix.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name="CppMsgStrInfo")]
    public class CppMsgStrInfo : IExtensible
    {
        /// <summary>
        /// Decoding appends to this existing list, so reading into an already filled object adds to
        /// its entries.
        /// </summary>
        private readonly List<string> _infos = new List<string>();
        [ProtoMember(1, Name="infos", DataFormat = DataFormat.Default)]
        public List<string> infos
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
