/*
 * Defines protobuf-net message contracts for item, package, item-attribute, server-info,
 * role-select and query-info messages. Each class only holds data and has no logic of its own.
 * Every property maps to a numbered protobuf field through ProtoMember, and the tag number, not
 * the property name, is what goes on the wire, so tags must stay fixed for both peers to agree.
 * CppMsgPackage nests CppMsgST_MsgPackageItemInfo entries, and CppMsgItemAttrib nests
 * CppMsgST_ITEMATTRIB entries, as repeated sub-messages. Each class keeps an extension object that
 * protobuf-net fills with fields whose tags it does not know, so those fields survive a read and a
 * re-write.
 */
using System;
using System.Collections.Generic;

namespace CppMsg
{
    // ST_MsgPackageItemInfo
#pragma warning disable 1591
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgST_MsgPackageItemInfo")]
    public class CppMsgST_MsgPackageItemInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each scalar here starts at its type's default and is marked IsRequired = false with a
        /// matching DefaultValue. protobuf-net therefore leaves the field off the wire while it
        /// holds 0, and a reader that finds it absent keeps the initial 0, so a receiver cannot
        /// tell an explicit 0 from a field that was never set.
        /// </summary>
        private uint _idItem = default(uint);
        /// <summary>
        /// Tag 1 with varint wire type gives the one-byte key (1 &lt;&lt; 3) | 0 = 0x08.
        /// TwosComplement on a uint means a plain base-128 varint, so 300 is written as 0xAC 0x02
        /// and the largest uint takes five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idItem
        {
            // This is a plain field-backed property, and protobuf-net reads and writes through it,
            // so any logic added to this getter or setter would also run during serialization and
            // deserialization.
            get { return _idItem; }
            // The setter stores any uint with no range check; whatever bound a field has must be
            // enforced by the code that fills the message.
            set { _idItem = value; }
        }

        private uint _idItemType = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idItemType
        {
            get { return _idItemType; }
            set { _idItemType = value; }
        }

        /// <summary>
        /// Nothing here compares usAmount with usAmountLimit; the two go out as independent
        /// varints, and an amount above the limit is written and read back unchanged.
        /// </summary>
        private uint _usAmount = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAmount
        {
            get { return _usAmount; }
            set { _usAmount = value; }
        }

        private uint _usAmountLimit = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usAmountLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAmountLimit
        {
            get { return _usAmountLimit; }
            set { _usAmountLimit = value; }
        }

        private uint _ucStatus = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucStatus
        {
            get { return _ucStatus; }
            set { _ucStatus = value; }
        }

        private uint _ucGem1 = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ucGem1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGem1
        {
            get { return _ucGem1; }
            set { _ucGem1 = value; }
        }

        private uint _ucGem2 = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucGem2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGem2
        {
            get { return _ucGem2; }
            set { _ucGem2 = value; }
        }

        private uint _ucMagic1 = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ucMagic1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMagic1
        {
            get { return _ucMagic1; }
            set { _ucMagic1 = value; }
        }

        private uint _ucMagic2 = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ucMagic2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMagic2
        {
            get { return _ucMagic2; }
            set { _ucMagic2 = value; }
        }

        private uint _ucMagic3 = default(uint);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ucMagic3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMagic3
        {
            get { return _ucMagic3; }
            set { _ucMagic3 = value; }
        }

        private uint _nData = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nData
        {
            get { return _nData; }
            set { _nData = value; }
        }

        private uint _dwLocked = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dwLocked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLocked
        {
            get { return _dwLocked; }
            set { _dwLocked = value; }
        }

        private uint _dwWarGhostExp = default(uint);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dwWarGhostExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWarGhostExp
        {
            get { return _dwWarGhostExp; }
            set { _dwWarGhostExp = value; }
        }

        private uint _dwGemAtkType = default(uint);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"dwGemAtkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGemAtkType
        {
            get { return _dwGemAtkType; }
            set { _dwGemAtkType = value; }
        }

        private uint _dwAvailabeTime = default(uint);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dwAvailabeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwAvailabeTime
        {
            get { return _dwAvailabeTime; }
            set { _dwAvailabeTime = value; }
        }

        /// <summary>
        /// Tags from 16 upward need a two-byte key: tag 16 as a varint gives (16 &lt;&lt; 3) | 0 =
        /// 128, written 0x80 0x01. Each of these fields therefore costs one byte more than the
        /// fields at tags 1–15.
        /// </summary>
        private uint _ucEudemonAttack1 = default(uint);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ucEudemonAttack1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack1
        {
            get { return _ucEudemonAttack1; }
            set { _ucEudemonAttack1 = value; }
        }

        private uint _ucEudemonAttack2 = default(uint);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ucEudemonAttack2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack2
        {
            get { return _ucEudemonAttack2; }
            set { _ucEudemonAttack2 = value; }
        }

        private uint _ucEudemonAttack3 = default(uint);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"ucEudemonAttack3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack3
        {
            get { return _ucEudemonAttack3; }
            set { _ucEudemonAttack3 = value; }
        }

        private uint _ucEudemonAttack4 = default(uint);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ucEudemonAttack4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonAttack4
        {
            get { return _ucEudemonAttack4; }
            set { _ucEudemonAttack4 = value; }
        }

        private uint _ucSpecialEffect = default(uint);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ucSpecialEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSpecialEffect
        {
            get { return _ucSpecialEffect; }
            set { _ucSpecialEffect = value; }
        }

        private uint _ucFlag = default(uint);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ucFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucFlag
        {
            get { return _ucFlag; }
            set { _ucFlag = value; }
        }

        /// <summary>
        /// ucGem3 sits at tag 22, apart from ucGem1 and ucGem2 at tags 6 and 7. The order of tags
        /// has no effect on decoding, but renumbering any of them breaks compatibility with peers
        /// built on the current numbers.
        /// </summary>
        private uint _ucGem3 = default(uint);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ucGem3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGem3
        {
            get { return _ucGem3; }
            set { _ucGem3 = value; }
        }

        private uint _dwProgress = default(uint);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"dwProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwProgress
        {
            get { return _dwProgress; }
            set { _dwProgress = value; }
        }

        private uint _nExtraAddi = default(uint);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"nExtraAddi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nExtraAddi
        {
            get { return _nExtraAddi; }
            set { _nExtraAddi = value; }
        }

        private uint _unActiveTime = default(uint);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"unActiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unActiveTime
        {
            get { return _unActiveTime; }
            set { _unActiveTime = value; }
        }

        /// <summary>
        /// This is the first string field. Tag 26 with length-delimited wire type gives key (26
        /// &lt;&lt; 3) | 2 = 210, written 0xD2 0x01, followed by the UTF-8 byte length and the
        /// bytes. Because the initial value and DefaultValue are both "", an empty string is not
        /// written, and a reader that receives nothing for this field keeps "".
        /// </summary>
        private string _szForgeName = "";
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"szForgeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szForgeName
        {
            get { return _szForgeName; }
            set { _szForgeName = value; }
        }

        private string _szName = "";
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szName
        {
            get { return _szName; }
            set { _szName = value; }
        }

        /// <summary>
        /// dwData here is tag 28 of this message. The property with the same name in CppMsgPackage
        /// (tag 4) and in CppMsgQueryInfo (tag 2) is a different field, because tag numbers are
        /// scoped to each contract.
        /// </summary>
        private uint _dwData = default(uint);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        /// <summary>
        /// szMan and szWoman are independent string fields that follow the same "" default rule;
        /// nothing here couples one to the other.
        /// </summary>
        private string _szMan = "";
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"szMan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szMan
        {
            get { return _szMan; }
            set { _szMan = value; }
        }

        private string _szWoman = "";
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"szWoman", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szWoman
        {
            get { return _szWoman; }
            set { _szWoman = value; }
        }

        private uint _dwTradeTime = default(uint);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"dwTradeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTradeTime
        {
            get { return _dwTradeTime; }
            set { _dwTradeTime = value; }
        }

        /// <summary>
        /// This is the highest tag in the message: key (32 &lt;&lt; 3) | 0 = 256, written 0x80
        /// 0x02, followed by the varint value.
        /// </summary>
        private uint _idSpiritGem = default(uint);
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"idSpiritGem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSpiritGem
        {
            get { return _idSpiritGem; }
            set { _idSpiritGem = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. protobuf-net
        /// stores them here and writes them back when the object is serialized again, so a message
        /// passed through unchanged keeps fields sent by a peer that knows more tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is the explicit IExtensible member that protobuf-net calls. With createIfMissing
        /// false it returns the stored object, or null if there is none; with true it creates one
        /// on first use, and the ref parameter lets the helper assign it into extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Package message with scalar fields at tags 1–8 and a repeated list of item-info sub-messages
    /// at tag 9. Neither the properties nor the list carry any validation or any link between them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CppMsgPackage")]
    public class CppMsgPackage : global::ProtoBuf.IExtensible
    {
        private uint _id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _ucAction = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }

        private uint _ucType = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucType
        {
            get { return _ucType; }
            set { _ucType = value; }
        }

        private uint _dwData = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        private uint _idPlayer = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"idPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idPlayer
        {
            get { return _idPlayer; }
            set { _idPlayer = value; }
        }

        private uint _iPageIndex = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iPageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iPageIndex
        {
            get { return _iPageIndex; }
            set { _iPageIndex = value; }
        }

        /// <summary>
        /// usItemAmount is a field separate from setItemInfo. Nothing here keeps it equal to
        /// setItemInfo.Count, so any match between the two is up to the code that builds the
        /// message.
        /// </summary>
        private uint _usItemAmount = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usItemAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usItemAmount
        {
            get { return _usItemAmount; }
            set { _usItemAmount = value; }
        }

        /// <summary>
        /// idItem here is tag 8, while CppMsgST_MsgPackageItemInfo.idItem is tag 1; sharing a
        /// property name does not tie the two fields together on the wire.
        /// </summary>
        private uint _idItem = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idItem
        {
            get { return _idItem; }
            set { _idItem = value; }
        }

        /// <summary>
        /// The list is created once and is readonly with no setter, so protobuf-net adds decoded
        /// items into this same list. Deserializing into an instance that already holds items
        /// appends to them rather than replacing them, and callers fill the list with Add rather
        /// than by assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgST_MsgPackageItemInfo> _setItemInfo = new global::System.Collections.Generic.List<CppMsgST_MsgPackageItemInfo>();
        /// <summary>
        /// There is no IsPacked and the format is Default, so each entry is its own
        /// length-delimited record with key (9 &lt;&lt; 3) | 2 = 74 (0x4A). An empty list writes
        /// nothing, so a reader sees no difference between an empty list and an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"setItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgST_MsgPackageItemInfo> setItemInfo
        {
            // Returns the live list, so changes made through it are exactly what gets serialized.
            get { return _setItemInfo; }
        }
        /// <summary>
        /// Same unknown-field store as in the item-info class; each instance keeps its own, so
        /// unknown fields inside nested items stay with those items.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    /// <summary>
    /// Attribute pair used as the element type of CppMsgItemAttrib.setItemAttrib: a type value at
    /// tag 1 and its data at tag 2, both omitted from the wire while they are 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CppMsgST_ITEMATTRIB")]
    public class CppMsgST_ITEMATTRIB : global::ProtoBuf.IExtensible
    {
        private uint _ucAttributeType = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ucAttributeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAttributeType
        {
            get { return _ucAttributeType; }
            set { _ucAttributeType = value; }
        }

        /// <summary>
        /// Because a 0 here is not written, an entry whose data is 0 arrives with only its type
        /// field, or as an empty sub-message if both values are 0.
        /// </summary>
        private uint _dwAttributeData = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwAttributeData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwAttributeData
        {
            get { return _dwAttributeData; }
            set { _dwAttributeData = value; }
        }
        /// <summary>
        /// Unknown tags read into an attribute entry are kept here and re-emitted with that entry.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Attribute list for one item: idItem at tag 1, a separate count at tag 2, and the repeated
    /// CppMsgST_ITEMATTRIB entries at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CppMsgItemAttrib")]
    public class CppMsgItemAttrib : global::ProtoBuf.IExtensible
    {
        private uint _idItem = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idItem
        {
            get { return _idItem; }
            set { _idItem = value; }
        }

        /// <summary>
        /// dwAttributeNum is written independently of setItemAttrib.Count; if the two disagree,
        /// both values reach the reader unchanged.
        /// </summary>
        private uint _dwAttributeNum = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwAttributeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwAttributeNum
        {
            get { return _dwAttributeNum; }
            set { _dwAttributeNum = value; }
        }

        /// <summary>
        /// Uses the same readonly, append-on-read pattern as CppMsgPackage.setItemInfo. Each
        /// element goes out as a separate record with key (3 &lt;&lt; 3) | 2 = 26 (0x1A), and
        /// element order is kept.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgST_ITEMATTRIB> _setItemAttrib = new global::System.Collections.Generic.List<CppMsgST_ITEMATTRIB>();
        [global::ProtoBuf.ProtoMember(3, Name=@"setItemAttrib", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgST_ITEMATTRIB> setItemAttrib
        {
            get { return _setItemAttrib; }
        }
        /// <summary>
        /// Unknown fields of the attribute-list message are held here, separately from those of its
        /// entries.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Server-info message with one uint field and two signed int fields; these two int fields are
    /// the only signed scalars among these contracts.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CppMsgServerInfo")]
    public class CppMsgServerInfo : global::ProtoBuf.IExtensible
    {
        private uint _unActionType = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unActionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unActionType
        {
            get { return _unActionType; }
            set { _unActionType = value; }
        }

        /// <summary>
        /// Signed with TwosComplement, so this uses protobuf int32 encoding. Non-negative values
        /// use a normal varint, but a negative one is sign-extended to 64 bits and takes ten bytes:
        /// for example, -1 is nine 0xFF bytes then 0x01. Switching the format to ZigZag would
        /// change the bytes and break readers that expect int32 encoding.
        /// </summary>
        private int _dwServerSystemTime = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwServerSystemTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dwServerSystemTime
        {
            get { return _dwServerSystemTime; }
            set { _dwServerSystemTime = value; }
        }

        /// <summary>
        /// Uses the same int32 encoding as the field above; a value of 0 is not written, so a
        /// reader that receives nothing for this field sees 0.
        /// </summary>
        private int _dwServerTimeZone = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwServerTimeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dwServerTimeZone
        {
            get { return _dwServerTimeZone; }
            set { _dwServerTimeZone = value; }
        }
        /// <summary>
        /// Holds unknown fields of the server-info message for re-emission.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Role-select message with two uint fields at tags 1 and 2; a 0 in either is indistinguishable
    /// on the wire from an absent field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CppMsgRoleSelect")]
    public class CppMsgRoleSelect : global::ProtoBuf.IExtensible
    {
        private uint _idAccount = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idAccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idAccount
        {
            get { return _idAccount; }
            set { _idAccount = value; }
        }

        private uint _idAuthoAccount = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idAuthoAccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idAuthoAccount
        {
            get { return _idAuthoAccount; }
            set { _idAuthoAccount = value; }
        }
        /// <summary>
        /// Unknown tags of the role-select message are kept here and written back on the next
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Query message with four scalar fields at tags 1–4 and a repeated list of raw byte arrays at
    /// tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CppMsgQueryInfo")]
    public class CppMsgQueryInfo : global::ProtoBuf.IExtensible
    {
        private uint _idTarget = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idTarget
        {
            get { return _idTarget; }
            set { _idTarget = value; }
        }

        private uint _dwData = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        private uint _ucAction = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }

        private uint _usQueryType = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usQueryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usQueryType
        {
            get { return _usQueryType; }
            set { _usQueryType = value; }
        }

        /// <summary>
        /// Each byte[] added here becomes one repeated bytes field with key (5 &lt;&lt; 3) | 2 = 42
        /// (0x2A), followed by its length and raw bytes, with no text encoding applied. Entry order
        /// is kept on the wire and on read, and as with the other lists, reading into an existing
        /// instance appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _szBuf = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(5, Name=@"szBuf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> szBuf
        {
            get { return _szBuf; }
        }
        /// <summary>
        /// Holds unknown fields of the query message, so they pass through a read and re-write with
        /// the raw buffers intact.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
#pragma warning restore 1591
}
