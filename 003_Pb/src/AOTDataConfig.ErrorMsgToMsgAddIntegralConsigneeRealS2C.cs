/*
 * Converts several NetMsg messages and two enums to and from the protobuf wire format, as
 * overloads on this TypeModel. Each Write overload emits field headers and values in field-number
 * order, then appends any extension data held by the object. Each Read overload loops over field
 * headers until none are left. On the first field it creates the target object if none was
 * supplied and registers it with the reader, and it keeps unknown field numbers as extension data.
 * Nested messages are framed with StartSubItem/EndSubItem around a call to the matching overload,
 * and enums are mapped through switches to fixed wire numbers.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel {

 /// <summary>
 /// Maps each ErrCode to a fixed wire number (OK 0, FAIL 1) instead of relying on
 /// the enum's numeric value, so the enum can be reordered without changing the wire.
 /// </summary>
 private static void Write(NetMsg.ErrorMsg.ErrCode obj, ProtoBuf.ProtoWriter dest)
 {
  // The field header goes out before the value is checked, so an unmapped ErrCode reaches the
  // exception with field 1's header already written to dest.
  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
  // Each known member returns straight from its case, so only values outside OK and FAIL drop
  // through to the exception below.
  switch(obj)
  {
   case NetMsg.ErrorMsg.ErrCode.OK:
    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
    return;
   case NetMsg.ErrorMsg.ErrCode.FAIL:
    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    return;
   default:
    break;
  }
  // Reached for any ErrCode other than OK or FAIL, for example a value cast from an int that no
  // member declares.
  ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
 }
 /// <summary>
 /// The incoming value is never read; the result comes only from the varint on the wire, so a token
 /// of 1 yields FAIL whatever was passed in.
 /// </summary>
 private static NetMsg.ErrorMsg.ErrCode Read(NetMsg.ErrorMsg.ErrCode value, ProtoBuf.ProtoReader source)
 {
  // The default only gives the method something to return after the throw call, which the compiler
  // cannot see as ending the method.
  NetMsg.ErrorMsg.ErrCode actualValue = default(NetMsg.ErrorMsg.ErrCode);
  int token = source.ReadInt32();
  switch(token)
  {
   case 0:
    actualValue = NetMsg.ErrorMsg.ErrCode.OK;
    return actualValue;
   case 1:
    actualValue = NetMsg.ErrorMsg.ErrCode.FAIL;
    return actualValue;
  }
  // Any token other than 0 or 1, such as 2 or -1, ends here, so an unknown code on the wire raises
  // an error instead of being kept as an undeclared enum value.
  source.ThrowEnumException(typeof(NetMsg.ErrorMsg.ErrCode), token);
  return actualValue;
 }
 private static void Write(NetMsg.IntegralConsigneeReal obj, ProtoBuf.ProtoWriter dest)
 {
  // The exact runtime type must match: a subclass instance is rejected, because only the base
  // fields below would be written and the rest of its data would be lost.
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.IntegralConsigneeReal))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.IntegralConsigneeReal), obj.GetType());
  }
  // A zero id is left off the wire, so a reader sees it as absent and the field keeps the default
  // of the object it fills.
  long valueout640 = obj.id;
  if(valueout640 != default(long))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt64(valueout640, dest);
  }
  string valueout641 = obj.name;
  // Null and empty strings are both skipped, so name = "" and name = null produce the same bytes
  // and both read back as the type's default.
  if(valueout641!=null && valueout641 != string.Empty)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout641, dest);
  }
  string valueout642 = obj.phone;
  if(valueout642!=null && valueout642 != string.Empty)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout642, dest);
  }
  string valueout643 = obj.addr;
  if(valueout643!=null && valueout643 != string.Empty)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout643, dest);
  }
  // Extension data goes last, so unknown fields kept from an earlier Read are sent on unchanged
  // after the known ones.
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// value may be null or an existing instance; when it is an instance, the fields on the wire
 /// overwrite its fields one by one and fields missing from the wire keep their old values.
 /// </summary>
 private static NetMsg.IntegralConsigneeReal Read(NetMsg.IntegralConsigneeReal value, ProtoBuf.ProtoReader source)
 {
  int num;
  // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
  // duplicate field numbers are read again and the last one wins.
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     // The object is created lazily on the first field and passed to NoteObject straight away, so
     // the reader has it registered before any of its fields are filled in.
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeReal resultValue41 = new NetMsg.IntegralConsigneeReal();
      ProtoBuf.ProtoReader.NoteObject(resultValue41, source);
      value = resultValue41;
     }
     long resultValue42 = source.ReadInt64();
     value.id = resultValue42;
     continue;
    case 2:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeReal resultValue43 = new NetMsg.IntegralConsigneeReal();
      ProtoBuf.ProtoReader.NoteObject(resultValue43, source);
      value = resultValue43;
     }
     string resultValue44 = source.ReadString();
     // A null string from the reader leaves the current name in place rather than clearing it.
     if(resultValue44!=null)
     {
      value.name = resultValue44;
     }
     continue;
    case 3:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeReal resultValue45 = new NetMsg.IntegralConsigneeReal();
      ProtoBuf.ProtoReader.NoteObject(resultValue45, source);
      value = resultValue45;
     }
     string resultValue46 = source.ReadString();
     if(resultValue46!=null)
     {
      value.phone = resultValue46;
     }
     continue;
    case 4:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeReal resultValue47 = new NetMsg.IntegralConsigneeReal();
      ProtoBuf.ProtoReader.NoteObject(resultValue47, source);
      value = resultValue47;
     }
     string resultValue48 = source.ReadString();
     if(resultValue48!=null)
     {
      value.addr = resultValue48;
     }
     continue;
    // Unknown field numbers (5 and up here) are handed to AppendExtensionData, which stores them
    // on the object so that the matching Write can emit them again.
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.IntegralConsigneeReal resultValue49 = new NetMsg.IntegralConsigneeReal();
     ProtoBuf.ProtoReader.NoteObject(resultValue49, source);
     value = resultValue49;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // A message with no fields at all still yields a fresh, registered instance, so this method
  // never returns null.
  if(ReferenceEquals(value, null))
  {
   NetMsg.IntegralConsigneeReal resultValue50 = new NetMsg.IntegralConsigneeReal();
   ProtoBuf.ProtoReader.NoteObject(resultValue50, source);
   value = resultValue50;
  }
  return value;
 }
 private static void Write(NetMsg.IntegralConsigneeVirtual obj, ProtoBuf.ProtoWriter dest)
 {
  // Same exact-type rule as the other Write overloads: a subclass instance is rejected before
  // anything is written.
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.IntegralConsigneeVirtual))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.IntegralConsigneeVirtual), obj.GetType());
  }
  long valueout651 = obj.id;
  // As with IntegralConsigneeReal, zero ids and zero ints (game_type, region_id, server_id) are
  // omitted, and so are null or empty passport_account values.
  if(valueout651 != default(long))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt64(valueout651, dest);
  }
  string valueout652 = obj.passport_account;
  if(valueout652!=null && valueout652 != string.Empty)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout652, dest);
  }
  int valueout653 = obj.game_type;
  if(valueout653 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout653, dest);
  }
  int valueout654 = obj.region_id;
  if(valueout654 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout654, dest);
  }
  int valueout655 = obj.server_id;
  if(valueout655 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout655, dest);
  }
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Works like the IntegralConsigneeReal reader, with fields 3 to 5 read as int32 varints and
 /// stored unconditionally, so an explicit 0 on the wire overwrites an existing value.
 /// </summary>
 private static NetMsg.IntegralConsigneeVirtual Read(NetMsg.IntegralConsigneeVirtual value, ProtoBuf.ProtoReader source)
 {
  int num;
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeVirtual resultValue56 = new NetMsg.IntegralConsigneeVirtual();
      ProtoBuf.ProtoReader.NoteObject(resultValue56, source);
      value = resultValue56;
     }
     long resultValue57 = source.ReadInt64();
     value.id = resultValue57;
     continue;
    case 2:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeVirtual resultValue58 = new NetMsg.IntegralConsigneeVirtual();
      ProtoBuf.ProtoReader.NoteObject(resultValue58, source);
      value = resultValue58;
     }
     string resultValue59 = source.ReadString();
     if(resultValue59!=null)
     {
      value.passport_account = resultValue59;
     }
     continue;
    case 3:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeVirtual resultValue60 = new NetMsg.IntegralConsigneeVirtual();
      ProtoBuf.ProtoReader.NoteObject(resultValue60, source);
      value = resultValue60;
     }
     int resultValue61 = source.ReadInt32();
     value.game_type = resultValue61;
     continue;
    case 4:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeVirtual resultValue62 = new NetMsg.IntegralConsigneeVirtual();
      ProtoBuf.ProtoReader.NoteObject(resultValue62, source);
      value = resultValue62;
     }
     int resultValue63 = source.ReadInt32();
     value.region_id = resultValue63;
     continue;
    case 5:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralConsigneeVirtual resultValue64 = new NetMsg.IntegralConsigneeVirtual();
      ProtoBuf.ProtoReader.NoteObject(resultValue64, source);
      value = resultValue64;
     }
     int resultValue65 = source.ReadInt32();
     value.server_id = resultValue65;
     continue;
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.IntegralConsigneeVirtual resultValue66 = new NetMsg.IntegralConsigneeVirtual();
     ProtoBuf.ProtoReader.NoteObject(resultValue66, source);
     value = resultValue66;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // An empty message gives a new default instance, never null.
  if(ReferenceEquals(value, null))
  {
   NetMsg.IntegralConsigneeVirtual resultValue67 = new NetMsg.IntegralConsigneeVirtual();
   ProtoBuf.ProtoReader.NoteObject(resultValue67, source);
   value = resultValue67;
  }
  return value;
 }
 private static void Write(NetMsg.IntegralMapInfo obj, ProtoBuf.ProtoWriter dest)
 {
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.IntegralMapInfo))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.IntegralMapInfo), obj.GetType());
  }
  // mapId and cost are written even when zero: mapId = 0 still produces field 1's header followed
  // by a single 0 byte.
  uint valueout660 = obj.mapId;
  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteUInt32(valueout660, dest);
  uint valueout661 = obj.cost;
  ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteUInt32(valueout661, dest);
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Both fields are uint32 varints; field numbers other than 1 and 2 are kept as extension data.
 /// </summary>
 private static NetMsg.IntegralMapInfo Read(NetMsg.IntegralMapInfo value, ProtoBuf.ProtoReader source)
 {
  int num;
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralMapInfo resultValue66 = new NetMsg.IntegralMapInfo();
      ProtoBuf.ProtoReader.NoteObject(resultValue66, source);
      value = resultValue66;
     }
     uint resultValue67 = source.ReadUInt32();
     value.mapId = resultValue67;
     continue;
    case 2:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralMapInfo resultValue68 = new NetMsg.IntegralMapInfo();
      ProtoBuf.ProtoReader.NoteObject(resultValue68, source);
      value = resultValue68;
     }
     uint resultValue69 = source.ReadUInt32();
     value.cost = resultValue69;
     continue;
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.IntegralMapInfo resultValue70 = new NetMsg.IntegralMapInfo();
     ProtoBuf.ProtoReader.NoteObject(resultValue70, source);
     value = resultValue70;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // With no fields present a fresh instance is created and registered, so callers always get an
  // object back.
  if(ReferenceEquals(value, null))
  {
   NetMsg.IntegralMapInfo resultValue71 = new NetMsg.IntegralMapInfo();
   ProtoBuf.ProtoReader.NoteObject(resultValue71, source);
   value = resultValue71;
  }
  return value;
 }
 private static void Write(NetMsg.IntegralShopItem obj, ProtoBuf.ProtoWriter dest)
 {
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.IntegralShopItem))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.IntegralShopItem), obj.GetType());
  }
  // Fields 1, 2 and 4 to 7 are always written, even at zero; field number 3 is never produced
  // here.
  long valueout672 = obj.idItem;
  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt64(valueout672, dest);
  int valueout673 = obj.type;
  ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout673, dest);
  int valueout674 = obj.itemType;
  ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout674, dest);
  int valueout675 = obj.integral;
  ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout675, dest);
  int valueout676 = obj.remainCount;
  ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout676, dest);
  int valueout677 = obj.persionalRemainCount;
  ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout677, dest);
  int valueout678 = obj.resetType;
  // Fields 8 to 11 are written only when non-zero, so resetType = 0 adds no bytes while
  // remainCount = 0 still does.
  if(valueout678 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout678, dest);
  }
  int valueout679 = obj.persionalResetType;
  if(valueout679 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout679, dest);
  }
  int valueout680 = obj.itemCount;
  if(valueout680 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout680, dest);
  }
  int valueout681 = obj.persionalItemCount;
  if(valueout681 != default(int))
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
   ProtoBuf.ProtoWriter.WriteInt32(valueout681, dest);
  }
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Field 3 has no case, so if it arrives it falls to the default branch and is kept as extension
 /// data instead of being dropped.
 /// </summary>
 private static NetMsg.IntegralShopItem Read(NetMsg.IntegralShopItem value, ProtoBuf.ProtoReader source)
 {
  int num;
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue75 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue75, source);
      value = resultValue75;
     }
     long resultValue76 = source.ReadInt64();
     value.idItem = resultValue76;
     continue;
    case 2:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue77 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue77, source);
      value = resultValue77;
     }
     int resultValue78 = source.ReadInt32();
     value.type = resultValue78;
     continue;
    case 4:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue79 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue79, source);
      value = resultValue79;
     }
     int resultValue80 = source.ReadInt32();
     value.itemType = resultValue80;
     continue;
    case 5:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue81 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue81, source);
      value = resultValue81;
     }
     int resultValue82 = source.ReadInt32();
     value.integral = resultValue82;
     continue;
    case 6:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue83 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue83, source);
      value = resultValue83;
     }
     int resultValue84 = source.ReadInt32();
     value.remainCount = resultValue84;
     continue;
    case 7:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue85 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue85, source);
      value = resultValue85;
     }
     int resultValue86 = source.ReadInt32();
     value.persionalRemainCount = resultValue86;
     continue;
    case 8:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue87 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue87, source);
      value = resultValue87;
     }
     int resultValue88 = source.ReadInt32();
     value.resetType = resultValue88;
     continue;
    case 9:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue89 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue89, source);
      value = resultValue89;
     }
     int resultValue90 = source.ReadInt32();
     value.persionalResetType = resultValue90;
     continue;
    case 10:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue91 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue91, source);
      value = resultValue91;
     }
     int resultValue92 = source.ReadInt32();
     value.itemCount = resultValue92;
     continue;
    case 11:
     if(ReferenceEquals(value, null))
     {
      NetMsg.IntegralShopItem resultValue93 = new NetMsg.IntegralShopItem();
      ProtoBuf.ProtoReader.NoteObject(resultValue93, source);
      value = resultValue93;
     }
     int resultValue94 = source.ReadInt32();
     value.persionalItemCount = resultValue94;
     continue;
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.IntegralShopItem resultValue95 = new NetMsg.IntegralShopItem();
     ProtoBuf.ProtoReader.NoteObject(resultValue95, source);
     value = resultValue95;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // A message with no fields still returns a new registered IntegralShopItem rather than null.
  if(ReferenceEquals(value, null))
  {
   NetMsg.IntegralShopItem resultValue96 = new NetMsg.IntegralShopItem();
   ProtoBuf.ProtoReader.NoteObject(resultValue96, source);
   value = resultValue96;
  }
  return value;
 }
 private static void Write(NetMsg.LoginRecord obj, ProtoBuf.ProtoWriter dest)
 {
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.LoginRecord))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.LoginRecord), obj.GetType());
  }
  // LoginIp and ServerName are skipped only when null; an empty string is still sent as a header
  // plus zero length, unlike DeviceModel below.
  string valueout691 = obj.LoginIp;
  if(valueout691!=null)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout691, dest);
  }
  string valueout692 = obj.ServerName;
  if(valueout692!=null)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout692, dest);
  }
  // LoginTime and LoginDevice have no default check, so they are written every time, zeros
  // included.
  uint valueout693 = obj.LoginTime;
  ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteUInt32(valueout693, dest);
  int valueout694 = obj.LoginDevice;
  ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout694, dest);
  string valueout695 = obj.DeviceModel;
  // DeviceModel follows the stricter rule: both null and "" are left out.
  if(valueout695!=null && valueout695 != string.Empty)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
   ProtoBuf.ProtoWriter.WriteString(valueout695, dest);
  }
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// Reads the five LoginRecord fields; a null string result leaves the existing property unchanged,
 /// and unknown fields go to extension data.
 /// </summary>
 private static NetMsg.LoginRecord Read(NetMsg.LoginRecord value, ProtoBuf.ProtoReader source)
 {
  int num;
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     if(ReferenceEquals(value, null))
     {
      NetMsg.LoginRecord resultValue101 = new NetMsg.LoginRecord();
      ProtoBuf.ProtoReader.NoteObject(resultValue101, source);
      value = resultValue101;
     }
     string resultValue102 = source.ReadString();
     if(resultValue102!=null)
     {
      value.LoginIp = resultValue102;
     }
     continue;
    case 2:
     if(ReferenceEquals(value, null))
     {
      NetMsg.LoginRecord resultValue103 = new NetMsg.LoginRecord();
      ProtoBuf.ProtoReader.NoteObject(resultValue103, source);
      value = resultValue103;
     }
     string resultValue104 = source.ReadString();
     if(resultValue104!=null)
     {
      value.ServerName = resultValue104;
     }
     continue;
    case 3:
     if(ReferenceEquals(value, null))
     {
      NetMsg.LoginRecord resultValue105 = new NetMsg.LoginRecord();
      ProtoBuf.ProtoReader.NoteObject(resultValue105, source);
      value = resultValue105;
     }
     uint resultValue106 = source.ReadUInt32();
     value.LoginTime = resultValue106;
     continue;
    case 4:
     if(ReferenceEquals(value, null))
     {
      NetMsg.LoginRecord resultValue107 = new NetMsg.LoginRecord();
      ProtoBuf.ProtoReader.NoteObject(resultValue107, source);
      value = resultValue107;
     }
     int resultValue108 = source.ReadInt32();
     value.LoginDevice = resultValue108;
     continue;
    case 5:
     if(ReferenceEquals(value, null))
     {
      NetMsg.LoginRecord resultValue109 = new NetMsg.LoginRecord();
      ProtoBuf.ProtoReader.NoteObject(resultValue109, source);
      value = resultValue109;
     }
     string resultValue110 = source.ReadString();
     if(resultValue110!=null)
     {
      value.DeviceModel = resultValue110;
     }
     continue;
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.LoginRecord resultValue111 = new NetMsg.LoginRecord();
     ProtoBuf.ProtoReader.NoteObject(resultValue111, source);
     value = resultValue111;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // Ensures a non-null, registered result even when the message is empty.
  if(ReferenceEquals(value, null))
  {
   NetMsg.LoginRecord resultValue112 = new NetMsg.LoginRecord();
   ProtoBuf.ProtoReader.NoteObject(resultValue112, source);
   value = resultValue112;
  }
  return value;
 }
 private static void Write(NetMsg.MsgAandQTaskSubmitS2C obj, ProtoBuf.ProtoWriter dest)
 {
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.MsgAandQTaskSubmitS2C))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.MsgAandQTaskSubmitS2C), obj.GetType());
  }
  // Both fields are always written, so unTaskId = 0 and nIntegral = 0 still appear on the wire.
  long valueout700 = obj.unTaskId;
  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt64(valueout700, dest);
  int valueout701 = obj.nIntegral;
  ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
  ProtoBuf.ProtoWriter.WriteInt32(valueout701, dest);
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 /// <summary>
 /// unTaskId comes from an int64 varint and nIntegral from an int32 varint; any other field number
 /// is kept as extension data.
 /// </summary>
 private static NetMsg.MsgAandQTaskSubmitS2C Read(NetMsg.MsgAandQTaskSubmitS2C value, ProtoBuf.ProtoReader source)
 {
  int num;
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     if(ReferenceEquals(value, null))
     {
      NetMsg.MsgAandQTaskSubmitS2C resultValue116 = new NetMsg.MsgAandQTaskSubmitS2C();
      ProtoBuf.ProtoReader.NoteObject(resultValue116, source);
      value = resultValue116;
     }
     long resultValue117 = source.ReadInt64();
     value.unTaskId = resultValue117;
     continue;
    case 2:
     if(ReferenceEquals(value, null))
     {
      NetMsg.MsgAandQTaskSubmitS2C resultValue118 = new NetMsg.MsgAandQTaskSubmitS2C();
      ProtoBuf.ProtoReader.NoteObject(resultValue118, source);
      value = resultValue118;
     }
     int resultValue119 = source.ReadInt32();
     value.nIntegral = resultValue119;
     continue;
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.MsgAandQTaskSubmitS2C resultValue120 = new NetMsg.MsgAandQTaskSubmitS2C();
     ProtoBuf.ProtoReader.NoteObject(resultValue120, source);
     value = resultValue120;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // An empty message still yields a new instance, never null.
  if(ReferenceEquals(value, null))
  {
   NetMsg.MsgAandQTaskSubmitS2C resultValue121 = new NetMsg.MsgAandQTaskSubmitS2C();
   ProtoBuf.ProtoReader.NoteObject(resultValue121, source);
   value = resultValue121;
  }
  return value;
 }
 private static void Write(NetMsg.MsgAddIntegralConsigneeRealC2S obj, ProtoBuf.ProtoWriter dest)
 {
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.MsgAddIntegralConsigneeRealC2S))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.MsgAddIntegralConsigneeRealC2S), obj.GetType());
  }
  // A null consigneddInfo writes nothing for field 1; only the extension data, if any, follows.
  NetMsg.IntegralConsigneeReal valueout127 = obj.consigneddInfo;
  if(valueout127!=null)
  {
   // WireType.String is the length-delimited wire type, which protobuf uses for nested messages as
   // well as for text.
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
   // StartSubItem and EndSubItem must pair around the nested Write, since the writer uses the
   // token to frame the bytes the nested Write produces as one length-delimited field.
   ProtoBuf.SubItemToken token635 = ProtoBuf.ProtoWriter.StartSubItem(valueout127, dest);
   // Overload resolution on the static type picks the IntegralConsigneeReal writer, which repeats
   // its own exact-type check on the nested object.
   Write(valueout127, dest);
   ProtoBuf.ProtoWriter.EndSubItem(token635, dest);
  }
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }
 private static NetMsg.MsgAddIntegralConsigneeRealC2S Read(NetMsg.MsgAddIntegralConsigneeRealC2S value, ProtoBuf.ProtoReader source)
 {
  int num;
  while((num = source.ReadFieldHeader()) > 0)
  {
   switch(num)
   {
    case 1:
     if(ReferenceEquals(value, null))
     {
      NetMsg.MsgAddIntegralConsigneeRealC2S resultValue132 = new NetMsg.MsgAddIntegralConsigneeRealC2S();
      ProtoBuf.ProtoReader.NoteObject(resultValue132, source);
      value = resultValue132;
     }
     // The current consigneddInfo is passed to the nested Read, so an existing object is filled in
     // place rather than replaced, and a second field 1 in the same message merges into the first.
     var oldVal133 = value.consigneddInfo;
     // The token limits the nested Read to this sub-message's length, so its field loop stops at
     // the sub-message's end instead of reading on into the outer message.
     var token636 = ProtoBuf.ProtoReader.StartSubItem(source);
     var newVal133 = Read(oldVal133, source);
     ProtoBuf.ProtoReader.EndSubItem(token636, source);
     var resultValue133 = newVal133;
     // The nested Read shown above never returns null, so in practice this assignment always runs.
     if(resultValue133!=null)
     {
      value.consigneddInfo = resultValue133;
     }
     continue;
    // Any field other than 1 is stored as extension data on the outer message.
    default:
    if(ReferenceEquals(value, null))
    {
     NetMsg.MsgAddIntegralConsigneeRealC2S resultValue134 = new NetMsg.MsgAddIntegralConsigneeRealC2S();
     ProtoBuf.ProtoReader.NoteObject(resultValue134, source);
     value = resultValue134;
    }
    source.AppendExtensionData(value);
    continue;
   }
  }
  // Without any fields, a fresh instance is returned with consigneddInfo left at its default.
  if(ReferenceEquals(value, null))
  {
   NetMsg.MsgAddIntegralConsigneeRealC2S resultValue135 = new NetMsg.MsgAddIntegralConsigneeRealC2S();
   ProtoBuf.ProtoReader.NoteObject(resultValue135, source);
   value = resultValue135;
  }
  return value;

   }
 /// <summary>
 /// Writes rtCode as field 1 and, when it is non-null, consigneddInfo as nested field 2.
 /// </summary>
 private static void Write(NetMsg.MsgAddIntegralConsigneeRealS2C obj, ProtoBuf.ProtoWriter dest)
 {
  if(ReferenceEquals(obj.GetType(), typeof(NetMsg.MsgAddIntegralConsigneeRealS2C))==false)
  {
   ThrowUnexpectedSubtype(typeof(NetMsg.MsgAddIntegralConsigneeRealS2C), obj.GetType());
  }
  // rtCode is always written: each of the five members maps to a fixed number from 0 to 4, so
  // success goes out as 4 and exceedMaximum as 0.
  NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode value139 = obj.rtCode;
  ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
  switch(value139)
  {
   case NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.exceedMaximum:
    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
    break;
   case NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.fullEmptyContent:
    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    break;
   case NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.phoneNumberError:
    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    break;
   case NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.alreadyExist:
    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
    break;
   case NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.success:
    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
    break;
   // An undeclared returnCode value reaches ThrowEnumException after field 1's header has already
   // been written; the break only completes the switch for the compiler.
   default:
    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value139);
    break;
  }
  NetMsg.IntegralConsigneeReal valueout140 = obj.consigneddInfo;
  // Nested field 2 is handled exactly like field 1 of the C2S message: it is skipped when null,
  // and otherwise framed by a sub-item token around the IntegralConsigneeReal writer.
  if(valueout140!=null)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
   ProtoBuf.SubItemToken token637 = ProtoBuf.ProtoWriter.StartSubItem(valueout140, dest);
   Write(valueout140, dest);
   ProtoBuf.ProtoWriter.EndSubItem(token637, dest);
  }
  // Extension data follows both known fields, so unknown fields read earlier are kept when the
  // message is written again.
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
 }

}
