/*
 * Defines protobuf-net message contracts: plain classes whose properties map to numbered protobuf
 * fields so they can be serialized to and from the protobuf wire format. Each class keeps one
 * private field per property. Scalar properties are optional with a zero or null default, so unset
 * values are left off the wire. Repeated fields are get-only lists that are filled in place.
 * CppMsgEudemonAttrib nests CppMsgST_EudemonAttribInfo items as embedded messages, while the other
 * classes hold only numbers and byte arrays. Every class implements IExtensible, which stores
 * fields the reader does not recognize in a lazily created extension object so they survive a read
 * and a rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CppMsg
{
/// <summary>
///  消息结构器
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name=@"CppMsgQueryBuiFriend")]
public class CppMsgQueryBuiFriend : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Backing fields for the three properties start at 0, which matches the DefaultValue declared
    /// on each property, so a freshly constructed instance serializes to an empty message.
    /// </summary>
    private uint _usAction;
    private uint _idTarget;
    private uint _idSubUser;
    /// <summary>
    /// Holds unknown fields captured during deserialization. It stays null until protobuf-net asks
    /// for it with createIfMissing true, so a message with no unknown fields carries no extra
    /// object.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A uint with TwosComplement is plain protobuf uint32 varint encoding. With IsRequired false
    /// and a default of 0, a value of 0 is omitted entirely. Example: usAction = 5 writes tag byte
    /// 0x08, which is (1 &lt;&lt; 3) | 0, followed by 0x05, for two bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usAction
    {
        get { return _usAction; }
        set { _usAction = value; }
    }

    /// <summary>
    /// The wire identity is the number 2, not the Name text or the declaration order. Renaming the
    /// property is harmless, but changing the number breaks decoding by any peer that uses the old
    /// layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idTarget
    {
        get { return _idTarget; }
        set { _idTarget = value; }
    }

    /// <summary>
    /// As with the two fields above, an absent field 3 leaves idSubUser at 0 on reading, so an
    /// explicit 0 from the sender and a missing value cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idSubUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idSubUser
    {
        get { return _idSubUser; }
        set { _idSubUser = value; }
    }

    /// <summary>
    /// Explicit IExtensible implementation called by protobuf-net rather than by callers. The
    /// helper returns the stored extension. When createIfMissing is true and none exists yet, it
    /// creates one and stores it back through the ref parameter.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

    /// <summary>
    /// Message with four varint numbers and one length-delimited byte field. szName carries raw
    /// bytes, so whatever text encoding fills or reads it is chosen by the caller, not by this
    /// class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgResumePlayer")]
    public class CppMsgResumePlayer : global::ProtoBuf.IExtensible
    {
        private uint _idAccount;
        private uint _usLevel;
        private uint _usProfession;
        private uint _ucCanRegisterDragonride;
        /// <summary>
        /// Stays null until set. Reading a message without field 5 leaves it null rather than
        /// producing an empty array, and an unset name is not written.
        /// </summary>
        private byte[] _szName;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Field numbers restart at 1 in every contract; they only need to be unique within one
        /// message, so this field 1 is unrelated to field 1 of CppMsgQueryBuiFriend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idAccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idAccount
        {
            get { return _idAccount; }
            set { _idAccount = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usLevel
        {
            get { return _usLevel; }
            set { _usLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usProfession
        {
            get { return _usProfession; }
            set { _usProfession = value; }
        }

        /// <summary>
        /// Any uint is accepted here. Values above 127 take two or more varint bytes: 300 encodes
        /// as tag 0x20, which is (4 &lt;&lt; 3) | 0, then 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucCanRegisterDragonride", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucCanRegisterDragonride
        {
            get { return _ucCanRegisterDragonride; }
            set { _ucCanRegisterDragonride = value; }
        }

        /// <summary>
        /// DataFormat.Default for byte[] means a length-delimited field: tag byte 0x2A, which is (5
        /// &lt;&lt; 3) | 2, then the length as a varint, then the bytes. A 3-byte name therefore
        /// costs 5 bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return _szName; }
            set { _szName = value; }
        }

        /// <summary>
        /// Same extension hook as the other contracts, so unrecognized fields read into a
        /// CppMsgResumePlayer are kept on that instance.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Flat record of 32 optional uint fields plus one repeated byte-array field. Every number
    /// follows the same omit-when-zero rule, so a mostly empty item serializes only the fields that
    /// were set to nonzero values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgItemInfo")]
    public class CppMsgItemInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created once and never replaced. The property has no setter, so callers add, remove or
        /// clear entries on this same list, and deserialization appends to it.
        /// </summary>
        private readonly List<byte[]> _szBufs = new List<byte[]>();
        private uint _idOwner;
        private uint _id;
        private uint _dwType;
        private uint _usAmount;
        private uint _usAmountLimit;
        private uint _ucAction;
        private uint _ucStatus;
        private uint _ucPosition;
        private uint _ucGem1;
        private uint _ucGem2;
        private uint _ucMagic1;
        private uint _ucMagic2;
        private uint _ucMagic3;
        private uint _nData;
        private uint _dwLocked;
        private uint _dwWarGhostExp;
        private uint _dwGemAtkType;
        private uint _dwAvailabeTime;
        private uint _ucEudemonAttack1;
        private uint _ucEudemonAttack2;
        private uint _ucEudemonAttack3;
        private uint _ucEudemonAttack4;
        private uint _ucSpecialEffect;
        private uint _ucFlag;
        private uint _ucOperType;
        private uint _ucGem3;
        private uint _dwProgress;
        private uint _nExtraAddi;
        private uint _unActiveTime;
        private uint _dwGemAttr;
        private uint _dwTradeTime;
        private uint _idSpiritGem;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Field numbers 1 to 30 follow declaration order, szBufs takes 31, and 32 and 33 come
        /// after it. A new field must take a number not used in this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idOwner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idOwner
        {
            get { return _idOwner; }
            set { _idOwner = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwType
        {
            get { return _dwType; }
            set { _dwType = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAmount
        {
            get { return _usAmount; }
            set { _usAmount = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usAmountLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAmountLimit
        {
            get { return _usAmountLimit; }
            set { _usAmountLimit = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucStatus
        {
            get { return _ucStatus; }
            set { _ucStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ucPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucPosition
        {
            get { return _ucPosition; }
            set { _ucPosition = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ucGem1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGem1
        {
            get { return _ucGem1; }
            set { _ucGem1 = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ucGem2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGem2
        {
            get { return _ucGem2; }
            set { _ucGem2 = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ucMagic1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMagic1
        {
            get { return _ucMagic1; }
            set { _ucMagic1 = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ucMagic2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMagic2
        {
            get { return _ucMagic2; }
            set { _ucMagic2 = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ucMagic3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMagic3
        {
            get { return _ucMagic3; }
            set { _ucMagic3 = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nData
        {
            get { return _nData; }
            set { _nData = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dwLocked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLocked
        {
            get { return _dwLocked; }
            set { _dwLocked = value; }
        }

        /// <summary>
        /// From field 16 upward the tag needs two bytes: (16 &lt;&lt; 3) | 0 = 128, which encodes
        /// as 0x80 0x01. A nonzero dwWarGhostExp therefore costs one byte more than any of fields 1
        /// to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"dwWarGhostExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWarGhostExp
        {
            get { return _dwWarGhostExp; }
            set { _dwWarGhostExp = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"dwGemAtkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGemAtkType
        {
            get { return _dwGemAtkType; }
            set { _dwGemAtkType = value; }
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"dwAvailabeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwAvailabeTime
        {
            get { return _dwAvailabeTime; }
            set { _dwAvailabeTime = value; }
        }

        /// <summary>
        /// The four ucEudemonAttack values are separate fields 19 to 22, not a repeated field. Each
        /// one is omitted on its own when it is 0, so setting only the third writes only field 21.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ucEudemonAttack1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack1
        {
            get { return _ucEudemonAttack1; }
            set { _ucEudemonAttack1 = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ucEudemonAttack2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack2
        {
            get { return _ucEudemonAttack2; }
            set { _ucEudemonAttack2 = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ucEudemonAttack3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack3
        {
            get { return _ucEudemonAttack3; }
            set { _ucEudemonAttack3 = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ucEudemonAttack4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack4
        {
            get { return _ucEudemonAttack4; }
            set { _ucEudemonAttack4 = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"ucSpecialEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSpecialEffect
        {
            get { return _ucSpecialEffect; }
            set { _ucSpecialEffect = value; }
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ucFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucFlag
        {
            get { return _ucFlag; }
            set { _ucFlag = value; }
        }

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"ucOperType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOperType
        {
            get { return _ucOperType; }
            set { _ucOperType = value; }
        }

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"ucGem3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGem3
        {
            get { return _ucGem3; }
            set { _ucGem3 = value; }
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"dwProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwProgress
        {
            get { return _dwProgress; }
            set { _dwProgress = value; }
        }

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"nExtraAddi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nExtraAddi
        {
            get { return _nExtraAddi; }
            set { _nExtraAddi = value; }
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"unActiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unActiveTime
        {
            get { return _unActiveTime; }
            set { _unActiveTime = value; }
        }

        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"dwGemAttr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGemAttr
        {
            get { return _dwGemAttr; }
            set { _dwGemAttr = value; }
        }

        /// <summary>
        /// Repeated bytes field with no default. Each list entry is written as its own field-31
        /// record, so an empty list writes nothing and three buffers write three length-delimited
        /// entries in list order, each starting with tag 0xFA 0x01, which is (31 &lt;&lt; 3) | 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, Name=@"szBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> szBufs
        {
            // Getter only, so the list itself cannot be swapped. Serializer.Merge into an instance
            // that already holds buffers adds the decoded ones after them instead of replacing
            // them.
            get { return _szBufs; }
        }

        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"dwTradeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTradeTime
        {
            get { return _dwTradeTime; }
            set { _dwTradeTime = value; }
        }

        /// <summary>
        /// Highest field number in this contract. Its tag (33 &lt;&lt; 3) | 0 = 264 encodes as 0x88
        /// 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"idSpiritGem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSpiritGem
        {
            get { return _idSpiritGem; }
            set { _idSpiritGem = value; }
        }

        /// <summary>
        /// Extension hook for the item record; unknown fields from a peer with a longer layout are
        /// kept here.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message carrying an action code, a count and seven repeated numeric lists. ucAmout is an
    /// ordinary field, and no code here ties it to the length of any list, so senders set it
    /// themselves.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgDataArray")]
    public class CppMsgDataArray : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All seven lists are readonly and created at construction, so they are never null. They
        /// are written unpacked, with one tag per element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _ucChar = new global::System.Collections.Generic.List<uint>();
        private readonly global::System.Collections.Generic.List<uint> _cChar = new global::System.Collections.Generic.List<uint>();
        private readonly global::System.Collections.Generic.List<uint> _usShort = new global::System.Collections.Generic.List<uint>();
        private readonly global::System.Collections.Generic.List<uint> _sShort = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// dwLong and u64Long are both ulong lists with identical encoding; only their field
        /// numbers, 7 and 9, distinguish them on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _dwLong = new global::System.Collections.Generic.List<ulong>();
        /// <summary>
        /// nLong holds signed values encoded with TwosComplement rather than ZigZag, so every
        /// negative entry costs 10 bytes: -1 becomes 0xFF nine times, then 0x01.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _nLong = new global::System.Collections.Generic.List<long>();
        private readonly global::System.Collections.Generic.List<ulong> _u64Long = new global::System.Collections.Generic.List<ulong>();
        private uint _ucAction;
        private uint _ucAmout;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Field 1 here belongs to CppMsgDataArray only. It is omitted when 0, like every scalar in
        /// this file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucAmout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAmout
        {
            get { return _ucAmout; }
            set { _ucAmout = value; }
        }

        /// <summary>
        /// Each uint in ucChar is written as a field-3 varint with its own tag, so the list {1, 2}
        /// produces 0x18 0x01 0x18 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"ucChar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> ucChar
        {
            get { return _ucChar; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"cChar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> cChar
        {
            get { return _cChar; }
        }

        [global::ProtoBuf.ProtoMember(5, Name=@"usShort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> usShort
        {
            get { return _usShort; }
        }

        [global::ProtoBuf.ProtoMember(6, Name=@"sShort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> sShort
        {
            get { return _sShort; }
        }

        [global::ProtoBuf.ProtoMember(7, Name=@"dwLong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> dwLong
        {
            get { return _dwLong; }
        }

        [global::ProtoBuf.ProtoMember(8, Name=@"nLong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> nLong
        {
            get { return _nLong; }
        }

        [global::ProtoBuf.ProtoMember(9, Name=@"u64Long", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> u64Long
        {
            get { return _u64Long; }
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pair of two varint numbers that serves as the element type of
    /// CppMsgEudemonAttrib.setEudemonAttrib.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgST_EudemonAttribInfo")]
    public class CppMsgST_EudemonAttribInfo : global::ProtoBuf.IExtensible
    {
        private uint _dwType;
        private uint _dwData;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Inside a nested item the zero defaults still apply. An item with both values 0 still
        /// appears in the parent list as an empty embedded message, tag 0x22 with length 0x00, so
        /// the number of items survives a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwType
        {
            get { return _dwType; }
            set { _dwType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        /// <summary>
        /// Each nested item has its own extension object, so unknown fields inside one attribute
        /// entry are kept on that entry and not on the parent.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a user id, a eudemon id, a count and a list of nested attribute messages.
    /// dwAttributeNum is a separate field, and nothing here keeps it equal to
    /// setEudemonAttrib.Count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgEudemonAttrib")]
    public class CppMsgEudemonAttrib : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each element is an embedded message written as a length-delimited field 4 whose body is
        /// the element's own fields. An element with dwType 1 and dwData 0 writes 0x22 0x02 0x08
        /// 0x01, four bytes, because dwData is omitted.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgST_EudemonAttribInfo> _setEudemonAttrib = new global::System.Collections.Generic.List<CppMsgST_EudemonAttribInfo>();
        private uint _idUser;
        private uint _idEudemon;
        private uint _dwAttributeNum;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idEudemon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idEudemon
        {
            get { return _idEudemon; }
            set { _idEudemon = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwAttributeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwAttributeNum
        {
            get { return _dwAttributeNum; }
            set { _dwAttributeNum = value; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"setEudemonAttrib", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgST_EudemonAttribInfo> setEudemonAttrib
        {
            // Getter only, so deserialization appends to this list, creating a new
            // CppMsgST_EudemonAttribInfo for each incoming field-4 entry.
            get { return _setEudemonAttrib; }
        }

        /// <summary>
        /// Extension hook for the parent message; unknown top-level fields are stored here,
        /// separate from those of the nested items.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
