/*
 * Declares the protobuf-net message contracts for this namespace: an error reply, auth-token
 * query, set, reset and cancel messages, a dialog prompt, lock-status, lock and unlock request and
 * reply pairs, and messages for integral totals, changes and paged shop listings. Each class is a
 * property bag with no behaviour of its own, and protobuf-net reads and writes it from the
 * ProtoMember attributes. The tag number on each property identifies the field on the wire, not
 * the property name or where it is declared. Changing or reusing a number breaks any peer built
 * against the old layout. Every class also implements IExtensible, so fields it has no property
 * for are kept in an extension object instead of being dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace NetMsg
{
    /// <summary>
    /// Two-field message. errcode is required, so it is written even when it holds 0. desc is
    /// optional and is left off the wire when it equals "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ErrorMsg")]
    public class ErrorMsg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The implicit C# values (OK = 0, FAIL = 1) match the ProtoEnum Value entries. Any member
        /// added later must keep the C# value and the ProtoEnum Value equal.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 0)]
            OK,

            [global::ProtoBuf.ProtoEnum(Name = @"FAIL", Value = 1)]
            FAIL,
        }

        private int _errcode;
        /// <summary>
        /// Typed as int rather than ErrCode, so any integer round-trips unchecked. Compare against
        /// (int)ErrCode.OK. As a TwosComplement varint, a negative value takes ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int errcode
        {
            get { return _errcode; }
            set { _errcode = value; }
        }
        /// <summary>
        /// The initializer must equal the DefaultValue. protobuf-net skips writing a value equal to
        /// the DefaultValue, and a reader that finds no tag 2 keeps whatever the field was
        /// initialised to. If the two differ, an empty desc sent by one side would read back as the
        /// initializer on the other.
        /// </summary>
        private string _desc = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// Holds any fields read from the wire that match no property here. It stays null until
        /// protobuf-net asks for it with createIfMissing true, and Extensible.GetExtensionObject
        /// then creates it through the ref. The interface is implemented explicitly, so this does
        /// not appear on the public surface of the message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
	/// <summary>
	/// Single required string at tag 1. Because it is required, protobuf-net writes it whenever it
	/// holds a value, with no default to skip.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryAuthTokenC2S")]
	public class MsgQueryAuthTokenC2S : global::ProtoBuf.IExtensible
	{
        private string _passport;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passport
        {
            get { return _passport; }
            set { _passport = value; }
        }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Reply carrying passport, a required rtCode and an optional token. A reply whose token is ""
	/// puts only tags 1 and 2 on the wire, and the reader sees "" through the initializer.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryAuthTokenS2C")]
	public class MsgQueryAuthTokenS2C : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Values run 0 to 7 in declaration order, and each matches its ProtoEnum Value. Inserting
		/// a member in the middle would shift every later C# value away from its wire value.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"ReturnCode")]
		public enum ReturnCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name = @"RT_OK", Value = 0)]
			RT_OK,
			
			[global::ProtoBuf.ProtoEnum(Name = @"RT_NO_BIND", Value = 1)]
			RT_NO_BIND,

			[global::ProtoBuf.ProtoEnum(Name = @"RT_INVALID", Value = 2)]
			RT_INVALID,

			[global::ProtoBuf.ProtoEnum(Name = @"RT_MAX_TIME", Value = 3)]
			RT_MAX_TIME,

			[global::ProtoBuf.ProtoEnum(Name = @"RT_NULL_TOKEN", Value = 4)]
			RT_NULL_TOKEN,

			[global::ProtoBuf.ProtoEnum(Name = @"RT_TIME_OUT", Value = 5)]
			RT_TIME_OUT,

			[global::ProtoBuf.ProtoEnum(Name = @"RT_ERROR", Value = 6)]
			RT_ERROR,

			[global::ProtoBuf.ProtoEnum(Name = @"RT_USER_CANCEL", Value = 7)]
			RT_USER_CANCEL,
		}

		private string _passport;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passport
        {
            get { return _passport; }
            set { _passport = value; }
        }

		/// <summary>
		/// Required, so RT_OK (0) is still written, unlike optional fields that hold their default.
		/// Nested, so it is referred to as MsgQueryAuthTokenS2C.ReturnCode and does not clash with
		/// the other ReturnCode enums in this namespace.
		/// </summary>
		private MsgQueryAuthTokenS2C.ReturnCode _rtCode;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MsgQueryAuthTokenS2C.ReturnCode rtCode
		{
			get { return _rtCode; }
			set { _rtCode = value; }
		}
		private string _token = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Two required strings plus an optional OptType at tag 3. An OptType of 0 is not written, and
	/// the receiver reads 0 anyway because the field starts at the int default.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetAuthTokenC2S")]
	public class MsgSetAuthTokenC2S : global::ProtoBuf.IExtensible
	{
		private string _passport;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string passport
		{
			get { return _passport; }
			set { _passport = value; }
		}
		private string _token;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
        /// <summary>
        /// No explicit initializer is needed. The int default of 0 already equals DefaultValue(0),
        /// so an omitted tag 3 reads back as 0.
        /// </summary>
        private int _OptType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"OptType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
        public int OptType
        {
            get { return _OptType; }
            set { _OptType = value; }
        }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Uses the same passport at tag 1, but here OptType is required at tag 2, so it is always
	/// written. In MsgSetAuthTokenC2S it is optional at tag 3 instead. Tag numbers are scoped to
	/// each message, so both layouts are valid as long as each peer uses the same one.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResetAuthTokenS2C")]
	public class MsgResetAuthTokenS2C : global::ProtoBuf.IExtensible
	{
		private string _passport;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string passport
		{
			get { return _passport; }
			set { _passport = value; }
		}
		private int _OptType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OptType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int OptType
		{
			get { return _OptType; }
			set { _OptType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has exactly the same layout as MsgResetAuthTokenS2C: a required string at 1 and a required
	/// int at 2. The same bytes will therefore deserialize into either type, and the reader must
	/// already know which type to ask for.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelResetAuthTokenC2S")]
	public class MsgCancelResetAuthTokenC2S : global::ProtoBuf.IExtensible
	{
		private string _passport;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string passport
		{
			get { return _passport; }
			set { _passport = value; }
		}
		private int _OptType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OptType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int OptType
		{
			get { return _OptType; }
			set { _OptType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All three fields are required. DialogType starts at 1 and OptType has only NONE = 1, so
	/// neither enum has a member for 0. A new MsgDialogBox holds (DialogType)0 and (OptType)0,
	/// which are not named members, so assign dlType and opt before writing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgDialogBox")]
	public class MsgDialogBox : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Values are given explicitly, and each C# value equals its ProtoEnum Value. Keep both in
		/// step when adding a dialog kind.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"DialogType")]
		public enum DialogType
		{
			
			[global::ProtoBuf.ProtoEnum(Name = @"CONFIRM", Value = 1)]
			CONFIRM = 1,
			
			[global::ProtoBuf.ProtoEnum(Name = @"CONFIRM_CANCEL", Value = 2)]
			CONFIRM_CANCEL = 2,
			
			[global::ProtoBuf.ProtoEnum(Name = @"YES_NO", Value = 3)]
			YES_NO = 3,
		}
		
		/// <summary>
		/// This nested enum is a separate type from the int properties named OptType in the
		/// auth-token messages. Nothing here converts between them.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"OptType")]
		public enum OptType
		{
			
			[global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
			NONE = 1,
		}
		
		private string _content;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private MsgDialogBox.DialogType _dlType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"dlType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MsgDialogBox.DialogType dlType
		{
			get { return _dlType; }
			set { _dlType = value; }
		}
		private MsgDialogBox.OptType _opt;
		/// <summary>
		/// Required at tag 3 and encoded as a varint of the enum value, so NONE is sent as 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MsgDialogBox.OptType opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
    /// <summary>
    /// The key field is named passportName here rather than passport. The wire format is
    /// unaffected, since only tag 1 and the string type are written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryLockStatusC2S")]
    public class MsgQueryLockStatusC2S : global::ProtoBuf.IExtensible
    {
        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only passportName is required; status, RemainTime and logonLock are optional and each is
    /// skipped at its default. For example, a reply with status Unlock, RemainTime 0 and logonLock
    /// 0 encodes tag 1 alone. It still reads back identical, because every omitted field's
    /// DefaultValue equals the value the field starts with.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryLockStatusS2C")]
    public class MsgQueryLockStatusS2C : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Values run 0 to 3 in declaration order, and the first member, Unlock, is 0. The status
        /// field depends on that.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"LockStatus")]
        public enum LockStatus
        {

            [global::ProtoBuf.ProtoEnum(Name = @"Unlock", Value = 0)]
            Unlock,

            [global::ProtoBuf.ProtoEnum(Name = @"LockedWithoutSafeCode", Value = 1)]
            LockedWithoutSafeCode,

            [global::ProtoBuf.ProtoEnum(Name = @"LockedWithSafeCode", Value = 2)]
            LockedWithSafeCode,

            [global::ProtoBuf.ProtoEnum(Name = @"PassportNoExist", Value = 3)]
            PassportNoExist,
        }

        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private MsgQueryLockStatusS2C.LockStatus _status;
        /// <summary>
        /// DefaultValue(Unlock) is enum value 0, which is also what the uninitialised _status
        /// holds. Moving Unlock away from 0 would make an omitted status read back as a different
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgQueryLockStatusS2C.LockStatus.Unlock)]
        public MsgQueryLockStatusS2C.LockStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        private int _RemainTime;
        /// <summary>
        /// Optional and skipped when 0, so a sender cannot distinguish 0 from not sent. Nothing in
        /// this class gives the unit or the range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"RemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
        public int RemainTime
        {
            get { return _RemainTime; }
            set { _RemainTime = value; }
        }
        private int _logonLock;
        /// <summary>
        /// Declared as a plain int with default 0. Nothing here limits it to particular values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"logonLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
        public int logonLock
        {
            get { return _logonLock; }
            set { _logonLock = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request with one required string at tag 1, matching the tag-1 passportName in the lock
    /// replies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLockGameC2S")]
    public class MsgLockGameC2S : global::ProtoBuf.IExtensible
    {
        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply with a required passportName and rtCode, plus three optional fields: RemainTime,
    /// HasSafeCode and timeStamp. Each optional field is dropped when it holds 0 or false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLockGameS2C")]
    public class MsgLockGameS2C : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Values run 0 to 5 in declaration order. These numbers differ from
        /// MsgUnlockGameS2C.ReturnCode even where the names match, so a value from one must never
        /// be cast to the other.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ReturnCode")]
        public enum ReturnCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"LockOk", Value = 0)]
            LockOk,

            [global::ProtoBuf.ProtoEnum(Name = @"unverify", Value = 1)]
            unverify,

            [global::ProtoBuf.ProtoEnum(Name = @"frequently", Value = 2)]
            frequently,

            [global::ProtoBuf.ProtoEnum(Name = @"LockFail", Value = 3)]
            LockFail,

            [global::ProtoBuf.ProtoEnum(Name = @"NoExist", Value = 4)]
            NoExist,

            [global::ProtoBuf.ProtoEnum(Name = @"LockedAlready", Value = 5)]
            LockedAlready,
        }

        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private MsgLockGameS2C.ReturnCode _rtCode;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MsgLockGameS2C.ReturnCode rtCode
        {
            get { return _rtCode; }
            set { _rtCode = value; }
        }
        private int _RemainTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"RemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
        public int RemainTime
        {
            get { return _RemainTime; }
            set { _RemainTime = value; }
        }
        private bool _HasSafeCode;
        /// <summary>
        /// The bool goes on the wire as a varint 0 or 1. false equals the DefaultValue and is not
        /// written, so a reader sees false both when it was sent and when it was absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"HasSafeCode", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
        public bool HasSafeCode
        {
            get { return _HasSafeCode; }
            set { _HasSafeCode = value; }
        }
        private uint _timeStamp;
        /// <summary>
        /// The DefaultValue is cast to uint so its type matches the property. As a varint, any uint
        /// up to 4294967295 takes at most five bytes, and 0 is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)0)]
        public uint timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// passportName is required and safeCode is optional. An empty safeCode is not written, so the
    /// receiver cannot tell a safeCode of "" from one that was never set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUnlockGameC2S")]
    public class MsgUnlockGameC2S : global::ProtoBuf.IExtensible
    {
        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private string _safeCode = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"safeCode", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string safeCode
        {
            get { return _safeCode; }
            set { _safeCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to an unlock request, with a required passportName and rtCode and an optional
    /// timeStamp that is skipped at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUnlockGameS2C")]
    public class MsgUnlockGameS2C : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The numbering differs from MsgLockGameS2C.ReturnCode. unverify is 1 in both, but NoExist
        /// is 3 here and 4 there, and Frequently is 6 here while frequently is 2 there. Always use
        /// the enum that belongs to the message being read.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ReturnCode")]
        public enum ReturnCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"unlockOk", Value = 0)]
            unlockOk,

            [global::ProtoBuf.ProtoEnum(Name = @"unverify", Value = 1)]
            unverify,

            [global::ProtoBuf.ProtoEnum(Name = @"unlockFail", Value = 2)]
            unlockFail,

            [global::ProtoBuf.ProtoEnum(Name = @"NoExist", Value = 3)]
            NoExist,

            [global::ProtoBuf.ProtoEnum(Name = @"SafeCodeError", Value = 4)]
            SafeCodeError,

            [global::ProtoBuf.ProtoEnum(Name = @"NoLocked", Value = 5)]
            NoLocked,

            [global::ProtoBuf.ProtoEnum(Name = @"Frequently", Value = 6)]
            Frequently,

            [global::ProtoBuf.ProtoEnum(Name = @"UserCancel", Value = 7)]
            UserCancel,
        }

        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private MsgUnlockGameS2C.ReturnCode _rtCode;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MsgUnlockGameS2C.ReturnCode rtCode
        {
            get { return _rtCode; }
            set { _rtCode = value; }
        }
        private uint _timeStamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)0)]
        public uint timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	
	/// <summary>
	/// A single required long, always written, including 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTotalIntegral")]
	public class MsgTotalIntegral : global::ProtoBuf.IExtensible
	{
		private long _totalIntegral;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"totalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long totalIntegral
		{
			get { return _totalIntegral; }
			set { _totalIntegral = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// All three fields are required and written even at 0. Nothing in this class checks that
	/// totalIntegral is consistent with integral.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgIntegralChange")]
	public class MsgIntegralChange : global::ProtoBuf.IExtensible
	{
		private int _actionType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"actionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int actionType
		{
			get { return _actionType; }
			set { _actionType = value; }
		}
		private long _integral;
		/// <summary>
		/// As a TwosComplement long, a negative value is a ten-byte varint; for example, -5 costs
		/// ten bytes plus the tag. Positive values cost one byte per seven bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long integral
		{
			get { return _integral; }
			set { _integral = value; }
		}
		private long _totalIntegral;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"totalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long totalIntegral
		{
			get { return _totalIntegral; }
			set { _totalIntegral = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Paging request made of two required ints. Nothing here checks their range or decides whether
	/// pageIndex counts from 0 or 1, so that is left to whatever produces and consumes the message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralShopItemC2S")]
	public class MsgQueryIntegralShopItemC2S : global::ProtoBuf.IExtensible
	{
		private int _pageIndex;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}
		private int _countPerPage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"countPerPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int countPerPage
		{
			get { return _countPerPage; }
			set { _countPerPage = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One shop entry. Tags run 1, 2, then 4 to 11, and tag 3 has no property. A tag-3 field sent
	/// by a peer is kept in the extension object. Tags 1 to 7 are required; tags 8 to 11 are
	/// optional and skipped at 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntegralShopItem")]
	public class IntegralShopItem : global::ProtoBuf.IExtensible
	{
		private long _idItem;
		/// <summary>
		/// A long carried as a varint, so it can hold identifiers wider than 32 bits. It is always
		/// written because it is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long idItem
		{
			get { return _idItem; }
			set { _idItem = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _itemType;
		/// <summary>
		/// Sits at tag 4. Renumbering it to fill the gap at 3 would make older peers read it as the
		/// wrong field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int itemType
		{
			get { return _itemType; }
			set { _itemType = value; }
		}
		private int _integral;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int integral
		{
			get { return _integral; }
			set { _integral = value; }
		}
		private int _remainCount;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"remainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainCount
		{
			get { return _remainCount; }
			set { _remainCount = value; }
		}
		private int _persionalRemainCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"persionalRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int persionalRemainCount
		{
			get { return _persionalRemainCount; }
			set { _persionalRemainCount = value; }
		}
		/// <summary>
		/// The explicit default(int) initializer and DefaultValue(default(int)) are both 0. That
		/// equality is what makes an omitted tag 8 read back unchanged, and the same holds for tags
		/// 9 to 11 below.
		/// </summary>
		private int _resetType = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"resetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int resetType
		{
			get { return _resetType; }
			set { _resetType = value; }
		}
		private int _persionalResetType = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"persionalResetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int persionalResetType
		{
			get { return _persionalResetType; }
			set { _persionalResetType = value; }
		}
		private int _itemCount = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int itemCount
		{
			get { return _itemCount; }
			set { _itemCount = value; }
		}
		private int _persionalItemCount = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"persionalItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int persionalItemCount
		{
			get { return _persionalItemCount; }
			set { _persionalItemCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Paged reply carrying the requested pageIndex, the repeated items list and totalPage.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralShopItemS2C")]
	public class MsgQueryIntegralShopItemS2C : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is readonly and exposed through a getter only. protobuf-net therefore adds each
		/// decoded IntegralShopItem to this existing list instead of replacing it, so reading into
		/// an instance that already holds items adds to them. An empty list writes nothing, and the
		/// field has no IsRequired because it is repeated.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NetMsg.IntegralShopItem> _items = new global::System.Collections.Generic.List<NetMsg.IntegralShopItem>();
		/// <summary>
		/// Declared before pageIndex but tagged 2. protobuf-net orders fields by tag, so on the
		/// wire pageIndex (1) comes first, then each item (2), then totalPage (3). Declaration
		/// order in this class does not matter.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NetMsg.IntegralShopItem> items
		{
			get { return _items; }
		}
		private int _pageIndex;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}
		private int _totalPage;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"totalPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalPage
		{
			get { return _totalPage; }
			set { _totalPage = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
