/*
 * Defines a string-table entry that pairs an unsigned id with text, plus a wrapper list so the
 * whole table is one protobuf message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="StrDef")]
    public class StrDef : IExtensible
    {
        private uint _stringID;
        /// <summary>
        /// Required, so the id is written even when it is 0. As an unsigned varint, ids under 128
        /// take one byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="stringID", DataFormat = DataFormat.TwosComplement)]
        public uint stringID
        {
            get { return this._stringID; }
            set { this._stringID = value; }
        }
        /// <summary>
        /// Also required and has no initializer, so Content is null until set or decoded.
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

    [Serializable, ProtoContract(Name="StrDefArray")]
    public class StrDefArray : IExtensible
    {
        /// <summary>
        /// Readonly list filled by decoding; each StrDef is a separate length-delimited element of
        /// field 1.
        /// </summary>
        private readonly List<DataConfig.StrDef> _items = new List<DataConfig.StrDef>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.StrDef> items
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
