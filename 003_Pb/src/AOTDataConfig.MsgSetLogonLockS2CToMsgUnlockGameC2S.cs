/*
 * Reads and writes a set of protobuf messages and their nested enums for this TypeModel, one
 * static Write and one Read overload per type, with each member tied to a fixed wire field number.
 * Each Read loops over field headers until the reader reports no more fields. It creates the
 * target object only when it is first needed and registers it with NoteObject, and it stores
 * unrecognised fields as extension data. Each Write rejects derived runtime types, often skips
 * default values, and finally re-emits any stored extension data so unknown fields survive a
 * read-then-write cycle. Nested ErrorMsg values are framed by StartSubItem/EndSubItem around a
 * call to the ErrorMsg overload of the same name.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Field 1 is the nested returnValue, field 2 the passport string and field 3 the int64
	/// timestamp; any other field number is kept as extension data. obj may be null on entry, in
	/// which case a new instance is built, or an existing instance into which fields are merged.
	/// </summary>
	private static global::NetMsg.MsgSetLogonLockS2C Read(global::NetMsg.MsgSetLogonLockS2C obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						// Every branch creates the object lazily, so a caller-supplied instance is
						// reused, and NoteObject registers a new instance with the reader before
						// any of its members are filled.
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSetLogonLockS2C(), reader);
						}
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSetLogonLockS2C(), reader);
						}
						obj.timestamp = reader.ReadInt64();
					}
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSetLogonLockS2C(), reader);
					}
					string text = reader.ReadString();
					// A null result from ReadString leaves the current passport value in place
					// instead of overwriting it.
					if (text != null)
					{
						obj.passport = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSetLogonLockS2C(), reader);
				}
				// Passing the current returnValue lets the nested read merge into an existing
				// ErrorMsg. The sub-item token bounds the length-delimited payload, so the nested
				// loop stops at its end rather than at the end of the outer message.
				global::NetMsg.ErrorMsg errorMsg = obj.returnValue;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::NetMsg.ErrorMsg errorMsg2 = AOTDataConfig.Read(errorMsg, reader);
				ProtoReader.EndSubItem(token, reader);
				// The member is replaced only when the nested read returned an object, so a null
				// result cannot clear an existing returnValue.
				if (errorMsg2 != null)
				{
					obj.returnValue = errorMsg2;
				}
			}
		}
		// A message with no fields still produces a fresh instance, so this method never returns
		// null.
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSetLogonLockS2C(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes the enum alone as varint field 1 with wire numbers 11 to 14; for example FREQUENTLY
	/// becomes 14. A value outside the four listed ones throws, but only after the field header has
	/// been written.
	/// </summary>
	private static void Write(global::NetMsg.MsgSetLogonLockS2C.ErrCode value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (value == global::NetMsg.MsgSetLogonLockS2C.ErrCode.NOT_BIND)
		{
			ProtoWriter.WriteInt32(11, writer);
			return;
		}
		if (value == global::NetMsg.MsgSetLogonLockS2C.ErrCode.INVALID)
		{
			ProtoWriter.WriteInt32(12, writer);
			return;
		}
		if (value == global::NetMsg.MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY)
		{
			ProtoWriter.WriteInt32(13, writer);
			return;
		}
		if (value == global::NetMsg.MsgSetLogonLockS2C.ErrCode.FREQUENTLY)
		{
			ProtoWriter.WriteInt32(14, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, value);
	}

	/// <summary>
	/// The result comes only from the wire number. For example, 12 yields INVALID, while 10 or 15
	/// reach ThrowEnumException.
	/// </summary>
	private static global::NetMsg.MsgSetLogonLockS2C.ErrCode Read(global::NetMsg.MsgSetLogonLockS2C.ErrCode value, global::ProtoBuf.ProtoReader reader)
	{
		global::NetMsg.MsgSetLogonLockS2C.ErrCode result = default(global::NetMsg.MsgSetLogonLockS2C.ErrCode);
		int num = reader.ReadInt32();
		if (num == 11)
		{
			result = global::NetMsg.MsgSetLogonLockS2C.ErrCode.NOT_BIND;
		}
		else if (num == 12)
		{
			result = global::NetMsg.MsgSetLogonLockS2C.ErrCode.INVALID;
		}
		else if (num == 13)
		{
			result = global::NetMsg.MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY;
		}
		else if (num == 14)
		{
			result = global::NetMsg.MsgSetLogonLockS2C.ErrCode.FREQUENTLY;
		}
		else
		{
			reader.ThrowEnumException(typeof(global::NetMsg.MsgSetLogonLockS2C.ErrCode), num);
		}
		return result;
	}

	/// <summary>
	/// The exact-type check makes a derived instance throw, because this writer emits only the
	/// declared members. Here unTaskId goes out even when it is zero, unlike the uint fields of the
	/// task messages, which are skipped at zero.
	/// </summary>
	private static void Write(global::NetMsg.MsgShareTaskSubmitS2C obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgShareTaskSubmitS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgShareTaskSubmitS2C), type);
		}
		long unTaskId = obj.unTaskId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(unTaskId, writer);
		// Re-emits fields that an earlier Read stored as extension data, so they are not lost when
		// the message is forwarded or re-sent.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Only field 1 is known, and it is read as int64; when field 1 repeats, the last occurrence
	/// wins because each read overwrites unTaskId.
	/// </summary>
	private static global::NetMsg.MsgShareTaskSubmitS2C Read(global::NetMsg.MsgShareTaskSubmitS2C obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgShareTaskSubmitS2C(), reader);
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgShareTaskSubmitS2C(), reader);
				}
				obj.unTaskId = reader.ReadInt64();
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgShareTaskSubmitS2C(), reader);
		}
		return obj;
	}

	/// <summary>
	/// idtask and data are each omitted when zero. For example, idtask 0 with data 5 writes only
	/// field 2, and the reader then keeps whatever idtask the target object already holds.
	/// </summary>
	private static void Write(global::NetMsg.MsgStartTaskC2S obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgStartTaskC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgStartTaskC2S), type);
		}
		uint idtask = obj.idtask;
		if (idtask != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idtask, writer);
		}
		uint data = obj.data;
		if (data != 0u)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(data, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 goes to idtask and field 2 to data, both as uint32; other field numbers are kept as
	/// extension data.
	/// </summary>
	private static global::NetMsg.MsgStartTaskC2S Read(global::NetMsg.MsgStartTaskC2S obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskC2S(), reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskC2S(), reader);
					}
					obj.data = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskC2S(), reader);
				}
				obj.idtask = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskC2S(), reader);
		}
		return obj;
	}

	/// <summary>
	/// idtask is skipped at zero. err is written as length-delimited field 2 only when it is
	/// non-null, with the length prefix reserved by StartSubItem and completed by EndSubItem after
	/// the nested Write.
	/// </summary>
	private static void Write(global::NetMsg.MsgStartTaskS2C obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgStartTaskS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgStartTaskS2C), type);
		}
		uint idtask = obj.idtask;
		if (idtask != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idtask, writer);
		}
		global::NetMsg.ErrorMsg err = obj.err;
		if (err != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(err, writer);
			AOTDataConfig.Write(err, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the writer. Field 2 is merged into the existing err through a bounded sub-item read,
	/// and a null nested result keeps the current err.
	/// </summary>
	private static global::NetMsg.MsgStartTaskS2C Read(global::NetMsg.MsgStartTaskS2C obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskS2C(), reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskS2C(), reader);
					}
					global::NetMsg.ErrorMsg errorMsg = obj.err;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::NetMsg.ErrorMsg errorMsg2 = AOTDataConfig.Read(errorMsg, reader);
					ProtoReader.EndSubItem(token, reader);
					if (errorMsg2 != null)
					{
						obj.err = errorMsg2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskS2C(), reader);
				}
				obj.idtask = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgStartTaskS2C(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Standalone writer for this ErrCode as field 1, with wire numbers 11 to 13; for example
	/// EXPIRED becomes 12. Any other value throws after the header is written.
	/// </summary>
	private static void Write(global::NetMsg.MsgStartTaskS2C.ErrCode value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (value == global::NetMsg.MsgStartTaskS2C.ErrCode.NOT_FOUND)
		{
			ProtoWriter.WriteInt32(11, writer);
			return;
		}
		if (value == global::NetMsg.MsgStartTaskS2C.ErrCode.EXPIRED)
		{
			ProtoWriter.WriteInt32(12, writer);
			return;
		}
		if (value == global::NetMsg.MsgStartTaskS2C.ErrCode.FINISHED)
		{
			ProtoWriter.WriteInt32(13, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, value);
	}

	/// <summary>
	/// Maps 11, 12 and 13 back to NOT_FOUND, EXPIRED and FINISHED; any other number goes to
	/// ThrowEnumException.
	/// </summary>
	private static global::NetMsg.MsgStartTaskS2C.ErrCode Read(global::NetMsg.MsgStartTaskS2C.ErrCode value, global::ProtoBuf.ProtoReader reader)
	{
		global::NetMsg.MsgStartTaskS2C.ErrCode result = default(global::NetMsg.MsgStartTaskS2C.ErrCode);
		int num = reader.ReadInt32();
		if (num == 11)
		{
			result = global::NetMsg.MsgStartTaskS2C.ErrCode.NOT_FOUND;
		}
		else if (num == 12)
		{
			result = global::NetMsg.MsgStartTaskS2C.ErrCode.EXPIRED;
		}
		else if (num == 13)
		{
			result = global::NetMsg.MsgStartTaskS2C.ErrCode.FINISHED;
		}
		else
		{
			reader.ThrowEnumException(typeof(global::NetMsg.MsgStartTaskS2C.ErrCode), num);
		}
		return result;
	}

	/// <summary>
	/// Both fields are written unconditionally, so zero values still appear on the wire. uStep uses
	/// plain int32 varint encoding, which under the protobuf standard spends ten bytes on a
	/// negative number.
	/// </summary>
	private static void Write(global::NetMsg.MsgSurveyStepC2S obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgSurveyStepC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgSurveyStepC2S), type);
		}
		long unTaskId = obj.unTaskId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(unTaskId, writer);
		int uStep = obj.uStep;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(uStep, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 is read as int64 into unTaskId and field 2 as int32 into uStep, matching the
	/// encodings the writer uses.
	/// </summary>
	private static global::NetMsg.MsgSurveyStepC2S Read(global::NetMsg.MsgSurveyStepC2S obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSurveyStepC2S(), reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSurveyStepC2S(), reader);
					}
					obj.uStep = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSurveyStepC2S(), reader);
				}
				obj.unTaskId = reader.ReadInt64();
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSurveyStepC2S(), reader);
		}
		return obj;
	}

	/// <summary>
	/// A device string is skipped when it is null or empty, so neither case produces a field. The
	/// reader then leaves that member at whatever the target object holds.
	/// </summary>
	private static void Write(global::NetMsg.MsgSynDeviceInfo obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgSynDeviceInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgSynDeviceInfo), type);
		}
		string deviceModel = obj.deviceModel;
		if (deviceModel != null && deviceModel != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(deviceModel, writer);
		}
		string deviceOS = obj.deviceOS;
		if (deviceOS != null && deviceOS != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(deviceOS, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 fills deviceModel and field 2 fills deviceOS; either one is assigned only when
	/// ReadString returns a non-null value.
	/// </summary>
	private static global::NetMsg.MsgSynDeviceInfo Read(global::NetMsg.MsgSynDeviceInfo obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSynDeviceInfo(), reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSynDeviceInfo(), reader);
					}
					string text = reader.ReadString();
					if (text != null)
					{
						obj.deviceOS = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSynDeviceInfo(), reader);
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.deviceModel = text;
				}
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgSynDeviceInfo(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes up to seven fields, and each one is left out when it is at its zero or NOT_START
	/// value. For example, idtask 7 with state FINISHED and all other members zero emits only field
	/// 1 = 7 and field 6 = 2.
	/// </summary>
	private static void Write(global::NetMsg.MsgTaskInfo obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgTaskInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgTaskInfo), type);
		}
		uint idtask = obj.idtask;
		if (idtask != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(idtask, writer);
		}
		uint tasktype = obj.tasktype;
		if (tasktype != 0u)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(tasktype, writer);
		}
		uint begintime = obj.begintime;
		if (begintime != 0u)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(begintime, writer);
		}
		uint endtime = obj.endtime;
		if (endtime != 0u)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(endtime, writer);
		}
		uint data = obj.data;
		if (data != 0u)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(data, writer);
		}
		// NOT_START is the default state and is not written; the inner NOT_START branch is therefore never
		// reached from this path.
		global::NetMsg.MsgTaskInfo.State state = obj.state;
		if (state != global::NetMsg.MsgTaskInfo.State.NOT_START)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			// States map to wire numbers 0 to 4 in declaration order: NOT_START 0, STARTED 1, FINISHED 2,
			// AWARDED 3, EXPIRED 4. An unlisted value throws after the field header is already
			// written.
			global::NetMsg.MsgTaskInfo.State state2 = state;
			if (state2 == global::NetMsg.MsgTaskInfo.State.NOT_START)
			{
				ProtoWriter.WriteInt32(0, writer);
			}
			else if (state2 == global::NetMsg.MsgTaskInfo.State.STARTED)
			{
				ProtoWriter.WriteInt32(1, writer);
			}
			else if (state2 == global::NetMsg.MsgTaskInfo.State.FINISHED)
			{
				ProtoWriter.WriteInt32(2, writer);
			}
			else if (state2 == global::NetMsg.MsgTaskInfo.State.AWARDED)
			{
				ProtoWriter.WriteInt32(3, writer);
			}
			else if (state2 == global::NetMsg.MsgTaskInfo.State.EXPIRED)
			{
				ProtoWriter.WriteInt32(4, writer);
			}
			else
			{
				ProtoWriter.ThrowEnumException(writer, state2);
			}
		}
		// step is field 7; its position after state matches the ascending field order used
		// throughout this writer.
		uint step = obj.step;
		if (step != 0u)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(step, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The reader accepts fields in any order, and for a repeated field number the last occurrence
	/// wins. Field 6 is decoded inline with the same 0 to 4 table that the standalone State reader
	/// uses.
	/// </summary>
	private static global::NetMsg.MsgTaskInfo Read(global::NetMsg.MsgTaskInfo obj, global::ProtoBuf.ProtoReader reader)
	{
		// The state local is declared once outside the loop and is reassigned on each field 6
		// before being copied into obj.state.
		global::NetMsg.MsgTaskInfo.State state = default(global::NetMsg.MsgTaskInfo.State);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (obj == null)
										{
											global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
										}
										reader.AppendExtensionData(obj);
									}
									else
									{
										if (obj == null)
										{
											global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
										}
										obj.step = reader.ReadUInt32();
									}
								}
								else
								{
									if (obj == null)
									{
										global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
									}
									// Wire numbers 0 to 4 map in order to NOT_START, STARTED,
									// FINISHED, AWARDED and EXPIRED; for example 3 becomes
									// AWARDED.
									int num = reader.ReadInt32();
									if (num == 0)
									{
										state = global::NetMsg.MsgTaskInfo.State.NOT_START;
									}
									else if (num == 1)
									{
										state = global::NetMsg.MsgTaskInfo.State.STARTED;
									}
									else if (num == 2)
									{
										state = global::NetMsg.MsgTaskInfo.State.FINISHED;
									}
									else if (num == 3)
									{
										state = global::NetMsg.MsgTaskInfo.State.AWARDED;
									}
									else if (num == 4)
									{
										state = global::NetMsg.MsgTaskInfo.State.EXPIRED;
									}
									else
									{
										// An unknown number such as 5 goes to ThrowEnumException,
										// so obj.state is not assigned on that path.
										reader.ThrowEnumException(typeof(global::NetMsg.MsgTaskInfo.State), num);
									}
									obj.state = state;
								}
							}
							else
							{
								if (obj == null)
								{
									global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
								}
								obj.data = reader.ReadUInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
							}
							obj.endtime = reader.ReadUInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
						}
						obj.begintime = reader.ReadUInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
					}
					obj.tasktype = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
				}
				obj.idtask = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTaskInfo(), reader);
		}
		return obj;
	}

	/// <summary>
	/// Unlike field 6 of MsgTaskInfo, this standalone writer always emits the header and value,
	/// including 0 for NOT_START.
	/// </summary>
	private static void Write(global::NetMsg.MsgTaskInfo.State value, global::ProtoBuf.ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (value == global::NetMsg.MsgTaskInfo.State.NOT_START)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (value == global::NetMsg.MsgTaskInfo.State.STARTED)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (value == global::NetMsg.MsgTaskInfo.State.FINISHED)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (value == global::NetMsg.MsgTaskInfo.State.AWARDED)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (value == global::NetMsg.MsgTaskInfo.State.EXPIRED)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, value);
	}

	/// <summary>
	/// Inverse of the writer above: numbers 0 to 4 become the five states, and any other number
	/// goes to ThrowEnumException.
	/// </summary>
	private static global::NetMsg.MsgTaskInfo.State Read(global::NetMsg.MsgTaskInfo.State value, global::ProtoBuf.ProtoReader reader)
	{
		global::NetMsg.MsgTaskInfo.State result = default(global::NetMsg.MsgTaskInfo.State);
		int num = reader.ReadInt32();
		if (num == 0)
		{
			result = global::NetMsg.MsgTaskInfo.State.NOT_START;
		}
		else if (num == 1)
		{
			result = global::NetMsg.MsgTaskInfo.State.STARTED;
		}
		else if (num == 2)
		{
			result = global::NetMsg.MsgTaskInfo.State.FINISHED;
		}
		else if (num == 3)
		{
			result = global::NetMsg.MsgTaskInfo.State.AWARDED;
		}
		else if (num == 4)
		{
			result = global::NetMsg.MsgTaskInfo.State.EXPIRED;
		}
		else
		{
			reader.ThrowEnumException(typeof(global::NetMsg.MsgTaskInfo.State), num);
		}
		return result;
	}

	/// <summary>
	/// totalIntegral is always written as field 1, even when it is zero, so the reader always sees
	/// the field.
	/// </summary>
	private static void Write(global::NetMsg.MsgTotalIntegral obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgTotalIntegral))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgTotalIntegral), type);
		}
		long totalIntegral = obj.totalIntegral;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(totalIntegral, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 is read as int64 into totalIntegral; any other field number is stored as extension
	/// data.
	/// </summary>
	private static global::NetMsg.MsgTotalIntegral Read(global::NetMsg.MsgTotalIntegral obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTotalIntegral(), reader);
				}
				reader.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTotalIntegral(), reader);
				}
				obj.totalIntegral = reader.ReadInt64();
			}
		}
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgTotalIntegral(), reader);
		}
		return obj;
	}

	/// <summary>
	/// passportName is written whenever it is non-null, so an empty name still emits a zero-length
	/// field 1. safeCode, by contrast, is skipped when it is empty.
	/// </summary>
	private static void Write(global::NetMsg.MsgUnlockGameC2S obj, global::ProtoBuf.ProtoWriter writer)
	{
		Type type = obj.GetType();
		if (type != typeof(global::NetMsg.MsgUnlockGameC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgUnlockGameC2S), type);
		}
		string passportName = obj.passportName;
		if (passportName != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(passportName, writer);
		}
		string safeCode = obj.safeCode;
		if (safeCode != null && safeCode != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(safeCode, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 fills passportName and field 2 fills safeCode, each only when a non-null string is
	/// read; unknown fields are kept as extension data.
	/// </summary>
	private static global::NetMsg.MsgUnlockGameC2S Read(global::NetMsg.MsgUnlockGameC2S obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgUnlockGameC2S(), reader);
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgUnlockGameC2S(), reader);
					}
					string text = reader.ReadString();
					if (text != null)
					{
						obj.safeCode = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgUnlockGameC2S(), reader);
				}
				string text = reader.ReadString();
				if (text != null)
				{
					obj.passportName = text;
				}
			}
		}
		// As in the other readers, an empty payload still yields a new, registered instance rather
		// than null.
		if (obj == null)
		{
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::NetMsg.MsgUnlockGameC2S(), reader);
		}
		return obj;
	}
}
