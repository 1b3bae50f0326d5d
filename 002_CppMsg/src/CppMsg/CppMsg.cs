/*
 * Declares six protobuf-net message contracts whose public properties map onto protocol buffer
 * fields by the number in each ProtoMember attribute. A caller fills the properties and passes an
 * instance to protobuf-net's serializer, which writes each field as a varint or length-delimited
 * record under that number. Deserializing runs the other way: it sets properties through their
 * setters and fills the infos list in place. CppMsgBattleLevAttrib nests one CppMsgBattleLevList_t
 * and one CppMsgBattleLevListEx_t as sub-messages; the other classes hold only scalars and byte
 * arrays. Each instance keeps its own extension object, so no state is shared between instances.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using CppMsg;
namespace CppMsg
{
    /// <summary>
    /// Message with eighteen optional varint fields numbered 1 to 18. Field numbers, not property
    /// names, identify data on the wire. Renumbering or reusing a number breaks compatibility with
    /// peers that encode this message, while renaming a property does not.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CppMsgMsgAction")]
    public class CppMsgMsgAction : IExtensible
    {
        /// <summary>
        /// Backing field starts at zero, matching the DefaultValue below. protobuf-net treats a
        /// value equal to that default as absent and skips writing it, so a peer cannot tell an
        /// explicit zero from a field that was never set.
        /// </summary>
        private uint _dwCRC = default(uint);
        /// <summary>
        /// TwosComplement writes a uint as a plain base-128 varint. For example, 300 becomes 0xAC
        /// 0x02 after the key byte 0x08, which is (1 &lt;&lt; 3) | 0. Values from 2^28 upward take
        /// five varint bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"dwCRC", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwCRC
        {
            get { return _dwCRC; }
            set { _dwCRC = value; }
        }

        private uint _idNpc = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"idNpc", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idNpc
        {
            get { return _idNpc; }
            set { _idNpc = value; }
        }

        private uint _idProtected = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"idProtected", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idProtected
        {
            get { return _idProtected; }
            set { _idProtected = value; }
        }

        private uint _usStepSecs = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"usStepSecs", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usStepSecs
        {
            get { return _usStepSecs; }
            set { _usStepSecs = value; }
        }

        private uint _usStrength = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"usStrength", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usStrength
        {
            get { return _usStrength; }
            set { _usStrength = value; }
        }

        private uint _idUser = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"idUser", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        private uint _unPosX = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"unPosX", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint unPosX
        {
            get { return _unPosX; }
            set { _unPosX = value; }
        }

        private uint _unPosY = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"unPosY", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint unPosY
        {
            get { return _unPosY; }
            set { _unPosY = value; }
        }

        private uint _unDir = default(uint);
        [ProtoMember(9, IsRequired = false, Name = @"unDir", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint unDir
        {
            get { return _unDir; }
            set { _unDir = value; }
        }

        private uint _idTarget = default(uint);
        [ProtoMember(10, IsRequired = false, Name = @"idTarget", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idTarget
        {
            get { return _idTarget; }
            set { _idTarget = value; }
        }

        private uint _dwData = default(uint);
        [ProtoMember(11, IsRequired = false, Name = @"dwData", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        /// <summary>
        /// Signed field encoded with TwosComplement rather than ZigZag. A negative value is
        /// sign-extended to 64 bits before varint encoding, so -1 occupies ten bytes on the wire
        /// while 1 occupies one.
        /// </summary>
        private int _iData = default(int);
        [ProtoMember(12, IsRequired = false, Name = @"iData", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iData
        {
            get { return _iData; }
            set { _iData = value; }
        }

        /// <summary>
        /// Held as a full int, so any 32-bit value round-trips, not only 0 and 1; zero is the
        /// default and is not written.
        /// </summary>
        private int _bSucDone = default(int);
        [ProtoMember(13, IsRequired = false, Name = @"bSucDone", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int bSucDone
        {
            get { return _bSucDone; }
            set { _bSucDone = value; }
        }

        private uint _usTargetPosX = default(uint);
        [ProtoMember(14, IsRequired = false, Name = @"usTargetPosX", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usTargetPosX
        {
            get { return _usTargetPosX; }
            set { _usTargetPosX = value; }
        }

        private uint _usTargetPosY = default(uint);
        [ProtoMember(15, IsRequired = false, Name = @"usTargetPosY", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usTargetPosY
        {
            get { return _usTargetPosY; }
            set { _usTargetPosY = value; }
        }

        /// <summary>
        /// First field whose key needs two bytes. The key is (number &lt;&lt; 3) | wire type, so
        /// field 15 gives 0x78 in one byte, but field 16 gives 128, written as 0x80 0x01. Fields 17
        /// and 18 pay the same extra byte.
        /// </summary>
        private uint _usAction = default(uint);
        [ProtoMember(16, IsRequired = false, Name = @"usAction", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usAction
        {
            get { return _usAction; }
            set { _usAction = value; }
        }

        private uint _usData2 = default(uint);
        [ProtoMember(17, IsRequired = false, Name = @"usData2", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usData2
        {
            get { return _usData2; }
            set { _usData2 = value; }
        }

        /// <summary>
        /// A value from 2^28 upward needs five varint bytes plus the two-byte key of a field
        /// numbered above 15, so a full-range value costs seven bytes.
        /// </summary>
        private uint _dwTimeStamp = default(uint);
        [ProtoMember(18, IsRequired = false, Name = @"dwTimeStamp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwTimeStamp
        {
            get { return _dwTimeStamp; }
            set { _dwTimeStamp = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare, so
        /// protobuf-net can write them back when the instance is serialized again instead of
        /// dropping them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Returns the stored extension. When it is null and createIfMissing is true,
        /// protobuf-net's Extensible helper creates one and stores it through the ref parameter;
        /// otherwise the current value, possibly null, is returned and nothing is allocated.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Twenty-five optional varint fields numbered 1 to 25. Most are uint; the signed ones are 19,
    /// 20, 22, 23 and 24. Within this code the message is embedded as field 3 of
    /// CppMsgBattleLevAttrib.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CppMsgBattleLevList_t")]
    public class CppMsgBattleLevList_t : IExtensible
    {
        /// <summary>
        /// Declared as uint, so the full 32-bit range round-trips; no setter here limits the value.
        /// </summary>
        private uint _btUserLevAdd = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"btUserLevAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btUserLevAdd
        {
            get { return _btUserLevAdd; }
            set { _btUserLevAdd = value; }
        }

        private uint _btUserGodLev = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"btUserGodLev", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btUserGodLev
        {
            get { return _btUserGodLev; }
            set { _btUserGodLev = value; }
        }

        private uint _btUserGodLevAdd = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"btUserGodLevAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btUserGodLevAdd
        {
            get { return _btUserGodLevAdd; }
            set { _btUserGodLevAdd = value; }
        }

        private uint _btEquipQualityAdd = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"btEquipQualityAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipQualityAdd
        {
            get { return _btEquipQualityAdd; }
            set { _btEquipQualityAdd = value; }
        }

        private uint _btEquipBestFit = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"btEquipBestFit", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipBestFit
        {
            get { return _btEquipBestFit; }
            set { _btEquipBestFit = value; }
        }

        private uint _btEquipBestFitAdd = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"btEquipBestFitAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipBestFitAdd
        {
            get { return _btEquipBestFitAdd; }
            set { _btEquipBestFitAdd = value; }
        }

        private uint _btEquipLowestPlus = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"btEquipLowestPlus", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipLowestPlus
        {
            get { return _btEquipLowestPlus; }
            set { _btEquipLowestPlus = value; }
        }

        private uint _btEquipLowestPlusAdd = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"btEquipLowestPlusAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipLowestPlusAdd
        {
            get { return _btEquipLowestPlusAdd; }
            set { _btEquipLowestPlusAdd = value; }
        }

        private uint _btEquipTotalSocket = default(uint);
        [ProtoMember(9, IsRequired = false, Name = @"btEquipTotalSocket", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipTotalSocket
        {
            get { return _btEquipTotalSocket; }
            set { _btEquipTotalSocket = value; }
        }

        private uint _btEquipTotalSocketAdd = default(uint);
        [ProtoMember(10, IsRequired = false, Name = @"btEquipTotalSocketAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btEquipTotalSocketAdd
        {
            get { return _btEquipTotalSocketAdd; }
            set { _btEquipTotalSocketAdd = value; }
        }

        private uint _btBattleGem = default(uint);
        [ProtoMember(11, IsRequired = false, Name = @"btBattleGem", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btBattleGem
        {
            get { return _btBattleGem; }
            set { _btBattleGem = value; }
        }

        private uint _btBattleGemAdd = default(uint);
        [ProtoMember(12, IsRequired = false, Name = @"btBattleGemAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btBattleGemAdd
        {
            get { return _btBattleGemAdd; }
            set { _btBattleGemAdd = value; }
        }

        private uint _btAdvanceGem = default(uint);
        [ProtoMember(13, IsRequired = false, Name = @"btAdvanceGem", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btAdvanceGem
        {
            get { return _btAdvanceGem; }
            set { _btAdvanceGem = value; }
        }

        private uint _btAdvanceGemAdd = default(uint);
        [ProtoMember(14, IsRequired = false, Name = @"btAdvanceGemAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btAdvanceGemAdd
        {
            get { return _btAdvanceGemAdd; }
            set { _btAdvanceGemAdd = value; }
        }

        private uint _btStarLevTrump = default(uint);
        [ProtoMember(15, IsRequired = false, Name = @"btStarLevTrump", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btStarLevTrump
        {
            get { return _btStarLevTrump; }
            set { _btStarLevTrump = value; }
        }

        private uint _btStarLevTrumpAdd = default(uint);
        [ProtoMember(16, IsRequired = false, Name = @"btStarLevTrumpAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btStarLevTrumpAdd
        {
            get { return _btStarLevTrumpAdd; }
            set { _btStarLevTrumpAdd = value; }
        }

        private uint _btBattleLevTrump = default(uint);
        [ProtoMember(17, IsRequired = false, Name = @"btBattleLevTrump", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btBattleLevTrump
        {
            get { return _btBattleLevTrump; }
            set { _btBattleLevTrump = value; }
        }

        private uint _btBattleLevTrumpAdd = default(uint);
        [ProtoMember(18, IsRequired = false, Name = @"btBattleLevTrumpAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btBattleLevTrumpAdd
        {
            get { return _btBattleLevTrumpAdd; }
            set { _btBattleLevTrumpAdd = value; }
        }

        /// <summary>
        /// First signed field of this message. A negative value such as -5 is sign-extended and
        /// takes ten varint bytes, plus a two-byte key because 19 is above 15.
        /// </summary>
        private int _sKernelStarLev = default(int);
        [ProtoMember(19, IsRequired = false, Name = @"sKernelStarLev", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int sKernelStarLev
        {
            get { return _sKernelStarLev; }
            set { _sKernelStarLev = value; }
        }

        private int _sBattleLevKernelAdd = default(int);
        [ProtoMember(20, IsRequired = false, Name = @"sBattleLevKernelAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int sBattleLevKernelAdd
        {
            get { return _sBattleLevKernelAdd; }
            set { _sBattleLevKernelAdd = value; }
        }

        private uint _btSacredTitleOffer = default(uint);
        [ProtoMember(21, IsRequired = false, Name = @"btSacredTitleOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btSacredTitleOffer
        {
            get { return _btSacredTitleOffer; }
            set { _btSacredTitleOffer = value; }
        }

        private int _nExtraAdd = default(int);
        [ProtoMember(22, IsRequired = false, Name = @"nExtraAdd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nExtraAdd
        {
            get { return _nExtraAdd; }
            set { _nExtraAdd = value; }
        }

        private int _sTalent = default(int);
        [ProtoMember(23, IsRequired = false, Name = @"sTalent", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int sTalent
        {
            get { return _sTalent; }
            set { _sTalent = value; }
        }

        private int _sOther = default(int);
        [ProtoMember(24, IsRequired = false, Name = @"sOther", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int sOther
        {
            get { return _sOther; }
            set { _sOther = value; }
        }

        /// <summary>
        /// Numbered 25 but declared last. protobuf-net matches members by number and writes them in
        /// number order, so moving this declaration elsewhere in the class leaves the wire format
        /// unchanged.
        /// </summary>
        private uint _btUserLev = default(uint);
        [ProtoMember(25, IsRequired = false, Name = @"btUserLev", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btUserLev
        {
            get { return _btUserLev; }
            set { _btUserLev = value; }
        }

        /// <summary>
        /// Separate from the extension object of the containing CppMsgBattleLevAttrib, so unknown
        /// fields found inside its field 3 stay with this sub-message.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Thirteen optional varint fields; numbers 6, 7, 9, 10 and 11 are signed ints and the rest are
    /// uint. Within this code the message is embedded as field 4 of CppMsgBattleLevAttrib.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CppMsgBattleLevListEx_t")]
    public class CppMsgBattleLevListEx_t : IExtensible
    {
        private uint _btTotemOffer = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"btTotemOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btTotemOffer
        {
            get { return _btTotemOffer; }
            set { _btTotemOffer = value; }
        }

        private uint _btTotemEmoneyAddOffer = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"btTotemEmoneyAddOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btTotemEmoneyAddOffer
        {
            get { return _btTotemEmoneyAddOffer; }
            set { _btTotemEmoneyAddOffer = value; }
        }

        private uint _btNobilityRank = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"btNobilityRank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btNobilityRank
        {
            get { return _btNobilityRank; }
            set { _btNobilityRank = value; }
        }

        private uint _btNobilityOffer = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"btNobilityOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btNobilityOffer
        {
            get { return _btNobilityOffer; }
            set { _btNobilityOffer = value; }
        }

        private uint _btMgcXPOffer = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"btMgcXPOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btMgcXPOffer
        {
            get { return _btMgcXPOffer; }
            set { _btMgcXPOffer = value; }
        }

        /// <summary>
        /// Signed. Zero is the default and is not written, while any negative value costs ten
        /// varint bytes after the one-byte key 0x30, which is (6 &lt;&lt; 3) | 0.
        /// </summary>
        private int _nTemp = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"nTemp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nTemp
        {
            get { return _nTemp; }
            set { _nTemp = value; }
        }

        /// <summary>
        /// Signed, unlike its unsigned neighbours at 5 and 8. A peer that decodes number 7 as an
        /// unsigned 32-bit value would read a sent -1 back as 4294967295.
        /// </summary>
        private int _usMgcFieldOffer = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"usMgcFieldOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int usMgcFieldOffer
        {
            get { return _usMgcFieldOffer; }
            set { _usMgcFieldOffer = value; }
        }

        private uint _btCastleOffer = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"btCastleOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btCastleOffer
        {
            get { return _btCastleOffer; }
            set { _btCastleOffer = value; }
        }

        private int _usSynOffer = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"usSynOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int usSynOffer
        {
            get { return _usSynOffer; }
            set { _usSynOffer = value; }
        }

        private int _usSynWarChronosphereOffer = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"usSynWarChronosphereOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int usSynWarChronosphereOffer
        {
            get { return _usSynWarChronosphereOffer; }
            set { _usSynWarChronosphereOffer = value; }
        }

        private int _sSynWarCrazyOffer = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"sSynWarCrazyOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int sSynWarCrazyOffer
        {
            get { return _sSynWarCrazyOffer; }
            set { _sSynWarCrazyOffer = value; }
        }

        private uint _btSynAltarOffer = default(uint);
        [ProtoMember(12, IsRequired = false, Name = @"btSynAltarOffer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btSynAltarOffer
        {
            get { return _btSynAltarOffer; }
            set { _btSynAltarOffer = value; }
        }

        private uint _usSynRank = default(uint);
        [ProtoMember(13, IsRequired = false, Name = @"usSynRank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usSynRank
        {
            get { return _usSynRank; }
            set { _usSynRank = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines scalars, a repeated bytes field and the two list messages as sub-messages 3 and 4.
    /// Each sub-message is written length-delimited: protobuf-net serializes the child and prefixes
    /// its byte length, so the whole child travels under one key.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CppMsgBattleLevAttrib")]
    public class CppMsgBattleLevAttrib : IExtensible
    {
        private uint _btProf = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"btProf", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btProf
        {
            get { return _btProf; }
            set { _btProf = value; }
        }

        /// <summary>
        /// Numbered 2 here but 6 in CppMsgMsgAction. Field numbers are scoped to each message, so
        /// the same property name maps to different keys in different classes.
        /// </summary>
        private uint _idUser = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"idUser", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        /// <summary>
        /// Starts null and stays null after deserializing input that lacks field 3, so callers must
        /// test it before reading its members; a null value is simply not written. If field 3
        /// appears more than once in the input, the later occurrence is merged into the same child
        /// instance.
        /// </summary>
        private CppMsgBattleLevList_t _stuList = null;
        [ProtoMember(3, IsRequired = false, Name = @"stuList", DataFormat = DataFormat.Default), DefaultValue(null)]
        public CppMsgBattleLevList_t stuList
        {
            get { return _stuList; }
            set { _stuList = value; }
        }

        /// <summary>
        /// Follows the same null rules as stuList. The two children are independent, so either,
        /// both or neither may be present.
        /// </summary>
        private CppMsgBattleLevListEx_t _stuListEx = null;
        [ProtoMember(4, IsRequired = false, Name = @"stuListEx", DataFormat = DataFormat.Default), DefaultValue(null)]
        public CppMsgBattleLevListEx_t stuListEx
        {
            get { return _stuListEx; }
            set { _stuListEx = value; }
        }

        /// <summary>
        /// Read-only list created once per instance. protobuf-net fills it through the getter by
        /// appending, so deserializing into an instance that already holds entries adds to them
        /// instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _infos = new global::System.Collections.Generic.List<byte[]>();
        /// <summary>
        /// Repeated bytes: each array is written as its own length-delimited record under number 5,
        /// in list order, and an empty list writes nothing. For example, entries of 3 and 0 bytes
        /// give two records with key 0x2A, which is (5 &lt;&lt; 3) | 2, followed by lengths 3 and
        /// 0.
        /// </summary>
        [ProtoMember(5, Name = @"infos", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// Numbered 6 although declared after the list. As with the other scalars, a zero is
        /// omitted.
        /// </summary>
        private uint _btAction = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"btAction", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint btAction
        {
            get { return _btAction; }
            set { _btAction = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nine optional fields: eight uint varints plus one byte array at number 8. The numbers run 1
    /// to 9 with no gaps, so every key fits in a single byte.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CppMsgConnect")]
    public class CppMsgConnect : IExtensible
    {
        private uint _dwData = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"dwData", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        private uint _dwPlayerId = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"dwPlayerId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwPlayerId
        {
            get { return _dwPlayerId; }
            set { _dwPlayerId = value; }
        }

        private uint _idMainPlayer = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"idMainPlayer", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idMainPlayer
        {
            get { return _idMainPlayer; }
            set { _idMainPlayer = value; }
        }

        private uint _dwIP = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"dwIP", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwIP
        {
            get { return _dwIP; }
            set { _dwIP = value; }
        }

        private uint _dwCheckVal = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"dwCheckVal", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwCheckVal
        {
            get { return _dwCheckVal; }
            set { _dwCheckVal = value; }
        }

        private uint _dwErrorCheck = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"dwErrorCheck", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint dwErrorCheck
        {
            get { return _dwErrorCheck; }
            set { _dwErrorCheck = value; }
        }

        private uint _ucType = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"ucType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ucType
        {
            get { return _ucType; }
            set { _ucType = value; }
        }

        /// <summary>
        /// Raw bytes written length-delimited under key 0x42, which is (8 &lt;&lt; 3) | 2, with no
        /// text encoding applied. A null array is not written, and when the field is absent on
        /// input the property stays null. The setter keeps the caller's array reference, so changes
        /// to that array before serialization are what get written.
        /// </summary>
        private byte[] _szInfo = null;
        [ProtoMember(8, IsRequired = false, Name = @"szInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
        public byte[] szInfo
        {
            get { return _szInfo; }
            set { _szInfo = value; }
        }

        private uint _idAccount = default(uint);
        [ProtoMember(9, IsRequired = false, Name = @"idAccount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint idAccount
        {
            get { return _idAccount; }
            set { _idAccount = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The smallest message here: three uint varints and one byte buffer.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CppMsgContactPerson")]
    public class CppMsgContactPerson : IExtensible
    {
        /// <summary>
        /// Held as uint rather than bool, so any 32-bit value round-trips; zero is omitted like the
        /// other defaults.
        /// </summary>
        private uint _isUser = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"isUser", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint isUser
        {
            get { return _isUser; }
            set { _isUser = value; }
        }

        private uint _usType = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"usType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint usType
        {
            get { return _usType; }
            set { _usType = value; }
        }

        private uint _ucBox = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"ucBox", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ucBox
        {
            get { return _ucBox; }
            set { _ucBox = value; }
        }

        /// <summary>
        /// The key for this field is 0x22, which is (4 &lt;&lt; 3) | 2. As with szInfo, the setter
        /// stores the caller's array reference, and null means the field is absent.
        /// </summary>
        private byte[] _szBuf = null;
        [ProtoMember(4, IsRequired = false, Name = @"szBuf", DataFormat = DataFormat.Default), DefaultValue(null)]
        public byte[] szBuf
        {
            get { return _szBuf; }
            set { _szBuf = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reached only when the object is handled as
        /// IExtensible, which is how protobuf-net accesses it while reading and writing.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
