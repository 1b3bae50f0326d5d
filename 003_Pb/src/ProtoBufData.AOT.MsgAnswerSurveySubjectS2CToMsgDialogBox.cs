public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Serializes one MsgAnswerSurveySubjectS2C as protobuf fields in field-number order: field 1 is
  /// the nested err message and field 2 is nIntegral. Then it writes any unknown fields that were
  /// kept from an earlier read. A field that holds its default value (null err, zero nIntegral) is
  /// left off the wire. A reader then leaves that member as the constructed instance set it.
  /// </summary>
  private static void Write(global::NetMsg.MsgAnswerSurveySubjectS2C obj, ProtoBuf.ProtoWriter writer)
  {
    // Only the exact declared type is accepted. A subclass instance throws here instead of being
    // written as its base and losing its own members. A null obj fails on the GetType call, so
    // callers must pass a non-null instance.
    if(obj.GetType() != typeof(global::NetMsg.MsgAnswerSurveySubjectS2C))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAnswerSurveySubjectS2C), obj.GetType());
    global::NetMsg.ErrorMsg errorMsg = obj.err;
    if(errorMsg != null)
    {
      // Wire type String marks a length-delimited field, so the nested message is framed by a
      // length prefix. For field 1 the tag byte is (1 << 3) | 2 = 0x0A.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      // StartSubItem opens the length-prefixed frame and EndSubItem closes it and fills in the
      // length. The nested Write call must run between them, and the two must always be paired.
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(errorMsg, writer);
      global::AOTDataConfig.Write(errorMsg, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    int integral = obj.nIntegral;
    // Zero is skipped to keep the payload short. For example, nIntegral = 150 becomes tag 0x10 ((2
    // << 3) | 0) followed by varint bytes 0x96 0x01, while nIntegral = 0 writes nothing at all.
    if(integral != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(integral, writer);
    }
    // Unknown fields that Read saved through AppendExtensionData are written back here, after the
    // known fields. This lets a message that passes through this code keep data this model does
    // not describe.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Builds or fills a MsgAnswerSurveySubjectS2C from the reader's current message. obj may be null
  /// on entry. The instance is then created the first time any field is seen, or at the end if the
  /// message turns out to be empty. A non-null obj is updated in place, and only the fields
  /// actually present overwrite its members.
  /// </summary>
  private static global::NetMsg.MsgAnswerSurveySubjectS2C Read(global::NetMsg.MsgAnswerSurveySubjectS2C obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the current message or nested frame, which ends the
    // loop. Fields may arrive in any order. A repeated field number is handled again, so the last
    // occurrence of a scalar wins.
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // The instance is created lazily and passed to NoteObject straight away. The reader
          // therefore knows about it before any nested content is read into it.
          if(obj == null)
          {
            global::NetMsg.MsgAnswerSurveySubjectS2C surveySubjectS2C = new global::NetMsg.MsgAnswerSurveySubjectS2C();
            ProtoBuf.ProtoReader.NoteObject(surveySubjectS2C, reader);
            obj = surveySubjectS2C;
          }
          global::NetMsg.ErrorMsg err = obj.err;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // The existing err is passed in, so the nested Read merges into it rather than replacing
          // it. If err was null, a new ErrorMsg is built. StartSubItem limits reading to the
          // length-prefixed bytes of the nested message, and EndSubItem restores the outer limit.
          global::NetMsg.ErrorMsg readErr = global::AOTDataConfig.Read(err, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::NetMsg.ErrorMsg errorMsg = readErr;
          // A null result leaves obj.err as it was instead of clearing it.
          if(errorMsg != null)
          {
            obj.err = errorMsg;
          }
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgAnswerSurveySubjectS2C surveySubjectS2C = new global::NetMsg.MsgAnswerSurveySubjectS2C();
            ProtoBuf.ProtoReader.NoteObject(surveySubjectS2C, reader);
            obj = surveySubjectS2C;
          }
          int integral = reader.ReadInt32();
          obj.nIntegral = integral;
          continue;
        // Any field number other than 1 or 2 is not dropped. It is copied into the object's
        // extension store, so the matching Write can emit it again.
        default:
          if(obj == null)
          {
            global::NetMsg.MsgAnswerSurveySubjectS2C surveySubjectS2C = new global::NetMsg.MsgAnswerSurveySubjectS2C();
            ProtoBuf.ProtoReader.NoteObject(surveySubjectS2C, reader);
            obj = surveySubjectS2C;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    // An empty payload (no field headers at all) still returns a fresh, noted instance rather than
    // null, as long as the caller passed null.
    if(obj == null)
    {
      global::NetMsg.MsgAnswerSurveySubjectS2C surveySubjectS2C = new global::NetMsg.MsgAnswerSurveySubjectS2C();
      ProtoBuf.ProtoReader.NoteObject(surveySubjectS2C, reader);
      obj = surveySubjectS2C;
    }
    return obj;
  }

  /// <summary>
  /// Writes an ErrCode as field 1 with a fixed wire number per member: NOT_FOUND → 11, FINISHED →
  /// 12, EXPIRED → 13, NOT_ALL_ANSWER → 14. The wire numbers come from this switch, not from the
  /// enum's own underlying values. Both sides must agree on this table.
  /// </summary>
  private static void Write(global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode value, ProtoBuf.ProtoWriter writer)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch (value)
    {
      case global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.NOT_FOUND:
        ProtoBuf.ProtoWriter.WriteInt32(11, writer);
        break;
      case global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.FINISHED:
        ProtoBuf.ProtoWriter.WriteInt32(12, writer);
        break;
      case global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.EXPIRED:
        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
        break;
      case global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.NOT_ALL_ANSWER:
        ProtoBuf.ProtoWriter.WriteInt32(14, writer);
        break;
      // Any value outside the four cases, including a value cast from an arbitrary int, throws
      // instead of writing something that no reader could map back.
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
    }
  }

  /// <summary>
  /// Reads one varint and maps it back through the same 11–14 table used by Write. The value
  /// parameter is not consulted; the result depends only on the wire data.
  /// </summary>
  private static global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode Read(global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode value, ProtoBuf.ProtoReader reader)
  {
    global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode errCode;
    int raw = reader.ReadInt32();
    switch (raw)
    {
      case 11:
        errCode = global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.NOT_FOUND;
        break;
      case 12:
        errCode = global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.FINISHED;
        break;
      case 13:
        errCode = global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.EXPIRED;
        break;
      case 14:
        errCode = global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode.NOT_ALL_ANSWER;
        break;
      default:
        // ThrowEnumException rejects unknown numbers such as 0 or 15. The default assignment after
        // it only satisfies C# definite assignment, because the compiler cannot see that the call
        // throws.
        reader.ThrowEnumException(typeof (global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode), raw);
        errCode = default (global::NetMsg.MsgAnswerSurveySubjectS2C.ErrCode);
        break;
    }
    return errCode;
  }

  /// <summary>
  /// Serializes MsgCancelResetAuthTokenC2S as passport (field 1, string) and OptType (field 2,
  /// int32). passport is written whenever it is non-null, even when it is empty. OptType is always
  /// written, unlike the zero-skipping fields elsewhere. For example, OptType = 0 still emits tag
  /// 0x10 followed by 0x00.
  /// </summary>
  private static void Write(global::NetMsg.MsgCancelResetAuthTokenC2S obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgCancelResetAuthTokenC2S))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgCancelResetAuthTokenC2S), obj.GetType());
    string str = obj.passport;
    if(str != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(str, writer);
    }
    int optType = obj.OptType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    // WriteInt32 uses plain varint encoding. A negative OptType such as -1 is therefore
    // sign-extended to ten bytes on the wire rather than zigzag-encoded.
    ProtoBuf.ProtoWriter.WriteInt32(optType, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Same lazy-creation pattern as the other Read methods. Field 1 fills passport, field 2 fills
  /// OptType, and other field numbers go into extension data. Missing fields leave the instance's
  /// current values untouched.
  /// </summary>
  private static global::NetMsg.MsgCancelResetAuthTokenC2S Read(global::NetMsg.MsgCancelResetAuthTokenC2S obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgCancelResetAuthTokenC2S resetAuthTokenC2S = new global::NetMsg.MsgCancelResetAuthTokenC2S();
            ProtoBuf.ProtoReader.NoteObject(resetAuthTokenC2S, reader);
            obj = resetAuthTokenC2S;
          }
          string str = reader.ReadString();
          // A null string result does not overwrite passport, so a value already held by a
          // passed-in obj survives.
          if(str != null)
          {
            obj.passport = str;
          }
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgCancelResetAuthTokenC2S resetAuthTokenC2S = new global::NetMsg.MsgCancelResetAuthTokenC2S();
            ProtoBuf.ProtoReader.NoteObject(resetAuthTokenC2S, reader);
            obj = resetAuthTokenC2S;
          }
          int optType = reader.ReadInt32();
          obj.OptType = optType;
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgCancelResetAuthTokenC2S resetAuthTokenC2S = new global::NetMsg.MsgCancelResetAuthTokenC2S();
            ProtoBuf.ProtoReader.NoteObject(resetAuthTokenC2S, reader);
            obj = resetAuthTokenC2S;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if(obj == null)
    {
      global::NetMsg.MsgCancelResetAuthTokenC2S resetAuthTokenC2S = new global::NetMsg.MsgCancelResetAuthTokenC2S();
      ProtoBuf.ProtoReader.NoteObject(resetAuthTokenC2S, reader);
      obj = resetAuthTokenC2S;
    }
    return obj;
  }

  /// <summary>
  /// Writes chestType and chestnum as unsigned varints in fields 1 and 2. Neither value is skipped
  /// when it is zero: chestType = 0 and chestnum = 0 still produce the four bytes 0x08 0x00 0x10
  /// 0x00 before any extension data.
  /// </summary>
  private static void Write(global::NetMsg.MsgChestInfo obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgChestInfo))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgChestInfo), obj.GetType());
    uint chestType = obj.chestType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteUInt32(chestType, writer);
    uint chestnum = obj.chestnum;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteUInt32(chestnum, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads chestType (field 1) and chestnum (field 2) as uint32. A repeated field overwrites the
  /// earlier value, and fields with other numbers are kept as extension data.
  /// </summary>
  private static global::NetMsg.MsgChestInfo Read(global::NetMsg.MsgChestInfo obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgChestInfo msgChestInfo = new global::NetMsg.MsgChestInfo();
            ProtoBuf.ProtoReader.NoteObject(msgChestInfo, reader);
            obj = msgChestInfo;
          }
          uint chestType = reader.ReadUInt32();
          obj.chestType = chestType;
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgChestInfo msgChestInfo = new global::NetMsg.MsgChestInfo();
            ProtoBuf.ProtoReader.NoteObject(msgChestInfo, reader);
            obj = msgChestInfo;
          }
          uint chestnum = reader.ReadUInt32();
          obj.chestnum = chestnum;
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgChestInfo msgChestInfo = new global::NetMsg.MsgChestInfo();
            ProtoBuf.ProtoReader.NoteObject(msgChestInfo, reader);
            obj = msgChestInfo;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if(obj == null)
    {
      global::NetMsg.MsgChestInfo msgChestInfo = new global::NetMsg.MsgChestInfo();
      ProtoBuf.ProtoReader.NoteObject(msgChestInfo, reader);
      obj = msgChestInfo;
    }
    return obj;
  }

  /// <summary>
  /// Serializes MsgClearLogonLockC2S, which has a single known field: passport, as field 1.
  /// </summary>
  private static void Write(global::NetMsg.MsgClearLogonLockC2S obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgClearLogonLockC2S))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgClearLogonLockC2S), obj.GetType());
    string str = obj.passport;
    // Both null and empty passport values are left off the wire. This differs from
    // MsgCancelResetAuthTokenC2S, which writes an empty string. After a round trip, the reader
    // cannot tell which of the two the sender held.
    if(str != null && !(str == ""))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(str, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads the single passport field. Any other field number is kept as extension data, and an
  /// empty payload with null obj yields a fresh instance.
  /// </summary>
  private static global::NetMsg.MsgClearLogonLockC2S Read(global::NetMsg.MsgClearLogonLockC2S obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgClearLogonLockC2S clearLogonLockC2S = new global::NetMsg.MsgClearLogonLockC2S();
            ProtoBuf.ProtoReader.NoteObject(clearLogonLockC2S, reader);
            obj = clearLogonLockC2S;
          }
          string str = reader.ReadString();
          if(str != null)
          {
            obj.passport = str;
          }
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgClearLogonLockC2S clearLogonLockC2S = new global::NetMsg.MsgClearLogonLockC2S();
            ProtoBuf.ProtoReader.NoteObject(clearLogonLockC2S, reader);
            obj = clearLogonLockC2S;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if(obj == null)
    {
      global::NetMsg.MsgClearLogonLockC2S clearLogonLockC2S = new global::NetMsg.MsgClearLogonLockC2S();
      ProtoBuf.ProtoReader.NoteObject(clearLogonLockC2S, reader);
      obj = clearLogonLockC2S;
    }
    return obj;
  }

  /// <summary>
  /// Serializes MsgClearLogonLockS2C in three optional fields: returnValue as a nested ErrorMsg in
  /// field 1, passport in field 2, and timestamp as int64 in field 3. Each one is omitted when it
  /// holds its default (null, null or empty, and 0 in turn).
  /// </summary>
  private static void Write(global::NetMsg.MsgClearLogonLockS2C obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgClearLogonLockS2C))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgClearLogonLockS2C), obj.GetType());
    global::NetMsg.ErrorMsg errorMsg = obj.returnValue;
    // The nested message is framed with StartSubItem and EndSubItem in the same way as err in
    // MsgAnswerSurveySubjectS2C. It uses the ErrorMsg overload of Write.
    if(errorMsg != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(errorMsg, writer);
      global::AOTDataConfig.Write(errorMsg, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    string str = obj.passport;
    if(str != null && !(str == ""))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(str, writer);
    }
    long timestamp = obj.timestamp;
    // Only a non-zero timestamp is written. For example, timestamp = 1 becomes 0x18 0x01. A
    // negative timestamp uses the ten-byte varint form that WriteInt64 produces for negatives.
    if(timestamp != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads the three fields in any order. returnValue merges into the existing ErrorMsg through the
  /// nested Read. passport is set only when the read string is non-null. timestamp is overwritten
  /// by each occurrence of field 3.
  /// </summary>
  private static global::NetMsg.MsgClearLogonLockS2C Read(global::NetMsg.MsgClearLogonLockS2C obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgClearLogonLockS2C clearLogonLockS2C = new global::NetMsg.MsgClearLogonLockS2C();
            ProtoBuf.ProtoReader.NoteObject(clearLogonLockS2C, reader);
            obj = clearLogonLockS2C;
          }
          global::NetMsg.ErrorMsg returnValue = obj.returnValue;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // The current returnValue is handed to the nested Read, so an already-populated ErrorMsg
          // is merged into rather than replaced. The frame opened by StartSubItem keeps the nested
          // Read from consuming the outer message's remaining fields.
          global::NetMsg.ErrorMsg readReturnValue = global::AOTDataConfig.Read(returnValue, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::NetMsg.ErrorMsg errorMsg = readReturnValue;
          if(errorMsg != null)
          {
            obj.returnValue = errorMsg;
          }
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgClearLogonLockS2C clearLogonLockS2C = new global::NetMsg.MsgClearLogonLockS2C();
            ProtoBuf.ProtoReader.NoteObject(clearLogonLockS2C, reader);
            obj = clearLogonLockS2C;
          }
          string str = reader.ReadString();
          if(str != null)
          {
            obj.passport = str;
          }
          continue;
        case 3:
          if(obj == null)
          {
            global::NetMsg.MsgClearLogonLockS2C clearLogonLockS2C = new global::NetMsg.MsgClearLogonLockS2C();
            ProtoBuf.ProtoReader.NoteObject(clearLogonLockS2C, reader);
            obj = clearLogonLockS2C;
          }
          long timestamp = reader.ReadInt64();
          obj.timestamp = timestamp;
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgClearLogonLockS2C clearLogonLockS2C = new global::NetMsg.MsgClearLogonLockS2C();
            ProtoBuf.ProtoReader.NoteObject(clearLogonLockS2C, reader);
            obj = clearLogonLockS2C;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if(obj == null)
    {
      global::NetMsg.MsgClearLogonLockS2C clearLogonLockS2C = new global::NetMsg.MsgClearLogonLockS2C();
      ProtoBuf.ProtoReader.NoteObject(clearLogonLockS2C, reader);
      obj = clearLogonLockS2C;
    }
    return obj;
  }

  /// <summary>
  /// Maps MsgClearLogonLockS2C.ErrCode to fixed wire numbers in field 1: NOT_BIND → 11, INVALID →
  /// 12, FREQUENTLY → 13, USER_CANCEL → 14. Anything else throws.
  /// </summary>
  private static void Write(global::NetMsg.MsgClearLogonLockS2C.ErrCode value, ProtoBuf.ProtoWriter writer)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch (value)
    {
      case global::NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND:
        ProtoBuf.ProtoWriter.WriteInt32(11, writer);
        break;
      case global::NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID:
        ProtoBuf.ProtoWriter.WriteInt32(12, writer);
        break;
      case global::NetMsg.MsgClearLogonLockS2C.ErrCode.FREQUENTLY:
        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
        break;
      case global::NetMsg.MsgClearLogonLockS2C.ErrCode.USER_CANCEL:
        ProtoBuf.ProtoWriter.WriteInt32(14, writer);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
    }
  }

  /// <summary>
  /// Inverse of the Write above. It accepts only 11 through 14, and the incoming value argument is
  /// ignored.
  /// </summary>
  private static global::NetMsg.MsgClearLogonLockS2C.ErrCode Read(global::NetMsg.MsgClearLogonLockS2C.ErrCode value, ProtoBuf.ProtoReader reader)
  {
    global::NetMsg.MsgClearLogonLockS2C.ErrCode errCode;
    int raw = reader.ReadInt32();
    switch (raw)
    {
      case 11:
        errCode = global::NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND;
        break;
      case 12:
        errCode = global::NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID;
        break;
      case 13:
        errCode = global::NetMsg.MsgClearLogonLockS2C.ErrCode.FREQUENTLY;
        break;
      case 14:
        errCode = global::NetMsg.MsgClearLogonLockS2C.ErrCode.USER_CANCEL;
        break;
      default:
        // Unmapped numbers throw. The default assignment exists only so that errCode is definitely
        // assigned.
        reader.ThrowEnumException(typeof (global::NetMsg.MsgClearLogonLockS2C.ErrCode), raw);
        errCode = default (global::NetMsg.MsgClearLogonLockS2C.ErrCode);
        break;
    }
    return errCode;
  }

  /// <summary>
  /// Serializes MsgCompleteShareTaskC2S as two int64 fields, unTaskId (1) and nShareTaskId (2).
  /// Both are always written, even when they are zero. For example, unTaskId = 5 and nShareTaskId =
  /// 0 produce 0x08 0x05 0x10 0x00.
  /// </summary>
  private static void Write(global::NetMsg.MsgCompleteShareTaskC2S obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgCompleteShareTaskC2S))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgCompleteShareTaskC2S), obj.GetType());
    long unTaskId = obj.unTaskId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(unTaskId, writer);
    long nShareTaskId = obj.nShareTaskId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(nShareTaskId, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads unTaskId from field 1 and nShareTaskId from field 2. Any other number is preserved as
  /// extension data. The numbering here differs from MsgCompleteShareTaskS2C, where the same
  /// members sit in fields 2 and 3.
  /// </summary>
  private static global::NetMsg.MsgCompleteShareTaskC2S Read(global::NetMsg.MsgCompleteShareTaskC2S obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskC2S completeShareTaskC2S = new global::NetMsg.MsgCompleteShareTaskC2S();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskC2S, reader);
            obj = completeShareTaskC2S;
          }
          long unTaskId = reader.ReadInt64();
          obj.unTaskId = unTaskId;
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskC2S completeShareTaskC2S = new global::NetMsg.MsgCompleteShareTaskC2S();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskC2S, reader);
            obj = completeShareTaskC2S;
          }
          long nShareTaskId = reader.ReadInt64();
          obj.nShareTaskId = nShareTaskId;
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskC2S completeShareTaskC2S = new global::NetMsg.MsgCompleteShareTaskC2S();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskC2S, reader);
            obj = completeShareTaskC2S;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if(obj == null)
    {
      global::NetMsg.MsgCompleteShareTaskC2S completeShareTaskC2S = new global::NetMsg.MsgCompleteShareTaskC2S();
      ProtoBuf.ProtoReader.NoteObject(completeShareTaskC2S, reader);
      obj = completeShareTaskC2S;
    }
    return obj;
  }

  /// <summary>
  /// Serializes MsgCompleteShareTaskS2C. err is optional and goes in field 1 as a nested message.
  /// unTaskId and nShareTaskId are always written as int64 in fields 2 and 3, so they are shifted
  /// by one compared with the C2S message.
  /// </summary>
  private static void Write(global::NetMsg.MsgCompleteShareTaskS2C obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgCompleteShareTaskS2C))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgCompleteShareTaskS2C), obj.GetType());
    global::NetMsg.ErrorMsg errorMsg = obj.err;
    if(errorMsg != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(errorMsg, writer);
      global::AOTDataConfig.Write(errorMsg, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    long unTaskId = obj.unTaskId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(unTaskId, writer);
    long nShareTaskId = obj.nShareTaskId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(nShareTaskId, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads err (field 1, merged into the existing ErrorMsg) and the two int64 ids (fields 2 and 3).
  /// Fields absent from the wire keep whatever the instance held before.
  /// </summary>
  private static global::NetMsg.MsgCompleteShareTaskS2C Read(global::NetMsg.MsgCompleteShareTaskS2C obj, ProtoBuf.ProtoReader reader)
  {
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskS2C completeShareTaskS2C = new global::NetMsg.MsgCompleteShareTaskS2C();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskS2C, reader);
            obj = completeShareTaskS2C;
          }
          global::NetMsg.ErrorMsg err = obj.err;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          global::NetMsg.ErrorMsg readErr = global::AOTDataConfig.Read(err, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::NetMsg.ErrorMsg errorMsg = readErr;
          if(errorMsg != null)
          {
            obj.err = errorMsg;
          }
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskS2C completeShareTaskS2C = new global::NetMsg.MsgCompleteShareTaskS2C();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskS2C, reader);
            obj = completeShareTaskS2C;
          }
          long unTaskId = reader.ReadInt64();
          obj.unTaskId = unTaskId;
          continue;
        case 3:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskS2C completeShareTaskS2C = new global::NetMsg.MsgCompleteShareTaskS2C();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskS2C, reader);
            obj = completeShareTaskS2C;
          }
          long nShareTaskId = reader.ReadInt64();
          obj.nShareTaskId = nShareTaskId;
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgCompleteShareTaskS2C completeShareTaskS2C = new global::NetMsg.MsgCompleteShareTaskS2C();
            ProtoBuf.ProtoReader.NoteObject(completeShareTaskS2C, reader);
            obj = completeShareTaskS2C;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if(obj == null)
    {
      global::NetMsg.MsgCompleteShareTaskS2C completeShareTaskS2C = new global::NetMsg.MsgCompleteShareTaskS2C();
      ProtoBuf.ProtoReader.NoteObject(completeShareTaskS2C, reader);
      obj = completeShareTaskS2C;
    }
    return obj;
  }

  /// <summary>
  /// Maps the six MsgCompleteShareTaskS2C.ErrCode members to wire numbers 11 through 16, in this
  /// order: NOT_FOUND, FINISHED, EXPIRED, ALREADY_FINISHED, NOT_SUBTASK, NO_SHARE_TYPE. A member
  /// added to the enum without a case here throws on write.
  /// </summary>
  private static void Write(global::NetMsg.MsgCompleteShareTaskS2C.ErrCode value, ProtoBuf.ProtoWriter writer)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch (value)
    {
      case global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.NOT_FOUND:
        ProtoBuf.ProtoWriter.WriteInt32(11, writer);
        break;
      case global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.FINISHED:
        ProtoBuf.ProtoWriter.WriteInt32(12, writer);
        break;
      case global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.EXPIRED:
        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
        break;
      case global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.ALREADY_FINISHED:
        ProtoBuf.ProtoWriter.WriteInt32(14, writer);
        break;
      case global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.NOT_SUBTASK:
        ProtoBuf.ProtoWriter.WriteInt32(15, writer);
        break;
      case global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.NO_SHARE_TYPE:
        ProtoBuf.ProtoWriter.WriteInt32(16, writer);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
    }
  }

  /// <summary>
  /// Accepts only wire values 11 through 16 and maps each back to its member from the Write table.
  /// For example, 15 yields NOT_SUBTASK, and 17 throws.
  /// </summary>
  private static global::NetMsg.MsgCompleteShareTaskS2C.ErrCode Read(global::NetMsg.MsgCompleteShareTaskS2C.ErrCode value, ProtoBuf.ProtoReader reader)
  {
    global::NetMsg.MsgCompleteShareTaskS2C.ErrCode errCode;
    int raw = reader.ReadInt32();
    switch (raw)
    {
      case 11:
        errCode = global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.NOT_FOUND;
        break;
      case 12:
        errCode = global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.FINISHED;
        break;
      case 13:
        errCode = global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.EXPIRED;
        break;
      case 14:
        errCode = global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.ALREADY_FINISHED;
        break;
      case 15:
        errCode = global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.NOT_SUBTASK;
        break;
      case 16:
        errCode = global::NetMsg.MsgCompleteShareTaskS2C.ErrCode.NO_SHARE_TYPE;
        break;
      default:
        reader.ThrowEnumException(typeof (global::NetMsg.MsgCompleteShareTaskS2C.ErrCode), raw);
        errCode = default (global::NetMsg.MsgCompleteShareTaskS2C.ErrCode);
        break;
    }
    return errCode;
  }

  /// <summary>
  /// Serializes MsgDialogBox: content as string field 1, dlType as field 2 and opt as field 3. Both
  /// enums are written on every call and translated through explicit switches. An enum value
  /// without a case aborts the whole write with an exception.
  /// </summary>
  private static void Write(global::NetMsg.MsgDialogBox obj, ProtoBuf.ProtoWriter writer)
  {
    if(obj.GetType() != typeof(global::NetMsg.MsgDialogBox))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgDialogBox), obj.GetType());
    string content = obj.content;
    // content is skipped only when it is null. An empty string is still written as a zero-length
    // field.
    if(content != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(content, writer);
    }
    global::NetMsg.MsgDialogBox.DialogType dlType = obj.dlType;
    // The header for field 2 is written before the switch. An unmapped dlType therefore throws
    // after its header has been emitted. Valid values map to CONFIRM → 1, CONFIRM_CANCEL → 2 and
    // YES_NO → 3.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    switch (dlType)
    {
      case global::NetMsg.MsgDialogBox.DialogType.CONFIRM:
        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::NetMsg.MsgDialogBox.DialogType.YES_NO:
        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, dlType);
        break;
    }
    global::NetMsg.MsgDialogBox.OptType opt = obj.opt;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    // opt has a single valid wire value, 1. Every other value throws, so opt must hold
    // NONE before this message is written.
    switch (opt)
    {
      case global::NetMsg.MsgDialogBox.OptType.NONE:
        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      default:
        ProtoBuf.ProtoWriter.ThrowEnumException(writer, opt);
        break;
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads MsgDialogBox. Both enum fields are decoded through the same tables that Write uses. A
  /// wire number outside a table throws, so a message with dlType 0 or opt 2 is rejected rather
  /// than stored.
  /// </summary>
  private static global::NetMsg.MsgDialogBox Read(global::NetMsg.MsgDialogBox obj, ProtoBuf.ProtoReader reader)
  {
    // The decoded enum values are held in locals declared outside the loop. They start at the
    // enum's zero value and are assigned only on a successful match.
    global::NetMsg.MsgDialogBox.DialogType dialogType = default (global::NetMsg.MsgDialogBox.DialogType);
    global::NetMsg.MsgDialogBox.OptType optType = default (global::NetMsg.MsgDialogBox.OptType);
    int field;
    while((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if(obj == null)
          {
            global::NetMsg.MsgDialogBox msgDialogBox = new global::NetMsg.MsgDialogBox();
            ProtoBuf.ProtoReader.NoteObject(msgDialogBox, reader);
            obj = msgDialogBox;
          }
          string str = reader.ReadString();
          if(str != null)
          {
            obj.content = str;
          }
          continue;
        case 2:
          if(obj == null)
          {
            global::NetMsg.MsgDialogBox msgDialogBox = new global::NetMsg.MsgDialogBox();
            ProtoBuf.ProtoReader.NoteObject(msgDialogBox, reader);
            obj = msgDialogBox;
          }
          // Translates the wire number back to DialogType: 1, 2 and 3 are accepted, and everything
          // else reaches ThrowEnumException.
          int dialogValue = reader.ReadInt32();
          switch (dialogValue)
          {
            case 1:
              dialogType = global::NetMsg.MsgDialogBox.DialogType.CONFIRM;
              break;
            case 2:
              dialogType = global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL;
              break;
            case 3:
              dialogType = global::NetMsg.MsgDialogBox.DialogType.YES_NO;
              break;
            default:
              reader.ThrowEnumException(typeof (global::NetMsg.MsgDialogBox.DialogType), dialogValue);
              break;
          }
          // Assigned after the switch. This line is reached only when one of the three cases
          // matched, because the default branch throws.
          obj.dlType = dialogType;
          continue;
        case 3:
          if(obj == null)
          {
            global::NetMsg.MsgDialogBox msgDialogBox = new global::NetMsg.MsgDialogBox();
            ProtoBuf.ProtoReader.NoteObject(msgDialogBox, reader);
            obj = msgDialogBox;
          }
          // opt accepts only wire value 1, which maps to NONE. This mirrors the single case in
          // Write.
          int optValue = reader.ReadInt32();
          if(optValue == 1)
          {
            optType = global::NetMsg.MsgDialogBox.OptType.NONE;
          }
          else
          {
            reader.ThrowEnumException(typeof (global::NetMsg.MsgDialogBox.OptType), optValue);
          }
          // Reached only when optValue was 1. A repeated field 3 simply assigns NONE again.
          obj.opt = optType;
          continue;
        default:
          if(obj == null)
          {
            global::NetMsg.MsgDialogBox msgDialogBox = new global::NetMsg.MsgDialogBox();
            ProtoBuf.ProtoReader.NoteObject(msgDialogBox, reader);
            obj = msgDialogBox;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    // A MsgDialogBox message with no fields still returns a new instance. Its content, dlType and
    // opt stay at whatever the constructor sets, because no enum translation runs in that case.
    if(obj == null)
    {
      global::NetMsg.MsgDialogBox msgDialogBox = new global::NetMsg.MsgDialogBox();
      ProtoBuf.ProtoReader.NoteObject(msgDialogBox, reader);
      obj = msgDialogBox;
    }
    return obj;
  }
}
