/*
 * Defines a lottery map record and a list wrapper, so a whole table of records can be encoded as
 * one protobuf message. LotteryMap holds an unsigned id and five strings under tags 1 to 6, all
 * marked required. LotteryMapArray nests each record as repeated field 1. Both types keep unknown
 * fields through Extensible, so newer data is not lost on rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="LotteryMap")]
    public class LotteryMap : IExtensible
    {
        private uint _mapID;
        /// <summary>
        /// Unsigned varint: 300 encodes as the two bytes 0xAC 0x02. Because the field is required,
        /// 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="mapID", DataFormat = DataFormat.TwosComplement)]
        public uint mapID
        {
            get { return this._mapID; }
            set { this._mapID = value; }
        }
        /// <summary>
        /// The string fields have no initializer, so they stay null until set or decoded.
        /// </summary>
        private string _name;
        [ProtoMember(2, IsRequired = true, Name="name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        private string _introduce;
        [ProtoMember(3, IsRequired = true, Name="introduce", DataFormat = DataFormat.Default)]
        public string introduce
        {
            get { return this._introduce; }
            set { this._introduce = value; }
        }
        private string _imgThumbnail;
        [ProtoMember(4, IsRequired = true, Name="imgThumbnail", DataFormat = DataFormat.Default)]
        public string imgThumbnail
        {
            get { return this._imgThumbnail; }
            set { this._imgThumbnail = value; }
        }
        private string _imgFull;
        [ProtoMember(5, IsRequired = true, Name="imgFull", DataFormat = DataFormat.Default)]
        public string imgFull
        {
            get { return this._imgFull; }
            set { this._imgFull = value; }
        }
        private string _boxPos;
        [ProtoMember(6, IsRequired = true, Name="boxPos", DataFormat = DataFormat.Default)]
        public string boxPos
        {
            get { return this._boxPos; }
            set { this._boxPos = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="LotteryMapArray")]
    public class LotteryMapArray : IExtensible
    {
        /// <summary>
        /// Items are appended in wire order on decode, so the list order matches the order the
        /// records were written.
        /// </summary>
        private readonly List<DataConfig.LotteryMap> _items = new List<DataConfig.LotteryMap>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.LotteryMap> items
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
