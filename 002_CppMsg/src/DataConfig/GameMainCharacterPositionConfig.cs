/*
 * Describes the protobuf-net layout of per-profession main character positions. Each row has a
 * required unsigned key and two optional floats, and the array class holds the rows in file order
 * under tag 1. Nothing here checks that a ProfessionKey appears only once.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace DataConfig
{
    /// <summary>
    /// Where the main character stands on the game screen, per profession.
    /// </summary>
    [Serializable, ProtoContract(Name="GameMainCharacterPositionConfig")]
    public class GameMainCharacterPositionConfig : IExtensible
    {
        private uint _ProfessionKey;
        /// <summary>
        /// Required, so it is written even when 0; a key below 128 costs 2 bytes with its tag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="ProfessionKey", DataFormat = DataFormat.TwosComplement)]
        public uint ProfessionKey
        {
            get { return this._ProfessionKey; }
            set { this._ProfessionKey = value; }
        }
        private float _xPos = default(float);
        /// <summary>
        /// FixedSize stores the float as 4 raw bytes after a one-byte tag, and 0 is left out: a row
        /// at (0, 0) with key 5 is 2 bytes, and one at (1.5, 2) is 12.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="xPos", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float xPos
        {
            get { return this._xPos; }
            set { this._xPos = value; }
        }
        private float _yPos = default(float);
        [ProtoMember(3, IsRequired = false, Name="yPos", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float yPos
        {
            get { return this._yPos; }
            set { this._yPos = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="GameMainCharacterPositionConfigArray")]
    public class GameMainCharacterPositionConfigArray : IExtensible
    {
        /// <summary>
        /// The list has no setter, so loading appends rows to this instance's list; merging into an
        /// array that already has rows adds to them.
        /// </summary>
        private readonly List<DataConfig.GameMainCharacterPositionConfig> _items = new List<DataConfig.GameMainCharacterPositionConfig>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.GameMainCharacterPositionConfig> items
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
