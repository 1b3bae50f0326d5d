/*
 * Describes the protobuf-net wire layout of the common settings table. Each CommonConfig row
 * carries a required key and two optional values, and CommonConfigArray holds the rows under tag 1
 * as repeated sub-messages. Loading fills the items list in file order and keeps duplicate keys.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace DataConfig
{
    /// <summary>
    /// One key of the common settings table: a number in nValue or a text in strValue.
    /// </summary>
    [Serializable, ProtoContract(Name="CommonConfig")]
    public class CommonConfig : IExtensible
    {
        private string _ConfigKey;
        /// <summary>
        /// Required, so it is always written; the backing field has no initializer and stays null
        /// until a value is set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="ConfigKey", DataFormat = DataFormat.Default)]
        public string ConfigKey
        {
            get { return this._ConfigKey; }
            set { this._ConfigKey = value; }
        }
        private int _nValue = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint, so 300 takes 2 bytes but -1 takes 10; the field is
        /// left out when it equals 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="nValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int nValue
        {
            get { return this._nValue; }
            set { this._nValue = value; }
        }
        private string _strValue = "";
        /// <summary>
        /// Left out on save when empty, and a missing strValue reads back as the initializer's
        /// empty string, not null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="strValue", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strValue
        {
            get { return this._strValue; }
            set { this._strValue = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Keeps fields whose tags this class does not declare, so saving the row again writes them
        /// back.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="CommonConfigArray")]
    public class CommonConfigArray : IExtensible
    {
        private readonly List<DataConfig.CommonConfig> _items = new List<DataConfig.CommonConfig>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.CommonConfig> items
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
