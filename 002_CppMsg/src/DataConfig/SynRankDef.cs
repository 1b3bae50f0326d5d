/*
 * Defines an entry that pairs an unsigned id with a text Content, and a wrapper list that holds
 * many entries. Both are encoded with protobuf-net and keep unknown fields on rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="SynRankDef")]
    public class SynRankDef : IExtensible
    {
        /// <summary>
        /// Required field 1, so an id of 0 is still written. Ids from 128 to 16383 take two varint
        /// bytes.
        /// </summary>
        private uint _stringID;
        [ProtoMember(1, IsRequired = true, Name="stringID", DataFormat = DataFormat.TwosComplement)]
        public uint stringID
        {
            get { return this._stringID; }
            set { this._stringID = value; }
        }
        /// <summary>
        /// Required field 2 with no initializer, so it is null on a freshly constructed entry.
        /// </summary>
        private string _Content;
        [ProtoMember(2, IsRequired = true, Name="Content", DataFormat = DataFormat.Default)]
        public string Content
        {
            get { return this._Content; }
            set { this._Content = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="SynRankDefArray")]
    public class SynRankDefArray : IExtensible
    {
        /// <summary>
        /// Decoding appends entries in wire order. Reusing a filled wrapper for a second decode
        /// adds to its entries rather than replacing them.
        /// </summary>
        private readonly List<DataConfig.SynRankDef> _items = new List<DataConfig.SynRankDef>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.SynRankDef> items
        {
            get { return this._items; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
