/*
 * Defines a scene record and a wrapper list, so a scene table can be sent as one protobuf message.
 * A Scene carries an id, a description, a resource name, a type, an entry position as three
 * floats, and an optional integer at tag 8. Fields 1 to 7 are required and always written. Field 8
 * is skipped when it equals its default of 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace DataConfig
{
    [Serializable, ProtoContract(Name="Scene")]
    public class Scene : IExtensible
    {
        private uint _sceneID;
        [ProtoMember(1, IsRequired = true, Name="sceneID", DataFormat = DataFormat.TwosComplement)]
        public uint sceneID
        {
            get { return this._sceneID; }
            set { this._sceneID = value; }
        }
        /// <summary>
        /// desc and resName have no initializer, so they start null.
        /// </summary>
        private string _desc;
        [ProtoMember(2, IsRequired = true, Name="desc", DataFormat = DataFormat.Default)]
        public string desc
        {
            get { return this._desc; }
            set { this._desc = value; }
        }
        private string _resName;
        [ProtoMember(3, IsRequired = true, Name="resName", DataFormat = DataFormat.Default)]
        public string resName
        {
            get { return this._resName; }
            set { this._resName = value; }
        }
        /// <summary>
        /// Like sceneID, type is an unsigned varint, so small values take one byte.
        /// </summary>
        private uint _type;
        [ProtoMember(4, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        /// <summary>
        /// FixedSize stores each coordinate as four little-endian bytes. An entry position
        /// therefore always costs 12 bytes of payload plus three tags, whatever the values.
        /// </summary>
        private float _enterPosX;
        [ProtoMember(5, IsRequired = true, Name="enterPosX", DataFormat = DataFormat.FixedSize)]
        public float enterPosX
        {
            get { return this._enterPosX; }
            set { this._enterPosX = value; }
        }
        private float _enterPosY;
        [ProtoMember(6, IsRequired = true, Name="enterPosY", DataFormat = DataFormat.FixedSize)]
        public float enterPosY
        {
            get { return this._enterPosY; }
            set { this._enterPosY = value; }
        }
        private float _enterPosZ;
        [ProtoMember(7, IsRequired = true, Name="enterPosZ", DataFormat = DataFormat.FixedSize)]
        public float enterPosZ
        {
            get { return this._enterPosZ; }
            set { this._enterPosZ = value; }
        }
        /// <summary>
        /// Optional with DefaultValue(0): 0 is never written, and a missing field decodes as 0. A
        /// negative value would become a ten-byte varint.
        /// </summary>
        private int _AudioClipID;
        [ProtoMember(8, IsRequired = false, Name="AudioClipID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int AudioClipID
        {
            get { return this._AudioClipID; }
            set { this._AudioClipID = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="SceneArray")]
    public class SceneArray : IExtensible
    {
        /// <summary>
        /// Decoded scenes are appended here in wire order.
        /// </summary>
        private readonly List<DataConfig.Scene> _items = new List<DataConfig.Scene>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.Scene> items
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
