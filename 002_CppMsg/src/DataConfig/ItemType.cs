/*
 * Describes the protobuf-net layout of the item type table. ItemType is one row of 65 required
 * fields (62 unsigned numbers and three strings), and ItemTypeArray holds the rows under tag 1 as
 * repeated length-prefixed sub-messages. On the wire a field is identified by its tag number, not
 * by its property name or Name text, so properties can be renamed but tags must not change or be
 * reused. Every field is written on save, even when zero or empty. Rows keep their file order and
 * nothing checks uID for duplicates.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    /// <summary>
    /// One row of the item type table. All fields are required.
    /// </summary>
    [Serializable, ProtoContract(Name="ItemType")]
    public class ItemType : IExtensible
    {
        private uint _uID;
        /// <summary>
        /// Tags 1 to 15 fit in a one-byte key together with the wire type, so a uID below 128 costs
        /// 2 bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="uID", DataFormat = DataFormat.TwosComplement)]
        public uint uID
        {
            get { return this._uID; }
            set { this._uID = value; }
        }
        private string _szName;
        /// <summary>
        /// Has no initializer, so it is null until set; it is written as length-prefixed UTF-8, and
        /// an empty name costs 2 bytes with its key.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="szName", DataFormat = DataFormat.Default)]
        public string szName
        {
            get { return this._szName; }
            set { this._szName = value; }
        }
        private uint _ucRequiredProfession;
        /// <summary>
        /// Every unsigned number here uses TwosComplement, which for uint is the plain varint: each
        /// 7 bits of value take one byte, so 200 takes 2 bytes and 0xFFFFFFFF takes 5.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name="ucRequiredProfession", DataFormat = DataFormat.TwosComplement)]
        public uint ucRequiredProfession
        {
            get { return this._ucRequiredProfession; }
            set { this._ucRequiredProfession = value; }
        }
        private uint _ucRequiredWeaponSkill;
        [ProtoMember(4, IsRequired = true, Name="ucRequiredWeaponSkill", DataFormat = DataFormat.TwosComplement)]
        public uint ucRequiredWeaponSkill
        {
            get { return this._ucRequiredWeaponSkill; }
            set { this._ucRequiredWeaponSkill = value; }
        }
        private uint _ucRequiredLevel;
        [ProtoMember(5, IsRequired = true, Name="ucRequiredLevel", DataFormat = DataFormat.TwosComplement)]
        public uint ucRequiredLevel
        {
            get { return this._ucRequiredLevel; }
            set { this._ucRequiredLevel = value; }
        }
        private uint _ucRequiredSex;
        [ProtoMember(6, IsRequired = true, Name="ucRequiredSex", DataFormat = DataFormat.TwosComplement)]
        public uint ucRequiredSex
        {
            get { return this._ucRequiredSex; }
            set { this._ucRequiredSex = value; }
        }
        private uint _usRequiredForce;
        /// <summary>
        /// These four numbers sit at consecutive tags 7 to 10; a member added between them must
        /// take a new unused tag rather than shift the numbers after it.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name="usRequiredForce", DataFormat = DataFormat.TwosComplement)]
        public uint usRequiredForce
        {
            get { return this._usRequiredForce; }
            set { this._usRequiredForce = value; }
        }
        private uint _usRequiredSpeed;
        [ProtoMember(8, IsRequired = true, Name="usRequiredSpeed", DataFormat = DataFormat.TwosComplement)]
        public uint usRequiredSpeed
        {
            get { return this._usRequiredSpeed; }
            set { this._usRequiredSpeed = value; }
        }
        private uint _usRequiredHealth;
        [ProtoMember(9, IsRequired = true, Name="usRequiredHealth", DataFormat = DataFormat.TwosComplement)]
        public uint usRequiredHealth
        {
            get { return this._usRequiredHealth; }
            set { this._usRequiredHealth = value; }
        }
        private uint _usRequiredSoul;
        [ProtoMember(10, IsRequired = true, Name="usRequiredSoul", DataFormat = DataFormat.TwosComplement)]
        public uint usRequiredSoul
        {
            get { return this._usRequiredSoul; }
            set { this._usRequiredSoul = value; }
        }
        private uint _ucMonopoly;
        /// <summary>
        /// Kept as a raw unsigned number; the 0x100 bit that eItemMonopolyStatus names for it is
        /// 256, which alone needs the two varint bytes 0x80 0x02.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name="ucMonopoly", DataFormat = DataFormat.TwosComplement)]
        public uint ucMonopoly
        {
            get { return this._ucMonopoly; }
            set { this._ucMonopoly = value; }
        }
        private uint _usWeight;
        [ProtoMember(12, IsRequired = true, Name="usWeight", DataFormat = DataFormat.TwosComplement)]
        public uint usWeight
        {
            get { return this._usWeight; }
            set { this._usWeight = value; }
        }
        private uint _uPrice;
        /// <summary>
        /// uPrice at tag 13 and uEPrice at tag 36 are separate required fields; a price of 1000
        /// takes the two varint bytes 0xE8 0x07.
        /// </summary>
        [ProtoMember(13, IsRequired = true, Name="uPrice", DataFormat = DataFormat.TwosComplement)]
        public uint uPrice
        {
            get { return this._uPrice; }
            set { this._uPrice = value; }
        }
        private uint _uLuck;
        [ProtoMember(14, IsRequired = true, Name="uLuck", DataFormat = DataFormat.TwosComplement)]
        public uint uLuck
        {
            get { return this._uLuck; }
            set { this._uLuck = value; }
        }
        private uint _dwMaxAttack;
        /// <summary>
        /// dwMaxAttack at tag 15 and dwMinAttack at tag 16 are independent, and this class does not
        /// check that the maximum is at least the minimum.
        /// </summary>
        [ProtoMember(15, IsRequired = true, Name="dwMaxAttack", DataFormat = DataFormat.TwosComplement)]
        public uint dwMaxAttack
        {
            get { return this._dwMaxAttack; }
            set { this._dwMaxAttack = value; }
        }
        private uint _dwMinAttack;
        /// <summary>
        /// From tag 16 on, the key needs two bytes: (16 &lt;&lt; 3) | 0 is 128, which as a varint
        /// is 0x80 0x01. So every field from here to the end costs at least 3 bytes.
        /// </summary>
        [ProtoMember(16, IsRequired = true, Name="dwMinAttack", DataFormat = DataFormat.TwosComplement)]
        public uint dwMinAttack
        {
            get { return this._dwMinAttack; }
            set { this._dwMinAttack = value; }
        }
        private uint _dwDefense;
        [ProtoMember(17, IsRequired = true, Name="dwDefense", DataFormat = DataFormat.TwosComplement)]
        public uint dwDefense
        {
            get { return this._dwDefense; }
            set { this._dwDefense = value; }
        }
        private uint _usDexterity;
        [ProtoMember(18, IsRequired = true, Name="usDexterity", DataFormat = DataFormat.TwosComplement)]
        public uint usDexterity
        {
            get { return this._usDexterity; }
            set { this._usDexterity = value; }
        }
        private uint _usDodge;
        [ProtoMember(19, IsRequired = true, Name="usDodge", DataFormat = DataFormat.TwosComplement)]
        public uint usDodge
        {
            get { return this._usDodge; }
            set { this._usDodge = value; }
        }
        private uint _sLife;
        /// <summary>
        /// sLife and sMana are declared uint, so they hold only 0 to 0xFFFFFFFF and carry no sign
        /// on the wire.
        /// </summary>
        [ProtoMember(20, IsRequired = true, Name="sLife", DataFormat = DataFormat.TwosComplement)]
        public uint sLife
        {
            get { return this._sLife; }
            set { this._sLife = value; }
        }
        private uint _sMana;
        [ProtoMember(21, IsRequired = true, Name="sMana", DataFormat = DataFormat.TwosComplement)]
        public uint sMana
        {
            get { return this._sMana; }
            set { this._sMana = value; }
        }
        private uint _usAmount;
        /// <summary>
        /// usAmount and usAmountLimit are two independent required fields; nothing in this class
        /// relates them or keeps one within the other.
        /// </summary>
        [ProtoMember(22, IsRequired = true, Name="usAmount", DataFormat = DataFormat.TwosComplement)]
        public uint usAmount
        {
            get { return this._usAmount; }
            set { this._usAmount = value; }
        }
        private uint _usAmountLimit;
        [ProtoMember(23, IsRequired = true, Name="usAmountLimit", DataFormat = DataFormat.TwosComplement)]
        public uint usAmountLimit
        {
            get { return this._usAmountLimit; }
            set { this._usAmountLimit = value; }
        }
        private uint _ucStatus;
        [ProtoMember(24, IsRequired = true, Name="ucStatus", DataFormat = DataFormat.TwosComplement)]
        public uint ucStatus
        {
            get { return this._ucStatus; }
            set { this._ucStatus = value; }
        }
        private uint _ucGem1;
        /// <summary>
        /// The two gem and three magic values are separate numbered fields, not a repeated list, so
        /// each one is written on its own even when 0.
        /// </summary>
        [ProtoMember(25, IsRequired = true, Name="ucGem1", DataFormat = DataFormat.TwosComplement)]
        public uint ucGem1
        {
            get { return this._ucGem1; }
            set { this._ucGem1 = value; }
        }
        private uint _ucGem2;
        [ProtoMember(26, IsRequired = true, Name="ucGem2", DataFormat = DataFormat.TwosComplement)]
        public uint ucGem2
        {
            get { return this._ucGem2; }
            set { this._ucGem2 = value; }
        }
        private uint _ucMagic1;
        [ProtoMember(27, IsRequired = true, Name="ucMagic1", DataFormat = DataFormat.TwosComplement)]
        public uint ucMagic1
        {
            get { return this._ucMagic1; }
            set { this._ucMagic1 = value; }
        }
        private uint _ucMagic2;
        [ProtoMember(28, IsRequired = true, Name="ucMagic2", DataFormat = DataFormat.TwosComplement)]
        public uint ucMagic2
        {
            get { return this._ucMagic2; }
            set { this._ucMagic2 = value; }
        }
        private uint _ucMagic3;
        [ProtoMember(29, IsRequired = true, Name="ucMagic3", DataFormat = DataFormat.TwosComplement)]
        public uint ucMagic3
        {
            get { return this._ucMagic3; }
            set { this._ucMagic3 = value; }
        }
        private uint _dwMagicAttack;
        /// <summary>
        /// dwMagicAttack and dwMagicDefence sit at tags 30 and 31 with two-byte keys, so each still
        /// costs 3 bytes when it is 0.
        /// </summary>
        [ProtoMember(30, IsRequired = true, Name="dwMagicAttack", DataFormat = DataFormat.TwosComplement)]
        public uint dwMagicAttack
        {
            get { return this._dwMagicAttack; }
            set { this._dwMagicAttack = value; }
        }
        private uint _dwMagicDefence;
        [ProtoMember(31, IsRequired = true, Name="dwMagicDefence", DataFormat = DataFormat.TwosComplement)]
        public uint dwMagicDefence
        {
            get { return this._dwMagicDefence; }
            set { this._dwMagicDefence = value; }
        }
        private uint _usRange;
        [ProtoMember(32, IsRequired = true, Name="usRange", DataFormat = DataFormat.TwosComplement)]
        public uint usRange
        {
            get { return this._usRange; }
            set { this._usRange = value; }
        }
        private uint _usAttackSpeed;
        [ProtoMember(33, IsRequired = true, Name="usAttackSpeed", DataFormat = DataFormat.TwosComplement)]
        public uint usAttackSpeed
        {
            get { return this._usAttackSpeed; }
            set { this._usAttackSpeed = value; }
        }
        private uint _nHitarte;
        [ProtoMember(34, IsRequired = true, Name="nHitarte", DataFormat = DataFormat.TwosComplement)]
        public uint nHitarte
        {
            get { return this._nHitarte; }
            set { this._nHitarte = value; }
        }
        private uint _usTarget;
        [ProtoMember(35, IsRequired = true, Name="usTarget", DataFormat = DataFormat.TwosComplement)]
        public uint usTarget
        {
            get { return this._usTarget; }
            set { this._usTarget = value; }
        }
        private uint _uEPrice;
        /// <summary>
        /// With a two-byte key at tag 36, this field costs 3 bytes even when 0 and 4 bytes for
        /// values from 128 to 16383.
        /// </summary>
        [ProtoMember(36, IsRequired = true, Name="uEPrice", DataFormat = DataFormat.TwosComplement)]
        public uint uEPrice
        {
            get { return this._uEPrice; }
            set { this._uEPrice = value; }
        }
        private uint _Official1;
        /// <summary>
        /// Official1 to Official13 take the consecutive tags 37 to 49, each a separate required
        /// field; with all thirteen at 0 they cost 39 bytes.
        /// </summary>
        [ProtoMember(37, IsRequired = true, Name="Official1", DataFormat = DataFormat.TwosComplement)]
        public uint Official1
        {
            get { return this._Official1; }
            set { this._Official1 = value; }
        }
        private uint _Official2;
        [ProtoMember(38, IsRequired = true, Name="Official2", DataFormat = DataFormat.TwosComplement)]
        public uint Official2
        {
            get { return this._Official2; }
            set { this._Official2 = value; }
        }
        private uint _Official3;
        [ProtoMember(39, IsRequired = true, Name="Official3", DataFormat = DataFormat.TwosComplement)]
        public uint Official3
        {
            get { return this._Official3; }
            set { this._Official3 = value; }
        }
        private uint _Official4;
        [ProtoMember(40, IsRequired = true, Name="Official4", DataFormat = DataFormat.TwosComplement)]
        public uint Official4
        {
            get { return this._Official4; }
            set { this._Official4 = value; }
        }
        private uint _Official5;
        [ProtoMember(41, IsRequired = true, Name="Official5", DataFormat = DataFormat.TwosComplement)]
        public uint Official5
        {
            get { return this._Official5; }
            set { this._Official5 = value; }
        }
        private uint _Official6;
        [ProtoMember(42, IsRequired = true, Name="Official6", DataFormat = DataFormat.TwosComplement)]
        public uint Official6
        {
            get { return this._Official6; }
            set { this._Official6 = value; }
        }
        private uint _Official7;
        [ProtoMember(43, IsRequired = true, Name="Official7", DataFormat = DataFormat.TwosComplement)]
        public uint Official7
        {
            get { return this._Official7; }
            set { this._Official7 = value; }
        }
        private uint _Official8;
        [ProtoMember(44, IsRequired = true, Name="Official8", DataFormat = DataFormat.TwosComplement)]
        public uint Official8
        {
            get { return this._Official8; }
            set { this._Official8 = value; }
        }
        private uint _Official9;
        [ProtoMember(45, IsRequired = true, Name="Official9", DataFormat = DataFormat.TwosComplement)]
        public uint Official9
        {
            get { return this._Official9; }
            set { this._Official9 = value; }
        }
        private uint _Official10;
        [ProtoMember(46, IsRequired = true, Name="Official10", DataFormat = DataFormat.TwosComplement)]
        public uint Official10
        {
            get { return this._Official10; }
            set { this._Official10 = value; }
        }
        private uint _Official11;
        [ProtoMember(47, IsRequired = true, Name="Official11", DataFormat = DataFormat.TwosComplement)]
        public uint Official11
        {
            get { return this._Official11; }
            set { this._Official11 = value; }
        }
        private uint _Official12;
        [ProtoMember(48, IsRequired = true, Name="Official12", DataFormat = DataFormat.TwosComplement)]
        public uint Official12
        {
            get { return this._Official12; }
            set { this._Official12 = value; }
        }
        private uint _Official13;
        [ProtoMember(49, IsRequired = true, Name="Official13", DataFormat = DataFormat.TwosComplement)]
        public uint Official13
        {
            get { return this._Official13; }
            set { this._Official13 = value; }
        }
        private uint _dwSoulValue;
        [ProtoMember(50, IsRequired = true, Name="dwSoulValue", DataFormat = DataFormat.TwosComplement)]
        public uint dwSoulValue
        {
            get { return this._dwSoulValue; }
            set { this._dwSoulValue = value; }
        }
        private uint _nReqGod;
        [ProtoMember(51, IsRequired = true, Name="nReqGod", DataFormat = DataFormat.TwosComplement)]
        public uint nReqGod
        {
            get { return this._nReqGod; }
            set { this._nReqGod = value; }
        }
        private uint _ucRequiredGodLevel;
        [ProtoMember(52, IsRequired = true, Name="ucRequiredGodLevel", DataFormat = DataFormat.TwosComplement)]
        public uint ucRequiredGodLevel
        {
            get { return this._ucRequiredGodLevel; }
            set { this._ucRequiredGodLevel = value; }
        }
        private uint _dwCanBeOffer;
        [ProtoMember(53, IsRequired = true, Name="dwCanBeOffer", DataFormat = DataFormat.TwosComplement)]
        public uint dwCanBeOffer
        {
            get { return this._dwCanBeOffer; }
            set { this._dwCanBeOffer = value; }
        }
        private uint _usDemon;
        [ProtoMember(54, IsRequired = true, Name="usDemon", DataFormat = DataFormat.TwosComplement)]
        public uint usDemon
        {
            get { return this._usDemon; }
            set { this._usDemon = value; }
        }
        private uint _dwTimePrice;
        [ProtoMember(55, IsRequired = true, Name="dwTimePrice", DataFormat = DataFormat.TwosComplement)]
        public uint dwTimePrice
        {
            get { return this._dwTimePrice; }
            set { this._dwTimePrice = value; }
        }
        private uint _dwFlagBit;
        /// <summary>
        /// Stored as one unsigned number; this class gives its bits no meaning and does not check
        /// them.
        /// </summary>
        [ProtoMember(56, IsRequired = true, Name="dwFlagBit", DataFormat = DataFormat.TwosComplement)]
        public uint dwFlagBit
        {
            get { return this._dwFlagBit; }
            set { this._dwFlagBit = value; }
        }
        private uint _dwGrowthSec;
        /// <summary>
        /// Values from 16384 to 2097151 take three varint bytes, so storing 20000 here costs 5
        /// bytes with its key.
        /// </summary>
        [ProtoMember(57, IsRequired = true, Name="dwGrowthSec", DataFormat = DataFormat.TwosComplement)]
        public uint dwGrowthSec
        {
            get { return this._dwGrowthSec; }
            set { this._dwGrowthSec = value; }
        }
        private uint _dwSacrificePoint;
        [ProtoMember(58, IsRequired = true, Name="dwSacrificePoint", DataFormat = DataFormat.TwosComplement)]
        public uint dwSacrificePoint
        {
            get { return this._dwSacrificePoint; }
            set { this._dwSacrificePoint = value; }
        }
        private uint _ucEquipType;
        [ProtoMember(59, IsRequired = true, Name="ucEquipType", DataFormat = DataFormat.TwosComplement)]
        public uint ucEquipType
        {
            get { return this._ucEquipType; }
            set { this._ucEquipType = value; }
        }
        private uint _ucBagType;
        [ProtoMember(60, IsRequired = true, Name="ucBagType", DataFormat = DataFormat.TwosComplement)]
        public uint ucBagType
        {
            get { return this._ucBagType; }
            set { this._ucBagType = value; }
        }
        private uint _bCanCompose;
        /// <summary>
        /// This is a uint on the wire, not a bool, so any value, not only 0 and 1, survives a save
        /// and a reload.
        /// </summary>
        [ProtoMember(61, IsRequired = true, Name="bCanCompose", DataFormat = DataFormat.TwosComplement)]
        public uint bCanCompose
        {
            get { return this._bCanCompose; }
            set { this._bCanCompose = value; }
        }
        private uint _uCallupID;
        [ProtoMember(62, IsRequired = true, Name="uCallupID", DataFormat = DataFormat.TwosComplement)]
        public uint uCallupID
        {
            get { return this._uCallupID; }
            set { this._uCallupID = value; }
        }
        private uint _uMagicType;
        [ProtoMember(63, IsRequired = true, Name="uMagicType", DataFormat = DataFormat.TwosComplement)]
        public uint uMagicType
        {
            get { return this._uMagicType; }
            set { this._uMagicType = value; }
        }
        private string _szGetDesc;
        /// <summary>
        /// The strings at tags 64 and 65 take two-byte keys: (64 &lt;&lt; 3) | 2 is 514, written
        /// 0x82 0x04. Both have no initializer and are null until set.
        /// </summary>
        [ProtoMember(64, IsRequired = true, Name="szGetDesc", DataFormat = DataFormat.Default)]
        public string szGetDesc
        {
            get { return this._szGetDesc; }
            set { this._szGetDesc = value; }
        }
        private string _szDesc;
        /// <summary>
        /// Tag 65 is the highest in use; a new field needs a fresh number such as 66, because
        /// reusing a tag would make older data load into the wrong member.
        /// </summary>
        [ProtoMember(65, IsRequired = true, Name="szDesc", DataFormat = DataFormat.Default)]
        public string szDesc
        {
            get { return this._szDesc; }
            set { this._szDesc = value; }
        }
        /// <summary>
        /// Collects fields whose tags are not declared above, for example a tag 66 written by a
        /// newer table, so they survive a load and save round trip.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// With createIfMissing false this returns the stored extension, or null when nothing
        /// unknown was read; with true it creates one on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The outer message has a single member, the repeated rows at tag 1, and goes by the name
    /// ItemTypeArray in the proto contract.
    /// </summary>
    [Serializable, ProtoContract(Name="ItemTypeArray")]
    public class ItemTypeArray : IExtensible
    {
        /// <summary>
        /// With all numbers zero and all three strings empty, a row is 180 bytes: fourteen
        /// one-byte-key numbers at 2 bytes, forty-eight two-byte-key numbers at 3, and strings of
        /// 2, 3 and 3 bytes. Inside the array each row adds a tag byte and a two-byte length, 183
        /// in all.
        /// </summary>
        private readonly List<DataConfig.ItemType> _items = new List<DataConfig.ItemType>();
        /// <summary>
        /// The list has no setter, so loading adds rows to this instance's list; merging into an
        /// array that already holds rows appends instead of replacing them.
        /// </summary>
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<DataConfig.ItemType> items
        {
            get { return this._items; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// At the array level, unknown tags found beside tag 1 are kept here, the same way each row
        /// keeps its own.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
