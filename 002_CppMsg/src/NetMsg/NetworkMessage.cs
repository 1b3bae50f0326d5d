/*
 * Declares protobuf-net message contracts for a request/reply protocol. Types ending in C2S and
 * S2C are paired by name, and nearly every one starts from a long task id. The share-task group
 * returns ShareTaskInfo lists, lists of finished ids, and completion results keyed by a task id
 * plus a share-task id. The survey group returns pages of SurveySubjectInfo, takes back
 * SurveySubjectAnswerInfo entries, and reports a step number. Reply types with error cases nest
 * their own ErrCode enum, numbered from 11, next to an err field of type ErrorMsg.
 */
namespace NetMsg
{
  /// <summary>
  /// One entry of MsgQueryShareTaskInfoS2C.taskInfo. All three fields are required, so each is
  /// written even when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShareTaskInfo")]
  public  class ShareTaskInfo : global::ProtoBuf.IExtensible
  {
    public ShareTaskInfo() {}
    
    private long _unShareTaskId;
    /// <summary>
    /// A long with TwosComplement is an ordinary varint: 1 takes one byte, but any negative id
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unShareTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unShareTaskId
    {
      get { return _unShareTaskId; }
      set { _unShareTaskId = value; }
    }
    private uint _unData;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unData
    {
      get { return _unData; }
      set { _unData = value; }
    }
    private uint _unIntegral;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"unIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unIntegral
    {
      get { return _unIntegral; }
      set { _unIntegral = value; }
    }
    /// <summary>
    /// Unknown-field store, created on demand by Extensible.GetExtensionObject. It lets fields this
    /// class does not declare survive a decode and re-encode. Every message below repeats the same
    /// pattern.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with the queried task id in field 1, the error in field 2 and any number of
  /// ShareTaskInfo entries in field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryShareTaskInfoS2C")]
  public  class MsgQueryShareTaskInfoS2C : global::ProtoBuf.IExtensible
  {
    public MsgQueryShareTaskInfoS2C() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private ErrorMsg _err;
    /// <summary>
    /// Field 2 is an embedded message written length-delimited. As a reference type it is null
    /// until assigned or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ErrorMsg err
    {
      get { return _err; }
      set { _err = value; }
    }
    /// <summary>
    /// Readonly list filled by appending during decode, so it is never null. An empty list writes
    /// nothing for field 3, and each entry is a separate tag-3 submessage.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShareTaskInfo> _taskInfo = new global::System.Collections.Generic.List<ShareTaskInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"taskInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShareTaskInfo> taskInfo
    {
      get { return _taskInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// The ErrCode values belong to this message only. The same names have other numbers
      /// elsewhere: NO_SHARE_TYPE is 15 here, 14 in MsgQueryFinishedShareTaskInfoS2C and 16 in
      /// MsgCompleteShareTaskS2C. A numeric code must be read with the enum of the message it
      /// arrived in.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
      public enum ErrCode
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=11)]
        NOT_FOUND = 11,
              
        [global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=12)]
        FINISHED = 12,
              
        [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=13)]
        EXPIRED = 13,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_SUBTASK", Value=14)]
        NOT_SUBTASK = 14,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NO_SHARE_TYPE", Value=15)]
        NO_SHARE_TYPE = 15
      }
  
  }
  
  /// <summary>
  /// Request holding only the required task id, so its encoding is one tag byte plus the varint of
  /// unTaskId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryFinishedShareTaskInfoC2S")]
  public  class MsgQueryFinishedShareTaskInfoC2S : global::ProtoBuf.IExtensible
  {
    public MsgQueryFinishedShareTaskInfoC2S() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply keyed by unTaskId (field 1), with the error in field 2 and the finished ids in field 3,
  /// the same order as MsgQueryShareTaskInfoS2C.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryFinishedShareTaskInfoS2C")]
  public  class MsgQueryFinishedShareTaskInfoS2C : global::ProtoBuf.IExtensible
  {
    public MsgQueryFinishedShareTaskInfoS2C() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private ErrorMsg _err;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ErrorMsg err
    {
      get { return _err; }
      set { _err = value; }
    }
    /// <summary>
    /// Repeated long without IsPacked, so each id is written as its own tag-3 varint. Three ids
    /// cost three tags plus their varints, and no ids writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _nFinishedId = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(3, Name=@"nFinishedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> nFinishedId
    {
      get { return _nFinishedId; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// This enum has no NOT_SUBTASK, so NO_SHARE_TYPE takes 14 here. In MsgQueryShareTaskInfoS2C
      /// the value 14 means NOT_SUBTASK instead.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
      public enum ErrCode
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=11)]
        NOT_FOUND = 11,
              
        [global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=12)]
        FINISHED = 12,
              
        [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=13)]
        EXPIRED = 13,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NO_SHARE_TYPE", Value=14)]
        NO_SHARE_TYPE = 14
      }
  
  }
  
  /// <summary>
  /// Both ids are required and written even at 0. unTaskId is field 1 and nShareTaskId is field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCompleteShareTaskC2S")]
  public  class MsgCompleteShareTaskC2S : global::ProtoBuf.IExtensible
  {
    public MsgCompleteShareTaskC2S() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private long _nShareTaskId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nShareTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nShareTaskId
    {
      get { return _nShareTaskId; }
      set { _nShareTaskId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field numbers here differ from the other replies: err is field 1 and unTaskId is field 2,
  /// where the other replies put unTaskId first. Reusing another reply's byte layout for this one
  /// would swap the meaning of those fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCompleteShareTaskS2C")]
  public  class MsgCompleteShareTaskS2C : global::ProtoBuf.IExtensible
  {
    public MsgCompleteShareTaskS2C() {}
    
    private ErrorMsg _err;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ErrorMsg err
    {
      get { return _err; }
      set { _err = value; }
    }
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private long _nShareTaskId;
    /// <summary>
    /// Echoes the share-task id from the request in field 3, so the receiver can match the reply to
    /// a request. All three fields are required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nShareTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nShareTaskId
    {
      get { return _nShareTaskId; }
      set { _nShareTaskId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// ALREADY_FINISHED is inserted at 14, which pushes NOT_SUBTASK to 15 and NO_SHARE_TYPE to 16
      /// compared with MsgQueryShareTaskInfoS2C.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
      public enum ErrCode
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=11)]
        NOT_FOUND = 11,
              
        [global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=12)]
        FINISHED = 12,
              
        [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=13)]
        EXPIRED = 13,
              
        [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_FINISHED", Value=14)]
        ALREADY_FINISHED = 14,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_SUBTASK", Value=15)]
        NOT_SUBTASK = 15,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NO_SHARE_TYPE", Value=16)]
        NO_SHARE_TYPE = 16
      }
  
  }
  
  /// <summary>
  /// Single required field. The whole message is the task id, written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgShareTaskSubmitS2C")]
  public  class MsgShareTaskSubmitS2C : global::ProtoBuf.IExtensible
  {
    public MsgShareTaskSubmitS2C() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with only unTaskId, the same wire form as MsgQueryFinishedShareTaskInfoC2S, so the
  /// bytes alone do not tell the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuerySurveySubjectC2S")]
  public  class MsgQuerySurveySubjectC2S : global::ProtoBuf.IExtensible
  {
    public MsgQuerySurveySubjectC2S() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The subject id, repository id and type are required and always written. The remaining seven
  /// strings are optional and default to "", so a subject that uses only some of them encodes just
  /// those fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveySubjectInfo")]
  public  class SurveySubjectInfo : global::ProtoBuf.IExtensible
  {
    public SurveySubjectInfo() {}
    
    private long _unSubjectId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unSubjectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unSubjectId
    {
      get { return _unSubjectId; }
      set { _unSubjectId = value; }
    }
    private uint _unRepositoryId;
    /// <summary>
    /// A uint written as a plain varint. The pair (unSubjectId, unRepositoryId) also opens
    /// SurveySubjectAnswerInfo with the same field numbers 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unRepositoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unRepositoryId
    {
      get { return _unRepositoryId; }
      set { _unRepositoryId = value; }
    }
    private SurveySubjectInfo.SubType _unType;
    /// <summary>
    /// The enum goes on the wire as its numeric value, so SubType_Mult is sent as varint 2 in field
    /// 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"unType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SurveySubjectInfo.SubType unType
    {
      get { return _unType; }
      set { _unType = value; }
    }
    private string _strDesc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strDesc
    {
      get { return _strDesc; }
      set { _strDesc = value; }
    }
    private string _strPicPath = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strPicPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strPicPath
    {
      get { return _strPicPath; }
      set { _strPicPath = value; }
    }
    private string _strOptADesc = "";
    /// <summary>
    /// Options A to D are four separate tags (6 to 9) rather than a repeated field, so at most four
    /// option texts can be carried. An option left as "" is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strOptADesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOptADesc
    {
      get { return _strOptADesc; }
      set { _strOptADesc = value; }
    }
    private string _strOptBDesc = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strOptBDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOptBDesc
    {
      get { return _strOptBDesc; }
      set { _strOptBDesc = value; }
    }
    private string _strOptCDesc = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strOptCDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOptCDesc
    {
      get { return _strOptCDesc; }
      set { _strOptCDesc = value; }
    }
    private string _strOptDDesc = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"strOptDDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOptDDesc
    {
      get { return _strOptDDesc; }
      set { _strOptDDesc = value; }
    }
    private string _strAnswer = "";
    /// <summary>
    /// The answer is field 10 here but field 3 in SurveySubjectAnswerInfo. The two types share only
    /// their first two field numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"strAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strAnswer
    {
      get { return _strAnswer; }
      set { _strAnswer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      [global::ProtoBuf.ProtoContract(Name=@"SubType")]
      public enum SubType
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"SubType_Single", Value=1)]
        SubType_Single = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"SubType_Mult", Value=2)]
        SubType_Mult = 2,
              
        [global::ProtoBuf.ProtoEnum(Name=@"SubType_Judge", Value=3)]
        SubType_Judge = 3
      }
  
  }
  
  /// <summary>
  /// Paged reply: the task id and err are required, the two paging integers are optional, and the
  /// subjects of the returned page are in field 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuerySurveySubjectS2C")]
  public  class MsgQuerySurveySubjectS2C : global::ProtoBuf.IExtensible
  {
    public MsgQuerySurveySubjectS2C() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private ErrorMsg _err;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ErrorMsg err
    {
      get { return _err; }
      set { _err = value; }
    }
    private int _nAllSubjectCount = default(int);
    /// <summary>
    /// Optional with DefaultValue 0. A count of 0 is not written and a missing field decodes to 0,
    /// so the receiver cannot tell zero from absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nAllSubjectCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nAllSubjectCount
    {
      get { return _nAllSubjectCount; }
      set { _nAllSubjectCount = value; }
    }
    private int _nCurPagIndex = default(int);
    /// <summary>
    /// Same rule as nAllSubjectCount: a page index of 0 is omitted on the wire and read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCurPagIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nCurPagIndex
    {
      get { return _nCurPagIndex; }
      set { _nCurPagIndex = value; }
    }
    /// <summary>
    /// Readonly, appended on decode and never null. An empty page encodes no tag-5 fields at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SurveySubjectInfo> _surveySubjectInfo = new global::System.Collections.Generic.List<SurveySubjectInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"surveySubjectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SurveySubjectInfo> surveySubjectInfo
    {
      get { return _surveySubjectInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// NOT_SUBJECT takes 14 in this reply. The other enums use 14 for other names, so the number
      /// means something different in each message.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
      public enum ErrCode
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=11)]
        NOT_FOUND = 11,
              
        [global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=12)]
        FINISHED = 12,
              
        [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=13)]
        EXPIRED = 13,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_SUBJECT", Value=14)]
        NOT_SUBJECT = 14
      }
  
  }
  
  /// <summary>
  /// An answer entry. The subject id and repository id use the same tags and types as
  /// SurveySubjectInfo, and the answer text is optional, so an empty answer sends only the two ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveySubjectAnswerInfo")]
  public  class SurveySubjectAnswerInfo : global::ProtoBuf.IExtensible
  {
    public SurveySubjectAnswerInfo() {}
    
    private long _unSubjectId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unSubjectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unSubjectId
    {
      get { return _unSubjectId; }
      set { _unSubjectId = value; }
    }
    private uint _unRepositoryId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unRepositoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint unRepositoryId
    {
      get { return _unRepositoryId; }
      set { _unRepositoryId = value; }
    }
    private string _strAnswer = "";
    /// <summary>
    /// Defaults to "" and is skipped when empty, so a decoded entry never has null here unless a
    /// caller sets it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strAnswer
    {
      get { return _strAnswer; }
      set { _strAnswer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying the task id and the answer entries. With no entries, only field 1 is encoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAnswerSurveySubjectC2S")]
  public  class MsgAnswerSurveySubjectC2S : global::ProtoBuf.IExtensible
  {
    public MsgAnswerSurveySubjectC2S() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    /// <summary>
    /// Each SurveySubjectAnswerInfo is written as its own length-delimited field 2. Decoding
    /// appends to this readonly list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SurveySubjectAnswerInfo> _surveySubjectAnswerInfo = new global::System.Collections.Generic.List<SurveySubjectAnswerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"surveySubjectAnswerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SurveySubjectAnswerInfo> surveySubjectAnswerInfo
    {
      get { return _surveySubjectAnswerInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAnswerSurveySubjectS2C")]
  public  class MsgAnswerSurveySubjectS2C : global::ProtoBuf.IExtensible
  {
    public MsgAnswerSurveySubjectS2C() {}
    
    private ErrorMsg _err;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ErrorMsg err
    {
      get { return _err; }
      set { _err = value; }
    }
    private int _nIntegral = default(int);
    /// <summary>
    /// Optional with DefaultValue 0. A value of 0 is not sent, and a reply without the field reads
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nIntegral
    {
      get { return _nIntegral; }
      set { _nIntegral = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// NOT_ALL_ANSWER takes 14 in this reply. The codes from 11 to 13 keep the same names as in
      /// the other replies.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
      public enum ErrCode
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=11)]
        NOT_FOUND = 11,
              
        [global::ProtoBuf.ProtoEnum(Name=@"FINISHED", Value=12)]
        FINISHED = 12,
              
        [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=13)]
        EXPIRED = 13,
              
        [global::ProtoBuf.ProtoEnum(Name=@"NOT_ALL_ANSWER", Value=14)]
        NOT_ALL_ANSWER = 14
      }
  
  }
  
  /// <summary>
  /// Two required fields, the task id and a step number, both written even when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSurveyStepC2S")]
  public  class MsgSurveyStepC2S : global::ProtoBuf.IExtensible
  {
    public MsgSurveyStepC2S() {}
    
    private long _unTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long unTaskId
    {
      get { return _unTaskId; }
      set { _unTaskId = value; }
    }
    private int _uStep;
    /// <summary>
    /// A signed int sent as TwosComplement. A step of 3 takes one byte, but a negative step is
    /// widened to a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uStep
    {
      get { return _uStep; }
      set { _uStep = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
