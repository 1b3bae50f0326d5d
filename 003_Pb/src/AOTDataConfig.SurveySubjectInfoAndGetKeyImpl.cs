/*
 * Reads NetMsg.SurveySubjectInfo messages from a protobuf-net ProtoReader and converts its SubType
 * enum to and from the wire integers 1 to 3, inside a TypeModel subclass. The message reader walks
 * field headers one at a time. It creates the target object only when needed and registers it with
 * NoteObject before filling it, so even a null input returns an object. The enum writer emits the
 * value as field 1 with varint wire type, while the enum reader consumes only a bare Int32.
 * GetKeyImpl maps a Type to its key in the knownTypes lookup.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// When obj is non-null, incoming fields overwrite its current values and all other values are
	/// kept; when obj is null, a new instance is built. The loop stops once ReadFieldHeader returns
	/// 0, which marks the end of the message.
	/// </summary>
	static NetMsg.SurveySubjectInfo Read(NetMsg.SurveySubjectInfo obj, ProtoBuf.ProtoReader source)
	{
		// Receives the mapped enum for field 3 only; it is stored into obj inside that case and
		// nowhere else.
		NetMsg.SurveySubjectInfo.SubType s_unType = default(NetMsg.SurveySubjectInfo.SubType);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					// Every case repeats this lazy creation, so whichever field arrives first
					// creates the instance, and NoteObject registers it with the reader before any
					// field data is written into it.
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj, source);
						obj = newObj;
					}
					long num3 = source.ReadInt64();
					obj.unSubjectId = num3;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj2 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj2, source);
						obj = newObj2;
					}
					uint num4 = source.ReadUInt32();
					obj.unRepositoryId = num4;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj3 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj3, source);
						obj = newObj3;
					}
					int num5 = source.ReadInt32();
					// Wire values 1, 2 and 3 map to SubType_Single, SubType_Mult and SubType_Judge; any other number
					// throws instead of storing an unmapped enum.
					switch (num5)
					{
						case 1:
							s_unType = NetMsg.SurveySubjectInfo.SubType.SubType_Single;
							break;
						case 2:
							s_unType = NetMsg.SurveySubjectInfo.SubType.SubType_Mult;
							break;
						case 3:
							s_unType = NetMsg.SurveySubjectInfo.SubType.SubType_Judge;
							break;
						default:
							source.ThrowEnumException(typeof(NetMsg.SurveySubjectInfo.SubType), num5);
							break;
					}
					obj.unType = s_unType;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj4 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj4, source);
						obj = newObj4;
					}
					string text = source.ReadString();
					// A null string leaves the existing strDesc unchanged, which matters when obj
					// arrived already filled; fields 5 to 10 follow the same rule.
					if (text != null)
					{
						obj.strDesc = text;
					}
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj5 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj5, source);
						obj = newObj5;
					}
					string text2 = source.ReadString();
					if (text2 != null)
					{
						obj.strPicPath = text2;
					}
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj6 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj6, source);
						obj = newObj6;
					}
					string text3 = source.ReadString();
					if (text3 != null)
					{
						obj.strOptADesc = text3;
					}
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj7 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj7, source);
						obj = newObj7;
					}
					string text4 = source.ReadString();
					if (text4 != null)
					{
						obj.strOptBDesc = text4;
					}
					break;
				}
				case 8:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj8 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj8, source);
						obj = newObj8;
					}
					string text5 = source.ReadString();
					if (text5 != null)
					{
						obj.strOptCDesc = text5;
					}
					break;
				}
				case 9:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj9 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj9, source);
						obj = newObj9;
					}
					string text6 = source.ReadString();
					if (text6 != null)
					{
						obj.strOptDDesc = text6;
					}
					break;
				}
				case 10:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj10 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj10, source);
						obj = newObj10;
					}
					string text7 = source.ReadString();
					if (text7 != null)
					{
						obj.strAnswer = text7;
					}
					break;
				}
				// Unrecognised field numbers, such as 11, are not discarded: AppendExtensionData
				// stores their raw data on obj.
				default:
				{
					if (obj == null)
					{
						NetMsg.SurveySubjectInfo newObj11 = new NetMsg.SurveySubjectInfo();
						ProtoBuf.ProtoReader.NoteObject(newObj11, source);
						obj = newObj11;
					}
					source.AppendExtensionData(obj);
					break;
				}
			}
		}
		// An empty message returns 0 from the first header read and never enters a case, so this
		// branch still returns a fresh, registered object instead of null.
		if (obj == null)
		{
			NetMsg.SurveySubjectInfo newObj12 = new NetMsg.SurveySubjectInfo();
			ProtoBuf.ProtoReader.NoteObject(newObj12, source);
			obj = newObj12;
		}
		return obj;
	}

	/// <summary>
	/// Writes a header for field 1 and then the member's number. For example, SubType_Mult becomes
	/// field 1 followed by varint 2. Any value outside the three named members raises an enum
	/// exception and nothing is written after the header.
	/// </summary>
	static void Write(NetMsg.SurveySubjectInfo.SubType obj, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (obj)
		{
			case NetMsg.SurveySubjectInfo.SubType.SubType_Single:
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			}
			case NetMsg.SurveySubjectInfo.SubType.SubType_Mult:
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			}
			case NetMsg.SurveySubjectInfo.SubType.SubType_Judge:
			{
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			}
			default:
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
			}
		}
	}

	/// <summary>
	/// Reads only the Int32 value and no field header, so the header must already have been
	/// consumed. The incoming obj is ignored, and the mapping from 1 to 3 is the same one used for
	/// field 3 above.
	/// </summary>
	static NetMsg.SurveySubjectInfo.SubType Read(NetMsg.SurveySubjectInfo.SubType obj, ProtoBuf.ProtoReader source)
	{
		NetMsg.SurveySubjectInfo.SubType result = default(NetMsg.SurveySubjectInfo.SubType);
		int num = source.ReadInt32();
		switch (num)
		{
			case 1:
				result = NetMsg.SurveySubjectInfo.SubType.SubType_Single;
				break;
			case 2:
				result = NetMsg.SurveySubjectInfo.SubType.SubType_Mult;
				break;
			case 3:
				result = NetMsg.SurveySubjectInfo.SubType.SubType_Judge;
				break;
			default:
				source.ThrowEnumException(typeof(NetMsg.SurveySubjectInfo.SubType), num);
				break;
		}
		return result;
	}

	/// <summary>
	/// Returns the key stored for type in knownTypes, or -1 when this model has no entry for that
	/// type.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		int result;
		if (knownTypes.TryGetValue(type, out result))
		{
			return result;
		}
		return -1;
	}
}
