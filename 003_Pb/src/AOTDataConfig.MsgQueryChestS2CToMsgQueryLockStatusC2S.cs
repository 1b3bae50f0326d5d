/*
 * Hand-written protobuf-net serializers for a group of network messages and two error-code enums,
 * placed on a partial TypeModel as pairs of static Write and Read overloads. Each message Write
 * checks the exact runtime type and emits every field as a header followed by its value. Nested
 * messages are written as length-delimited sub-items through StartSubItem/EndSubItem tokens, and
 * repeated fields get one header per element; any captured extension data is appended last. Each
 * Read loops over field headers, dispatches on the field number, and sends unknown numbers to
 * extension data. The target object is created only when first needed, or at the end if no field
 * arrived, so a Read never returns null. Nested values are handled by calling the overload that
 * matches their type, and the enum overloads map each member to a fixed wire number and throw on
 * any other value.
 */
using System;

using ProtoBuf;

using System.Collections.Generic;

#pragma warning disable CS1591, CS0612

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Enum writer: writes field header 1 as a varint, then maps CHEST_ERROR to 0 and CHEST_SUCCEED
  /// to 1. Any other value, such as an int cast to this enum, goes to ThrowEnumException instead of
  /// being written.
  /// </summary>
  private static void Write(NetMsg.MsgQueryChestS2C.ErrCode obj, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (obj)
    {
      case NetMsg.MsgQueryChestS2C.ErrCode.CHEST_ERROR:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case NetMsg.MsgQueryChestS2C.ErrCode.CHEST_SUCCEED:
        ProtoWriter.WriteInt32(1, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) obj);
        break;
    }
  }

  /// <summary>
  /// The incoming obj value is ignored; the result depends only on the int32 read from the stream.
  /// 0 maps back to CHEST_ERROR and 1 to CHEST_SUCCEED, and any other number is reported through
  /// ThrowEnumException.
  /// </summary>
  private static NetMsg.MsgQueryChestS2C.ErrCode Read(NetMsg.MsgQueryChestS2C.ErrCode obj, ProtoReader source)
  {
    NetMsg.MsgQueryChestS2C.ErrCode errCode = default (NetMsg.MsgQueryChestS2C.ErrCode);
    int value = source.ReadInt32();
    switch (value)
    {
      case 0:
        errCode = NetMsg.MsgQueryChestS2C.ErrCode.CHEST_ERROR;
        break;
      case 1:
        errCode = NetMsg.MsgQueryChestS2C.ErrCode.CHEST_SUCCEED;
        break;
      default:
        source.ThrowEnumException(typeof (NetMsg.MsgQueryChestS2C.ErrCode), value);
        break;
    }
    return errCode;
  }

  /// <summary>
  /// Write has one field, so the wire form is just field 1 followed by any extension data.
  /// </summary>
  private static void Write(NetMsg.MsgQueryFinishedShareTaskInfoC2S obj, ProtoWriter dest)
  {
    // Exact-type check: an instance of a subclass is rejected, because this writer only knows the
    // fields declared on this type.
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryFinishedShareTaskInfoC2S)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryFinishedShareTaskInfoC2S), obj.GetType());
    // unTaskId is written every time, even when it is 0, as field 1 with an int64 varint.
    long unTaskId = obj.unTaskId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(unTaskId, dest);
    // Appends unknown fields kept from an earlier Read, so they survive a read-then-write round
    // trip.
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Read fills obj if one is passed in; otherwise it builds a new instance as soon as the first
  /// field is seen.
  /// </summary>
  private static NetMsg.MsgQueryFinishedShareTaskInfoC2S Read(NetMsg.MsgQueryFinishedShareTaskInfoC2S obj, ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      // Any field number other than 1 is kept as extension data instead of being dropped.
      if (num != 1)
      {
        if (obj == null)
        {
          NetMsg.MsgQueryFinishedShareTaskInfoC2S queryFinishedShareTaskInfoC2S = new NetMsg.MsgQueryFinishedShareTaskInfoC2S();
          // NoteObject registers the new instance with the reader before any field is assigned to
          // it.
          ProtoReader.NoteObject((object) queryFinishedShareTaskInfoC2S, source);
          obj = queryFinishedShareTaskInfoC2S;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryFinishedShareTaskInfoC2S queryFinishedShareTaskInfoC2S = new NetMsg.MsgQueryFinishedShareTaskInfoC2S();
          ProtoReader.NoteObject((object) queryFinishedShareTaskInfoC2S, source);
          obj = queryFinishedShareTaskInfoC2S;
        }
        // If field 1 appears more than once, each later value overwrites the earlier one, so the
        // last one wins.
        long num1 = source.ReadInt64();
        obj.unTaskId = num1;
      }
    }
    // Input with no fields still produces a fresh instance, so callers never get null back.
    if (obj == null)
    {
      NetMsg.MsgQueryFinishedShareTaskInfoC2S queryFinishedShareTaskInfoC2S = new NetMsg.MsgQueryFinishedShareTaskInfoC2S();
      ProtoReader.NoteObject((object) queryFinishedShareTaskInfoC2S, source);
      obj = queryFinishedShareTaskInfoC2S;
    }
    return obj;
  }

  /// <summary>
  /// Field 1 is unTaskId, written every time. Field 2 is err as a nested message, written only when
  /// it is non-null. Field 3 is nFinishedId in unpacked form, one header per id: the list [7, 9]
  /// becomes header 3, 7, header 3, 9. A null or empty list writes nothing.
  /// </summary>
  private static void Write(NetMsg.MsgQueryFinishedShareTaskInfoS2C obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryFinishedShareTaskInfoS2C)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryFinishedShareTaskInfoS2C), obj.GetType());
    long unTaskId = obj.unTaskId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(unTaskId, dest);
    NetMsg.ErrorMsg err = obj.err;
    if (err != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      // The token from StartSubItem must be passed to the matching EndSubItem so the nested
      // message gets its length prefix. Writing err between these two calls is what nests it
      // inside field 2.
      SubItemToken token = ProtoWriter.StartSubItem((object) err, dest);
      Write(err, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    // Elements are written in list order, and that order is kept on the wire.
    List<long> nFinishedId = obj.nFinishedId;
    if (nFinishedId != null)
    {
      List<long>.Enumerator enumerator = nFinishedId.GetEnumerator();
      while (enumerator.MoveNext())
      {
        long num = enumerator.Current;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(num, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Read for the S2C message. Fields may arrive in any order, and each branch creates obj lazily
  /// in the same way as the other readers.
  /// </summary>
  private static NetMsg.MsgQueryFinishedShareTaskInfoS2C Read(NetMsg.MsgQueryFinishedShareTaskInfoS2C obj, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (num != 2)
        {
          if (num != 3)
          {
            if (obj == null)
            {
              NetMsg.MsgQueryFinishedShareTaskInfoS2C queryFinishedShareTaskInfoS2C = new NetMsg.MsgQueryFinishedShareTaskInfoS2C();
              ProtoReader.NoteObject((object) queryFinishedShareTaskInfoS2C, source);
              obj = queryFinishedShareTaskInfoS2C;
            }
            source.AppendExtensionData((IExtensible) obj);
          }
          else
          {
            if (obj == null)
            {
              NetMsg.MsgQueryFinishedShareTaskInfoS2C queryFinishedShareTaskInfoS2C = new NetMsg.MsgQueryFinishedShareTaskInfoS2C();
              ProtoReader.NoteObject((object) queryFinishedShareTaskInfoS2C, source);
              obj = queryFinishedShareTaskInfoS2C;
            }
            // New ids are appended to the list taken from obj.nFinishedId. When obj already holds
            // a list, values from repeated occurrences of field 3 add to it rather than replacing
            // it.
            List<long> longList = obj.nFinishedId;
            if (longList == null)
              longList = new List<long>();
            // Both repeated encodings are accepted. With wire type String, a single
            // length-delimited block holds packed varints, read until HasSubValue reports no more.
            // Otherwise each value carries its own header.
            if (source.WireType == WireType.String)
            {
              SubItemToken token = ProtoReader.StartSubItem(source);
              while (ProtoReader.HasSubValue(WireType.Variant, source))
                longList.Add(source.ReadInt64());
              ProtoReader.EndSubItem(token, source);
            }
            else
            {
              // Unpacked path: read the current value, then TryReadFieldHeader consumes the next
              // header only if it has the same field number. So header 3, 7, header 3, 9 is read
              // in a single pass, and any other header is left for the outer loop.
              int fieldNumber = source.FieldNumber;
              do
              {
                longList.Add(source.ReadInt64());
              }
              while (source.TryReadFieldHeader(fieldNumber));
            }
          }
        }
        else
        {
          if (obj == null)
          {
            NetMsg.MsgQueryFinishedShareTaskInfoS2C queryFinishedShareTaskInfoS2C = new NetMsg.MsgQueryFinishedShareTaskInfoS2C();
            ProtoReader.NoteObject((object) queryFinishedShareTaskInfoS2C, source);
            obj = queryFinishedShareTaskInfoS2C;
          }
          // The existing err is passed into the nested Read, so a second field 2 merges into the
          // object already held. The result is stored only when it is non-null.
          NetMsg.ErrorMsg err = obj.err;
          // The nested Read must run between StartSubItem and EndSubItem. That keeps it from
          // reading past the length of the sub-message.
          SubItemToken token = ProtoReader.StartSubItem(source);
          NetMsg.ErrorMsg obj1 = Read(err, source);
          ProtoReader.EndSubItem(token, source);
          NetMsg.ErrorMsg errorMsg = obj1;
          if (errorMsg != null)
            obj.err = errorMsg;
        }
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryFinishedShareTaskInfoS2C queryFinishedShareTaskInfoS2C = new NetMsg.MsgQueryFinishedShareTaskInfoS2C();
          ProtoReader.NoteObject((object) queryFinishedShareTaskInfoS2C, source);
          obj = queryFinishedShareTaskInfoS2C;
        }
        // Field 1 is read as an int64 and overwrites unTaskId.
        long num1 = source.ReadInt64();
        obj.unTaskId = num1;
      }
    }
    // Input with no fields still produces a fresh instance rather than null.
    if (obj == null)
    {
      NetMsg.MsgQueryFinishedShareTaskInfoS2C queryFinishedShareTaskInfoS2C = new NetMsg.MsgQueryFinishedShareTaskInfoS2C();
      ProtoReader.NoteObject((object) queryFinishedShareTaskInfoS2C, source);
      obj = queryFinishedShareTaskInfoS2C;
    }
    return obj;
  }

  /// <summary>
  /// Enum writer with wire numbers 11 to 14: NOT_FOUND 11, FINISHED 12, EXPIRED 13, NO_SHARE_TYPE
  /// 14. Any value outside these four members goes to ThrowEnumException.
  /// </summary>
  private static void Write(NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode obj, ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (obj)
    {
      case NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.NOT_FOUND:
        ProtoWriter.WriteInt32(11, dest);
        break;
      case NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.FINISHED:
        ProtoWriter.WriteInt32(12, dest);
        break;
      case NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.EXPIRED:
        ProtoWriter.WriteInt32(13, dest);
        break;
      case NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE:
        ProtoWriter.WriteInt32(14, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) obj);
        break;
    }
  }

  /// <summary>
  /// Maps 11 to 14 back to their members. Any other number, including 0, is reported through
  /// ThrowEnumException; the obj argument is not used.
  /// </summary>
  private static NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode Read(NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode obj, ProtoReader source)
  {
    NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode errCode = default (NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode);
    int value = source.ReadInt32();
    switch (value)
    {
      case 11:
        errCode = NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.NOT_FOUND;
        break;
      case 12:
        errCode = NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.FINISHED;
        break;
      case 13:
        errCode = NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.EXPIRED;
        break;
      case 14:
        errCode = NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE;
        break;
      default:
        source.ThrowEnumException(typeof (NetMsg.MsgQueryFinishedShareTaskInfoS2C.ErrCode), value);
        break;
    }
    return errCode;
  }

  /// <summary>
  /// Each element of consigneddInfo is written as its own field 1, as a length-delimited nested
  /// message. A null list writes nothing but extension data.
  /// </summary>
  private static void Write(NetMsg.MsgQueryIntegralConsigneeReal obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryIntegralConsigneeReal)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryIntegralConsigneeReal), obj.GetType());
    List<NetMsg.IntegralConsigneeReal> consigneddInfo = obj.consigneddInfo;
    if (consigneddInfo != null)
    {
      List<NetMsg.IntegralConsigneeReal>.Enumerator enumerator = consigneddInfo.GetEnumerator();
      while (enumerator.MoveNext())
      {
        NetMsg.IntegralConsigneeReal obj1 = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj1, dest);
        // Calls the Write overload for the element type inside the sub-item bracket.
        Write(obj1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Read for the list message. Field 1 adds nested items, and every other field number goes to
  /// extension data.
  /// </summary>
  private static NetMsg.MsgQueryIntegralConsigneeReal Read(NetMsg.MsgQueryIntegralConsigneeReal obj, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralConsigneeReal integralConsigneeReal = new NetMsg.MsgQueryIntegralConsigneeReal();
          ProtoReader.NoteObject((object) integralConsigneeReal, source);
          obj = integralConsigneeReal;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralConsigneeReal integralConsigneeReal = new NetMsg.MsgQueryIntegralConsigneeReal();
          ProtoReader.NoteObject((object) integralConsigneeReal, source);
          obj = integralConsigneeReal;
        }
        // Items are added to the list taken from obj.consigneddInfo. When that list already
        // exists, entries from separate runs of field 1 accumulate in it.
        List<NetMsg.IntegralConsigneeReal> obj1 = obj.consigneddInfo;
        if (obj1 == null)
          obj1 = new List<NetMsg.IntegralConsigneeReal>();
        // The run of consecutive field-1 entries is read in one do/while, using TryReadFieldHeader
        // to peek for the same field number. Nested messages have no packed form, so only the
        // header-per-item layout is handled.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<NetMsg.IntegralConsigneeReal> integralConsigneeRealList = obj1;
          SubItemToken token = ProtoReader.StartSubItem(source);
          // A null seed makes the element reader build a new element for each entry instead of
          // merging into an existing one.
          NetMsg.IntegralConsigneeReal obj2 = Read((NetMsg.IntegralConsigneeReal) null, source);
          ProtoReader.EndSubItem(token, source);
          NetMsg.IntegralConsigneeReal integralConsigneeReal = obj2;
          integralConsigneeRealList.Add(integralConsigneeReal);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // Input with no fields yields an empty instance rather than null.
    if (obj == null)
    {
      NetMsg.MsgQueryIntegralConsigneeReal integralConsigneeReal = new NetMsg.MsgQueryIntegralConsigneeReal();
      ProtoReader.NoteObject((object) integralConsigneeReal, source);
      obj = integralConsigneeReal;
    }
    return obj;
  }

  /// <summary>
  /// Same layout as the Real variant: consigneddInfo elements as repeated field 1 nested messages,
  /// then extension data.
  /// </summary>
  private static void Write(NetMsg.MsgQueryIntegralConsigneeVirtual obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryIntegralConsigneeVirtual)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryIntegralConsigneeVirtual), obj.GetType());
    List<NetMsg.IntegralConsigneeVirtual> consigneddInfo = obj.consigneddInfo;
    if (consigneddInfo != null)
    {
      List<NetMsg.IntegralConsigneeVirtual>.Enumerator enumerator = consigneddInfo.GetEnumerator();
      while (enumerator.MoveNext())
      {
        NetMsg.IntegralConsigneeVirtual obj1 = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj1, dest);
        Write(obj1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Same algorithm as the Real reader, but it builds IntegralConsigneeVirtual elements through
  /// their own Read overload.
  /// </summary>
  private static NetMsg.MsgQueryIntegralConsigneeVirtual Read(NetMsg.MsgQueryIntegralConsigneeVirtual obj, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralConsigneeVirtual integralConsigneeVirtual = new NetMsg.MsgQueryIntegralConsigneeVirtual();
          ProtoReader.NoteObject((object) integralConsigneeVirtual, source);
          obj = integralConsigneeVirtual;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralConsigneeVirtual integralConsigneeVirtual = new NetMsg.MsgQueryIntegralConsigneeVirtual();
          ProtoReader.NoteObject((object) integralConsigneeVirtual, source);
          obj = integralConsigneeVirtual;
        }
        List<NetMsg.IntegralConsigneeVirtual> obj1 = obj.consigneddInfo;
        if (obj1 == null)
          obj1 = new List<NetMsg.IntegralConsigneeVirtual>();
        // Consecutive field-1 entries are gathered in one do/while. A non-matching header is left
        // for the outer loop.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<NetMsg.IntegralConsigneeVirtual> integralConsigneeVirtualList = obj1;
          SubItemToken token = ProtoReader.StartSubItem(source);
          NetMsg.IntegralConsigneeVirtual obj2 = Read((NetMsg.IntegralConsigneeVirtual) null, source);
          ProtoReader.EndSubItem(token, source);
          NetMsg.IntegralConsigneeVirtual integralConsigneeVirtual = obj2;
          integralConsigneeVirtualList.Add(integralConsigneeVirtual);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    if (obj == null)
    {
      NetMsg.MsgQueryIntegralConsigneeVirtual integralConsigneeVirtual = new NetMsg.MsgQueryIntegralConsigneeVirtual();
      ProtoReader.NoteObject((object) integralConsigneeVirtual, source);
      obj = integralConsigneeVirtual;
    }
    return obj;
  }

  /// <summary>
  /// This message has no declared fields, so its wire form is only the extension data after the
  /// exact-type check.
  /// </summary>
  private static void Write(NetMsg.MsgQueryIntegralMapInfoC2S obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryIntegralMapInfoC2S)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryIntegralMapInfoC2S), obj.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Every field number that arrives is unknown here, so each one is stored as extension data.
  /// </summary>
  private static NetMsg.MsgQueryIntegralMapInfoC2S Read(NetMsg.MsgQueryIntegralMapInfoC2S obj, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (obj == null)
      {
        NetMsg.MsgQueryIntegralMapInfoC2S integralMapInfoC2S = new NetMsg.MsgQueryIntegralMapInfoC2S();
        ProtoReader.NoteObject((object) integralMapInfoC2S, source);
        obj = integralMapInfoC2S;
      }
      source.AppendExtensionData((IExtensible) obj);
    }
    // With empty input the loop never runs, and a new instance is created here.
    if (obj == null)
    {
      NetMsg.MsgQueryIntegralMapInfoC2S integralMapInfoC2S = new NetMsg.MsgQueryIntegralMapInfoC2S();
      ProtoReader.NoteObject((object) integralMapInfoC2S, source);
      obj = integralMapInfoC2S;
    }
    return obj;
  }

  /// <summary>
  /// Each entry of mapInfos is written as repeated field 1 in nested-message form. A null list
  /// contributes nothing.
  /// </summary>
  private static void Write(NetMsg.MsgQueryIntegralMapInfoS2C obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryIntegralMapInfoS2C)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryIntegralMapInfoS2C), obj.GetType());
    List<NetMsg.IntegralMapInfo> mapInfos = obj.mapInfos;
    if (mapInfos != null)
    {
      List<NetMsg.IntegralMapInfo>.Enumerator enumerator = mapInfos.GetEnumerator();
      while (enumerator.MoveNext())
      {
        NetMsg.IntegralMapInfo obj1 = enumerator.Current;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem((object) obj1, dest);
        Write(obj1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Read for the map-info list, using the same lazy creation and extension handling as the other
  /// readers.
  /// </summary>
  private static NetMsg.MsgQueryIntegralMapInfoS2C Read(NetMsg.MsgQueryIntegralMapInfoS2C obj, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralMapInfoS2C integralMapInfoS2C = new NetMsg.MsgQueryIntegralMapInfoS2C();
          ProtoReader.NoteObject((object) integralMapInfoS2C, source);
          obj = integralMapInfoS2C;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralMapInfoS2C integralMapInfoS2C = new NetMsg.MsgQueryIntegralMapInfoS2C();
          ProtoReader.NoteObject((object) integralMapInfoS2C, source);
          obj = integralMapInfoS2C;
        }
        // Items go into the list taken from obj.mapInfos; when obj already has a list, later runs
        // add to it.
        List<NetMsg.IntegralMapInfo> obj1 = obj.mapInfos;
        if (obj1 == null)
          obj1 = new List<NetMsg.IntegralMapInfo>();
        // All consecutive field-1 entries are consumed here. Each is bracketed as a sub-item and
        // read with a null seed.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<NetMsg.IntegralMapInfo> integralMapInfoList = obj1;
          SubItemToken token = ProtoReader.StartSubItem(source);
          NetMsg.IntegralMapInfo obj2 = Read((NetMsg.IntegralMapInfo) null, source);
          ProtoReader.EndSubItem(token, source);
          NetMsg.IntegralMapInfo integralMapInfo = obj2;
          integralMapInfoList.Add(integralMapInfo);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    if (obj == null)
    {
      NetMsg.MsgQueryIntegralMapInfoS2C integralMapInfoS2C = new NetMsg.MsgQueryIntegralMapInfoS2C();
      ProtoReader.NoteObject((object) integralMapInfoS2C, source);
      obj = integralMapInfoS2C;
    }
    return obj;
  }

  /// <summary>
  /// Both ints are written every time, including zeros. For pageIndex 2 and countPerPage 20 the
  /// output is header 1, 2, header 2, 20, then extension data.
  /// </summary>
  private static void Write(NetMsg.MsgQueryIntegralShopItemC2S obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryIntegralShopItemC2S)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryIntegralShopItemC2S), obj.GetType());
    int pageIndex = obj.pageIndex;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(pageIndex, dest);
    int countPerPage = obj.countPerPage;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(countPerPage, dest);
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Field 1 sets pageIndex, field 2 sets countPerPage, and other numbers go to extension data. A
  /// field that never arrives keeps the value obj already had, or the default for a new instance.
  /// </summary>
  private static NetMsg.MsgQueryIntegralShopItemC2S Read(NetMsg.MsgQueryIntegralShopItemC2S obj, ProtoReader source)
  {
    int num1;
    while ((num1 = source.ReadFieldHeader()) > 0)
    {
      int num2;
      if (num1 != 1)
      {
        if (num1 != 2)
        {
          if (obj == null)
          {
            NetMsg.MsgQueryIntegralShopItemC2S integralShopItemC2S = new NetMsg.MsgQueryIntegralShopItemC2S();
            ProtoReader.NoteObject((object) integralShopItemC2S, source);
            obj = integralShopItemC2S;
          }
          source.AppendExtensionData((IExtensible) obj);
        }
        else
        {
          if (obj == null)
          {
            NetMsg.MsgQueryIntegralShopItemC2S integralShopItemC2S = new NetMsg.MsgQueryIntegralShopItemC2S();
            ProtoReader.NoteObject((object) integralShopItemC2S, source);
            obj = integralShopItemC2S;
          }
          // A repeated field 2 overwrites countPerPage, so the last value wins.
          int num3 = source.ReadInt32();
          obj.countPerPage = num3;
        }
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralShopItemC2S integralShopItemC2S = new NetMsg.MsgQueryIntegralShopItemC2S();
          ProtoReader.NoteObject((object) integralShopItemC2S, source);
          obj = integralShopItemC2S;
        }
        num2 = source.ReadInt32();
        obj.pageIndex = num2;
      }
    }
    if (obj == null)
    {
      NetMsg.MsgQueryIntegralShopItemC2S integralShopItemC2S = new NetMsg.MsgQueryIntegralShopItemC2S();
      ProtoReader.NoteObject((object) integralShopItemC2S, source);
      obj = integralShopItemC2S;
    }
    return obj;
  }

  /// <summary>
  /// Wire order is pageIndex as field 1, then each item as a nested field 2, then totalPage as
  /// field 3. Both ints are written even when they are 0.
  /// </summary>
  private static void Write(NetMsg.MsgQueryIntegralShopItemS2C obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryIntegralShopItemS2C)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryIntegralShopItemS2C), obj.GetType());
    int pageIndex = obj.pageIndex;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(pageIndex, dest);
    List<NetMsg.IntegralShopItem> items = obj.items;
    if (items != null)
    {
      List<NetMsg.IntegralShopItem>.Enumerator enumerator = items.GetEnumerator();
      while (enumerator.MoveNext())
      {
        NetMsg.IntegralShopItem obj1 = enumerator.Current;
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // Each shop item gets its own header and sub-item bracket, so a list of three items
        // produces three field-2 entries.
        SubItemToken token = ProtoWriter.StartSubItem((object) obj1, dest);
        Write(obj1, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    int totalPage = obj.totalPage;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(totalPage, dest);
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Read for the shop page. Fields are matched by number, so the order of pageIndex, items and
  /// totalPage on the wire does not matter.
  /// </summary>
  private static NetMsg.MsgQueryIntegralShopItemS2C Read(NetMsg.MsgQueryIntegralShopItemS2C obj, ProtoReader source)
  {
    int num1;
    while ((num1 = source.ReadFieldHeader()) > 0)
    {
      int num2;
      if (num1 != 1)
      {
        if (num1 != 2)
        {
          if (num1 != 3)
          {
            if (obj == null)
            {
              NetMsg.MsgQueryIntegralShopItemS2C integralShopItemS2C = new NetMsg.MsgQueryIntegralShopItemS2C();
              ProtoReader.NoteObject((object) integralShopItemS2C, source);
              obj = integralShopItemS2C;
            }
            source.AppendExtensionData((IExtensible) obj);
          }
          else
          {
            if (obj == null)
            {
              NetMsg.MsgQueryIntegralShopItemS2C integralShopItemS2C = new NetMsg.MsgQueryIntegralShopItemS2C();
              ProtoReader.NoteObject((object) integralShopItemS2C, source);
              obj = integralShopItemS2C;
            }
            // Field 3 overwrites totalPage; the last occurrence wins.
            num2 = source.ReadInt32();
            obj.totalPage = num2;
          }
        }
        else
        {
          if (obj == null)
          {
            NetMsg.MsgQueryIntegralShopItemS2C integralShopItemS2C = new NetMsg.MsgQueryIntegralShopItemS2C();
            ProtoReader.NoteObject((object) integralShopItemS2C, source);
            obj = integralShopItemS2C;
          }
          // Items are appended to the list taken from obj.items. When that list already exists,
          // items from separate runs of field 2 accumulate.
          List<NetMsg.IntegralShopItem> obj1 = obj.items;
          if (obj1 == null)
            obj1 = new List<NetMsg.IntegralShopItem>();
          // The do/while reads every consecutive field-2 entry, each into a new IntegralShopItem.
          int fieldNumber = source.FieldNumber;
          do
          {
            List<NetMsg.IntegralShopItem> integralShopItemList = obj1;
            SubItemToken token = ProtoReader.StartSubItem(source);
            NetMsg.IntegralShopItem obj2 = Read((NetMsg.IntegralShopItem) null, source);
            ProtoReader.EndSubItem(token, source);
            NetMsg.IntegralShopItem integralShopItem = obj2;
            integralShopItemList.Add(integralShopItem);
          }
          while (source.TryReadFieldHeader(fieldNumber));
        }
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryIntegralShopItemS2C integralShopItemS2C = new NetMsg.MsgQueryIntegralShopItemS2C();
          ProtoReader.NoteObject((object) integralShopItemS2C, source);
          obj = integralShopItemS2C;
        }
        // Field 1 overwrites pageIndex.
        num2 = source.ReadInt32();
        obj.pageIndex = num2;
      }
    }
    // Input with no fields still yields a new instance rather than null.
    if (obj == null)
    {
      NetMsg.MsgQueryIntegralShopItemS2C integralShopItemS2C = new NetMsg.MsgQueryIntegralShopItemS2C();
      ProtoReader.NoteObject((object) integralShopItemS2C, source);
      obj = integralShopItemS2C;
    }
    return obj;
  }

  /// <summary>
  /// passportName is written as field 1 with a length-delimited string only when it is non-null. A
  /// null name leaves the field out of the output completely.
  /// </summary>
  private static void Write(NetMsg.MsgQueryLockStatusC2S obj, ProtoWriter dest)
  {
    if (!object.ReferenceEquals((object) obj.GetType(), (object) typeof (NetMsg.MsgQueryLockStatusC2S)))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (NetMsg.MsgQueryLockStatusC2S), obj.GetType());
    string passportName = obj.passportName;
    if (passportName != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(passportName, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Read for the lock-status request. Field 1 is the name and everything else goes to extension
  /// data.
  /// </summary>
  private static NetMsg.MsgQueryLockStatusC2S Read(NetMsg.MsgQueryLockStatusC2S obj, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num != 1)
      {
        if (obj == null)
        {
          NetMsg.MsgQueryLockStatusC2S msgQueryLockStatusC2S = new NetMsg.MsgQueryLockStatusC2S();
          ProtoReader.NoteObject((object) msgQueryLockStatusC2S, source);
          obj = msgQueryLockStatusC2S;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
      else
      {
        if (obj == null)
        {
          NetMsg.MsgQueryLockStatusC2S msgQueryLockStatusC2S = new NetMsg.MsgQueryLockStatusC2S();
          ProtoReader.NoteObject((object) msgQueryLockStatusC2S, source);
          obj = msgQueryLockStatusC2S;
        }
        // The string is assigned only when ReadString returns non-null; otherwise the existing
        // passportName is kept. Repeated field 1 overwrites, so the last value wins.
        string str = source.ReadString();
        if (str != null)
          obj.passportName = str;
      }
    }
    // Input with no fields still yields a new instance rather than null.
    if (obj == null)
    {
      NetMsg.MsgQueryLockStatusC2S msgQueryLockStatusC2S = new NetMsg.MsgQueryLockStatusC2S();
      ProtoReader.NoteObject((object) msgQueryLockStatusC2S, source);
      obj = msgQueryLockStatusC2S;
    }
    return obj;
  }
}
