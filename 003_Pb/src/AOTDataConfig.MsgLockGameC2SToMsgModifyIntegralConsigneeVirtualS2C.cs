/*
 * Converts several network messages to and from protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader: a lock-game request and reply, a login-chest reply, and real and
 * virtual consignee-modify requests and replies. Each message Write overload checks the object's
 * exact runtime type, writes each known field as a tag plus value (leaving some fields out when
 * they are null, zero or false), and ends by appending any stored unknown-field data. Each message
 * Read overload loops over field headers until ReadFieldHeader returns 0, and creates the target
 * only when a field arrives or at the end. A non-null argument is therefore filled in place, and
 * fields absent from the input keep the values they already had. Enum values are mapped through
 * explicit switches in both directions, and numbers or members outside the known set throw. Nested
 * consignee messages are framed with StartSubItem/EndSubItem and handed to the overload for their
 * own type.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Fills or creates a MsgLockGameC2S from the reader. Field 1 is the only known field. With a
	/// null argument and empty input, a fresh default instance is still returned, so callers never
	/// get null back.
	/// </summary>
	private static NetMsg.MsgLockGameC2S Read(NetMsg.MsgLockGameC2S valueFrom, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Each positive value is a field number, for example 1 from tag byte 0x0A (field 1,
		// wire type 2).
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				// The instance is created lazily, so a caller-supplied object is kept and only the
				// fields present in the input overwrite its members. NoteObject registers the new
				// instance with the reader before any data goes into it.
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameC2S msgLockGameC2S = new NetMsg.MsgLockGameC2S();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameC2S, source);
					valueFrom = msgLockGameC2S;
				}
				{
					string text = source.ReadString();
					// A null string from the reader leaves passportName as it was, so a repeated
					// field 1 simply takes the last non-null value.
					if (text != null)
					{
						valueFrom.passportName = text;
					}
					break;
				}
			// Unknown field numbers are not dropped: AppendExtensionData stores their raw bytes on
			// the instance, and Write later re-emits them through ProtoWriter.AppendExtensionData.
			default:
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameC2S msgLockGameC2S2 = new NetMsg.MsgLockGameC2S();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameC2S2, source);
					valueFrom = msgLockGameC2S2;
				}
				source.AppendExtensionData(valueFrom);
				break;
			}
		}
		// This covers input with no fields at all, so the method always returns an object.
		if (valueFrom == null)
		{
			NetMsg.MsgLockGameC2S msgLockGameC2S3 = new NetMsg.MsgLockGameC2S();
			ProtoBuf.ProtoReader.NoteObject(msgLockGameC2S3, source);
			valueFrom = msgLockGameC2S3;
		}
		return valueFrom;
	}

	/// <summary>
	/// Writes a MsgLockGameS2C as up to five fields plus extension data. passportName, RemainTime,
	/// HasSafeCode and timeStamp are left out when they are null, 0, false or 0, while rtCode is
	/// always written.
	/// </summary>
	private static void Write(NetMsg.MsgLockGameS2C valueFrom, ProtoBuf.ProtoWriter destination)
	{
		// Only the exact type is accepted. An instance of a derived class throws here, because its
		// extra members would have no field numbers in this layout.
		if (((object)valueFrom).GetType() != typeof(NetMsg.MsgLockGameS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgLockGameS2C), ((object)valueFrom).GetType());
		}
		string passportName = valueFrom.passportName;
		// With a null name the whole of field 1, tag included, is left out, and the reader then
		// leaves passportName unchanged.
		if (passportName != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, destination);
			ProtoBuf.ProtoWriter.WriteString(passportName, destination);
		}
		NetMsg.MsgLockGameS2C.ReturnCode rtCode = valueFrom.rtCode;
		// rtCode is written even for LockOk, so the receiver always sees field 2. For
		// example, NoExist goes out as tag byte 0x10 ((2 << 3) | 0) followed by the varint
		// 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, destination);
		NetMsg.MsgLockGameS2C.ReturnCode returnCode = rtCode;
		// Enum members are translated one by one to wire numbers (LockOk 0, unverify 1, frequently
		// 2, LockFail 3, NoExist 4, LockedAlready 5), so the numbers on the wire do not depend on
		// the enum's underlying values. The Read overloads below use the same table.
		switch (returnCode)
		{
		case NetMsg.MsgLockGameS2C.ReturnCode.LockOk:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			if (returnCode != NetMsg.MsgLockGameS2C.ReturnCode.unverify)
			{
				if (returnCode != NetMsg.MsgLockGameS2C.ReturnCode.frequently)
				{
					if (returnCode != NetMsg.MsgLockGameS2C.ReturnCode.LockFail)
					{
						if (returnCode != NetMsg.MsgLockGameS2C.ReturnCode.NoExist)
						{
							if (returnCode != NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready)
							{
								// A value outside the six members cannot be encoded, so it throws
								// rather than writing a number the reader would reject.
								ProtoBuf.ProtoWriter.ThrowEnumException(destination, rtCode);
								break;
							}
							ProtoBuf.ProtoWriter.WriteInt32(5, destination);
							break;
						}
						ProtoBuf.ProtoWriter.WriteInt32(4, destination);
						break;
					}
					ProtoBuf.ProtoWriter.WriteInt32(3, destination);
					break;
				}
				ProtoBuf.ProtoWriter.WriteInt32(2, destination);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
		int remainTime = valueFrom.RemainTime;
		// A RemainTime of 0 is not sent. Since the reader assigns RemainTime only when field 3 is
		// present, the receiver keeps its default, so 0 round-trips as long as the receiving
		// object starts out at 0.
		if (remainTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, destination);
			ProtoBuf.ProtoWriter.WriteInt32(remainTime, destination);
		}
		bool flag = valueFrom.HasSafeCode;
		// Only true goes on the wire, as tag 0x20 followed by the varint 1. False is expressed by
		// leaving field 4 out.
		if (flag)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, destination);
			ProtoBuf.ProtoWriter.WriteBoolean(flag, destination);
		}
		uint timeStamp = valueFrom.timeStamp;
		// timeStamp is written with WriteUInt32, so a large value such as 4000000000 stays
		// positive on the wire. Field 5 uses tag byte 0x28.
		if (timeStamp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, destination);
			ProtoBuf.ProtoWriter.WriteUInt32(timeStamp, destination);
		}
		// Extension data is appended after the known fields, so unknown fields read earlier are
		// passed on unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData(valueFrom, destination);
	}

	/// <summary>
	/// Reads a MsgLockGameS2C, creating it on the first field or at the end. Fields 1 through 5
	/// mirror the Write above, and any other field number goes to extension data.
	/// </summary>
	private static NetMsg.MsgLockGameS2C Read(NetMsg.MsgLockGameS2C valueFrom, ProtoBuf.ProtoReader source)
	{
		// rtCode is a local that survives across loop iterations. It starts at the enum's default
		// and is overwritten each time field 2 appears, then copied to the object.
		NetMsg.MsgLockGameS2C.ReturnCode rtCode = default(NetMsg.MsgLockGameS2C.ReturnCode);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameS2C msgLockGameS2C = new NetMsg.MsgLockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C, source);
					valueFrom = msgLockGameS2C;
				}
				{
					string text = source.ReadString();
					if (text != null)
					{
						valueFrom.passportName = text;
					}
					break;
				}
			case 2:
			{
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameS2C msgLockGameS2C2 = new NetMsg.MsgLockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C2, source);
					valueFrom = msgLockGameS2C2;
				}
				// The varint is read as a signed 32-bit number and mapped back through the same 0
				// to 5 table the writer uses. For example, 3 becomes LockFail, and 6 or -1 reaches
				// ThrowEnumException.
				int num2 = source.ReadInt32();
				switch (num2)
				{
				case 0:
					rtCode = NetMsg.MsgLockGameS2C.ReturnCode.LockOk;
					break;
				default:
					if (num2 != 1)
					{
						if (num2 != 2)
						{
							if (num2 != 3)
							{
								if (num2 != 4)
								{
									if (num2 != 5)
									{
										source.ThrowEnumException(typeof(NetMsg.MsgLockGameS2C.ReturnCode), num2);
									}
									else
									{
										rtCode = NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready;
									}
								}
								else
								{
									rtCode = NetMsg.MsgLockGameS2C.ReturnCode.NoExist;
								}
							}
							else
							{
								rtCode = NetMsg.MsgLockGameS2C.ReturnCode.LockFail;
							}
						}
						else
						{
							rtCode = NetMsg.MsgLockGameS2C.ReturnCode.frequently;
						}
					}
					else
					{
						rtCode = NetMsg.MsgLockGameS2C.ReturnCode.unverify;
					}
					break;
				}
				// The assignment happens only when field 2 is present, so with no field 2 the
				// object's rtCode keeps whatever it already held.
				valueFrom.rtCode = rtCode;
				break;
			}
			case 3:
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameS2C msgLockGameS2C3 = new NetMsg.MsgLockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C3, source);
					valueFrom = msgLockGameS2C3;
				}
				{
					// RemainTime takes the value as read, negatives included, and the last
					// occurrence wins if field 3 repeats.
					int num3 = source.ReadInt32();
					valueFrom.RemainTime = num3;
					break;
				}
			case 4:
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameS2C msgLockGameS2C4 = new NetMsg.MsgLockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C4, source);
					valueFrom = msgLockGameS2C4;
				}
				{
					// HasSafeCode is set only when field 4 arrives, so a missing field 4 leaves
					// the existing value untouched rather than forcing false.
					bool value = source.ReadBoolean();
					valueFrom.HasSafeCode = value;
					break;
				}
			case 5:
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameS2C msgLockGameS2C5 = new NetMsg.MsgLockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C5, source);
					valueFrom = msgLockGameS2C5;
				}
				{
					// The value is read as unsigned, matching the WriteUInt32 in the writer, so
					// values above int.MaxValue survive the round trip.
					uint num = source.ReadUInt32();
					valueFrom.timeStamp = num;
					break;
				}
			default:
				if (valueFrom == null)
				{
					NetMsg.MsgLockGameS2C msgLockGameS2C6 = new NetMsg.MsgLockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C6, source);
					valueFrom = msgLockGameS2C6;
				}
				source.AppendExtensionData(valueFrom);
				break;
			}
		}
		// Empty input still yields a new default MsgLockGameS2C here.
		if (valueFrom == null)
		{
			NetMsg.MsgLockGameS2C msgLockGameS2C7 = new NetMsg.MsgLockGameS2C();
			ProtoBuf.ProtoReader.NoteObject(msgLockGameS2C7, source);
			valueFrom = msgLockGameS2C7;
		}
		return valueFrom;
	}

	/// <summary>
	/// Writes a bare ReturnCode as field 1, using the same member-to-number table as the rtCode
	/// field of MsgLockGameS2C.
	/// </summary>
	private static void Write(NetMsg.MsgLockGameS2C.ReturnCode valueFrom, ProtoBuf.ProtoWriter destination)
	{
		// The tag is written before the value is checked, so an unknown member throws after the
		// header has already gone into the writer.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		switch (valueFrom)
		{
		case NetMsg.MsgLockGameS2C.ReturnCode.LockOk:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			if (valueFrom != NetMsg.MsgLockGameS2C.ReturnCode.unverify)
			{
				if (valueFrom != NetMsg.MsgLockGameS2C.ReturnCode.frequently)
				{
					if (valueFrom != NetMsg.MsgLockGameS2C.ReturnCode.LockFail)
					{
						if (valueFrom != NetMsg.MsgLockGameS2C.ReturnCode.NoExist)
						{
							if (valueFrom != NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready)
							{
								ProtoBuf.ProtoWriter.ThrowEnumException(destination, valueFrom);
								break;
							}
							ProtoBuf.ProtoWriter.WriteInt32(5, destination);
							break;
						}
						ProtoBuf.ProtoWriter.WriteInt32(4, destination);
						break;
					}
					ProtoBuf.ProtoWriter.WriteInt32(3, destination);
					break;
				}
				ProtoBuf.ProtoWriter.WriteInt32(2, destination);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
	}

	/// <summary>
	/// Reads a ReturnCode from the varint at the current position and ignores valueFrom. Reading
	/// the field header is left to the caller, and this method does not read it.
	/// </summary>
	private static NetMsg.MsgLockGameS2C.ReturnCode Read(NetMsg.MsgLockGameS2C.ReturnCode valueFrom, ProtoBuf.ProtoReader source)
	{
		NetMsg.MsgLockGameS2C.ReturnCode result = default(NetMsg.MsgLockGameS2C.ReturnCode);
		// A flat switch gives the same mapping as the nested ifs in the message reader: 0 LockOk
		// through 5 LockedAlready.
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
			result = NetMsg.MsgLockGameS2C.ReturnCode.LockOk;
			break;
		case 1:
			result = NetMsg.MsgLockGameS2C.ReturnCode.unverify;
			break;
		case 2:
			result = NetMsg.MsgLockGameS2C.ReturnCode.frequently;
			break;
		case 3:
			result = NetMsg.MsgLockGameS2C.ReturnCode.LockFail;
			break;
		case 4:
			result = NetMsg.MsgLockGameS2C.ReturnCode.NoExist;
			break;
		case 5:
			result = NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready;
			break;
		default:
			// Any other number throws. The default result stays unreturned unless the throw helper
			// were to return normally.
			source.ThrowEnumException(typeof(NetMsg.MsgLockGameS2C.ReturnCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes a MsgLoginChestS2C. returnValue, curIntegral and curSign are always written, even
	/// when zero, while chestType is left out when 0.
	/// </summary>
	private static void Write(NetMsg.MsgLoginChestS2C valueFrom, ProtoBuf.ProtoWriter destination)
	{
		if (((object)valueFrom).GetType() != typeof(NetMsg.MsgLoginChestS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgLoginChestS2C), ((object)valueFrom).GetType());
		}
		NetMsg.MsgLoginChestS2C.ErrCode returnValue = valueFrom.returnValue;
		// Field 1 always goes out as tag byte 0x08 followed by 0 or 1.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		NetMsg.MsgLoginChestS2C.ErrCode errCode = returnValue;
		switch (errCode)
		{
		case NetMsg.MsgLoginChestS2C.ErrCode.CHEST_ERROR:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			// CHEST_SUCCEED is sent as 1. Any value other than CHEST_ERROR or CHEST_SUCCEED throws instead of being
			// written.
			if (errCode != NetMsg.MsgLoginChestS2C.ErrCode.CHEST_SUCCEED)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(destination, returnValue);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
		// curIntegral is always sent as a 64-bit varint. WriteInt64 encodes a negative value as
		// ten bytes, so the field is kept even at 0 and a receiver always gets an explicit
		// balance.
		long curIntegral = valueFrom.curIntegral;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteInt64(curIntegral, destination);
		uint curSign = valueFrom.curSign;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, destination);
		ProtoBuf.ProtoWriter.WriteUInt32(curSign, destination);
		// A chestType of 0 is not sent, so the receiver's chestType is left unchanged rather than
		// set to 0.
		uint chestType = valueFrom.chestType;
		if (chestType != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, destination);
			ProtoBuf.ProtoWriter.WriteUInt32(chestType, destination);
		}
		// Any unknown fields kept from an earlier read are re-emitted after field 4.
		ProtoBuf.ProtoWriter.AppendExtensionData(valueFrom, destination);
	}

	/// <summary>
	/// Reads a MsgLoginChestS2C using the same lazy creation and in-place filling as the other
	/// readers. Fields 1 to 4 match the writer, and anything else goes to extension data.
	/// </summary>
	private static NetMsg.MsgLoginChestS2C Read(NetMsg.MsgLoginChestS2C valueFrom, ProtoBuf.ProtoReader source)
	{
		// This local holds the decoded enum across loop iterations and starts at the enum default.
		// It is only copied to the object when field 1 is present.
		NetMsg.MsgLoginChestS2C.ErrCode returnValue = default(NetMsg.MsgLoginChestS2C.ErrCode);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (valueFrom == null)
				{
					NetMsg.MsgLoginChestS2C msgLoginChestS2C = new NetMsg.MsgLoginChestS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLoginChestS2C, source);
					valueFrom = msgLoginChestS2C;
				}
				{
					int num2 = source.ReadInt32();
					switch (num2)
					{
					case 0:
						returnValue = NetMsg.MsgLoginChestS2C.ErrCode.CHEST_ERROR;
						break;
					default:
						if (num2 != 1)
						{
							source.ThrowEnumException(typeof(NetMsg.MsgLoginChestS2C.ErrCode), num2);
						}
						else
						{
							returnValue = NetMsg.MsgLoginChestS2C.ErrCode.CHEST_SUCCEED;
						}
						break;
					}
					// The decoded value is stored every time field 1 appears, so with duplicates
					// the last value wins.
					valueFrom.returnValue = returnValue;
					break;
				}
			case 2:
				if (valueFrom == null)
				{
					NetMsg.MsgLoginChestS2C msgLoginChestS2C2 = new NetMsg.MsgLoginChestS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLoginChestS2C2, source);
					valueFrom = msgLoginChestS2C2;
				}
				{
					// curIntegral is read as a signed 64-bit value, matching WriteInt64 in the
					// writer.
					long num3 = source.ReadInt64();
					valueFrom.curIntegral = num3;
					break;
				}
			case 3:
				if (valueFrom == null)
				{
					NetMsg.MsgLoginChestS2C msgLoginChestS2C3 = new NetMsg.MsgLoginChestS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLoginChestS2C3, source);
					valueFrom = msgLoginChestS2C3;
				}
				// curSign is read unsigned, matching the WriteUInt32 used for field 3.
				valueFrom.curSign = source.ReadUInt32();
				break;
			case 4:
				if (valueFrom == null)
				{
					NetMsg.MsgLoginChestS2C msgLoginChestS2C4 = new NetMsg.MsgLoginChestS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLoginChestS2C4, source);
					valueFrom = msgLoginChestS2C4;
				}
				// chestType is assigned only when field 4 is present. Since the writer leaves 0
				// out, a 0 on the sending side reaches the receiver as no change.
				valueFrom.chestType = source.ReadUInt32();
				break;
			default:
				if (valueFrom == null)
				{
					NetMsg.MsgLoginChestS2C msgLoginChestS2C5 = new NetMsg.MsgLoginChestS2C();
					ProtoBuf.ProtoReader.NoteObject(msgLoginChestS2C5, source);
					valueFrom = msgLoginChestS2C5;
				}
				source.AppendExtensionData(valueFrom);
				break;
			}
		}
		if (valueFrom == null)
		{
			NetMsg.MsgLoginChestS2C msgLoginChestS2C6 = new NetMsg.MsgLoginChestS2C();
			ProtoBuf.ProtoReader.NoteObject(msgLoginChestS2C6, source);
			valueFrom = msgLoginChestS2C6;
		}
		return valueFrom;
	}

	/// <summary>
	/// Writes a bare ErrCode as field 1 with the same 0/1 mapping as the message writer, and throws
	/// for any other member after the header is written.
	/// </summary>
	private static void Write(NetMsg.MsgLoginChestS2C.ErrCode valueFrom, ProtoBuf.ProtoWriter destination)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		switch (valueFrom)
		{
		case NetMsg.MsgLoginChestS2C.ErrCode.CHEST_ERROR:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			if (valueFrom != NetMsg.MsgLoginChestS2C.ErrCode.CHEST_SUCCEED)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(destination, valueFrom);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
	}

	/// <summary>
	/// valueFrom is ignored. Only 0 (CHEST_ERROR) and 1 (CHEST_SUCCEED) map to a result, and any other number
	/// throws.
	/// </summary>
	private static NetMsg.MsgLoginChestS2C.ErrCode Read(NetMsg.MsgLoginChestS2C.ErrCode valueFrom, ProtoBuf.ProtoReader source)
	{
		NetMsg.MsgLoginChestS2C.ErrCode result = default(NetMsg.MsgLoginChestS2C.ErrCode);
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
			result = NetMsg.MsgLoginChestS2C.ErrCode.CHEST_ERROR;
			break;
		case 1:
			result = NetMsg.MsgLoginChestS2C.ErrCode.CHEST_SUCCEED;
			break;
		default:
			source.ThrowEnumException(typeof(NetMsg.MsgLoginChestS2C.ErrCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes the request that carries a real-consignee record. Field 1 holds the nested
	/// IntegralConsigneeReal as a length-delimited sub-message, and the request is left empty when
	/// the record is null.
	/// </summary>
	private static void Write(NetMsg.MsgModifyIntegralConsigneeRealC2S valueFrom, ProtoBuf.ProtoWriter destination)
	{
		if (((object)valueFrom).GetType() != typeof(NetMsg.MsgModifyIntegralConsigneeRealC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgModifyIntegralConsigneeRealC2S), ((object)valueFrom).GetType());
		}
		// A null record leaves field 1 out entirely, so the receiver's consigneddInfo stays as it
		// was.
		NetMsg.IntegralConsigneeReal consigneddInfo = valueFrom.consigneddInfo;
		if (consigneddInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, destination);
			// StartSubItem and EndSubItem must be paired around the nested Write: the token from
			// StartSubItem is what EndSubItem needs to close the sub-message and set its length
			// prefix. Field 1 with wire type 2 gives tag byte 0x0A.
			ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, destination);
			Write(consigneddInfo, destination);
			ProtoBuf.ProtoWriter.EndSubItem(value, destination);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(valueFrom, destination);
	}

	/// <summary>
	/// Reads the real-consignee request. Field 1 is parsed as a nested sub-message into the
	/// existing consigneddInfo, if there is one.
	/// </summary>
	private static NetMsg.MsgModifyIntegralConsigneeRealC2S Read(NetMsg.MsgModifyIntegralConsigneeRealC2S valueFrom, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeRealC2S msgModifyIntegralConsigneeRealC2S = new NetMsg.MsgModifyIntegralConsigneeRealC2S();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealC2S, source);
					valueFrom = msgModifyIntegralConsigneeRealC2S;
				}
				{
					// Passing the current consigneddInfo into the nested Read means a repeated
					// field 1 merges into the same nested object instead of replacing it.
					NetMsg.IntegralConsigneeReal value = valueFrom.consigneddInfo;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					NetMsg.IntegralConsigneeReal integralConsigneeReal = Read(value, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					NetMsg.IntegralConsigneeReal integralConsigneeReal2 = integralConsigneeReal;
					// Assignment happens only for a non-null result, so a caller-supplied nested
					// object is kept. A fresh one is attached only if the nested reader creates
					// it.
					if (integralConsigneeReal2 != null)
					{
						valueFrom.consigneddInfo = integralConsigneeReal2;
					}
					break;
				}
			default:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeRealC2S msgModifyIntegralConsigneeRealC2S2 = new NetMsg.MsgModifyIntegralConsigneeRealC2S();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealC2S2, source);
					valueFrom = msgModifyIntegralConsigneeRealC2S2;
				}
				source.AppendExtensionData(valueFrom);
				break;
			}
		}
		if (valueFrom == null)
		{
			NetMsg.MsgModifyIntegralConsigneeRealC2S msgModifyIntegralConsigneeRealC2S3 = new NetMsg.MsgModifyIntegralConsigneeRealC2S();
			ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealC2S3, source);
			valueFrom = msgModifyIntegralConsigneeRealC2S3;
		}
		return valueFrom;
	}

	/// <summary>
	/// Writes the real-consignee reply: rtCode is always field 1 and the consignee record is field
	/// 2, left out when null. Unknown fields are appended last.
	/// </summary>
	private static void Write(NetMsg.MsgModifyIntegralConsigneeRealS2C valueFrom, ProtoBuf.ProtoWriter destination)
	{
		if (((object)valueFrom).GetType() != typeof(NetMsg.MsgModifyIntegralConsigneeRealS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgModifyIntegralConsigneeRealS2C), ((object)valueFrom).GetType());
		}
		// Members map to Success 0, Error 1, GoodsNoEnough 2 and NO_ACTIVITY 3. Any other value
		// throws after tag 0x08 has been written.
		NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode rtCode = valueFrom.rtCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode returnCode = rtCode;
		switch (returnCode)
		{
		case NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Success:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			if (returnCode != NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Error)
			{
				if (returnCode != NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough)
				{
					if (returnCode != NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.NO_ACTIVITY)
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(destination, rtCode);
						break;
					}
					ProtoBuf.ProtoWriter.WriteInt32(3, destination);
					break;
				}
				ProtoBuf.ProtoWriter.WriteInt32(2, destination);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
		// The nested record goes in field 2, so its tag byte is 0x12 rather than the 0x0A used by
		// the request message.
		NetMsg.IntegralConsigneeReal consigneddInfo = valueFrom.consigneddInfo;
		if (consigneddInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, destination);
			ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, destination);
			Write(consigneddInfo, destination);
			ProtoBuf.ProtoWriter.EndSubItem(value, destination);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(valueFrom, destination);
	}

	/// <summary>
	/// Reads the real-consignee reply. The rtCode local carries the decoded enum, field 2 merges
	/// into the existing nested record, and other fields go to extension data.
	/// </summary>
	private static NetMsg.MsgModifyIntegralConsigneeRealS2C Read(NetMsg.MsgModifyIntegralConsigneeRealS2C valueFrom, ProtoBuf.ProtoReader source)
	{
		// rtCode starts at the enum default and reaches the object only when field 1 is present.
		// The 0 to 3 mapping matches the writer, and other numbers throw.
		NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode rtCode = default(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeRealS2C msgModifyIntegralConsigneeRealS2C = new NetMsg.MsgModifyIntegralConsigneeRealS2C();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealS2C, source);
					valueFrom = msgModifyIntegralConsigneeRealS2C;
				}
				{
					int num2 = source.ReadInt32();
					switch (num2)
					{
					case 0:
						rtCode = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Success;
						break;
					default:
						if (num2 != 1)
						{
							if (num2 != 2)
							{
								if (num2 != 3)
								{
									source.ThrowEnumException(typeof(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), num2);
								}
								else
								{
									rtCode = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.NO_ACTIVITY;
								}
							}
							else
							{
								rtCode = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough;
							}
						}
						else
						{
							rtCode = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Error;
						}
						break;
					}
					valueFrom.rtCode = rtCode;
					break;
				}
			case 2:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeRealS2C msgModifyIntegralConsigneeRealS2C2 = new NetMsg.MsgModifyIntegralConsigneeRealS2C();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealS2C2, source);
					valueFrom = msgModifyIntegralConsigneeRealS2C2;
				}
				{
					// As in the request reader, the existing nested object is handed to the nested
					// Read, and the result is stored back only if non-null.
					NetMsg.IntegralConsigneeReal value = valueFrom.consigneddInfo;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					NetMsg.IntegralConsigneeReal integralConsigneeReal = Read(value, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					NetMsg.IntegralConsigneeReal integralConsigneeReal2 = integralConsigneeReal;
					if (integralConsigneeReal2 != null)
					{
						valueFrom.consigneddInfo = integralConsigneeReal2;
					}
					break;
				}
			default:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeRealS2C msgModifyIntegralConsigneeRealS2C3 = new NetMsg.MsgModifyIntegralConsigneeRealS2C();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealS2C3, source);
					valueFrom = msgModifyIntegralConsigneeRealS2C3;
				}
				source.AppendExtensionData(valueFrom);
				break;
			}
		}
		if (valueFrom == null)
		{
			NetMsg.MsgModifyIntegralConsigneeRealS2C msgModifyIntegralConsigneeRealS2C4 = new NetMsg.MsgModifyIntegralConsigneeRealS2C();
			ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeRealS2C4, source);
			valueFrom = msgModifyIntegralConsigneeRealS2C4;
		}
		return valueFrom;
	}

	/// <summary>
	/// Writes a bare returnCode of the real-consignee reply as field 1, using the same 0 to 3 table
	/// and throwing on any unlisted member.
	/// </summary>
	private static void Write(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode valueFrom, ProtoBuf.ProtoWriter destination)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		switch (valueFrom)
		{
		case NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Success:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			if (valueFrom != NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Error)
			{
				if (valueFrom != NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough)
				{
					if (valueFrom != NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.NO_ACTIVITY)
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(destination, valueFrom);
						break;
					}
					ProtoBuf.ProtoWriter.WriteInt32(3, destination);
					break;
				}
				ProtoBuf.ProtoWriter.WriteInt32(2, destination);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
	}

	/// <summary>
	/// Reads a bare returnCode from the varint at the current position. valueFrom is ignored, and 0
	/// to 3 map to Success, Error, GoodsNoEnough and NO_ACTIVITY.
	/// </summary>
	private static NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode Read(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode valueFrom, ProtoBuf.ProtoReader source)
	{
		NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode result = default(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode);
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
			result = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Success;
			break;
		case 1:
			result = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.Error;
			break;
		case 2:
			result = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.GoodsNoEnough;
			break;
		case 3:
			result = NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.NO_ACTIVITY;
			break;
		default:
			source.ThrowEnumException(typeof(NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), num);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes the virtual-consignee request. It has the same layout as the real one, but the nested
	/// record in field 1 is an IntegralConsigneeVirtual.
	/// </summary>
	private static void Write(NetMsg.MsgModifyIntegralConsigneeVirtualC2S valueFrom, ProtoBuf.ProtoWriter destination)
	{
		if (((object)valueFrom).GetType() != typeof(NetMsg.MsgModifyIntegralConsigneeVirtualC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgModifyIntegralConsigneeVirtualC2S), ((object)valueFrom).GetType());
		}
		// A null record means nothing but any extension data is written, so the output can be
		// empty.
		NetMsg.IntegralConsigneeVirtual consigneddInfo = valueFrom.consigneddInfo;
		if (consigneddInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, destination);
			ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, destination);
			Write(consigneddInfo, destination);
			ProtoBuf.ProtoWriter.EndSubItem(value, destination);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(valueFrom, destination);
	}

	/// <summary>
	/// Reads the virtual-consignee request, merging field 1 into the existing
	/// IntegralConsigneeVirtual when one is present, and keeping unknown fields as extension data.
	/// </summary>
	private static NetMsg.MsgModifyIntegralConsigneeVirtualC2S Read(NetMsg.MsgModifyIntegralConsigneeVirtualC2S valueFrom, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeVirtualC2S msgModifyIntegralConsigneeVirtualC2S = new NetMsg.MsgModifyIntegralConsigneeVirtualC2S();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeVirtualC2S, source);
					valueFrom = msgModifyIntegralConsigneeVirtualC2S;
				}
				{
					// The ReadFieldHeader loop inside the nested Read stops at the sub-item
					// boundary set by StartSubItem, and EndSubItem then checks that the sub-item
					// was fully consumed before the outer loop resumes.
					NetMsg.IntegralConsigneeVirtual value = valueFrom.consigneddInfo;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					NetMsg.IntegralConsigneeVirtual integralConsigneeVirtual = Read(value, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					NetMsg.IntegralConsigneeVirtual integralConsigneeVirtual2 = integralConsigneeVirtual;
					if (integralConsigneeVirtual2 != null)
					{
						valueFrom.consigneddInfo = integralConsigneeVirtual2;
					}
					break;
				}
			default:
				if (valueFrom == null)
				{
					NetMsg.MsgModifyIntegralConsigneeVirtualC2S msgModifyIntegralConsigneeVirtualC2S2 = new NetMsg.MsgModifyIntegralConsigneeVirtualC2S();
					ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeVirtualC2S2, source);
					valueFrom = msgModifyIntegralConsigneeVirtualC2S2;
				}
				source.AppendExtensionData(valueFrom);
				break;
			}
		}
		if (valueFrom == null)
		{
			NetMsg.MsgModifyIntegralConsigneeVirtualC2S msgModifyIntegralConsigneeVirtualC2S3 = new NetMsg.MsgModifyIntegralConsigneeVirtualC2S();
			ProtoBuf.ProtoReader.NoteObject(msgModifyIntegralConsigneeVirtualC2S3, source);
			valueFrom = msgModifyIntegralConsigneeVirtualC2S3;
		}
		return valueFrom;
	}

	/// <summary>
	/// Writes the virtual-consignee reply. rtCode is always field 1 with the same 0 to 3 mapping as
	/// the real reply, and the nested virtual record is field 2 when it is non-null.
	/// </summary>
	private static void Write(NetMsg.MsgModifyIntegralConsigneeVirtualS2C valueFrom, ProtoBuf.ProtoWriter destination)
	{
		if (((object)valueFrom).GetType() != typeof(NetMsg.MsgModifyIntegralConsigneeVirtualS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgModifyIntegralConsigneeVirtualS2C), ((object)valueFrom).GetType());
		}
		// Although this enum is a separate type from the real reply's enum, its members are
		// encoded with the same numbers: Success 0, Error 1, GoodsNoEnough 2, NO_ACTIVITY 3.
		NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode rtCode = valueFrom.rtCode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, destination);
		NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode returnCode = rtCode;
		switch (returnCode)
		{
		case NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.Success:
			ProtoBuf.ProtoWriter.WriteInt32(0, destination);
			break;
		default:
			if (returnCode != NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.Error)
			{
				if (returnCode != NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.GoodsNoEnough)
				{
					if (returnCode != NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.NO_ACTIVITY)
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(destination, rtCode);
						break;
					}
					ProtoBuf.ProtoWriter.WriteInt32(3, destination);
					break;
				}
				ProtoBuf.ProtoWriter.WriteInt32(2, destination);
				break;
			}
			ProtoBuf.ProtoWriter.WriteInt32(1, destination);
			break;
		}
		// A null record leaves out field 2, with tag byte 0x12, so a receiver decoding into an
		// existing object keeps its previous consigneddInfo.
		NetMsg.IntegralConsigneeVirtual consigneddInfo = valueFrom.consigneddInfo;
		if (consigneddInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, destination);
			ProtoBuf.SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, destination);
			Write(consigneddInfo, destination);
			ProtoBuf.ProtoWriter.EndSubItem(value, destination);
		}
		// Unknown fields captured when this reply was read are appended after fields 1 and 2.
		ProtoBuf.ProtoWriter.AppendExtensionData(valueFrom, destination);
	}
}
