/*
 * Defines a task record with an id, title, award, parameter and description, plus a wrapper list
 * so a set of tasks forms one protobuf message. All five fields are required, so the numbers are
 * written even when 0. The two strings start null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="TaskImformation")]
    public class TaskImformation : IExtensible
    {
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
        /// award and parameter are unsigned varints. 1000 takes two bytes, and 0 still costs a tag
        /// and one byte because the fields are required.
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
        /// describe is field 5. Like title, it has no initializer and is null on a new record.
        /// </summary>
        private string _describe;
        [ProtoMember(5, IsRequired = true, Name="describe", DataFormat = DataFormat.Default)]
        public string describe
        {
            get { return this._describe; }
            set { this._describe = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="TaskImformationArray")]
    public class TaskImformationArray : IExtensible
    {
        /// <summary>
        /// Each task is one nested element of field 1, and decoding appends them to this list in
        /// wire order.
        /// </summary>
        private readonly List<DataConfig.TaskImformation> _items = new List<DataConfig.TaskImformation>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.TaskImformation> items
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
