#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using ProtoBuf;

namespace NetMsg
{

    /// <summary>
    /// The contract Name only labels the message in schemas. Protobuf bytes carry tag numbers, not
    /// names, so renaming the class or this Name leaves the encoding unchanged, while changing a
    /// ProtoMember tag breaks compatibility with any peer still using the old number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgSecureNotifyS2C")]
    [global::System.Serializable]
    public class MsgSecureNotifyS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor before reading
        /// fields. Field initializers such as the empty list below are therefore in place before
        /// any decoded data arrives.
        /// </summary>
        public MsgSecureNotifyS2C() { }
        /// <summary>
        /// The list is readonly and created up front, so info is never null. On read, protobuf-net
        /// adds each decoded item to this existing list rather than replacing it, so merging bytes
        /// into an instance that already holds items appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SecureNotifyInfo> _info = new global::System.Collections.Generic.List<SecureNotifyInfo>();
        /// <summary>
        /// A repeated field under tag 1 with no IsPacked: each element is written as its own tag-1
        /// entry, in list order. An empty list writes nothing, so a reader cannot tell an empty
        /// list from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SecureNotifyInfo> info
        {
            // Only a getter is exposed, so callers fill the message with info.Add and cannot swap
            // in another list or set it to null.
            get { return _info; }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It stays null
        /// until the library asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference and
        /// does not appear among the class's public members.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passing the field by ref lets the helper create and store the extension object on
            // first demand. With createIfMissing false and nothing stored, it returns null instead
            // of allocating.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two optional text fields at tags 1 and 2. Both start as empty strings and are left out of
    /// the bytes while they stay empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgSynDeviceInfo")]
    [global::System.Serializable]
    public class MsgSynDeviceInfo : global::ProtoBuf.IExtensible
    {
        public MsgSynDeviceInfo() { }

        /// <summary>
        /// Starting at "" rather than null matches the DefaultValue below, so a message read
        /// without tag 1 reports an empty string, not null.
        /// </summary>
        private string _deviceModel = "";
        /// <summary>
        /// IsRequired = false together with DefaultValue("") tells protobuf-net to skip the field
        /// when it equals that default. For example, deviceModel = "" sends no bytes for tag 1,
        /// while any non-empty text is written as a length-prefixed UTF-8 string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deviceModel
        {
            get { return _deviceModel; }
            set { _deviceModel = value; }
        }
        private string _deviceOS = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"deviceOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deviceOS
        {
            get { return _deviceOS; }
            set { _deviceOS = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One task record with seven optional fields at tags 1 to 7. It is the element type of the
    /// lists in MsgQueryTaskS2C and MsgUpdateTaskInfoS2C, so a tag change here alters the encoding
    /// of both.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgTaskInfo")]
    [global::System.Serializable]
    public class MsgTaskInfo : global::ProtoBuf.IExtensible
    {
        public MsgTaskInfo() { }

        /// <summary>
        /// Every uint in this class starts at 0, and 0 equals its DefaultValue, so it is not
        /// written. A reader that gets no tag 1 sees idtask as 0, which means 0 cannot be told
        /// apart from an unset id.
        /// </summary>
        private uint _idtask = default(uint);
        /// <summary>
        /// TwosComplement on a uint gives a plain base-128 varint: 5 takes one byte, 300 takes two
        /// (0xAC 0x02), and values up to uint.MaxValue take at most five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idtask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idtask
        {
            get { return _idtask; }
            set { _idtask = value; }
        }
        private uint _tasktype = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tasktype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint tasktype
        {
            get { return _tasktype; }
            set { _tasktype = value; }
        }
        /// <summary>
        /// begintime and endtime are independent optional uints. Nothing in the class relates them,
        /// so any ordering between the two is up to whoever fills the message.
        /// </summary>
        private uint _begintime = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"begintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begintime
        {
            get { return _begintime; }
            set { _begintime = value; }
        }
        private uint _endtime = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        /// <summary>
        /// data is another optional uint at tag 5. Like the other numeric fields here, a value of 0
        /// produces no bytes.
        /// </summary>
        private uint _data = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// The state starts at NOT_START, which is also its DefaultValue, so a task in that state
        /// has tag 6 left off and a reader falls back to this initializer. A task in AWARDED is
        /// sent as tag 6 with varint 3.
        /// </summary>
        private MsgTaskInfo.State _state = MsgTaskInfo.State.NOT_START;
        /// <summary>
        /// An enum field is encoded as its ProtoEnum Value, not its name, using a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgTaskInfo.State.NOT_START)]
        public MsgTaskInfo.State state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// step is an optional uint at tag 7. Its value is sent as-is, with no bound checked here.
        /// </summary>
        private uint _step = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint step
        {
            get { return _step; }
            set { _step = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each ProtoEnum Value equals the C# constant beside it. These numbers, not the names, go
        /// on the wire, so both ends must agree on them; renumbering a member changes what existing
        /// bytes decode to.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"State")]
        public enum State
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_START", Value = 0)]
            NOT_START = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"STARTED", Value = 1)]
            STARTED = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"FINISHED", Value = 2)]
            FINISHED = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"AWARDED", Value = 3)]
            AWARDED = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRED", Value = 4)]
            EXPIRED = 4
        }

    }

    /// <summary>
    /// A message with no fields: an instance serializes to zero bytes unless extension data is
    /// attached. Nothing in its content distinguishes it from MsgOpenTaskPannelC2S.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgQueryTaskC2S")]
    [global::System.Serializable]
    public class MsgQueryTaskC2S : global::ProtoBuf.IExtensible
    {
        public MsgQueryTaskC2S() { }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a list of MsgTaskInfo under tag 1. Each element is written as a nested,
    /// length-prefixed MsgTaskInfo, so an element whose fields are all at their defaults still
    /// sends its tag and a zero length.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgQueryTaskS2C")]
    [global::System.Serializable]
    public class MsgQueryTaskS2C : global::ProtoBuf.IExtensible
    {
        public MsgQueryTaskS2C() { }
        /// <summary>
        /// Readonly and pre-created like the other lists, so infos is never null and a read appends
        /// decoded tasks to whatever it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NetMsg.MsgTaskInfo> _infos = new global::System.Collections.Generic.List<NetMsg.MsgTaskInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NetMsg.MsgTaskInfo> infos
        {
            get { return _infos; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as MsgQueryTaskS2C, with tag 1 holding MsgTaskInfo items. The bytes of one can
    /// be read as the other; only the type chosen by the reader tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgUpdateTaskInfoS2C")]
    [global::System.Serializable]
    public class MsgUpdateTaskInfoS2C : global::ProtoBuf.IExtensible
    {
        public MsgUpdateTaskInfoS2C() { }
        private readonly global::System.Collections.Generic.List<NetMsg.MsgTaskInfo> _infos = new global::System.Collections.Generic.List<NetMsg.MsgTaskInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NetMsg.MsgTaskInfo> infos
        {
            get { return _infos; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only task ids, not full MsgTaskInfo records.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgRemoveTaskS2C")]
    [global::System.Serializable]
    public class MsgRemoveTaskS2C : global::ProtoBuf.IExtensible
    {
        public MsgRemoveTaskS2C() { }
        /// <summary>
        /// A repeated uint without IsPacked: each id is written as its own tag-1 varint. For
        /// example, ids 7 and 9 give the four bytes 0x08 0x07 0x08 0x09. Duplicates and order are
        /// kept exactly as added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _idtasks = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name = @"idtasks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> idtasks
        {
            get { return _idtasks; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single optional id. An idtask of 0 is not written, which leaves an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgGetTaskAwardC2S")]
    [global::System.Serializable]
    public class MsgGetTaskAwardC2S : global::ProtoBuf.IExtensible
    {
        public MsgGetTaskAwardC2S() { }

        private uint _idtask = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idtask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idtask
        {
            get { return _idtask; }
            set { _idtask = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A reply pairing the task id with an optional error and a signed int at tags 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgGetTaskAwardS2C")]
    [global::System.Serializable]
    public class MsgGetTaskAwardS2C : global::ProtoBuf.IExtensible
    {
        public MsgGetTaskAwardS2C() { }

        private uint _idtask = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idtask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idtask
        {
            get { return _idtask; }
            set { _idtask = value; }
        }
        /// <summary>
        /// err starts null and its DefaultValue is null, so it is written only when set. A reader
        /// sees null when tag 2 is absent.
        /// </summary>
        private ErrorMsg _err = default(ErrorMsg);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ErrorMsg err
        {
            get { return _err; }
            set { _err = value; }
        }
        private int _integral = default(int);
        /// <summary>
        /// integral is a signed int with TwosComplement. A value like 50 takes one byte, while any
        /// negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int integral
        {
            get { return _integral; }
            set { _integral = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// No field of this class is typed ErrCode; the enum only names the numbers 11 to 13. Each
        /// constant maps one-to-one to its ProtoEnum Value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FINISHED", Value = 11)]
            NOT_FINISHED = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FOUND", Value = 12)]
            NOT_FOUND = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"GOT", Value = 13)]
            GOT = 13
        }

    }

    /// <summary>
    /// idtask and data sit at tags 1 and 2. Both are optional uints, so either one at 0 sends
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgStartTaskC2S")]
    [global::System.Serializable]
    public class MsgStartTaskC2S : global::ProtoBuf.IExtensible
    {
        public MsgStartTaskC2S() { }

        private uint _idtask = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idtask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idtask
        {
            get { return _idtask; }
            set { _idtask = value; }
        }
        private uint _data = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint data
        {
            get { return _data; }
            set { _data = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"MsgStartTaskS2C")]
    [global::System.Serializable]
    public class MsgStartTaskS2C : global::ProtoBuf.IExtensible
    {
        public MsgStartTaskS2C() { }

        private uint _idtask = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idtask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idtask
        {
            get { return _idtask; }
            set { _idtask = value; }
        }
        /// <summary>
        /// Optional like the err in MsgGetTaskAwardS2C: null by default and omitted while null.
        /// </summary>
        private ErrorMsg _err = default(ErrorMsg);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ErrorMsg err
        {
            get { return _err; }
            set { _err = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// The same name can carry different numbers in different ErrCode enums. FINISHED is 13
        /// here but 12 in MsgQueryAandQSubjectS2C.ErrCode and MsgAnswerAandQSubjectS2C.ErrCode, and
        /// EXPIRED is 12 here but 13 there. Compare a code against the enum nested in the matching
        /// reply type.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FOUND", Value = 11)]
            NOT_FOUND = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRED", Value = 12)]
            EXPIRED = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"FINISHED", Value = 13)]
            FINISHED = 13
        }

    }

    /// <summary>
    /// Fieldless like MsgQueryTaskC2S; both encode to the same zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgOpenTaskPannelC2S")]
    [global::System.Serializable]
    public class MsgOpenTaskPannelC2S : global::ProtoBuf.IExtensible
    {
        public MsgOpenTaskPannelC2S() { }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"MsgQueryAandQSubjectC2S")]
    [global::System.Serializable]
    public class MsgQueryAandQSubjectC2S : global::ProtoBuf.IExtensible
    {
        public MsgQueryAandQSubjectC2S() { }

        /// <summary>
        /// No initializer and no DefaultValue, so unTaskId starts at 0.
        /// </summary>
        private long _unTaskId;
        /// <summary>
        /// IsRequired = true makes protobuf-net write tag 1 on every serialization, even when the
        /// value is 0, unlike the optional fields elsewhere in this file. As a long with
        /// TwosComplement, a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// One question record: three required fields (tags 1 to 3) that are always written, followed
    /// by nine optional fields (tags 4 to 12) that are omitted at their defaults. It is the element
    /// type of MsgQueryAandQSubjectS2C.aandQSubjectInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AandQSubjectInfo")]
    [global::System.Serializable]
    public class AandQSubjectInfo : global::ProtoBuf.IExtensible
    {
        public AandQSubjectInfo() { }

        private long _unSubjectId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unSubjectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unSubjectId
        {
            get { return _unSubjectId; }
            set { _unSubjectId = value; }
        }

        /// <summary>
        /// A required uint, so it is sent even when 0, unlike the optional uints in MsgTaskInfo.
        /// </summary>
        private uint _unRepositoryId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"unRepositoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unRepositoryId
        {
            get { return _unRepositoryId; }
            set { _unRepositoryId = value; }
        }

        /// <summary>
        /// _unType has no initializer, so a new instance holds SubType_Default (0). Because the
        /// field is required, that 0 is still written as a varint.
        /// </summary>
        private SubType _unType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"unType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SubType unType
        {
            get { return _unType; }
            set { _unType = value; }
        }

        /// <summary>
        /// The eight string fields from here to tag 12 share one rule: they start as "", are
        /// skipped while empty, and otherwise go out as length-prefixed UTF-8.
        /// </summary>
        private string _strDesc = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strDesc
        {
            get { return _strDesc; }
            set { _strDesc = value; }
        }

        private string _strPicPath = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"strPicPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strPicPath
        {
            get { return _strPicPath; }
            set { _strPicPath = value; }
        }

        private string _strOptADesc = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"strOptADesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOptADesc
        {
            get { return _strOptADesc; }
            set { _strOptADesc = value; }
        }

        private string _strOptBDesc = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"strOptBDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOptBDesc
        {
            get { return _strOptBDesc; }
            set { _strOptBDesc = value; }
        }
        private string _strOptCDesc = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"strOptCDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOptCDesc
        {
            get { return _strOptCDesc; }
            set { _strOptCDesc = value; }
        }
        private string _strOptDDesc = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"strOptDDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOptDDesc
        {
            get { return _strOptDDesc; }
            set { _strOptDDesc = value; }
        }
        /// <summary>
        /// strAnswer is plain text. The class does not check its format or compare it with the
        /// option fields or with strUserAnswer.
        /// </summary>
        private string _strAnswer = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"strAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAnswer
        {
            get { return _strAnswer; }
            set { _strAnswer = value; }
        }
        /// <summary>
        /// nIntegral is a uint here, so it cannot hold a negative value, whereas integral in
        /// MsgGetTaskAwardS2C and nIntegral in MsgAnswerAandQSubjectS2C and MsgAandQTaskSubmitS2C
        /// are ints.
        /// </summary>
        private uint _nIntegral = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nIntegral
        {
            get { return _nIntegral; }
            set { _nIntegral = value; }
        }
        /// <summary>
        /// strUserAnswer is tag 12 here but tag 4 in MsgAnswerAandQSubjectC2S. Tags are scoped per
        /// message, so the same name need not share a number.
        /// </summary>
        private string _strUserAnswer = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"strUserAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strUserAnswer
        {
            get { return _strUserAnswer; }
            set { _strUserAnswer = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Values 0 to 3 each encode as a one-byte varint. SubType_Default (0) is what an unset
        /// unType holds.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"SubType")]
        public enum SubType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"SubType_Default", Value = 0)]
            SubType_Default = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"SubType_Single", Value = 1)]
            SubType_Single = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SubType_Mult", Value = 2)]
            SubType_Mult = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"SubType_Judge", Value = 3)]
            SubType_Judge = 3
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"MsgQueryAandQSubjectS2C")]
    [global::System.Serializable]
    public class MsgQueryAandQSubjectS2C : global::ProtoBuf.IExtensible
    {
        public MsgQueryAandQSubjectS2C() { }

        /// <summary>
        /// Required, so the task id is always written, including 0.
        /// </summary>
        private long _unTaskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unTaskId
        {
            get { return _unTaskId; }
            set { _unTaskId = value; }
        }
        /// <summary>
        /// This err has no DefaultValue and is marked required, unlike the optional err fields in
        /// the task-award and task-start replies.
        /// </summary>
        private ErrorMsg _err;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ErrorMsg err
        {
            get { return _err; }
            set { _err = value; }
        }
        /// <summary>
        /// Readonly and pre-created, so the list is never null and decoding appends each nested
        /// AandQSubjectInfo to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AandQSubjectInfo> _aandQSubjectInfo = new global::System.Collections.Generic.List<AandQSubjectInfo>();
        /// <summary>
        /// The list sits at tag 7, and tag 3 is not declared in this class. protobuf-net writes
        /// fields in ascending tag order, so these items follow nCurPagIndex in the bytes even
        /// though the property is declared earlier. Readers accept fields in any order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"aandQSubjectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AandQSubjectInfo> aandQSubjectInfo
        {
            get { return _aandQSubjectInfo; }
        }

        /// <summary>
        /// Three optional ints at tags 4 to 6. At 0 they are omitted, so a reader gets 0 for a
        /// missing count or page index. Nothing in the class ties nCurSubjectCount to the length of
        /// aandQSubjectInfo.
        /// </summary>
        private int _nAllCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nAllCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nAllCount
        {
            get { return _nAllCount; }
            set { _nAllCount = value; }
        }
        private int _nCurSubjectCount = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nCurSubjectCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nCurSubjectCount
        {
            get { return _nCurSubjectCount; }
            set { _nCurSubjectCount = value; }
        }
        private int _nCurPagIndex = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nCurPagIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nCurPagIndex
        {
            get { return _nCurPagIndex; }
            set { _nCurPagIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Values 11 to 14 are distinct within this enum. NOT_SUBJECT (14) exists only in this
        /// reply's set.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FOUND", Value = 11)]
            NOT_FOUND = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"FINISHED", Value = 12)]
            FINISHED = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRED", Value = 13)]
            EXPIRED = 13,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_SUBJECT", Value = 14)]
            NOT_SUBJECT = 14
        }

    }

    /// <summary>
    /// Three required ids (tags 1 to 3) are always written, plus an optional answer string at tag 4
    /// that is left out when empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgAnswerAandQSubjectC2S")]
    [global::System.Serializable]
    public class MsgAnswerAandQSubjectC2S : global::ProtoBuf.IExtensible
    {
        public MsgAnswerAandQSubjectC2S() { }

        private long _unTaskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unTaskId
        {
            get { return _unTaskId; }
            set { _unTaskId = value; }
        }
        /// <summary>
        /// unSubjectId (long) and unRepositoryId (uint) have the same types as in AandQSubjectInfo,
        /// so values can be copied from a received subject without conversion.
        /// </summary>
        private long _unSubjectId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"unSubjectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unSubjectId
        {
            get { return _unSubjectId; }
            set { _unSubjectId = value; }
        }
        private uint _unRepositoryId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"unRepositoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unRepositoryId
        {
            get { return _unRepositoryId; }
            set { _unRepositoryId = value; }
        }

        private string _strUserAnswer = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strUserAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strUserAnswer
        {
            get { return _strUserAnswer; }
            set { _strUserAnswer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"MsgAnswerAandQSubjectS2C")]
    [global::System.Serializable]
    public class MsgAnswerAandQSubjectS2C : global::ProtoBuf.IExtensible
    {
        public MsgAnswerAandQSubjectS2C() { }

        /// <summary>
        /// Required and without an initializer, so err is null until assigned.
        /// </summary>
        private ErrorMsg _err;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ErrorMsg err
        {
            get { return _err; }
            set { _err = value; }
        }

        /// <summary>
        /// An optional signed int. 0 is omitted, and a negative value costs ten bytes on the wire.
        /// </summary>
        private int _nIntegral = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nIntegral
        {
            get { return _nIntegral; }
            set { _nIntegral = value; }
        }
        /// <summary>
        /// false is the default and is not written. true is sent as tag 3 with varint 1, so an
        /// absent tag reads as false.
        /// </summary>
        private bool _bCorrect = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bCorrect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bCorrect
        {
            get { return _bCorrect; }
            set { _bCorrect = value; }
        }
        /// <summary>
        /// Tag 4, omitted while empty, like the other optional strings.
        /// </summary>
        private string _strCurrectAnswer = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strCurrectAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strCurrectAnswer
        {
            get { return _strCurrectAnswer; }
            set { _strCurrectAnswer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// NOT_MATCH (14) exists only in this enum; values 11 to 13 carry the same names and
        /// numbers as in MsgQueryAandQSubjectS2C.ErrCode.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FOUND", Value = 11)]
            NOT_FOUND = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"FINISHED", Value = 12)]
            FINISHED = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRED", Value = 13)]
            EXPIRED = 13,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_MATCH", Value = 14)]
            NOT_MATCH = 14
        }

    }

    /// <summary>
    /// Both fields are required and always written, including a zero nIntegral. nIntegral is a
    /// signed int, so a negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgAandQTaskSubmitS2C")]
    [global::System.Serializable]
    public class MsgAandQTaskSubmitS2C : global::ProtoBuf.IExtensible
    {
        public MsgAandQTaskSubmitS2C() { }

        private long _unTaskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unTaskId
        {
            get { return _unTaskId; }
            set { _unTaskId = value; }
        }
        private int _nIntegral;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIntegral
        {
            get { return _nIntegral; }
            set { _nIntegral = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only field is the required unTaskId, so an instance always serializes to at least a tag
    /// byte and a varint: two bytes (0x08 0x00) for a task id of 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgQueryShareTaskInfoC2S")]
    [global::System.Serializable]
    public class MsgQueryShareTaskInfoC2S : global::ProtoBuf.IExtensible
    {
        public MsgQueryShareTaskInfoC2S() { }

        private long _unTaskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"unTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long unTaskId
        {
            get { return _unTaskId; }
            set { _unTaskId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion
