/*
 * Defines a protobuf-net message contract that carries one record as eighty-one scalar varint
 * members and two repeated members, tagged 1 through 83 in declaration order. protobuf-net drives
 * all reading and writing from the ProtoMember attributes; the class itself has only plain getters
 * and setters and no cross-member checks. Every scalar starts at zero, and zero matches each
 * DefaultValue, so a freshly built instance serializes to zero bytes. Fields read from the wire
 * whose tags this contract does not declare are kept in the extension object, so they survive
 * being read and written again.
 */
namespace CppMsg
{
  /// <summary>
  /// On the wire a member is known only by its tag number; the contract Name and each member Name
  /// serve naming and schema output, so renaming a property keeps compatibility while changing or
  /// reusing a tag number breaks every peer that reads the old layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgPlayer")]
  public class CppMsgPlayer : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds an instance through this parameterless constructor before filling
    /// members from the stream; it assigns nothing, so scalars begin at 0 and both lists begin
    /// empty.
    /// </summary>
    public CppMsgPlayer() {}
    
    /// <summary>
    /// Backing fields are plain storage; setters neither validate nor notify, so any uint from 0 to
    /// 4294967295 is kept and sent exactly as assigned.
    /// </summary>
    private uint _id;
    /// <summary>
    /// Tag 1 with varint wire type gives the one-byte key 0x08; id = 300 then follows as varint
    /// 0xAC 0x02, three bytes in total, while id = 0 is omitted because it equals the DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      // An omitted member reads back as 0, so a receiver cannot tell an explicit 0 from an absent
      // one; when deserializing into an instance that already holds a non-zero value, a 0 from the
      // sender is never written, so the old value is kept.
      set { _id = value; }
    }
    private uint _dwLookFace;
    /// <summary>
    /// Key for tag 2 is the single byte 0x10; the value follows as an unsigned varint, one byte for
    /// 0 to 127 and two bytes from 128, for example 128 becomes 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwLookFace
    {
      get { return _dwLookFace; }
      set { _dwLookFace = value; }
    }
    private uint _dwRealLookFace;
    /// <summary>
    /// Key for tag 3 is 0x18; this member is stored and written independently of dwLookFace, and
    /// the code never compares or copies one into the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwRealLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwRealLookFace
    {
      get { return _dwRealLookFace; }
      set { _dwRealLookFace = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net adds decoded elements to this same
    /// instance; deserializing into an object whose list already has entries appends to them rather
    /// than replacing them, so clear it first when a fresh set is wanted.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _dwStatus = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// IsPacked is not set, so each element is written as its own key 0x20 followed by its varint;
    /// entries 1, 2, 3 take six bytes, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"dwStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> dwStatus
    {
      // Only a getter exists; callers change the contents in place, and the same list object lives
      // as long as the message.
      get { return _dwStatus; }
    }
  
    private uint _usStatuaryLife;
    /// <summary>
    /// Key for tag 5 is 0x28; like every scalar here it is declared uint, so nothing narrows the
    /// value before it is sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usStatuaryLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usStatuaryLife
    {
      get { return _usStatuaryLife; }
      set { _usStatuaryLife = value; }
    }
    private uint _usStatuaryFrame;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"usStatuaryFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usStatuaryFrame
    {
      get { return _usStatuaryFrame; }
      set { _usStatuaryFrame = value; }
    }
    private uint _dwNpcData;
    /// <summary>
    /// Key for tag 7 is 0x38; the value is carried as an unsigned varint with no bit layout imposed
    /// by this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dwNpcData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwNpcData
    {
      get { return _dwNpcData; }
      set { _dwNpcData = value; }
    }
    private uint _nNpcPos;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nNpcPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint nNpcPos
    {
      get { return _nNpcPos; }
      set { _nNpcPos = value; }
    }
    private uint _usBattleLev;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usBattleLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usBattleLev
    {
      get { return _usBattleLev; }
      set { _usBattleLev = value; }
    }
    private uint _idSyn;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"idSyn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idSyn
    {
      get { return _idSyn; }
      set { _idSyn = value; }
    }
    private uint _dwMonsterMaxLife;
    /// <summary>
    /// Key for tag 11 is 0x58; nothing here requires this to be at least dwMonsterLife, and either
    /// value is stored and sent as assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dwMonsterMaxLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwMonsterMaxLife
    {
      get { return _dwMonsterMaxLife; }
      set { _dwMonsterMaxLife = value; }
    }
    private uint _dwArmorType;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dwArmorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwArmorType
    {
      get { return _dwArmorType; }
      set { _dwArmorType = value; }
    }
    private uint _dwWeaponRType;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dwWeaponRType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwWeaponRType
    {
      get { return _dwWeaponRType; }
      set { _dwWeaponRType = value; }
    }
    private uint _dwMantleType;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"dwMantleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwMantleType
    {
      get { return _dwMantleType; }
      set { _dwMantleType = value; }
    }
    private uint _dwMonsterLife;
    /// <summary>
    /// Key for tag 15 is 0x78, the last tag whose varint key still fits in one byte; a value above
    /// dwMonsterMaxLife is accepted as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dwMonsterLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwMonsterLife
    {
      get { return _dwMonsterLife; }
      set { _dwMonsterLife = value; }
    }
    private uint _dwMountType;
    /// <summary>
    /// From tag 16 on the key needs two bytes, here 0x80 0x01, so each later member costs one extra
    /// byte whenever it is non-zero; tags up to 2047 stay at two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"dwMountType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwMountType
    {
      get { return _dwMountType; }
      set { _dwMountType = value; }
    }
    private uint _dwMonsterLevel;
    /// <summary>
    /// Key for tag 17 is 0x88 0x01; an instance holding only id = 300 and this member set to 1
    /// serializes to six bytes, three for each member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"dwMonsterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dwMonsterLevel
    {
      get { return _dwMonsterLevel; }
      set { _dwMonsterLevel = value; }
    }
    private uint _usHair;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"usHair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usHair
    {
      get { return _usHair; }
      set { _usHair = value; }
    }
    private uint _cLength;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"cLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cLength
    {
      get { return _cLength; }
      set { _cLength = value; }
    }
    private uint _cFat;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"cFat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cFat
    {
      get { return _cFat; }
      set { _cFat = value; }
    }
    private uint _ucDir;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ucDir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucDir
    {
      get { return _ucDir; }
      set { _ucDir = value; }
    }
    private uint _ucRemainBeCoachTimes;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ucRemainBeCoachTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucRemainBeCoachTimes
    {
      get { return _ucRemainBeCoachTimes; }
      set { _ucRemainBeCoachTimes = value; }
    }
    private int _nPose;
    /// <summary>
    /// nPose is the only signed member; TwosComplement writes an int as a sign-extended 64-bit
    /// varint, so -1 takes ten value bytes after its key 0xB8 0x01, where ZigZag would take one,
    /// and switching the format would change the bytes and break existing readers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"nPose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nPose
    {
      get { return _nPose; }
      // The DefaultValue is default(int), 0, so negative and positive values are both written, and
      // only 0 is left out.
      set { _nPose = value; }
    }
    private uint _ucUserLevel;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ucUserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucUserLevel
    {
      // Key for tag 24 is 0xC0 0x01; the largest uint, 4294967295, is written as five value bytes
      // 0xFF 0xFF 0xFF 0xFF 0x0F, the worst case for any uint member here.
      get { return _ucUserLevel; }
      set { _ucUserLevel = value; }
    }
    private uint _ucUserProfession;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"ucUserProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucUserProfession
    {
      get { return _ucUserProfession; }
      set { _ucUserProfession = value; }
    }
    private uint _ucReduceSpeedRate;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"ucReduceSpeedRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucReduceSpeedRate
    {
      get { return _ucReduceSpeedRate; }
      set { _ucReduceSpeedRate = value; }
    }
    private uint _ucTutorLevel;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"ucTutorLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucTutorLevel
    {
      get { return _ucTutorLevel; }
      set { _ucTutorLevel = value; }
    }
    private uint _ucMercenaryRank;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"ucMercenaryRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucMercenaryRank
    {
      get { return _ucMercenaryRank; }
      set { _ucMercenaryRank = value; }
    }
    private uint _ucNobilityRank;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucNobilityRank
    {
      get { return _ucNobilityRank; }
      set { _ucNobilityRank = value; }
    }
    private uint _idMonsterType;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"idMonsterType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idMonsterType
    {
      get { return _idMonsterType; }
      set { _idMonsterType = value; }
    }
    private uint _ucType;
    /// <summary>
    /// Key for tag 31 is 0xF8 0x01; any numbering of values is up to the peers, since the class
    /// accepts every uint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"ucType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucType
    {
      get { return _ucType; }
      set { _ucType = value; }
    }
    private uint _ucTeamStatus;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"ucTeamStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucTeamStatus
    {
      get { return _ucTeamStatus; }
      set { _ucTeamStatus = value; }
    }
    private uint _ucTeamMemberAmount;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"ucTeamMemberAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucTeamMemberAmount
    {
      get { return _ucTeamMemberAmount; }
      set { _ucTeamMemberAmount = value; }
    }
    private uint _ucHistorySort;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"ucHistorySort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucHistorySort
    {
      get { return _ucHistorySort; }
      set { _ucHistorySort = value; }
    }
    private uint _ucCurrentSort;
    /// <summary>
    /// History and current members, together with their _W and _P counterparts, are six independent
    /// fields under tags 34 to 39; setting one never changes another.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"ucCurrentSort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucCurrentSort
    {
      get { return _ucCurrentSort; }
      set { _ucCurrentSort = value; }
    }
    private uint _ucHistorySort_W;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"ucHistorySort_W", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucHistorySort_W
    {
      get { return _ucHistorySort_W; }
      set { _ucHistorySort_W = value; }
    }
    private uint _ucCurrentSort_W;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"ucCurrentSort_W", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucCurrentSort_W
    {
      get { return _ucCurrentSort_W; }
      set { _ucCurrentSort_W = value; }
    }
    private uint _ucHistorySort_P;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"ucHistorySort_P", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucHistorySort_P
    {
      get { return _ucHistorySort_P; }
      set { _ucHistorySort_P = value; }
    }
    private uint _ucCurrentSort_P;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"ucCurrentSort_P", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucCurrentSort_P
    {
      get { return _ucCurrentSort_P; }
      set { _ucCurrentSort_P = value; }
    }
    private uint _ucMemberTitle;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucMemberTitle
    {
      get { return _ucMemberTitle; }
      set { _ucMemberTitle = value; }
    }
    private uint _idBusinessType;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"idBusinessType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idBusinessType
    {
      get { return _idBusinessType; }
      set { _idBusinessType = value; }
    }
    private uint _usRoleType;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"usRoleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usRoleType
    {
      get { return _usRoleType; }
      set { _usRoleType = value; }
    }
    private uint _usTotalTimeLife;
    /// <summary>
    /// Key for tag 43 is 0xD8 0x02; this value and usLapseTimeLife are kept separately, with no
    /// check that one does not exceed the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"usTotalTimeLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usTotalTimeLife
    {
      get { return _usTotalTimeLife; }
      set { _usTotalTimeLife = value; }
    }
    private uint _usLapseTimeLife;
    /// <summary>
    /// Key for tag 44 is 0xE0 0x02; a lapsed value larger than usTotalTimeLife is stored and sent
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"usLapseTimeLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usLapseTimeLife
    {
      get { return _usLapseTimeLife; }
      set { _usLapseTimeLife = value; }
    }
    private uint _idFamily;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"idFamily", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idFamily
    {
      get { return _idFamily; }
      set { _idFamily = value; }
    }
    private uint _idMonsterOwner;
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"idMonsterOwner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idMonsterOwner
    {
      get { return _idMonsterOwner; }
      set { _idMonsterOwner = value; }
    }
    private uint _usFamilyRank;
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"usFamilyRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usFamilyRank
    {
      get { return _usFamilyRank; }
      set { _usFamilyRank = value; }
    }
    private uint _usMonsterStyle;
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"usMonsterStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usMonsterStyle
    {
      get { return _usMonsterStyle; }
      set { _usMonsterStyle = value; }
    }
    private uint _usSynRank;
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"usSynRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usSynRank
    {
      get { return _usSynRank; }
      set { _usSynRank = value; }
    }
    private uint _usFlag;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"usFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usFlag
    {
      get { return _usFlag; }
      set { _usFlag = value; }
    }
    private uint _ucCoachTimes;
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"ucCoachTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucCoachTimes
    {
      get { return _ucCoachTimes; }
      set { _ucCoachTimes = value; }
    }
    private uint _ucSpecialData;
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"ucSpecialData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucSpecialData
    {
      get { return _ucSpecialData; }
      set { _ucSpecialData = value; }
    }
    private uint _ucWingLevel;
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"ucWingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucWingLevel
    {
      get { return _ucWingLevel; }
      set { _ucWingLevel = value; }
    }
    private uint _ucStingExternal;
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"ucStingExternal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucStingExternal
    {
      get { return _ucStingExternal; }
      set { _ucStingExternal = value; }
    }
    private uint _ucFireBall;
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"ucFireBall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucFireBall
    {
      get { return _ucFireBall; }
      set { _ucFireBall = value; }
    }
    private uint _ucCommonLevChallengeSort;
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"ucCommonLevChallengeSort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucCommonLevChallengeSort
    {
      get { return _ucCommonLevChallengeSort; }
      set { _ucCommonLevChallengeSort = value; }
    }
    private uint _ucProfLevChallengeSort;
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"ucProfLevChallengeSort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucProfLevChallengeSort
    {
      get { return _ucProfLevChallengeSort; }
      set { _ucProfLevChallengeSort = value; }
    }
    private uint _ucLevChallengeOver30;
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"ucLevChallengeOver30", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucLevChallengeOver30
    {
      get { return _ucLevChallengeOver30; }
      set { _ucLevChallengeOver30 = value; }
    }
    private uint _ucGod;
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"ucGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucGod
    {
      get { return _ucGod; }
      set { _ucGod = value; }
    }
    private uint _ucGodLev;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"ucGodLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucGodLev
    {
      get { return _ucGodLev; }
      set { _ucGodLev = value; }
    }
    private uint _ucFlySpeed;
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"ucFlySpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucFlySpeed
    {
      get { return _ucFlySpeed; }
      set { _ucFlySpeed = value; }
    }
    private uint _ucSynCoat;
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"ucSynCoat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucSynCoat
    {
      get { return _ucSynCoat; }
      set { _ucSynCoat = value; }
    }
    private uint _ucDemonLev;
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"ucDemonLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucDemonLev
    {
      get { return _ucDemonLev; }
      set { _ucDemonLev = value; }
    }
    private uint _idMate;
    /// <summary>
    /// Key for tag 64 is 0x80 0x04; an id of 0 is indistinguishable from an absent one after a
    /// round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"idMate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idMate
    {
      get { return _idMate; }
      set { _idMate = value; }
    }
    private uint _idFarBounder;
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"idFarBounder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idFarBounder
    {
      get { return _idFarBounder; }
      set { _idFarBounder = value; }
    }
    private uint _sBodyTypePower;
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"sBodyTypePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sBodyTypePower
    {
      get { return _sBodyTypePower; }
      set { _sBodyTypePower = value; }
    }
    private uint _usMountStarLev;
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"usMountStarLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint usMountStarLev
    {
      get { return _usMountStarLev; }
      set { _usMountStarLev = value; }
    }
    private uint _idDriver;
    /// <summary>
    /// Tags 68 to 70 are three separate members; this class does not keep them consistent with each
    /// other, so callers set each one explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"idDriver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idDriver
    {
      get { return _idDriver; }
      set { _idDriver = value; }
    }
    private uint _ucPassengerPos;
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"ucPassengerPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucPassengerPos
    {
      get { return _ucPassengerPos; }
      set { _ucPassengerPos = value; }
    }
    private uint _ucDriverType;
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"ucDriverType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucDriverType
    {
      get { return _ucDriverType; }
      set { _ucDriverType = value; }
    }
    private uint _idCountry;
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"idCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idCountry
    {
      get { return _idCountry; }
      set { _idCountry = value; }
    }
    private uint _idServer;
    /// <summary>
    /// Key for tag 72 is 0xC0 0x04; because the tag, not the name, identifies the member, moving
    /// this declaration elsewhere in the class changes nothing on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"idServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idServer
    {
      get { return _idServer; }
      set { _idServer = value; }
    }
    private uint _idGameSrvSyn;
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"idGameSrvSyn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idGameSrvSyn
    {
      get { return _idGameSrvSyn; }
      set { _idGameSrvSyn = value; }
    }
    private uint _ucGmCoat;
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"ucGmCoat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucGmCoat
    {
      get { return _ucGmCoat; }
      set { _ucGmCoat = value; }
    }
    private uint _ucRingLev;
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"ucRingLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucRingLev
    {
      get { return _ucRingLev; }
      set { _ucRingLev = value; }
    }
    private uint _ucSpiriteCall;
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"ucSpiriteCall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucSpiriteCall
    {
      get { return _ucSpiriteCall; }
      set { _ucSpiriteCall = value; }
    }
    private uint _ucRingEffectLev;
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"ucRingEffectLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ucRingEffectLev
    {
      get { return _ucRingEffectLev; }
      set { _ucRingEffectLev = value; }
    }
    private uint _idSupremeVipCoatID;
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"idSupremeVipCoatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idSupremeVipCoatID
    {
      get { return _idSupremeVipCoatID; }
      set { _idSupremeVipCoatID = value; }
    }
    private uint _idSupremeVipEffectID;
    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"idSupremeVipEffectID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idSupremeVipEffectID
    {
      get { return _idSupremeVipEffectID; }
      set { _idSupremeVipEffectID = value; }
    }
    private uint _idSupremeVipMirageID;
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"idSupremeVipMirageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idSupremeVipMirageID
    {
      get { return _idSupremeVipMirageID; }
      set { _idSupremeVipMirageID = value; }
    }
    private uint _idCarry;
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"idCarry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idCarry
    {
      get { return _idCarry; }
      set { _idCarry = value; }
    }
    private uint _idCarryType;
    /// <summary>
    /// Key for tag 82 is 0x90 0x05, the last scalar member before the repeated byte buffers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"idCarryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint idCarryType
    {
      get { return _idCarryType; }
      set { _idCarryType = value; }
    }
    /// <summary>
    /// Each element is a separate byte array held by reference, and the list itself is readonly, so
    /// decoding into a used instance appends new arrays after any already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _szBuf = new global::System.Collections.Generic.List<byte[]>();
    /// <summary>
    /// DataFormat.Default for byte[] uses the length-delimited wire type, so the key is (83
    /// &lt;&lt; 3) | 2 = 666, written 0x9A 0x05, followed by a length varint and the raw bytes; a
    /// three-byte entry costs six bytes, and an empty array still writes its key and a length of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(83, Name=@"szBuf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> szBuf
    {
      // The getter returns the live list, so arrays added, removed or changed through it are
      // reflected in the next serialization.
      get { return _szBuf; }
    }
  
    /// <summary>
    /// Holds data for tags this contract does not declare; it stays null until protobuf-net meets
    /// such a field while reading or asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// As an explicit interface implementation this is reachable only through IExtensible;
    /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true and
    /// otherwise returns whatever the field holds, possibly null, and on writing the stored fields
    /// are emitted again so unknown data passes through unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
