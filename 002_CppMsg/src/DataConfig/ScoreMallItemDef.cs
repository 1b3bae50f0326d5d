/*
 * Defines a mall item entry with an id and three optional strings, plus a wrapper list for sending
 * many entries in one protobuf message. The id at tag 1 is always written. Name, Description and
 * Icon are left off the wire whenever they hold an empty string.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="ScoreMallItemDef")]
    public class ScoreMallItemDef : IExtensible
    {
        private uint _stringID;
        [ProtoMember(1, IsRequired = true, Name="stringID", DataFormat = DataFormat.TwosComplement)]
        public uint stringID
        {
            get { return this._stringID; }
            set { this._stringID = value; }
        }
        /// <summary>
        /// The field initializer and DefaultValue are both empty. An item with no name therefore
        /// sends no bytes for it and decodes back to an empty string, not null.
        /// </summary>
        private string _Name = "";
        [ProtoMember(2, IsRequired = false, Name="Name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        private string _Description = "";
        [ProtoMember(3, IsRequired = false, Name="Description", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
        /// <summary>
        /// Follows the same empty-default rule as Name. The three strings are independent, and any
        /// of them may be absent on the wire.
        /// </summary>
        private string _Icon = "";
        [ProtoMember(4, IsRequired = false, Name="Icon", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Icon
        {
            get { return this._Icon; }
            set { this._Icon = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="ScoreMallItemDefArray")]
    public class ScoreMallItemDefArray : IExtensible
    {
        /// <summary>
        /// Each item is one nested message under field 1, and decoding appends them in wire order.
        /// </summary>
        private readonly List<DataConfig.ScoreMallItemDef> _items = new List<DataConfig.ScoreMallItemDef>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.ScoreMallItemDef> items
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
