/*
 * Defines a task record with the same five fields and tag numbers as TaskImformation, plus its own
 * wrapper list. The contract names differ, so the two are separate message types. Their wire bytes
 * are still interchangeable, because the tags and formats match.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="TaskImformation_Share")]
    public class TaskImformation_Share : IExtensible
    {
        /// <summary>
        /// Required unsigned varint at tag 1, so an id of 0 is written as the tag plus one zero
        /// byte.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        private string _title;
        [ProtoMember(2, IsRequired = true, Name="title", DataFormat = DataFormat.Default)]
        public string title
        {
            get { return this._title; }
            set { this._title = value; }
        }
        /// <summary>
        /// Tags 3 and 4 are unsigned varints, so 200 takes two bytes while 100 takes one.
        /// </summary>
        private uint _award;
        [ProtoMember(3, IsRequired = true, Name="award", DataFormat = DataFormat.TwosComplement)]
        public uint award
        {
            get { return this._award; }
            set { this._award = value; }
        }
        private uint _parameter;
        [ProtoMember(4, IsRequired = true, Name="parameter", DataFormat = DataFormat.TwosComplement)]
        public uint parameter
        {
            get { return this._parameter; }
            set { this._parameter = value; }
        }
        /// <summary>
        /// No initializer, so describe and title are null on a new record.
        /// </summary>
        private string _describe;
        [ProtoMember(5, IsRequired = true, Name="describe", DataFormat = DataFormat.Default)]
        public string describe
        {
            get { return this._describe; }
            set { this._describe = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Holds unknown fields, so data added under new tags survives a read and rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="TaskImformation_ShareArray")]
    public class TaskImformation_ShareArray : IExtensible
    {
        /// <summary>
        /// Decoding appends records here in wire order; the list itself is never replaced.
        /// </summary>
        private readonly List<DataConfig.TaskImformation_Share> _items = new List<DataConfig.TaskImformation_Share>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.TaskImformation_Share> items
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
