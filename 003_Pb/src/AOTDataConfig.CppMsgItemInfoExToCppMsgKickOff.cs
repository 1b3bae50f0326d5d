/*
 * Protobuf encoders and decoders for the CppMsg item, key/bytes pair, key/value pair, key/value
 * list and kick-off message types, each encoder checked against the declaring type and each
 * decoder registered with the reader on creation. Every Write overload rejects subtypes, emits
 * only the fields that hold a value, in ascending field-number order, and ends by copying back any
 * unknown fields a matching Read overload kept as extension data. Every Read overload loops over
 * field headers until the reader returns zero, creates its target lazily when handed null, and
 * dispatches each field number to the member it fills. The list type nests key/value pairs by
 * framing each one as a sub-item and calling the pair's own Write or Read overload, so those
 * overloads must stay in step with each other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
sealed public partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Encodes an item as fields 1 to 33, where field 31 is a repeated length-delimited bytes field
  /// and every other field is a varint. A member equal to zero is not written at all. Reading the
  /// result into an object that already holds a non-zero value for that member leaves the old value
  /// in place, because no field arrives to overwrite it.
  /// </summary>
  private static void Write(CppMsg.CppMsgItemInfoEx obj, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted, because this overload knows only this type's members. A
    // derived instance would lose its extra state, so it throws instead of writing.
    if (obj.GetType() != typeof(CppMsg.CppMsgItemInfoEx)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgItemInfoEx), obj.GetType());
    {
      uint val = obj.id;
      // Zero is treated as absent. For example, id = 0 writes nothing, while id = 300 writes the
      // tag byte 0x08 (field 1 shifted left by 3, with varint wire type 0) and then the two-byte
      // varint 0xAC 0x02.
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.idOwner;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwPrice;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwType;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.usAmount;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.usAmountLimit;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucAction;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucStatus;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucPosition;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucGem1;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucGem2;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucMagic1;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucMagic2;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucMagic3;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      // nData is signed and written as a plain varint, not zigzag-encoded. A negative value
      // therefore costs more bytes on the wire than a small positive one. Zero is still skipped.
      int val = obj.nData;
      if (val != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      uint val = obj.m_dwLocked;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwWarGhostExp;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwGemAtkType;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwAvaliableTime;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucEudemonAttack1;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucEudemonAttack2;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucEudemonAttack3;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucEudemonAttack4;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucSpecialEffect;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwFlag;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.ucGem3;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwProgress;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      // nExtraAddi follows the same signed-varint rule as nData, using field 28.
      int val = obj.nExtraAddi;
      if (val != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
    }
    {
      uint val = obj.unActiveTime;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.dwDataEx;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    // A null list writes nothing, and so does an empty one. There is no packed form: each array
    // becomes its own field 31 entry with its own tag and length prefix, in list order.
    if (obj.szBuf != null)
    {
      global::System.Collections.Generic.List<byte[]> tmp = obj.szBuf;
      foreach (byte[] val in tmp)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteBytes(val, dest);
      }
    }
    {
      uint val = obj.dwTradeTime;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    {
      uint val = obj.idSpiritGem;
      if (val != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
      }
    }
    // Unknown fields captured by an earlier Read on this instance are written after the known
    // ones. A message from a peer with extra fields therefore keeps them on a round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Decodes into obj when it is given one, otherwise into a new instance created on the first
  /// field. Fields can arrive in any order. If the same scalar field appears twice, the later value
  /// wins, because each case simply assigns.
  /// </summary>
  private static CppMsg.CppMsgItemInfoEx Read(CppMsg.CppMsgItemInfoEx obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    // ReadFieldHeader returns zero at the end of the message, or at the end of the enclosing
    // sub-item when this call runs nested. That is what ends the loop.
    while((fieldNumber = source.ReadFieldHeader()) > 0)
    switch(fieldNumber)
    {
      case 1:
        // The instance is created and registered with the reader before the first member is set.
        // Every case repeats this guard because any field may be the first one in the stream.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        // Each continue returns to the loop header so the next field is read. No case falls
        // through.
        obj.id = source.ReadUInt32();
        continue;
      case 2:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.idOwner = source.ReadUInt32();
        continue;
      case 3:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwPrice = source.ReadUInt32();
        continue;
      case 4:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwType = source.ReadUInt32();
        continue;
      case 5:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.usAmount = source.ReadUInt32();
        continue;
      case 6:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.usAmountLimit = source.ReadUInt32();
        continue;
      case 7:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucAction = source.ReadUInt32();
        continue;
      case 8:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucStatus = source.ReadUInt32();
        continue;
      case 9:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucPosition = source.ReadUInt32();
        continue;
      case 10:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucGem1 = source.ReadUInt32();
        continue;
      case 11:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucGem2 = source.ReadUInt32();
        continue;
      case 12:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucMagic1 = source.ReadUInt32();
        continue;
      case 13:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucMagic2 = source.ReadUInt32();
        continue;
      case 14:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucMagic3 = source.ReadUInt32();
        continue;
      case 15:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        // nData is read with ReadInt32, matching the signed encoding used by Write for field 15.
        obj.nData = source.ReadInt32();
        continue;
      case 16:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.m_dwLocked = source.ReadUInt32();
        continue;
      case 17:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwWarGhostExp = source.ReadUInt32();
        continue;
      case 18:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwGemAtkType = source.ReadUInt32();
        continue;
      case 19:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwAvaliableTime = source.ReadUInt32();
        continue;
      case 20:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucEudemonAttack1 = source.ReadUInt32();
        continue;
      case 21:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucEudemonAttack2 = source.ReadUInt32();
        continue;
      case 22:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucEudemonAttack3 = source.ReadUInt32();
        continue;
      case 23:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucEudemonAttack4 = source.ReadUInt32();
        continue;
      case 24:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucSpecialEffect = source.ReadUInt32();
        continue;
      case 25:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwFlag = source.ReadUInt32();
        continue;
      case 26:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.ucGem3 = source.ReadUInt32();
        continue;
      case 27:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwProgress = source.ReadUInt32();
        continue;
      case 28:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.nExtraAddi = source.ReadInt32();
        continue;
      case 29:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.unActiveTime = source.ReadUInt32();
        continue;
      case 30:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwDataEx = source.ReadUInt32();
        continue;
      // Field 31 is the only case that can consume several consecutive fields in one pass.
      case 31:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        {
          global::System.Collections.Generic.List<byte[]> tmp = obj.szBuf;
                    if(tmp == null)
          {
            tmp = new global::System.Collections.Generic.List<byte[]>();
          }
          // The current field number is remembered so the loop below keeps reading only while the
          // next header repeats field 31.
          int newField = source.FieldNumber;
          do
          {
            // Passing null to AppendBytes yields a fresh array for each entry. Consecutive field
            // 31 entries therefore stay separate elements instead of being concatenated into one.
            tmp.Add(ProtoBuf.ProtoReader.AppendBytes(null, source));
          } while(source.TryReadFieldHeader(newField));
        }
        continue;
      case 32:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.dwTradeTime = source.ReadUInt32();
        continue;
      case 33:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        obj.idSpiritGem = source.ReadUInt32();
        continue;
      // A field number this type does not declare is stored on obj as extension data rather than
      // dropped. The matching Write emits it again through AppendExtensionData.
      default:
          if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgItemInfoEx(), source);
        source.AppendExtensionData(obj);
        continue;
    }
    // An empty message, such as a zero-length sub-item, still produces a non-null object with
    // every member at its default.
    if(obj == null) ProtoBuf.ProtoReader.NoteObject( obj = new CppMsg.CppMsgItemInfoEx(), source);
    return obj;
  }
  /// <summary>
  /// Writes the key as field 1 and the bytes as field 2. Both are length-delimited and each is
  /// skipped only when null, so an empty string or a zero-length array is still written.
  /// </summary>
  private static void Write(CppMsg.CppMsgKeyBytesPair obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof(CppMsg.CppMsgKeyBytesPair)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgKeyBytesPair), obj.GetType());
    {
      string val = obj.strKey;
      if (val != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    // The null check happens before the copy here, unlike the key above. The effect is the same: a
    // null array writes no field 2.
    if (obj.bytesValue != null)
    {
      byte[] val = obj.bytesValue;
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteBytes(val, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Decodes a key/bytes pair. Repeated occurrences behave differently per field: a second key
  /// replaces the first, while a second bytes field is joined onto the first.
  /// </summary>
  private static CppMsg.CppMsgKeyBytesPair Read(CppMsg.CppMsgKeyBytesPair obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0)
    switch(fieldNumber)
    {
      case 1:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyBytesPair(), source);
        {
          // The null check keeps an existing key when the reader yields no string. Otherwise the
          // last key seen replaces any earlier one.
          string val = source.ReadString();
          if (val != null)
          {
            obj.strKey = val;
          }
        }
        continue;
      case 2:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyBytesPair(), source);
        {
          // AppendBytes extends the array already held instead of replacing it. For example,
          // existing bytes {1,2} followed by a field 2 carrying {3} leave bytesValue as {1,2,3}.
          // Decoding into a reused object therefore accumulates bytes.
          byte[] val = ProtoBuf.ProtoReader.AppendBytes(obj.bytesValue, source);
          if (val != null)
          {
            obj.bytesValue = val;
          }
        }
        continue;
      default:
          if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyBytesPair(), source);
        // Unknown fields in a pair are kept for the next Write, the same as for the item type.
        source.AppendExtensionData(obj);
        continue;
    }
    // An empty pair message still returns an object, with a null key and null bytes.
    if(obj == null) ProtoBuf.ProtoReader.NoteObject( obj = new CppMsg.CppMsgKeyBytesPair(), source);
    return obj;
  }
  /// <summary>
  /// Writes key and value as string fields 1 and 2. Each is omitted only when null, so empty
  /// strings survive a round trip as empty rather than null.
  /// </summary>
  private static void Write(CppMsg.CppMsgKeyValuePair obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof(CppMsg.CppMsgKeyValuePair)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgKeyValuePair), obj.GetType());
    {
      string val = obj.strKey;
      if (val != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    {
      string val = obj.strValue;
      if (val != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Decodes a key/value pair. This is also called for each element of the list type, which passes
  /// null so that every element gets its own instance.
  /// </summary>
  private static CppMsg.CppMsgKeyValuePair Read(CppMsg.CppMsgKeyValuePair obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0)
    switch(fieldNumber)
    {
      case 1:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePair(), source);
        {
          // A later key or value field overwrites the earlier one. A null result from the reader
          // leaves the current string untouched.
          string val = source.ReadString();
          if (val != null)
          {
            obj.strKey = val;
          }
        }
        continue;
      case 2:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePair(), source);
        {
          string val = source.ReadString();
          if (val != null)
          {
            obj.strValue = val;
          }
        }
        continue;
      default:
          if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePair(), source);
        source.AppendExtensionData(obj);
        continue;
    }
    // Guarantees a non-null pair even for a zero-length element inside a list.
    if(obj == null) ProtoBuf.ProtoReader.NoteObject( obj = new CppMsg.CppMsgKeyValuePair(), source);
    return obj;
  }
  /// <summary>
  /// Writes every list element as a separate field 1 holding a nested key/value message. A null
  /// list writes no field 1 at all.
  /// </summary>
  private static void Write(CppMsg.CppMsgKeyValuePairInfos obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof(CppMsg.CppMsgKeyValuePairInfos)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgKeyValuePairInfos), obj.GetType());
    if (obj.infos != null)
    {
      global::System.Collections.Generic.List<CppMsg.CppMsgKeyValuePair> tmp = obj.infos;
      foreach (CppMsg.CppMsgKeyValuePair val in tmp)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        // StartSubItem opens a length-delimited frame around the nested message. The writer can
        // then fill in the element's byte length once its fields are known.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
        // Overload resolution picks the key/value pair Write, so the element runs through the same
        // exact-type check and null rules as a standalone pair.
        Write(val, dest);
        // EndSubItem must pair with the token from StartSubItem. It closes the frame and fixes its
        // length prefix before the next element starts.
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Decodes the list message, reading every run of consecutive field 1 entries in one inner loop.
  /// Each entry becomes a separate key/value pair.
  /// </summary>
  private static CppMsg.CppMsgKeyValuePairInfos Read(CppMsg.CppMsgKeyValuePairInfos obj, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while((fieldNumber = source.ReadFieldHeader()) > 0)
    switch(fieldNumber)
    {
      case 1:
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePairInfos(), source);
        {
          global::System.Collections.Generic.List<CppMsg.CppMsgKeyValuePair> tmp = obj.infos;
                    if(tmp == null)
          {
            tmp = new global::System.Collections.Generic.List<CppMsg.CppMsgKeyValuePair>();
          }
          // Keeps the field number so TryReadFieldHeader below only consumes a following header
          // that is field 1 again. Any other header is left for the outer switch.
          int newField = source.FieldNumber;
          do
          {
            // StartSubItem limits the reader to this element's length prefix. The nested Read's
            // header loop therefore stops at the element's end instead of running on into the
            // parent's fields.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // The cast to the pair type selects the key/value overload, and null makes it allocate
            // a new pair for this element.
            CppMsg.CppMsgKeyValuePair item = Read((CppMsg.CppMsgKeyValuePair)null, source);
            // EndSubItem restores the parent's limit and must receive the token from the
            // StartSubItem above.
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            // Elements are added in stream order, so their order on the wire is kept.
            tmp.Add(item);
          } while(source.TryReadFieldHeader(newField));
        }
        continue;
      default:
          if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePairInfos(), source);
        source.AppendExtensionData(obj);
        continue;
    }
    // An empty list message yields an object whose infos has not been set by this method.
    if(obj == null) ProtoBuf.ProtoReader.NoteObject( obj = new CppMsg.CppMsgKeyValuePairInfos(), source);
    return obj;
  }
  /// <summary>
  /// Encodes the kick-off message as a varint timestamp in field 1 and a string device name in
  /// field 2. Both fields are skipped when they hold default values.
  /// </summary>
  private static void Write(CppMsg.CppMsgKickOff obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof(CppMsg.CppMsgKickOff)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgKickOff), obj.GetType());
    {
      // The timestamp is signed and written with WriteInt64 as a plain varint, so only zero is
      // skipped. A negative value is still written, but it takes more bytes than a small positive
      // one.
      long val = obj.timestamp;
      if (val != default(long))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
      }
    }
    {
      string val = obj.devicename;
      // Unlike the pair types, an empty device name is treated as absent as well as a null one.
      // Reading such a message therefore cannot tell an empty name from a missing one.
      if (val != null && val != "")
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val, dest);
      }
    }
    // Extension data kept on a kick-off object is written after its two known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
