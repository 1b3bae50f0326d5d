/*
 * Defines a check item with an id, text and link, plus a wrapper list for carrying many items in
 * one protobuf message. Only the id is required; the two strings are optional with an empty-string
 * default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="SafetyCheckItemDef")]
    public class SafetyCheckItemDef : IExtensible
    {
        private uint _stringID;
        [ProtoMember(1, IsRequired = true, Name="stringID", DataFormat = DataFormat.TwosComplement)]
        public uint stringID
        {
            get { return this._stringID; }
            set { this._stringID = value; }
        }
        /// <summary>
        /// The initializer matches DefaultValue, so an empty Content is left off the wire and reads
        /// back as empty rather than null.
        /// </summary>
        private string _Content = "";
        [ProtoMember(2, IsRequired = false, Name="Content", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Content
        {
            get { return this._Content; }
            set { this._Content = value; }
        }
        /// <summary>
        /// Same pairing as Content: an item with no Url costs no bytes and decodes to an empty
        /// string.
        /// </summary>
        private string _Url = "";
        [ProtoMember(3, IsRequired = false, Name="Url", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="SafetyCheckItemDefArray")]
    public class SafetyCheckItemDefArray : IExtensible
    {
        /// <summary>
        /// Appended to on decode, so items keep the order they were written in.
        /// </summary>
        private readonly List<DataConfig.SafetyCheckItemDef> _items = new List<DataConfig.SafetyCheckItemDef>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.SafetyCheckItemDef> items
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
