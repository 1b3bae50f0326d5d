/*
 * Defines an id-to-text entry and a wrapper list, so a table of entries travels as one protobuf
 * message. The entry's two fields sit at tags 1 and 2, and the list at tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="ProfessionalName")]
    public class ProfessionalName : IExtensible
    {
        private uint _stringID;
        /// <summary>
        /// Required, so an id of 0 is still written rather than skipped as a default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="stringID", DataFormat = DataFormat.TwosComplement)]
        public uint stringID
        {
            get { return this._stringID; }
            set { this._stringID = value; }
        }
        /// <summary>
        /// No initializer, so Content is null until set or decoded.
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

    [Serializable, ProtoContract(Name="ProfessionalNameArray")]
    public class ProfessionalNameArray : IExtensible
    {
        /// <summary>
        /// Each entry is a separate length-delimited element of field 1; an empty list writes no
        /// bytes.
        /// </summary>
        private readonly List<DataConfig.ProfessionalName> _items = new List<DataConfig.ProfessionalName>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.ProfessionalName> items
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
