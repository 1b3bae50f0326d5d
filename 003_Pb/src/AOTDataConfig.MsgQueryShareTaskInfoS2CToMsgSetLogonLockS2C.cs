/*
 * Converts a set of network messages to and from the protobuf wire format, using protobuf-net's
 * ProtoWriter and ProtoReader inside the AOTDataConfig type model. Each message type has a static
 * Write that emits its known fields in field-number order, and a static Read that loops over field
 * headers until the reader returns 0. That Read fills an instance it creates on the first field it
 * sees. Nested messages and list items are passed to the matching Write or Read overload between
 * StartSubItem and EndSubItem, and the static type of the argument selects which serializer runs.
 * Field numbers that a Read does not know are stored as extension data, and Write emits them again
 * after the known fields. The ErrCode overloads map integers to named members and throw on any
 * other value.
 */
using ProtoBuf.Meta;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class AOTDataConfig : TypeModel {
  /// <summary>
  /// Only the five listed codes are accepted; any other integer on the wire makes the reader throw.
  /// This set includes NO_SHARE_TYPE, which the survey ErrCode below does not have.
  /// </summary>
  static NetMsg.MsgQueryShareTaskInfoS2C.ErrCode Read(NetMsg.MsgQueryShareTaskInfoS2C.ErrCode obj, ProtoReader reader) {
    NetMsg.MsgQueryShareTaskInfoS2C.ErrCode result = default(NetMsg.MsgQueryShareTaskInfoS2C.ErrCode);
    // One varint is read as an Int32, and the switch matches it against each member's numeric
    // value. A matching value replaces the default held in result.
    int value = reader.ReadInt32();
    switch (value) {
      default:
        reader.ThrowEnumException(typeof(NetMsg.MsgQueryShareTaskInfoS2C.ErrCode), value);
        break;
      case (int)NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NOT_FOUND:
        result = NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NOT_FOUND;
        break;
      case (int)NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.FINISHED:
        result = NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.FINISHED;
        break;
      case (int)NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.EXPIRED:
        result = NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.EXPIRED;
        break;
      case (int)NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NOT_SUBTASK:
        result = NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NOT_SUBTASK;
        break;
      case (int)NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE:
        result = NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE;
        break;
    }
    return result;
  }

  static void Write(NetMsg.MsgQuerySurveySubjectC2S obj, ProtoWriter writer) {
    // Any subclass of MsgQuerySurveySubjectC2S makes ThrowUnexpectedSubtype fire, so a derived
    // instance is never written as this type. Every other Write in this class starts with the same
    // exact-type check.
    if (obj.GetType() != typeof(NetMsg.MsgQuerySurveySubjectC2S)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgQuerySurveySubjectC2S), obj.GetType());
    long val0 = default(long);
    val0 = obj.unTaskId;
    // unTaskId is written even when it is 0, unlike the integer fields that are skipped at their
    // default. For example, with unTaskId = 42 the output starts with tag byte 0x08 (field 1,
    // varint) followed by 0x2A.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(val0, writer);
    // Extension data that an earlier Read captured is appended after the known fields. A message
    // therefore keeps fields this model has no member for when it is read and then written again.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// obj is either an existing instance to merge into or null. The loop ends when ReadFieldHeader
  /// returns 0, which happens at the end of the message or of the enclosing sub-item.
  /// </summary>
  static NetMsg.MsgQuerySurveySubjectC2S Read(NetMsg.MsgQuerySurveySubjectC2S obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          // The instance is created only when a field actually arrives, and it is registered with
          // the reader through NoteObject before any member is set. Every case arm repeats this
          // step because any field may come first.
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          long val0 = default(long);
          val0 = reader.ReadInt64();
          obj.unTaskId = val0;
          continue;
        }
        // Any other field number is not discarded. AppendExtensionData stores the field on obj so
        // that Write can emit it again.
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    // A message with no fields at all still produces a non-null instance, so callers never receive
    // null from this Read.
    if (obj == null) {
      obj = new NetMsg.MsgQuerySurveySubjectC2S();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgQuerySurveySubjectS2C obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgQuerySurveySubjectS2C)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgQuerySurveySubjectS2C), obj.GetType());
    long val0 = default(long);
    val0 = obj.unTaskId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(val0, writer);
    NetMsg.ErrorMsg val1 = default(NetMsg.ErrorMsg);
    val1 = obj.err;
    // err is optional, and null writes nothing. Otherwise it is written as length-delimited field
    // 2, and the nested ErrorMsg Write runs between StartSubItem and EndSubItem, which supply the
    // length prefix.
    if (val1 != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      SubItemToken token2 = ProtoWriter.StartSubItem(val1, writer);
      Write(val1, writer);
      ProtoWriter.EndSubItem(token2, writer);
    }
    int val2 = default(int);
    val2 = obj.nAllSubjectCount;
    // Zero is skipped here, so a reader gets nAllSubjectCount = 0 whether the sender had an
    // explicit zero or no value. nCurPagIndex below follows the same rule as field 4.
    if (val2 != default(int)) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(val2, writer);
    }
    int val3 = default(int);
    val3 = obj.nCurPagIndex;
    if (val3 != default(int)) {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(val3, writer);
    }
    List<NetMsg.SurveySubjectInfo> val4 = default(List<NetMsg.SurveySubjectInfo>);
    val4 = obj.surveySubjectInfo;
    // Each element gets its own field-5 header, so the list is written as unpacked repeated
    // sub-messages. A null list and an empty list both produce no bytes for field 5.
    if (val4 != null) {
      List<NetMsg.SurveySubjectInfo>.Enumerator en4 = val4.GetEnumerator();
      while (en4.MoveNext()) {
        NetMsg.SurveySubjectInfo item4 = en4.Current;
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        SubItemToken token4 = ProtoWriter.StartSubItem(item4, writer);
        Write(item4, writer);
        ProtoWriter.EndSubItem(token4, writer);
      }
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgQuerySurveySubjectS2C Read(NetMsg.MsgQuerySurveySubjectS2C obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      // The sub-message cases share token, and each StartSubItem/EndSubItem pair completes before
      // the next header is read.
      SubItemToken token;
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          long val0 = default(long);
          val0 = reader.ReadInt64();
          obj.unTaskId = val0;
          continue;
        }
        case 2: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          NetMsg.ErrorMsg val1 = default(NetMsg.ErrorMsg);
          // The current err is passed in, so the nested Read merges new fields into an existing
          // ErrorMsg rather than starting over. If field 2 appears more than once, its contents
          // accumulate in that same object.
          val1 = obj.err;
          token = ProtoReader.StartSubItem(reader);
          var val1_ = Read(val1, reader);
          ProtoReader.EndSubItem(token, reader);
          val1 = val1_;
          // A null result from the nested Read leaves obj.err unchanged.
          if (val1 != null) obj.err = val1;
          continue;
        }
        case 3: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          int val2 = default(int);
          val2 = reader.ReadInt32();
          obj.nAllSubjectCount = val2;
          continue;
        }
        case 4: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          int val3 = default(int);
          val3 = reader.ReadInt32();
          obj.nCurPagIndex = val3;
          continue;
        }
        case 5: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          List<NetMsg.SurveySubjectInfo> val4 = default(List<NetMsg.SurveySubjectInfo>);
          val4 = obj.surveySubjectInfo;
          // An existing list is extended rather than replaced, so field-5 entries add to whatever
          // the list already holds.
          if (val4 == null) val4 = new List<NetMsg.SurveySubjectInfo>();
          NetMsg.SurveySubjectInfo val4_ = default(NetMsg.SurveySubjectInfo);
          // args4 remembers field number 5, so the do/while consumes back-to-back field-5 entries
          // without returning to the outer switch. TryReadFieldHeader stops at the first header
          // with a different number and leaves it for the outer loop. For example, the sequence 5,
          // 5, 3 yields two items here, and then case 3 handles the last field.
          int args4 = reader.FieldNumber;
          do {
            token = ProtoReader.StartSubItem(reader);
            // val4_ is always null, so the SurveySubjectInfo Read builds each item as a new
            // object.
            var val4__ = Read(val4_, reader);
            ProtoReader.EndSubItem(token, reader);
            val4.Add(val4__);
          } while (reader.TryReadFieldHeader(args4));
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgQuerySurveySubjectS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgQuerySurveySubjectS2C();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
/// <summary>
/// The field-1 header is written first and the numeric value second. Only the four named members
/// are accepted, and any other value, such as an integer cast to the enum, reaches
/// ThrowEnumException.
/// </summary>
static void Write(NetMsg.MsgQuerySurveySubjectS2C.ErrCode obj, ProtoWriter writer) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (obj) {
      default:
        ProtoWriter.ThrowEnumException(writer, obj);
        break;
      case NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_FOUND:
        ProtoWriter.WriteInt32((int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_FOUND, writer);
        break;
      case NetMsg.MsgQuerySurveySubjectS2C.ErrCode.FINISHED:
        ProtoWriter.WriteInt32((int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.FINISHED, writer);
        break;
      case NetMsg.MsgQuerySurveySubjectS2C.ErrCode.EXPIRED:
        ProtoWriter.WriteInt32((int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.EXPIRED, writer);
        break;
      case NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_SUBJECT:
        ProtoWriter.WriteInt32((int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_SUBJECT, writer);
        break;
    }
  }
  /// <summary>
  /// Accepts exactly the four values that the matching Write emits, and any other integer on the
  /// wire throws.
  /// </summary>
  static NetMsg.MsgQuerySurveySubjectS2C.ErrCode Read(NetMsg.MsgQuerySurveySubjectS2C.ErrCode obj, ProtoReader reader) {
    NetMsg.MsgQuerySurveySubjectS2C.ErrCode result = default(NetMsg.MsgQuerySurveySubjectS2C.ErrCode);
    int value = reader.ReadInt32();
    switch (value) {
      default:
        reader.ThrowEnumException(typeof(NetMsg.MsgQuerySurveySubjectS2C.ErrCode), value);
        break;
      case (int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_FOUND:
        result = NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_FOUND;
        break;
      case (int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.FINISHED:
        result = NetMsg.MsgQuerySurveySubjectS2C.ErrCode.FINISHED;
        break;
      case (int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.EXPIRED:
        result = NetMsg.MsgQuerySurveySubjectS2C.ErrCode.EXPIRED;
        break;
      case (int)NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_SUBJECT:
        result = NetMsg.MsgQuerySurveySubjectS2C.ErrCode.NOT_SUBJECT;
        break;
    }
    return result;
  }

  static void Write(NetMsg.MsgQueryTaskC2S obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgQueryTaskC2S)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgQueryTaskC2S), obj.GetType());
    // MsgQueryTaskC2S has no fields of its own, so only previously captured extension data is
    // written. A freshly constructed instance writes no bytes.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgQueryTaskC2S Read(NetMsg.MsgQueryTaskC2S obj, ProtoReader reader) {
    int num;
    // Only the default arm exists, so every field number that arrives is kept as extension data.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgQueryTaskC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgQueryTaskC2S();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgQueryTaskS2C obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgQueryTaskS2C)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgQueryTaskS2C), obj.GetType());
    List<NetMsg.MsgTaskInfo> val0 = default(List<NetMsg.MsgTaskInfo>);
    val0 = obj.infos;
    // Each MsgTaskInfo is written as a separate field-1 sub-message, and a null infos list writes
    // nothing.
    if (val0 != null) {
      List<NetMsg.MsgTaskInfo>.Enumerator en0 = val0.GetEnumerator();
      while (en0.MoveNext()) {
        NetMsg.MsgTaskInfo item0 = en0.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token0 = ProtoWriter.StartSubItem(item0, writer);
        Write(item0, writer);
        ProtoWriter.EndSubItem(token0, writer);
      }
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgQueryTaskS2C Read(NetMsg.MsgQueryTaskS2C obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgQueryTaskS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          List<NetMsg.MsgTaskInfo> val0 = default(List<NetMsg.MsgTaskInfo>);
          val0 = obj.infos;
          if (val0 == null) val0 = new List<NetMsg.MsgTaskInfo>();
          NetMsg.MsgTaskInfo val0_ = default(NetMsg.MsgTaskInfo);
          // This uses the same consecutive-entry loop as the survey message, here keyed on field
          // 1. Each MsgTaskInfo is read fresh from a null seed and then added to val0.
          int args0 = reader.FieldNumber;
          do {
            SubItemToken token0 = ProtoReader.StartSubItem(reader);
            var val0__ = Read(val0_, reader);
            ProtoReader.EndSubItem(token0, reader);
            val0.Add(val0__);
          } while (reader.TryReadFieldHeader(args0));
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgQueryTaskS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgQueryTaskS2C();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgRemoveTaskS2C obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgRemoveTaskS2C)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgRemoveTaskS2C), obj.GetType());
    List<uint> val0 = default(List<uint>);
    val0 = obj.idtasks;
    // idtasks is written unpacked, with one varint header per id. For example, ids 3 and 7 become
    // the bytes 08 03 08 07.
    if (val0 != null) {
      List<uint>.Enumerator en0 = val0.GetEnumerator();
      while (en0.MoveNext()) {
        uint item0 = en0.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(item0, writer);
      }
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgRemoveTaskS2C Read(NetMsg.MsgRemoveTaskS2C obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgRemoveTaskS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          List<uint> val0 = default(List<uint>);
          val0 = obj.idtasks;
          if (val0 == null) val0 = new List<uint>();
          // Both encodings of a repeated uint are accepted. The unpacked form is a run of varint
          // fields. In the packed form, field 1 arrives length-delimited and holds consecutive
          // varints, so ids 3 and 7 arrive as 0A 02 03 07.
          if (reader.WireType != WireType.String) {
            int args0 = reader.FieldNumber;
            do {
              val0.Add(reader.ReadUInt32());
            } while (reader.TryReadFieldHeader(args0));
          } else {
            SubItemToken token0 = ProtoReader.StartSubItem(reader);
            // HasSubValue reports whether bytes remain inside the packed block. The loop therefore
            // reads exactly as many ids as the length prefix covers, and it reads none when the
            // block is empty.
            while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
              val0.Add(reader.ReadUInt32());
            }
            ProtoReader.EndSubItem(token0, reader);
          }
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgRemoveTaskS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgRemoveTaskS2C();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgResetAuthTokenS2C obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgResetAuthTokenS2C)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgResetAuthTokenS2C), obj.GetType());
    string val0 = default(string);
    val0 = obj.passport;
    // passport is skipped only when it is null, so an empty string is still written as field 2
    // with zero length.
    if (val0 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(val0, writer);
    }
    int val1 = default(int);
    val1 = obj.OptType;
    // OptType is written even when it is 0. The SetAuthToken request below skips OptType at 0.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(val1, writer);
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgResetAuthTokenS2C Read(NetMsg.MsgResetAuthTokenS2C obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgResetAuthTokenS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          string val0 = default(string);
          val0 = reader.ReadString();
          // When the reader returns null, the existing passport is kept. Every string field read
          // in this class follows the same rule.
          if (val0 != null) obj.passport = val0;
          continue;
        }
        case 2: {
          if (obj == null) {
            obj = new NetMsg.MsgResetAuthTokenS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          int val1 = default(int);
          val1 = reader.ReadInt32();
          obj.OptType = val1;
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgResetAuthTokenS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgResetAuthTokenS2C();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgSecureNotifyS2C obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgSecureNotifyS2C)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgSecureNotifyS2C), obj.GetType());
    List<NetMsg.SecureNotifyInfo> val0 = default(List<NetMsg.SecureNotifyInfo>);
    val0 = obj.info;
    // The layout matches MsgQueryTaskS2C, with SecureNotifyInfo items written as repeated field-1
    // sub-messages.
    if (val0 != null) {
      List<NetMsg.SecureNotifyInfo>.Enumerator en0 = val0.GetEnumerator();
      while (en0.MoveNext()) {
        NetMsg.SecureNotifyInfo item0 = en0.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token0 = ProtoWriter.StartSubItem(item0, writer);
        Write(item0, writer);
        ProtoWriter.EndSubItem(token0, writer);
      }
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgSecureNotifyS2C Read(NetMsg.MsgSecureNotifyS2C obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgSecureNotifyS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          List<NetMsg.SecureNotifyInfo> val0 = default(List<NetMsg.SecureNotifyInfo>);
          val0 = obj.info;
          if (val0 == null) val0 = new List<NetMsg.SecureNotifyInfo>();
          NetMsg.SecureNotifyInfo val0_ = default(NetMsg.SecureNotifyInfo);
          // Consecutive field-1 entries are gathered in one pass, and each one becomes a new
          // SecureNotifyInfo appended to val0.
          int args0 = reader.FieldNumber;
          do {
            SubItemToken token0 = ProtoReader.StartSubItem(reader);
            var val0__ = Read(val0_, reader);
            ProtoReader.EndSubItem(token0, reader);
            val0.Add(val0__);
          } while (reader.TryReadFieldHeader(args0));
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgSecureNotifyS2C();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgSecureNotifyS2C();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgSetAuthTokenC2S obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgSetAuthTokenC2S)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgSetAuthTokenC2S), obj.GetType());
    string val0 = default(string);
    val0 = obj.passport;
    if (val0 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(val0, writer);
    }
    string val1 = default(string);
    val1 = obj.token;
    // token follows the passport rule: null is omitted, while an empty string is written.
    if (val1 != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(val1, writer);
    }
    int val2 = default(int);
    val2 = obj.OptType;
    // OptType is omitted when it is 0, so the receiver cannot tell an explicit zero from an absent
    // field.
    if (val2 != default(int)) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(val2, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 maps to passport, field 2 to token and field 3 to OptType. Extra copies of a field
  /// overwrite the earlier value instead of accumulating.
  /// </summary>
  static NetMsg.MsgSetAuthTokenC2S Read(NetMsg.MsgSetAuthTokenC2S obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgSetAuthTokenC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          string val0 = default(string);
          val0 = reader.ReadString();
          if (val0 != null) obj.passport = val0;
          continue;
        }
        case 2: {
          if (obj == null) {
            obj = new NetMsg.MsgSetAuthTokenC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          string val1 = default(string);
          val1 = reader.ReadString();
          if (val1 != null) obj.token = val1;
          continue;
        }
        case 3: {
          if (obj == null) {
            obj = new NetMsg.MsgSetAuthTokenC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          int val2 = default(int);
          val2 = reader.ReadInt32();
          obj.OptType = val2;
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgSetAuthTokenC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgSetAuthTokenC2S();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgSetLogonLockC2S obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgSetLogonLockC2S)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgSetLogonLockC2S), obj.GetType());
    string val0 = default(string);
    val0 = obj.passport;
    if (val0 != null) {
      // passport is written only when it is neither null nor empty, so an empty passport and a
      // missing one look the same on the wire.
      if (val0 != "") {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(val0, writer);
      }
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  static NetMsg.MsgSetLogonLockC2S Read(NetMsg.MsgSetLogonLockC2S obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) {
            obj = new NetMsg.MsgSetLogonLockC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          string val0 = default(string);
          val0 = reader.ReadString();
          // When field 1 is absent, passport keeps whatever value the constructor or a merged
          // instance gave it.
          if (val0 != null) obj.passport = val0;
          continue;
        }
        default: {
          if (obj == null) {
            obj = new NetMsg.MsgSetLogonLockC2S();
            ProtoReader.NoteObject(obj, reader);
          }
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if (obj == null) {
      obj = new NetMsg.MsgSetLogonLockC2S();
      ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  static void Write(NetMsg.MsgSetLogonLockS2C obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(NetMsg.MsgSetLogonLockS2C)) TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgSetLogonLockS2C), obj.GetType());
    NetMsg.ErrorMsg val0 = default(NetMsg.ErrorMsg);
    val0 = obj.returnValue;
    // When returnValue is set, it goes first as length-delimited field 1, using the ErrorMsg Write
    // inside a sub-item.
    if (val0 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      SubItemToken token0 = ProtoWriter.StartSubItem(val0, writer);
      Write(val0, writer);
      ProtoWriter.EndSubItem(token0, writer);
    }
    string val1 = default(string);
    val1 = obj.passport;
    if (val1 != null) {
      // passport uses the same non-null, non-empty rule as MsgSetLogonLockC2S, but it is written
      // as field 2 here.
      if (val1 != "") {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(val1, writer);
      }
    }
    long val2 = default(long);
    val2 = obj.timestamp;
    // timestamp is field 3 and is skipped when it is 0. For example, a value of 300 is written as
    // the header 0x18 followed by the varint bytes AC 02.
    if (val2 != default(long)) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(val2, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

}
