/*
 * Describes the protobuf-net layout of the item table. Item is one row of fourteen required
 * fields, and ItemArray holds the rows under tag 1, each as its own length-prefixed sub-message.
 * Every field is required, so each is written even when zero or empty. All tags are below 16, so
 * each field's key fits in one byte. Rows stay in file order and duplicate ids are kept.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    /// <summary>
    /// One row of the item table. All fields are required.
    /// </summary>
    [Serializable, ProtoContract(Name="Item")]
    public class Item : IExtensible
    {
        private uint _id;
        /// <summary>
        /// An unsigned varint: 0 to 127 take 1 byte, 128 to 16383 take 2, and 0xFFFFFFFF takes 5.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        private string _name;
        /// <summary>
        /// Has no initializer, so it is null until set; strings go out as UTF-8 with a length
        /// prefix, so an empty name is 2 bytes with its key.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        private string _desc;
        [ProtoMember(3, IsRequired = true, Name="desc", DataFormat = DataFormat.Default)]
        public string desc
        {
            get { return this._desc; }
            set { this._desc = value; }
        }
        private uint _monopoly;
        [ProtoMember(4, IsRequired = true, Name="monopoly", DataFormat = DataFormat.TwosComplement)]
        public uint monopoly
        {
            get { return this._monopoly; }
            set { this._monopoly = value; }
        }
        private uint _requiredProf;
        [ProtoMember(5, IsRequired = true, Name="requiredProf", DataFormat = DataFormat.TwosComplement)]
        public uint requiredProf
        {
            get { return this._requiredProf; }
            set { this._requiredProf = value; }
        }
        private uint _requiredLevel;
        [ProtoMember(6, IsRequired = true, Name="requiredLevel", DataFormat = DataFormat.TwosComplement)]
        public uint requiredLevel
        {
            get { return this._requiredLevel; }
            set { this._requiredLevel = value; }
        }
        private uint _requiredSex;
        [ProtoMember(7, IsRequired = true, Name="requiredSex", DataFormat = DataFormat.TwosComplement)]
        public uint requiredSex
        {
            get { return this._requiredSex; }
            set { this._requiredSex = value; }
        }
        private uint _canUse;
        [ProtoMember(8, IsRequired = true, Name="canUse", DataFormat = DataFormat.TwosComplement)]
        public uint canUse
        {
            get { return this._canUse; }
            set { this._canUse = value; }
        }
        private uint _canSell;
        [ProtoMember(9, IsRequired = true, Name="canSell", DataFormat = DataFormat.TwosComplement)]
        public uint canSell
        {
            get { return this._canSell; }
            set { this._canSell = value; }
        }
        private uint _canThrow;
        [ProtoMember(10, IsRequired = true, Name="canThrow", DataFormat = DataFormat.TwosComplement)]
        public uint canThrow
        {
            get { return this._canThrow; }
            set { this._canThrow = value; }
        }
        private uint _price;
        /// <summary>
        /// price, priceE and priceBind are three separate required fields, and all three are
        /// written even when 0.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name="price", DataFormat = DataFormat.TwosComplement)]
        public uint price
        {
            get { return this._price; }
            set { this._price = value; }
        }
        private uint _priceE;
        [ProtoMember(12, IsRequired = true, Name="priceE", DataFormat = DataFormat.TwosComplement)]
        public uint priceE
        {
            get { return this._priceE; }
            set { this._priceE = value; }
        }
        private uint _priceBind;
        [ProtoMember(13, IsRequired = true, Name="priceBind", DataFormat = DataFormat.TwosComplement)]
        public uint priceBind
        {
            get { return this._priceBind; }
            set { this._priceBind = value; }
        }
        private uint _maxStackSize;
        /// <summary>
        /// Tag 14 is the last in use; one more field could still take tag 15 with a one-byte key,
        /// while tags from 16 up need two.
        /// </summary>
        [ProtoMember(14, IsRequired = true, Name="maxStackSize", DataFormat = DataFormat.TwosComplement)]
        public uint maxStackSize
        {
            get { return this._maxStackSize; }
            set { this._maxStackSize = value; }
        }
        /// <summary>
        /// Holds fields read under tags this class does not declare, so saving the row writes them
        /// back instead of dropping them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="ItemArray")]
    public class ItemArray : IExtensible
    {
        /// <summary>
        /// With every number zero and both strings empty, a row is 28 bytes: twelve numbers at 2
        /// bytes and two strings at 2. Inside the array each row adds a tag byte and a length byte,
        /// 30 in all.
        /// </summary>
        private readonly List<DataConfig.Item> _items = new List<DataConfig.Item>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.Item> items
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
