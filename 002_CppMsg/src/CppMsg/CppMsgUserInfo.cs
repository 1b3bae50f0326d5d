/*
 * Defines a protobuf-net message contract that carries one record of 79 numbered values between
 * this program and any peer that uses the same field numbers. Each value sits in a private backing
 * field behind a plain property with no checks. The ProtoMember attribute on each property sets
 * the wire tag, the proto name and the integer encoding. A serializer creates an instance through
 * the parameterless constructor and fills properties as tags arrive. Tags the class does not
 * declare are kept in the extension object so they are written out again on the next
 * serialization. Beyond that store the class shares no state and needs no call order.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using System;

// ReSharper disable InconsistentNaming

namespace CppMsg
{
    /// <summary>
    /// ProtoContract makes protobuf-net treat the class as a message. Its Name only labels the
    /// message in generated schemas, because the wire carries field numbers alone. C# class and
    /// property names can therefore change without affecting encoded bytes, as long as every tag
    /// number stays the same. Serializable also opts the type into .NET runtime serialization,
    /// which works on the private fields rather than on the protobuf tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CppMsgUserInfo")]
    public class CppMsgUserInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The deserializer can create instances through this public parameterless constructor. A
        /// fresh object starts with every number at 0 and an empty szBufss list, which is also what
        /// a reader sees for any field missing from the input.
        /// </summary>
        public CppMsgUserInfo() { }

        /// <summary>
        /// Backing fields hold values exactly as set. No property in this class clamps, validates
        /// or converts a value, so any range rule must be kept by the code that fills or reads the
        /// message.
        /// </summary>
        private uint _dwLookFace;
        /// <summary>
        /// Tag 1 with the varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 0x08. IsRequired
        /// = false lets a message without this tag still deserialize, leaving 0. With DefaultValue
        /// 0, protobuf-net skips the member when it is 0, so a zero costs no bytes and a receiver
        /// cannot tell a sent 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLookFace
        {
            // Getters return the stored field directly, so reading has no side effects and always
            // gives the last value set or decoded.
            get { return _dwLookFace;}
            // Any uint from 0 to 4294967295 is accepted. Encoded as a varint, 300 takes two bytes
            // (AC 02) and the maximum takes five (FF FF FF FF 0F).
            set { _dwLookFace = value; }
        }
        private uint _usHair;
        /// <summary>
        /// If the same tag appears twice in one input, the later value replaces the earlier one, as
        /// for any protobuf scalar field. This is also how merging a second message into an
        /// existing object overwrites single values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"usHair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usHair
        {
            get { return _usHair;}
            set { _usHair = value; }
        }
        private int _cLength;
        /// <summary>
        /// For int members, TwosComplement writes plain int32 varints. The value 5 encodes as the
        /// single byte 05, but a negative value is sign-extended to 64 bits and takes ten bytes;
        /// for example, -1 becomes FF FF FF FF FF FF FF FF FF 01. Changing DataFormat to ZigZag
        /// would change these bytes, so readers that expect the current layout would misread the
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cLength
        {
            get { return _cLength;}
            set { _cLength = value; }
        }
        private int _cFat;
        /// <summary>
        /// Any int from -2147483648 to 2147483647 round-trips unchanged, and nothing here rejects
        /// negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cFat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cFat
        {
            get { return _cFat;}
            set { _cFat = value; }
        }
        private uint _dwMoney;
        /// <summary>
        /// dwMoney, dwEmoney, dwTokenEmoney, dwTmoney and dwCmoney are separate tags with no link
        /// in this class. Callers that add to any of them must check for wrap-around past
        /// 4294967295 themselves, because the setter stores whatever result it is given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dwMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMoney
        {
            get { return _dwMoney;}
            set { _dwMoney = value; }
        }
        private uint _dwEmoney;
        /// <summary>
        /// Tag 6 stays in the one-byte key range; its key is (6 &lt;&lt; 3) | 0 = 0x30.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"dwEmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEmoney
        {
            get { return _dwEmoney;}
            set { _dwEmoney = value; }
        }
        /// <summary>
        /// Held as ulong, so values up to 18446744073709551615 fit. A varint carries 7 bits per
        /// byte, so the largest values take ten bytes on the wire.
        /// </summary>
        private ulong _nExp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong nExp
        {
            get { return _nExp;}
            set { _nExp = value; }
        }
        private int _dwTutorExp;
        /// <summary>
        /// Unlike most neighbouring counters, this one is a signed int. A negative value is
        /// therefore legal here and is sent as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"dwTutorExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dwTutorExp
        {
            get { return _dwTutorExp;}
            set { _dwTutorExp = value; }
        }
        private uint _dwMercenaryExp;
        /// <summary>
        /// Tag 9 is unsigned, so unlike dwTutorExp it cannot hold a negative value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"dwMercenaryExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMercenaryExp
        {
            get { return _dwMercenaryExp;}
            set { _dwMercenaryExp = value; }
        }
        private int _nPotential;
        /// <summary>
        /// Signed like cLength and cFat, with the same ten-byte cost for any negative value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"nPotential", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nPotential
        {
            get { return _nPotential;}
            set { _nPotential = value; }
        }
        private uint _usForce;
        /// <summary>
        /// The C# type is uint whatever the name's prefix suggests, so nothing truncates the value
        /// to a smaller width when it is set or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"usForce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usForce
        {
            get { return _usForce;}
            set { _usForce = value; }
        }
        private uint _usConstitution;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"usConstitution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usConstitution
        {
            get { return _usConstitution;}
            set { _usConstitution = value; }
        }
        private uint _usDexterity;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"usDexterity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usDexterity
        {
            get { return _usDexterity;}
            set { _usDexterity = value; }
        }
        private uint _usReduceSpeedRate;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"usReduceSpeedRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usReduceSpeedRate
        {
            get { return _usReduceSpeedRate;}
            set { _usReduceSpeedRate = value; }
        }
        private uint _usHealth;
        /// <summary>
        /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"usHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usHealth
        {
            get { return _usHealth;}
            set { _usHealth = value; }
        }
        private uint _usSoul;
        /// <summary>
        /// From tag 16 on, the key needs two bytes: (16 &lt;&lt; 3) | 0 = 128 is written as 80 01.
        /// Every field from here on costs one extra byte whenever it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"usSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usSoul
        {
            get { return _usSoul;}
            set { _usSoul = value; }
        }
        private uint _usAdditionalPoint;
        /// <summary>
        /// Like every uint member, a value of 0 is not written at all, so the smallest encoding of
        /// this field is no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"usAdditionalPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAdditionalPoint
        {
            get { return _usAdditionalPoint;}
            set { _usAdditionalPoint = value; }
        }
        private uint _usLife;
        /// <summary>
        /// usLife and usMaxLife are independent tags. The setters do not keep usLife at or below
        /// usMaxLife, so a message can carry a value above the maximum if the sender sets it that
        /// way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"usLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usLife
        {
            get { return _usLife;}
            set { _usLife = value; }
        }
        private uint _usMaxLife;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"usMaxLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMaxLife
        {
            get { return _usMaxLife;}
            set { _usMaxLife = value; }
        }
        private uint _usMana;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"usMana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMana
        {
            get { return _usMana;}
            set { _usMana = value; }
        }
        private uint _dwSoulValue;
        /// <summary>
        /// dwSoulValue and dwMaxSoulValue pair up in the same way as usLife and usMaxLife, with no
        /// ordering enforced between them here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"dwSoulValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSoulValue
        {
            get { return _dwSoulValue;}
            set { _dwSoulValue = value; }
        }
        private uint _dwMaxSoulValue;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"dwMaxSoulValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMaxSoulValue
        {
            get { return _dwMaxSoulValue;}
            set { _dwMaxSoulValue = value; }
        }
        private int _sPk;
        /// <summary>
        /// Signed member, so values below zero are allowed and are each encoded in ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sPk
        {
            get { return _sPk;}
            set { _sPk = value; }
        }
        private uint _ucLevel;
        /// <summary>
        /// Stored as a full uint, so a value set or decoded here is never cut to a smaller width.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return _ucLevel;}
            set { _ucLevel = value; }
        }
        private uint _ucProfession;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucProfession
        {
            get { return _ucProfession;}
            set { _ucProfession = value; }
        }
        private uint _ucNobility;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"ucNobility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobility
        {
            get { return _ucNobility;}
            set { _ucNobility = value; }
        }
        private uint _ucMetempsychosis;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"ucMetempsychosis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMetempsychosis
        {
            get { return _ucMetempsychosis;}
            set { _ucMetempsychosis = value; }
        }
        private uint _ucAutoAllot;
        /// <summary>
        /// Passed through as a plain number; this class gives no meaning to particular values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"ucAutoAllot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAutoAllot
        {
            get { return _ucAutoAllot;}
            set { _ucAutoAllot = value; }
        }
        private uint _ucTutorLevel;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"ucTutorLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucTutorLevel
        {
            get { return _ucTutorLevel;}
            set { _ucTutorLevel = value; }
        }
        private uint _ucMercenaryLevel;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"ucMercenaryLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMercenaryLevel
        {
            get { return _ucMercenaryLevel;}
            set { _ucMercenaryLevel = value; }
        }
        private uint _ucNobilityRank;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobilityRank
        {
            get { return _ucNobilityRank;}
            set { _ucNobilityRank = value; }
        }
        private uint _usMaxEudemon;
        /// <summary>
        /// The field shares its name prefix with fields that are uint elsewhere in this class, and
        /// its type is likewise uint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"usMaxEudemon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMaxEudemon
        {
            get { return _usMaxEudemon;}
            set { _usMaxEudemon = value; }
        }
        private uint _dwExploit;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"dwExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwExploit
        {
            get { return _dwExploit;}
            set { _dwExploit = value; }
        }
        private uint _dwBonusPoints;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"dwBonusPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwBonusPoints
        {
            get { return _dwBonusPoints;}
            set { _dwBonusPoints = value; }
        }
        private uint _ucEudBroodPackSize;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"ucEudBroodPackSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudBroodPackSize
        {
            get { return _ucEudBroodPackSize;}
            set { _ucEudBroodPackSize = value; }
        }
        private uint _ucWingLevel;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"ucWingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucWingLevel
        {
            get { return _ucWingLevel;}
            set { _ucWingLevel = value; }
        }
        private uint _ucEudemonPackSize;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"ucEudemonPackSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonPackSize
        {
            get { return _ucEudemonPackSize;}
            set { _ucEudemonPackSize = value; }
        }
        private uint _ucDemonLev;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"ucDemonLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucDemonLev
        {
            get { return _ucDemonLev;}
            set { _ucDemonLev = value; }
        }
        private ulong _u64DemonExp;
        /// <summary>
        /// Another 64-bit counter; like nExp, it can exceed the uint range used by most other
        /// members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"u64DemonExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64DemonExp
        {
            get { return _u64DemonExp;}
            set { _u64DemonExp = value; }
        }
        private uint _dwDisableFlag;
        /// <summary>
        /// Sent and stored as one whole uint. This class reads no individual bits from it, so any
        /// flag layout is decided by the code on either side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"dwDisableFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwDisableFlag
        {
            get { return _dwDisableFlag;}
            set { _dwDisableFlag = value; }
        }
        private uint _ucGodLevel;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"ucGodLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGodLevel
        {
            get { return _ucGodLevel;}
            set { _ucGodLevel = value; }
        }
        private uint _ucDeification;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"ucDeification", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucDeification
        {
            get { return _ucDeification;}
            set { _ucDeification = value; }
        }
        private ulong _u64GodExp;
        /// <summary>
        /// Same 64-bit varint encoding as nExp and u64DemonExp, taking up to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"u64GodExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64GodExp
        {
            get { return _u64GodExp;}
            set { _u64GodExp = value; }
        }
        private ulong _u64IlluButterfly;
        /// <summary>
        /// Tag 44 has the two-byte key (44 &lt;&lt; 3) | 0 = 352, written as E0 02. This is the
        /// first of five consecutive ulong members, tags 44 through 48.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"u64IlluButterfly", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64IlluButterfly
        {
            get { return _u64IlluButterfly;}
            set { _u64IlluButterfly = value; }
        }
        private ulong _u64IlluFish;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"u64IlluFish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64IlluFish
        {
            get { return _u64IlluFish;}
            set { _u64IlluFish = value; }
        }
        private ulong _u64IlluShell;
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"u64IlluShell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64IlluShell
        {
            get { return _u64IlluShell;}
            set { _u64IlluShell = value; }
        }
        private ulong _u64IlluHerbal;
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"u64IlluHerbal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64IlluHerbal
        {
            get { return _u64IlluHerbal;}
            set { _u64IlluHerbal = value; }
        }
        private ulong _u64IlluOre;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"u64IlluOre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public ulong u64IlluOre
        {
            get { return _u64IlluOre;}
            set { _u64IlluOre = value; }
        }
        private uint _dwVipLevel;
        /// <summary>
        /// Tag 49 is a plain unsigned varint and is not tied to any other field in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"dwVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwVipLevel
        {
            get { return _dwVipLevel;}
            set { _dwVipLevel = value; }
        }
        private uint _dwWood;
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"dwWood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWood
        {
            get { return _dwWood;}
            set { _dwWood = value; }
        }
        private int _nBusiness;
        /// <summary>
        /// Signed, so it can carry negative values that the unsigned members beside it cannot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"nBusiness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nBusiness
        {
            get { return _nBusiness;}
            set { _nBusiness = value; }
        }
        private uint _dwTokenEmoney;
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"dwTokenEmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTokenEmoney
        {
            get { return _dwTokenEmoney;}
            set { _dwTokenEmoney = value; }
        }
        private uint _dwTmoney;
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"dwTmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTmoney
        {
            get { return _dwTmoney;}
            set { _dwTmoney = value; }
        }
        private uint _dwSocialClass;
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"dwSocialClass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSocialClass
        {
            get { return _dwSocialClass;}
            set { _dwSocialClass = value; }
        }
        private uint _dwCmoney;
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"dwCmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCmoney
        {
            get { return _dwCmoney;}
            set { _dwCmoney = value; }
        }
        private uint _dwCmoneyLimit;
        /// <summary>
        /// No check in this class keeps dwCmoney at or below dwCmoneyLimit; both are written
        /// exactly as set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"dwCmoneyLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCmoneyLimit
        {
            get { return _dwCmoneyLimit;}
            set { _dwCmoneyLimit = value; }
        }
        private uint _idEudKernel;
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"idEudKernel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idEudKernel
        {
            get { return _idEudKernel;}
            set { _idEudKernel = value; }
        }
        private uint _dwRefineryTimeEnd;
        /// <summary>
        /// Stored as a raw uint with no time conversion, so whatever unit the sender uses comes
        /// through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"dwRefineryTimeEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwRefineryTimeEnd
        {
            get { return _dwRefineryTimeEnd;}
            set { _dwRefineryTimeEnd = value; }
        }
        private uint _idServer;
        /// <summary>
        /// As an identifier with default 0, a zero id is not written, so the receiver sees it the
        /// same as a missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"idServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idServer
        {
            get { return _idServer;}
            set { _idServer = value; }
        }
        private int _idCountry;
        /// <summary>
        /// Signed, unlike idServer and the other id members, which are uint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"idCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int idCountry
        {
            get { return _idCountry;}
            set { _idCountry = value; }
        }
        private uint _ucBoundaryLev;
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"ucBoundaryLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucBoundaryLev
        {
            get { return _ucBoundaryLev;}
            set { _ucBoundaryLev = value; }
        }
        private uint _dwBoundaryExp;
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"dwBoundaryExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwBoundaryExp
        {
            get { return _dwBoundaryExp;}
            set { _dwBoundaryExp = value; }
        }
        private uint _dwOfferPoint;
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"dwOfferPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwOfferPoint
        {
            get { return _dwOfferPoint;}
            set { _dwOfferPoint = value; }
        }
        private uint _ucRingLev;
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"ucRingLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucRingLev
        {
            get { return _ucRingLev;}
            set { _ucRingLev = value; }
        }
        private uint _ucSpiriteCall;
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"ucSpiriteCall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSpiriteCall
        {
            get { return _ucSpiriteCall;}
            set { _ucSpiriteCall = value; }
        }
        private uint _ucOpenUserPackageSize;
        /// <summary>
        /// This field and the two tags after it are plain counts, with no upper bound applied here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"ucOpenUserPackageSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOpenUserPackageSize
        {
            get { return _ucOpenUserPackageSize;}
            set { _ucOpenUserPackageSize = value; }
        }
        private uint _ucOpenTaskPackageNum;
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"ucOpenTaskPackageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOpenTaskPackageNum
        {
            get { return _ucOpenTaskPackageNum;}
            set { _ucOpenTaskPackageNum = value; }
        }
        private uint _ucOpenMaterialPackageNum;
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"ucOpenMaterialPackageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOpenMaterialPackageNum
        {
            get { return _ucOpenMaterialPackageNum;}
            set { _ucOpenMaterialPackageNum = value; }
        }
        private uint _idSoulWeapon;
        /// <summary>
        /// A zero value is omitted from the output, as for every other uint member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"idSoulWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSoulWeapon
        {
            get { return _idSoulWeapon;}
            set { _idSoulWeapon = value; }
        }
        private uint _idSoulEud;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"idSoulEud", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSoulEud
        {
            get { return _idSoulEud;}
            set { _idSoulEud = value; }
        }
        private uint _usRebirthSoulLev;
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"usRebirthSoulLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRebirthSoulLev
        {
            get { return _usRebirthSoulLev;}
            set { _usRebirthSoulLev = value; }
        }
        private uint _dwEmblem;
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"dwEmblem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEmblem
        {
            get { return _dwEmblem;}
            set { _dwEmblem = value; }
        }
        private uint _dwSoulWeaponDestoryTIme;
        /// <summary>
        /// Kept as a raw uint like dwRefineryTimeEnd. The Name string must match what peers'
        /// schemas use, so it stays as written even if the property is renamed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"dwSoulWeaponDestoryTIme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSoulWeaponDestoryTIme
        {
            get { return _dwSoulWeaponDestoryTIme;}
            set { _dwSoulWeaponDestoryTIme = value; }
        }
        private uint _dwTalentCoin;
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"dwTalentCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTalentCoin
        {
            get { return _dwTalentCoin;}
            set { _dwTalentCoin = value; }
        }
        private uint _dwEudCoin;
        /// <summary>
        /// Tags 74 to 76 are three separate unsigned counters with no link between them in this
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"dwEudCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEudCoin
        {
            get { return _dwEudCoin;}
            set { _dwEudCoin = value; }
        }
        private uint _dwEquipCoin;
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"dwEquipCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEquipCoin
        {
            get { return _dwEquipCoin;}
            set { _dwEquipCoin = value; }
        }
        /// <summary>
        /// The list is created once and never replaced. Because the property has no setter,
        /// protobuf-net adds decoded items into this same instance. Deserializing into an object
        /// that already holds items therefore appends rather than clears, so a reused instance must
        /// be cleared first.
        /// </summary>
        private readonly List<byte[]> _szBufss = new List<byte[]>();
        /// <summary>
        /// Tag 77 is a repeated bytes field. Each array is written as its own length-delimited
        /// entry with key (77 &lt;&lt; 3) | 2 = 618 (bytes EA 04), followed by the array's length
        /// and contents. An empty list writes nothing. Bytes fields cannot be packed, and entry
        /// order on the wire follows list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, Name = @"szBufss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> szBufss
        {
            // Callers add, remove or reorder arrays through the returned list itself, since there
            // is no way to assign a different list.
            get { return _szBufss; }
        }
        private uint _id;
        /// <summary>
        /// Readers accept tags in any order, so declaring tags 78 and 79 after the list has no
        /// effect on how they decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id;}
            set { _id = value; }
        }
        private uint _nBestBattleLev;
        /// <summary>
        /// Key for tag 79: (79 &lt;&lt; 3) | 0 = 632, written as F8 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"nBestBattleLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nBestBattleLev
        {
            get { return _nBestBattleLev;}
            set { _nBestBattleLev = value; }
        }
        /// <summary>
        /// Holds data for tags this contract does not declare. protobuf-net fills it during
        /// deserialization and writes it out again when the object is serialized, so unknown fields
        /// are not dropped on a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. With createIfMissing true,
        /// Extensible.GetExtensionObject creates the store when none exists and saves it into the
        /// field through the ref. With false it returns the field as it is, which stays null until
        /// unknown data has been seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
