/*
 * Defines message contracts that protobuf-net turns into bytes and back. Each property is bound to
 * a wire tag number by its ProtoMember attribute, and that number, not the property name, is what
 * identifies the field on the wire. Most types come as a request and reply pair, named C2S and
 * S2C. Three replies carry repeated sub-messages in get-only lists: chest info, login records and
 * notices. Every class implements IExtensible through a private extensionObject field, which the
 * library creates on demand to keep fields that no property maps.
 */
namespace NetMsg {
  #region Messages
  /// <summary>
  /// Reply with a result code, a long counter, a uint counter and an optional chest type. The first
  /// three are required, so they are written even when their value is zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLoginChestS2C")]
  public class MsgLoginChestS2C : global::ProtoBuf.IExtensible {
    /// <summary>
    /// An enum field starts at 0, so a new instance reports CHEST_ERROR until returnValue is set to
    /// CHEST_SUCCEED.
    /// </summary>
    private NetMsg.MsgLoginChestS2C.ErrCode _returnValue;
    /// <summary>
    /// TwosComplement writes the enum's numeric value as a varint under tag 1. The receiver maps it
    /// back through the ProtoEnum values below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgLoginChestS2C.ErrCode returnValue {
      get { return _returnValue; }
      set { _returnValue = value; }
    }
    private long _curIntegral;
    /// <summary>
    /// A negative long in TwosComplement takes ten varint bytes. Switching this field to ZigZag
    /// would shrink those values but change the bytes, and peers still using the old format would
    /// then misread the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long curIntegral {
      get { return _curIntegral; }
      set { _curIntegral = value; }
    }
    private uint _curSign;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"curSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint curSign {
      get { return _curSign; }
      set { _curSign = value; }
    }
    /// <summary>
    /// Optional field 4 with DefaultValue 0. protobuf-net skips writing it when chestType is 0, and
    /// a reader that finds it absent leaves it at 0. A receiver therefore can't tell an explicit 0
    /// from a missing field.
    /// </summary>
    private uint _chestType = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chestType {
      get { return _chestType; }
      set { _chestType = value; }
    }
    /// <summary>
    /// Stays null until the library asks for extension storage, for example when it reads a field
    /// number that no property here claims.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each reply nests its own ErrCode type. The same names in different messages are distinct
    /// enum types, so comparing them needs a cast through their numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode {
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_ERROR", Value=0)]
      CHEST_ERROR = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_SUCCEED", Value=1)]
      CHEST_SUCCEED = 1
    }
    /// <summary>
    /// Explicit interface member, so it is reachable only through IExtensible. The library helper
    /// allocates the store into extensionObject when createIfMissing is true. Otherwise it returns
    /// whatever is already there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Has no properties, so it writes no bytes of its own. Only fields held in its extension object
  /// would appear on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryChestC2S")]
  public class MsgQueryChestC2S : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a result code, two totals, a current value and a repeated list of chest entries.
  /// Tags 1 to 4 are required and always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryChestS2C")]
  public class MsgQueryChestS2C : global::ProtoBuf.IExtensible {
    private NetMsg.MsgQueryChestS2C.ErrCode _returnValue;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgQueryChestS2C.ErrCode returnValue {
      get { return _returnValue; }
      set { _returnValue = value; }
    }
    private long _totalIntegral;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"totalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long totalIntegral {
      get { return _totalIntegral; }
      set { _totalIntegral = value; }
    }
    private uint _totalSign;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"totalSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint totalSign {
      get { return _totalSign; }
      set { _totalSign = value; }
    }
    private uint _curSign;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"curSign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint curSign {
      get { return _curSign; }
      set { _curSign = value; }
    }
    /// <summary>
    /// Readonly and created with the instance, and the property has no setter. The deserializer
    /// therefore appends each incoming tag 5 item to this list. Merging into an instance that
    /// already holds items adds to them instead of replacing them. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NetMsg.MsgChestInfo> _chestInfo = new global::System.Collections.Generic.List<NetMsg.MsgChestInfo>();
    /// <summary>
    /// Repeated field 5. Each MsgChestInfo is written as its own length-prefixed sub-message, one
    /// per list item, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"chestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NetMsg.MsgChestInfo> chestInfo {
      get { return _chestInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same names and values as the ErrCode in MsgLoginChestS2C (0 and 1), but it is a separate
    /// type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode {
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_ERROR", Value=0)]
      CHEST_ERROR = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_SUCCEED", Value=1)]
      CHEST_SUCCEED = 1
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request carrying one required uint. A chestType of 0 is still written under tag 1 because the
  /// field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgOpenChestC2S")]
  public class MsgOpenChestC2S : global::ProtoBuf.IExtensible {
    private uint _chestType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint chestType {
      get { return _chestType; }
      set { _chestType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a result code and two long amounts. Its enum has four outcomes instead of two.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgOpenChestS2C")]
  public class MsgOpenChestS2C : global::ProtoBuf.IExtensible {
    private NetMsg.MsgOpenChestS2C.ErrCode _returnValue;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgOpenChestS2C.ErrCode returnValue {
      get { return _returnValue; }
      set { _returnValue = value; }
    }
    private long _integral;
    /// <summary>
    /// Tags start at 3 after tag 1. An incoming field 2 maps to no property and is kept only in the
    /// extension store. Giving tag 2 to a new property would make it pick up whatever a sender
    /// writes there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long integral {
      get { return _integral; }
      set { _integral = value; }
    }
    private long _totalIntegral;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long totalIntegral {
      get { return _totalIntegral; }
      set { _totalIntegral = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Values 2 and 3 exist only in this message's ErrCode. Code that handles the two-value enums
    /// above has no case for them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode {
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_ERROR", Value=0)]
      CHEST_ERROR = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_SUCCEED", Value=1)]
      CHEST_SUCCEED = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_NOT_ENOUGH_DAY", Value=2)]
      CHEST_NOT_ENOUGH_DAY = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"CHEST_NUM_NOT_ENOUGH", Value=3)]
      CHEST_NUM_NOT_ENOUGH = 3
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with one optional string. The field initializer and DefaultValue("") mean an empty
  /// passport is left out of the bytes, and a reader that finds no tag 1 gets "" rather than null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetLogonLockC2S")]
  public class MsgSetLogonLockC2S : global::ProtoBuf.IExtensible {
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply whose result is an ErrorMsg sub-message rather than an enum. It also carries an optional
  /// passport and timestamp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSetLogonLockS2C")]
  public class MsgSetLogonLockS2C : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Defaults to null, and a null value writes no tag 1. A reader that gets no tag 1 keeps null,
    /// so code must check returnValue for null before reading from it.
    /// </summary>
    private ErrorMsg _returnValue = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"returnValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ErrorMsg returnValue {
      get { return _returnValue; }
      set { _returnValue = value; }
    }
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    private long _timestamp = default(long);
    /// <summary>
    /// Optional long with default 0. A timestamp of 0 is omitted and reads back as 0, the same as
    /// if it had never been sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Codes start at 11. Here HAS_SECURITY_KEY is 13 and FREQUENTLY is 14. In
    /// MsgClearLogonLockS2C, 13 means FREQUENTLY and 14 means USER_CANCEL. A raw 13 therefore has
    /// to be read against the message it came with.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode {
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_BIND", Value=11)]
      NOT_BIND = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID", Value=12)]
      INVALID = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"HAS_SECURITY_KEY", Value=13)]
      HAS_SECURITY_KEY = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"FREQUENTLY", Value=14)]
      FREQUENTLY = 14
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with the same single optional passport field and the same omit-when-empty rule as
  /// MsgSetLogonLockC2S.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClearLogonLockC2S")]
  public class MsgClearLogonLockC2S : global::ProtoBuf.IExtensible {
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same three fields and tags as MsgSetLogonLockS2C, so both replies decode the same bytes the
  /// same way. Only their nested ErrCode lists differ.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgClearLogonLockS2C")]
  public class MsgClearLogonLockS2C : global::ProtoBuf.IExtensible {
    private ErrorMsg _returnValue = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"returnValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ErrorMsg returnValue {
      get { return _returnValue; }
      set { _returnValue = value; }
    }
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    private long _timestamp = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// FREQUENTLY is 13 here, not 14 as in MsgSetLogonLockS2C. USER_CANCEL takes 14. Sharing one
    /// constant table between the two replies would mislabel these codes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode {
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_BIND", Value=11)]
      NOT_BIND = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID", Value=12)]
      INVALID = 12,
      [global::ProtoBuf.ProtoEnum(Name=@"FREQUENTLY", Value=13)]
      FREQUENTLY = 13,
      [global::ProtoBuf.ProtoEnum(Name=@"USER_CANCEL", Value=14)]
      USER_CANCEL = 14
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with four required fields: a string, a RecordType enum, an int and a uint.
  /// passportName has no initializer, so it stays null unless set or read from bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryLoginRecordC2S")]
  public class MsgQueryLoginRecordC2S : global::ProtoBuf.IExtensible {
    private string _passportName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName {
      get { return _passportName; }
      set { _passportName = value; }
    }
    /// <summary>
    /// RecordType is written as its numeric value under tag 2. MsgQueryLoginRecordS2C uses the same
    /// enum at the same tag.
    /// </summary>
    private global::NetMsg.RecordType _subType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::NetMsg.RecordType subType {
      get { return _subType; }
      set { _subType = value; }
    }
    /// <summary>
    /// This request puts logChannel at tag 3, while MsgQueryLoginRecordS2C puts it at tag 4. Tags
    /// are scoped to each message, so decoding is unaffected, but copying by tag number between the
    /// two would be wrong.
    /// </summary>
    private int _logChannel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"logChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int logChannel {
      get { return _logChannel; }
      set { _logChannel = value; }
    }
    /// <summary>
    /// 32-bit unsigned, the same type as LoginRecord.LoginTime, so the two can be compared without
    /// conversion.
    /// </summary>
    private uint _lastLogTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lastLogTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lastLogTime {
      get { return _lastLogTime; }
      set { _lastLogTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One entry in MsgQueryLoginRecordS2C.records. It has four required fields and one optional
  /// string. LoginIp and ServerName have no initializer and stay null until assigned or read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginRecord")]
  public class LoginRecord : global::ProtoBuf.IExtensible {
    private string _LoginIp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LoginIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string LoginIp {
      get { return _LoginIp; }
      set { _LoginIp = value; }
    }
    private string _ServerName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ServerName {
      get { return _ServerName; }
      set { _ServerName = value; }
    }
    private uint _LoginTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint LoginTime {
      get { return _LoginTime; }
      set { _LoginTime = value; }
    }
    /// <summary>
    /// A signed int written as a varint. A negative LoginDevice costs ten bytes on the wire.
    /// </summary>
    private int _LoginDevice;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LoginDevice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LoginDevice {
      get { return _LoginDevice; }
      set { _LoginDevice = value; }
    }
    /// <summary>
    /// Optional with default "". An empty DeviceModel is not written, and a record read without tag
    /// 5 shows "" rather than null.
    /// </summary>
    private string _DeviceModel = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"DeviceModel", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string DeviceModel {
      get { return _DeviceModel; }
      set { _DeviceModel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with the passport name and RecordType from the request, a repeated list of LoginRecord
  /// entries, and logChannel at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryLoginRecordS2C")]
  public class MsgQueryLoginRecordS2C : global::ProtoBuf.IExtensible {
    private string _passportName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName {
      get { return _passportName; }
      set { _passportName = value; }
    }
    private global::NetMsg.RecordType _subType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::NetMsg.RecordType subType {
      get { return _subType; }
      set { _subType = value; }
    }
    /// <summary>
    /// Get-only and readonly like the other repeated fields. Deserializing appends every tag 3 item
    /// here, each as a length-prefixed LoginRecord. Reusing an instance for a second read adds to
    /// the items already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NetMsg.LoginRecord> _records = new global::System.Collections.Generic.List<NetMsg.LoginRecord>();
    [global::ProtoBuf.ProtoMember(3, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NetMsg.LoginRecord> records {
      get { return _records; }
    }

    private int _logChannel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"logChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int logChannel {
      get { return _logChannel; }
      set { _logChannel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Single required int. A count of 0 is still written under tag 1, so the message is never empty
  /// on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNewNotifyS2C")]
  public class MsgNewNotifyS2C : global::ProtoBuf.IExtensible {
    private int _count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Single required long. It has the same type as NotifyInfo.id, so it can be compared with those
  /// ids directly.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNotifysInfoC2S")]
  public class MsgNotifysInfoC2S : global::ProtoBuf.IExtensible {
    private long _lastExitNotifyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lastExitNotifyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastExitNotifyId {
      get { return _lastExitNotifyId; }
      set { _lastExitNotifyId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Element of MsgNotifysInfoS2C.listNotifysInfo with six required fields. title and content have
  /// no initializer and stay null until set or read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyInfo")]
  public class NotifyInfo : global::ProtoBuf.IExtensible {
    private long _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id {
      get { return _id; }
      set { _id = value; }
    }
    private string _title;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      get { return _title; }
      set { _title = value; }
    }
    private string _content;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// Both times are signed int, while other time fields here are uint or long. Casting a uint
    /// such as 3000000000 to int gives -1294967296, so values above int.MaxValue (2147483647)
    /// change sign here.
    /// </summary>
    private int _begin_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int begin_time {
      get { return _begin_time; }
      set { _begin_time = value; }
    }
    private int _invalid_time;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"invalid_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int invalid_time {
      get { return _invalid_time; }
      set { _invalid_time = value; }
    }
    /// <summary>
    /// A bool is written as a varint 0 or 1. Being required, false is still sent under tag 6.
    /// </summary>
    private bool _isNewMsg;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isNewMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNewMsg {
      get { return _isNewMsg; }
      set { _isNewMsg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNotifysInfoS2C")]
  public class MsgNotifysInfoS2C : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Repeated field 1 of NotifyInfo sub-messages, filled by appending. An empty list adds no
    /// bytes, so the reply can be zero length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NetMsg.NotifyInfo> _listNotifysInfo = new global::System.Collections.Generic.List<NetMsg.NotifyInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listNotifysInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NetMsg.NotifyInfo> listNotifysInfo {
      get { return _listNotifysInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Request with the single optional passport string, left out when empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPassportExamC2S")]
  public class MsgPassportExamC2S : global::ProtoBuf.IExtensible {
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with an ErrorMsg result, a passport and nine more optional fields. Each int defaults to
  /// 0 and each string to "". Any field equal to its default is not written, so a receiver can't
  /// tell a sent 0 or "" from an absent one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPassportExamS2C")]
  public class MsgPassportExamS2C : global::ProtoBuf.IExtensible {
    private ErrorMsg _returnValue = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"returnValue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ErrorMsg returnValue {
      get { return _returnValue; }
      set { _returnValue = value; }
    }
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    /// <summary>
    /// Tags 3 to 9 are all signed int with default 0. Only non-zero values take up bytes; for
    /// example, a reply where only vip is 2 writes tag 8 and skips the other six.
    /// </summary>
    private int _logonLock = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"logonLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int logonLock {
      get { return _logonLock; }
      set { _logonLock = value; }
    }
    private int _idCardStatus = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idCardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int idCardStatus {
      get { return _idCardStatus; }
      set { _idCardStatus = value; }
    }
    private int _secKey = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"secKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int secKey {
      get { return _secKey; }
      set { _secKey = value; }
    }
    private int _secQuestion = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"secQuestion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int secQuestion {
      get { return _secQuestion; }
      set { _secQuestion = value; }
    }
    private int _pwdLevel = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pwdLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int pwdLevel {
      get { return _pwdLevel; }
      set { _pwdLevel = value; }
    }
    private int _vip = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int vip {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _accountLevel = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"accountLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int accountLevel {
      get { return _accountLevel; }
      set { _accountLevel = value; }
    }
    /// <summary>
    /// Tags 10 and 11 are optional strings. An empty value is omitted and reads back as "", never
    /// null.
    /// </summary>
    private string _secPhone = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"secPhone", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string secPhone {
      get { return _secPhone; }
      set { _secPhone = value; }
    }
    private string _secEmail = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"secEmail", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string secEmail {
      get { return _secEmail; }
      set { _secEmail = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Only 11 and 12, with the same names and numbers as the first two codes of the two logon lock
    /// replies above.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode {
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_BIND", Value=11)]
      NOT_BIND = 11,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID", Value=12)]
      INVALID = 12
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One required int, type, plus three optional fields that are skipped when they equal "" or 0.
  /// The smallest encoding of this message is just tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SecureNotifyInfo")]
  public class SecureNotifyInfo : global::ProtoBuf.IExtensible {
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private string _passport = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"passport", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string passport {
      get { return _passport; }
      set { _passport = value; }
    }
    /// <summary>
    /// A uint, while the lock replies carry a long timestamp. An unchecked cast from long to uint
    /// keeps the low 32 bits, so 4294967296 becomes 0 and 4294967297 becomes 1.
    /// </summary>
    private uint _timeStamp = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timeStamp {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    /// <summary>
    /// Optional string. An empty param is not sent and reads back as "".
    /// </summary>
    private string _param = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string param {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  #endregion
}
