/*
 * Protobuf-net message contracts for the integral feature. There are two consignee record shapes:
 * one holds a name, phone and address, and the other an account string with game type, region and
 * server numbers. Request and reply pairs add, modify and list those records, exchange an item for
 * a consignee, draw a lottery on a map, list map costs, and query role data that comes back as raw
 * bytes. Most replies carry a nested returnCode enum; the lottery reply instead holds its code in
 * a plain int. Every class implements IExtensible, so fields it has no member for are kept and
 * written out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace NetMsg
{
	/// <summary>
	/// A delivery address for real goods.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntegralConsigneeReal")]
	public class IntegralConsigneeReal : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Optional with DefaultValue(0): protobuf-net leaves id out of the stream when it is 0,
		/// and a reader that finds no field 1 keeps the 0 set here. TwosComplement means a plain
		/// varint, so a negative id costs ten bytes after its tag.
		/// </summary>
		private long _id = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The strings start as empty rather than null. An empty value matches DefaultValue("") and
		/// is skipped on write, so a peer cannot tell a blank name, phone or addr from one that was
		/// never sent.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _phone = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"phone", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string phone
		{
			get { return _phone; }
			set { _phone = value; }
		}
		private string _addr = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"addr", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string addr
		{
			get { return _addr; }
			set { _addr = value; }
		}
		/// <summary>
		/// Backing store for fields whose numbers this class has no member for.
		/// Extensible.GetExtensionObject creates it only when createIfMissing is true, so a message
		/// read without unknown fields keeps null here.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A game role that receives virtual goods.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntegralConsigneeVirtual")]
	public class IntegralConsigneeVirtual : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same rule as IntegralConsigneeReal.id: a 0 is not sent. Both record kinds use a long for
		/// id, the same width as MsgExchangeIntegralItemC2S.consigneeId.
		/// </summary>
		private long _id = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Starts empty and is skipped when empty, the same way name is in IntegralConsigneeReal.
		/// </summary>
		private string _passport_account = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"passport_account", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string passport_account
		{
			get { return _passport_account; }
			set { _passport_account = value; }
		}
		/// <summary>
		/// game_type, region_id and server_id are signed ints sent as plain varints. Each is
		/// dropped when 0, so 0 cannot be told apart from unset, and a negative value takes ten
		/// bytes.
		/// </summary>
		private int _game_type = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int game_type
		{
			get { return _game_type; }
			set { _game_type = value; }
		}
		private int _region_id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"region_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int region_id
		{
			get { return _region_id; }
			set { _region_id = value; }
		}
		private int _server_id = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int server_id
		{
			get { return _server_id; }
			set { _server_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Unlike the consignee records, both members here are IsRequired, so a map with cost 0 is
	/// still written as two fields. mapId has the same uint type as MsgIntegralLotteryC2S.mapId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntegralMapInfo")]
	public class IntegralMapInfo : global::ProtoBuf.IExtensible
	{
		private uint _mapId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		private uint _cost;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		/// <summary>
		/// Holds fields read from a stream that this class has no member for, so they are written
		/// back out on the next serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The consignee is optional with a null default. When unset, the request serializes to no
	/// fields at all; when set, it goes out as a length-prefixed nested message under field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddIntegralConsigneeRealC2S")]
	public class MsgAddIntegralConsigneeRealC2S : global::ProtoBuf.IExtensible
	{
		private NetMsg.IntegralConsigneeReal _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeReal consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddIntegralConsigneeRealS2C")]
	public class MsgAddIntegralConsigneeRealS2C : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Reply codes for adding an address record. success is 4 and exceedMaximum is 0, so a
		/// reply built without setting rtCode reports exceedMaximum. Compare against success, not
		/// against zero.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"returnCode")]
		public enum returnCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"exceedMaximum", Value = 0)]
			exceedMaximum = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"fullEmptyContent", Value = 1)]
			fullEmptyContent = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"phoneNumberError", Value = 2)]
			phoneNumberError = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"alreadyExist", Value = 3)]
			alreadyExist = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"success", Value = 4)]
			success = 4,
		}

		/// <summary>
		/// IsRequired, so protobuf-net writes it in every reply: success goes out as the two bytes
		/// 08 04 (field 1, varint, value 4).
		/// </summary>
		private NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode _rtCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode rtCode
		{
			get { return _rtCode; }
			set { _rtCode = value; }
		}
		/// <summary>
		/// The echoed record is optional, so a reply holding only rtCode decodes with this left
		/// null.
		/// </summary>
		private NetMsg.IntegralConsigneeReal _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeReal consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same shape as MsgAddIntegralConsigneeRealC2S, but field 1 holds an IntegralConsigneeVirtual.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddIntegralConsigneeVirtualC2S")]
	public class MsgAddIntegralConsigneeVirtualC2S : global::ProtoBuf.IExtensible
	{
		private NetMsg.IntegralConsigneeVirtual _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeVirtual consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same five codes and values as the address-record add reply, so success is again 4
	/// and a default rtCode reads as exceedMaximum.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddIntegralConsigneeVirtualS2C")]
	public class MsgAddIntegralConsigneeVirtualS2C : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name = @"returnCode")]
		public enum returnCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"exceedMaximum", Value = 0)]
			exceedMaximum = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"fullEmptyContent", Value = 1)]
			fullEmptyContent = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"phoneNumberError", Value = 2)]
			phoneNumberError = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"alreadyExist", Value = 3)]
			alreadyExist = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"success", Value = 4)]
			success = 4,
		}

		/// <summary>
		/// Required like the other add reply's rtCode; success is written as 08 04.
		/// </summary>
		private NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode _rtCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode rtCode
		{
			get { return _rtCode; }
			set { _rtCode = value; }
		}
		private NetMsg.IntegralConsigneeVirtual _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeVirtual consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same wire layout as the add request: field 1 holds an optional nested IntegralConsigneeReal.
	/// The bytes of an add and a modify request with the same record are identical, so only the
	/// message type tells them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgModifyIntegralConsigneeRealC2S")]
	public class MsgModifyIntegralConsigneeRealC2S : global::ProtoBuf.IExtensible
	{
		private NetMsg.IntegralConsigneeReal _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeReal consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgModifyIntegralConsigneeRealS2C")]
	public class MsgModifyIntegralConsigneeRealS2C : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Modify replies use a different code set from add replies. Here Success is 0, so a
		/// default rtCode reads as Success, while in MsgAddIntegralConsigneeRealS2C the value 0
		/// means exceedMaximum.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"returnCode")]
		public enum returnCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
			Success = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"Error", Value = 1)]
			Error = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"GoodsNoEnough", Value = 2)]
			GoodsNoEnough = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"NO_ACTIVITY", Value = 3)]
			NO_ACTIVITY = 3,
		}

		/// <summary>
		/// Required, so even Success is written, as 08 00.
		/// </summary>
		private NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode _rtCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode rtCode
		{
			get { return _rtCode; }
			set { _rtCode = value; }
		}
		private NetMsg.IntegralConsigneeReal _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeReal consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same layout as MsgModifyIntegralConsigneeRealC2S, with an IntegralConsigneeVirtual in field
	/// 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgModifyIntegralConsigneeVirtualC2S")]
	public class MsgModifyIntegralConsigneeVirtualC2S : global::ProtoBuf.IExtensible
	{
		private NetMsg.IntegralConsigneeVirtual _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeVirtual consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgModifyIntegralConsigneeVirtualS2C")]
	public class MsgModifyIntegralConsigneeVirtualS2C : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name = @"returnCode")]
		public enum returnCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
			Success = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"Error", Value = 1)]
			Error = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"GoodsNoEnough", Value = 2)]
			GoodsNoEnough = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"NO_ACTIVITY", Value = 3)]
			NO_ACTIVITY = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 0)]
			OK = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"HAS_EXCHANGED", Value = 1)]
			HAS_EXCHANGED = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"PARA_ERROR", Value = 2)]
			PARA_ERROR = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"DB_ERROR", Value = 3)]
			DB_ERROR = 3,
		}

		/// <summary>
		/// rtCode is required and consigneddInfo optional with a null default, as in
		/// MsgModifyIntegralConsigneeRealS2C.
		/// </summary>
		private NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode _rtCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode rtCode
		{
			get { return _rtCode; }
			set { _rtCode = value; }
		}
		private NetMsg.IntegralConsigneeVirtual _consigneddInfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public NetMsg.IntegralConsigneeVirtual consigneddInfo
		{
			get { return _consigneddInfo; }
			set { _consigneddInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All three members are IsRequired with no declared default, so each is written even when 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExchangeIntegralItemC2S")]
	public class MsgExchangeIntegralItemC2S : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A signed int sent as a plain varint, so a negative type takes ten bytes.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private long _itemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// A long like the id of both consignee record classes; a consigneeId of 0 is still sent
		/// because the field is required.
		/// </summary>
		private long _consigneeId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"consigneeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long consigneeId
		{
			get { return _consigneeId; }
			set { _consigneeId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// OK is 0, so a reply built without setting rtCode reads as OK; values 1 to 5 name the
	/// refusals.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExchangeIntegralItemS2C")]
	public class MsgExchangeIntegralItemS2C : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name = @"returnCode")]
		public enum returnCode
		{
			[global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 0)]
			OK = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_INTEGRAL", Value = 1)]
			NOT_ENOUGH_INTEGRAL = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_EXITS_SPECIAL_ITEM", Value = 2)]
			NOT_EXITS_SPECIAL_ITEM = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_SATISFIED_LIMIT", Value = 3)]
			NOT_SATISFIED_LIMIT = 3,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_SUFFICIENT_SUPPLY", Value = 4)]
			NOT_SUFFICIENT_SUPPLY = 4,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_IN_EXCHANGE_TIME", Value = 5)]
			NOT_IN_EXCHANGE_TIME = 5,
		}

		/// <summary>
		/// Required and written even for OK, as 08 00.
		/// </summary>
		private NetMsg.MsgExchangeIntegralItemS2C.returnCode _rtCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NetMsg.MsgExchangeIntegralItemS2C.returnCode rtCode
		{
			get { return _rtCode; }
			set { _rtCode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// mapId is a required uint, the same type as IntegralMapInfo.mapId in the map list reply.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgIntegralLotteryC2S")]
	public class MsgIntegralLotteryC2S : global::ProtoBuf.IExtensible
	{
		private uint _mapId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgIntegralLotteryS2C")]
	public class MsgIntegralLotteryS2C : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Names the values errorCode can hold. errorCode itself is a plain int, so compare it with
		/// (int)RET_CODE.INVALID_MAP, which is 3, or cast it the other way.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name = @"RET_CODE")]
		public enum RET_CODE
		{
			[global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 0)]
			OK = 0,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_INTEGRAL", Value = 1)]
			NOT_ENOUGH_INTEGRAL = 1,
			[global::ProtoBuf.ProtoEnum(Name = @"NOT_IN_EXCHANGE_TIME", Value = 2)]
			NOT_IN_EXCHANGE_TIME = 2,
			[global::ProtoBuf.ProtoEnum(Name = @"INVALID_MAP", Value = 3)]
			INVALID_MAP = 3,
		}

		/// <summary>
		/// Required int, written even when it is 0 (OK).
		/// </summary>
		private int _errorCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int errorCode
		{
			get { return _errorCode; }
			set { _errorCode = value; }
		}
		/// <summary>
		/// awardId and integral are optional with default 0. A reply that omits them reads both as
		/// 0, and a real 0 cannot be told from an absent field.
		/// </summary>
		private uint _awardId = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"awardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint awardId
		{
			get { return _awardId; }
			set { _awardId = value; }
		}
		private uint _integral = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint integral
		{
			get { return _integral; }
			set { _integral = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The list is created with the object and has only a getter, so protobuf-net adds decoded
	/// entries into it and it is never null. An empty list writes nothing, the same bytes as an
	/// absent field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralConsigneeReal")]
	public class MsgQueryIntegralConsigneeReal : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<NetMsg.IntegralConsigneeReal> _consigneddInfo = new global::System.Collections.Generic.List<NetMsg.IntegralConsigneeReal>();
		[global::ProtoBuf.ProtoMember(1, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NetMsg.IntegralConsigneeReal> consigneddInfo
		{
			get { return _consigneddInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same list rules as MsgQueryIntegralConsigneeReal, holding IntegralConsigneeVirtual entries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralConsigneeVirtual")]
	public class MsgQueryIntegralConsigneeVirtual : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<NetMsg.IntegralConsigneeVirtual> _consigneddInfo = new global::System.Collections.Generic.List<NetMsg.IntegralConsigneeVirtual>();
		[global::ProtoBuf.ProtoMember(1, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NetMsg.IntegralConsigneeVirtual> consigneddInfo
		{
			get { return _consigneddInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no members, so it serializes to zero bytes unless extension data was kept from an
	/// earlier read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralMapInfoC2S")]
	public class MsgQueryIntegralMapInfoC2S : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralMapInfoS2C")]
	public class MsgQueryIntegralMapInfoS2C : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each IntegralMapInfo is written as its own length-prefixed field-1 entry, so two maps
		/// give two field-1 entries in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NetMsg.IntegralMapInfo> _mapInfos = new global::System.Collections.Generic.List<NetMsg.IntegralMapInfo>();
		[global::ProtoBuf.ProtoMember(1, Name = @"mapInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NetMsg.IntegralMapInfo> mapInfos
		{
			get { return _mapInfos; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All three members are IsRequired. passAccount has no initializer, so it starts null, unlike
	/// the strings in the consignee records, which start empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryRoleInfoC2S")]
	public class MsgQueryRoleInfoC2S : global::ProtoBuf.IExtensible
	{
		private int _gameVersion;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"gameVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gameVersion
		{
			get { return _gameVersion; }
			set { _gameVersion = value; }
		}
		/// <summary>
		/// gameVersion and serverId are signed ints written as plain varints even when 0.
		/// </summary>
		private int _serverId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		private string _passAccount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"passAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string passAccount
		{
			get { return _passAccount; }
			set { _passAccount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The role list as text in the game's own encoding (gb2312).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryRoleInfoS2C")]
	public class MsgQueryRoleInfoS2C : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Optional bytes with a null default: null is left out of the stream, and a reply with no
		/// field 1 decodes with result still null.
		/// </summary>
		private byte[] _result = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public byte[] result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
