/*
 * Carries a list of 32-bit integers as repeated protobuf field 1, and keeps any unknown fields so
 * they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name="CppMsgIntInfo")]
    public class CppMsgIntInfo : IExtensible
    {
        private readonly List<int> _infos = new List<int>();
        /// <summary>
        /// TwosComplement writes each value as a plain varint, so -1 takes ten bytes while 5 takes
        /// one.
        /// </summary>
        [ProtoMember(1, Name="infos", DataFormat = DataFormat.TwosComplement)]

        public List<int> infos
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
