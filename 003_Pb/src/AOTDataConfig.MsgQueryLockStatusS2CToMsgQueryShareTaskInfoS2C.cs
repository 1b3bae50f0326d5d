/*
 * Hand-written protobuf-net serialization for a group of network messages, as paired Write and
 * Read methods on the model class. Each message Write checks the exact runtime type and writes its
 * known fields in field-number order, leaving some out when null or zero and always writing
 * others. It then re-emits any unknown fields kept from an earlier read. Each message Read loops
 * over field headers, creates the target lazily on the first field, and merges values into it.
 * Nested messages and list elements go through StartSubItem/EndSubItem around the matching
 * overload. Enum members are mapped one by one to fixed wire numbers, and an unmapped value
 * throws.
 */
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;


public sealed partial class AOTDataConfig : TypeModel
{
        /// <summary>
        /// Writes MsgQueryLockStatusS2C as fields 1 to 4, leaving out each field that holds its
        /// default: a null name, Unlock status or a zero count. A message holding only defaults
        /// therefore produces nothing but its extension data, if it has any.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLockStatusS2C obj, ProtoWriter writer)
        {
            // The check compares exact runtime types, so an instance of a subclass throws here
            // instead of being written with only the base fields.
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryLockStatusS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryLockStatusS2C), ((object)obj).GetType());
            // passportName goes out as a length-delimited string under field 1. A null name is
            // left out, while an empty string is still written as a zero-length field.
            string passportName = obj.passportName;
            if(passportName != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(passportName, writer);
            }
            global::NetMsg.MsgQueryLockStatusS2C.LockStatus __typed__value = obj.status;
            // Unlock is not written at all. On reading, a message without field 2 leaves status
            // at whatever the target object already held.
            if(__typed__value != global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                // Each member is written with its fixed wire number; for example
                // LockedWithSafeCode goes out as varint 2. A value cast from an int outside the
                // four members reaches the default branch and throws.
                switch((global::NetMsg.MsgQueryLockStatusS2C.LockStatus)__typed__value)
                {
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock:
                        ProtoWriter.WriteInt32((int)0, writer);
                        break; 
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                        ProtoWriter.WriteInt32((int)1, writer);
                        break; 
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                        ProtoWriter.WriteInt32((int)2, writer);
                        break; 
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist:
                        ProtoWriter.WriteInt32((int)3, writer);
                        break; 
                    default:
                        ProtoWriter.ThrowEnumException(writer, (object)__typed__value);
                        break;
                }
            }
            // RemainTime and logonLock are written only when nonzero, as plain int32 varints. A
            // negative value takes ten bytes on the wire because int32 varints are sign-extended
            // to 64 bits.
            int RemainTime = obj.RemainTime;
            if(RemainTime != (int)0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int)RemainTime, writer);
            }
            int logonLock = obj.logonLock;
            if(logonLock != (int)0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int)logonLock, writer);
            }
            // Re-emits fields that an earlier Read stored because their numbers were not 1 to 4,
            // so unknown data survives a read-then-write round trip.
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads fields until the end of the current message and merges them into obj. When obj is
        /// null, a new instance is created on the first field and registered with the reader
        /// through NoteObject. Fields absent from the input keep whatever value obj already had,
        /// which for a fresh instance are the type's defaults.
        /// </summary>
        private static global::NetMsg.MsgQueryLockStatusS2C Read(global::NetMsg.MsgQueryLockStatusS2C obj, ProtoReader reader)
        {
            // Holds the decoded status between mapping and assignment; every path through the
            // switch below either overwrites it or throws.
            global::NetMsg.MsgQueryLockStatusS2C.LockStatus __typed__value = default(global::NetMsg.MsgQueryLockStatusS2C.LockStatus);
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the message or the enclosing sub-item,
            // which ends the loop. Fields may arrive in any order, and a repeated scalar field
            // simply overwrites the earlier value.
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        // Every case creates the object the same way before touching it, so
                        // whichever field arrives first decides when the instance is made.
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLockStatusS2C()), reader);
                        string __typed__s = reader.ReadString();
                        // A null read result leaves the current name in place; otherwise the last
                        // occurrence of field 1 wins.
                        if(__typed__s != null) obj.passportName = (string)__typed__s;
                        break;
                    case 2:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLockStatusS2C()), reader);
                        int __typed__raw = reader.ReadInt32();
                        // Maps the wire number back to the member; for example raw 3 becomes
                        // PassportNoExist. Any other number, such as 4 or -1, throws through the
                        // reader instead of storing an undefined enum value.
                        switch(__typed__raw)
                        {
                            case (int)0:
                                __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock;
                                break;
                            case (int)1:
                                __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                                break;
                            case (int)2:
                                __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                                break;
                            case (int)3:
                                __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryLockStatusS2C.LockStatus), __typed__raw);
                                break;
                        }
                        obj.status = (global::NetMsg.MsgQueryLockStatusS2C.LockStatus)__typed__value;
                        break;
                    case 3:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLockStatusS2C()), reader);
                        int RemainTime = reader.ReadInt32();
                        obj.RemainTime = RemainTime;
                        break;
                    case 4:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLockStatusS2C()), reader);
                        int logonLock = reader.ReadInt32();
                        obj.logonLock = logonLock;
                        break;
                    default:
                        // Unrecognized field numbers are kept in obj's extension data rather than
                        // dropped, so the Write above can emit them again.
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLockStatusS2C()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            // An empty input still yields a new instance, so this method does not return null.
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLockStatusS2C()), reader);
            return obj;
        }
        /// <summary>
        /// Writes a bare LockStatus value as a field 1 varint, using the same member-to-number
        /// table as the status field of the message. For example LockedWithoutSafeCode becomes
        /// header 1 followed by value 1.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLockStatusS2C.LockStatus obj, ProtoWriter writer)
        {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch((global::NetMsg.MsgQueryLockStatusS2C.LockStatus)obj)
            {
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock:
                    ProtoWriter.WriteInt32((int)0, writer);
                    break; 
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break; 
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break; 
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist:
                    ProtoWriter.WriteInt32((int)3, writer);
                    break; 
                default:
                    ProtoWriter.ThrowEnumException(writer, (object)obj);
                    break;
            }
        }
        /// <summary>
        /// Reads one int32 varint at the reader's current position without reading a field header,
        /// so the caller must already have consumed the header. The result comes only from the
        /// mapping below, and unmapped numbers throw.
        /// </summary>
        private static global::NetMsg.MsgQueryLockStatusS2C.LockStatus Read(global::NetMsg.MsgQueryLockStatusS2C.LockStatus obj, ProtoReader reader)
        {
            global::NetMsg.MsgQueryLockStatusS2C.LockStatus __typed__value = default(global::NetMsg.MsgQueryLockStatusS2C.LockStatus);
            int __typed__raw = reader.ReadInt32();
            switch(__typed__raw)
            {
                case (int)0:
                    __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock;
                    break;
                case (int)1:
                    __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                    break;
                case (int)2:
                    __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                    break;
                case (int)3:
                    __typed__value = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryLockStatusS2C.LockStatus), __typed__raw);
                    break;
            }
            return (global::NetMsg.MsgQueryLockStatusS2C.LockStatus)__typed__value;
        }
        /// <summary>
        /// Writes MsgQueryLoginRecordC2S: passportName under field 1 only when non-null, then the
        /// three numeric fields in order.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLoginRecordC2S obj, ProtoWriter writer)
        {
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryLoginRecordC2S)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryLoginRecordC2S), ((object)obj).GetType());
            string passportName = obj.passportName;
            if(passportName != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(passportName, writer);
            }
            global::NetMsg.RecordType subType = obj.subType;
            // subType, logChannel and lastLogTime are always written, even when zero. subType must
            // be RecordType_recently, RecordType_online or RecordType_unread, or the write throws.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // RecordType values start at 1 on the wire: recently is 1, online 2, unread 3.
            switch((global::NetMsg.RecordType)subType)
            {
                case global::NetMsg.RecordType.RecordType_recently:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break; 
                case global::NetMsg.RecordType.RecordType_online:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break; 
                case global::NetMsg.RecordType.RecordType_unread:
                    ProtoWriter.WriteInt32((int)3, writer);
                    break; 
                default:
                    ProtoWriter.ThrowEnumException(writer, (object)subType);
                    break;
            }
            int logChannel = obj.logChannel;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(logChannel, writer);
            // lastLogTime is written as a uint32 varint, so values above int.MaxValue keep their
            // meaning instead of turning negative. For example 3000000000 goes out as a five-byte
            // varint and reads back unchanged through ReadUInt32.
            uint lastLogTime = obj.lastLogTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(lastLogTime, writer);
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Follows the same merge pattern as the lock status reader. subType accepts only wire
        /// values 1, 2 and 3, so a message carrying 0 in field 2 throws rather than producing a
        /// zero enum value.
        /// </summary>
        private static global::NetMsg.MsgQueryLoginRecordC2S Read(global::NetMsg.MsgQueryLoginRecordC2S obj, ProtoReader reader)
        {
            global::NetMsg.RecordType __typed__value = default(global::NetMsg.RecordType);
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordC2S()), reader);
                        string __typed__s = reader.ReadString();
                        if(__typed__s != null) obj.passportName = (string)__typed__s;
                        break;
                    case 2:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordC2S()), reader);
                        int __typed__raw = reader.ReadInt32();
                        switch(__typed__raw)
                        {
                            case (int)1:
                                __typed__value = global::NetMsg.RecordType.RecordType_recently;
                                break;
                            case (int)2:
                                __typed__value = global::NetMsg.RecordType.RecordType_online;
                                break;
                            case (int)3:
                                __typed__value = global::NetMsg.RecordType.RecordType_unread;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::NetMsg.RecordType), __typed__raw);
                                break;
                        }
                        obj.subType = (global::NetMsg.RecordType)__typed__value;
                        break;
                    case 3:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordC2S()), reader);
                        int logChannel = reader.ReadInt32();
                        obj.logChannel = logChannel;
                        break;
                    case 4:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordC2S()), reader);
                        // Read as unsigned to match the writer; reading it as int32 would turn
                        // large times negative.
                        uint lastLogTime = reader.ReadUInt32();
                        obj.lastLogTime = lastLogTime;
                        break;
                    default:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordC2S()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordC2S()), reader);
            return obj;
        }
        /// <summary>
        /// Writes MsgQueryLoginRecordS2C. As in the request, subType and logChannel are always
        /// written and subType must be one of the three mapped members, while records are written
        /// one per field-3 entry.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLoginRecordS2C obj, ProtoWriter writer)
        {
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryLoginRecordS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryLoginRecordS2C), ((object)obj).GetType());
            string passportName = obj.passportName;
            if(passportName != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(passportName, writer);
            }
            global::NetMsg.RecordType subType = obj.subType;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch((global::NetMsg.RecordType)subType)
            {
                case global::NetMsg.RecordType.RecordType_recently:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break; 
                case global::NetMsg.RecordType.RecordType_online:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break; 
                case global::NetMsg.RecordType.RecordType_unread:
                    ProtoWriter.WriteInt32((int)3, writer);
                    break; 
                default:
                    ProtoWriter.ThrowEnumException(writer, (object)subType);
                    break;
            }
            // Each record is a separate length-delimited field 3 holding a nested message.
            // StartSubItem and EndSubItem frame it so its length is known, and the token from
            // StartSubItem must be passed to the matching EndSubItem. A null or empty list writes
            // nothing for field 3.
            System.Collections.Generic.List<global::NetMsg.LoginRecord> records = obj.records;
            if(records != null)
            {
                System.Collections.Generic.List<global::NetMsg.LoginRecord>.Enumerator en = records.GetEnumerator();
                while(en.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken __t1 = ProtoWriter.StartSubItem((object)en.Current, writer);
                    Write(en.Current, writer);
                    ProtoWriter.EndSubItem(__t1, writer);
                }
            }
            int logChannel = obj.logChannel;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(logChannel, writer);
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        private static global::NetMsg.MsgQueryLoginRecordS2C Read(global::NetMsg.MsgQueryLoginRecordS2C obj, ProtoReader reader)
        {
            global::NetMsg.RecordType __typed__value = default(global::NetMsg.RecordType);
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordS2C()), reader);
                        string __typed__s = reader.ReadString();
                        if(__typed__s != null) obj.passportName = (string)__typed__s;
                        break;
                    case 2:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordS2C()), reader);
                        int __typed__raw = reader.ReadInt32();
                        switch(__typed__raw)
                        {
                            case (int)1:
                                __typed__value = global::NetMsg.RecordType.RecordType_recently;
                                break;
                            case (int)2:
                                __typed__value = global::NetMsg.RecordType.RecordType_online;
                                break;
                            case (int)3:
                                __typed__value = global::NetMsg.RecordType.RecordType_unread;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::NetMsg.RecordType), __typed__raw);
                                break;
                        }
                        obj.subType = (global::NetMsg.RecordType)__typed__value;
                        break;
                    case 3:
                    {
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordS2C()), reader);
                        // When obj.records already holds a list, decoded records are appended
                        // after its existing items rather than replacing them.
                        System.Collections.Generic.List<global::NetMsg.LoginRecord> __typed__records_list_tmp = obj.records;
                        if(__typed__records_list_tmp == null) __typed__records_list_tmp = new System.Collections.Generic.List<global::NetMsg.LoginRecord>();
                        // Remembers the current field number so the loop below can keep consuming
                        // adjacent entries of the same field.
                        int __typed__records_key = reader.FieldNumber;
			            // Reads one nested record per pass and continues while the next header is
			            // field 3 again; TryReadFieldHeader consumes the header only on a match.
			            // For input fields 3, 3, 4 this loop reads two records and the outer loop
			            // then handles field 4. A later field 3 after field 4 re-enters this case
			            // and appends again.
			            do
			            {
				            System.Collections.Generic.List<global::NetMsg.LoginRecord> __typed__records_local = __typed__records_list_tmp;
				            SubItemToken __typed__records_token = ProtoReader.StartSubItem(reader);
				            // Each element is read into a fresh record by passing null, so the
				            // nested reader creates the instance itself. The sub-item token keeps
				            // the nested reader from running past the element's length.
				            global::NetMsg.LoginRecord __typed__records_item_tmp = Read((global::NetMsg.LoginRecord)null, reader);
				            ProtoReader.EndSubItem(__typed__records_token, reader);
				            __typed__records_local.Add(__typed__records_item_tmp);
			            } while(reader.TryReadFieldHeader(__typed__records_key));
                        break;
                    }
                    case 4:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordS2C()), reader);
                        int logChannel = reader.ReadInt32();
                        obj.logChannel = logChannel;
                        break;
                    default:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordS2C()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryLoginRecordS2C()), reader);
            return obj;
        }
        /// <summary>
        /// Writes MsgQueryRoleInfoC2S with gameVersion and serverId always present, even when zero,
        /// and passAccount only when non-null.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryRoleInfoC2S obj, ProtoWriter writer)
        {
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryRoleInfoC2S)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryRoleInfoC2S), ((object)obj).GetType());
            int gameVersion = obj.gameVersion;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gameVersion, writer);
            int serverId = obj.serverId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverId, writer);
            string passAccount = obj.passAccount;
            if(passAccount != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(passAccount, writer);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Merge-style reader for the role-info request. Fields 1 and 2 overwrite, and field 3
        /// replaces the account only when a string was read.
        /// </summary>
        private static global::NetMsg.MsgQueryRoleInfoC2S Read(global::NetMsg.MsgQueryRoleInfoC2S obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoC2S()), reader);
                        int gameVersion = reader.ReadInt32();
                        obj.gameVersion = gameVersion;
                        break;
                    case 2:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoC2S()), reader);
                        int serverId = reader.ReadInt32();
                        obj.serverId = serverId;
                        break;
                    case 3:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoC2S()), reader);
                        string __typed__passAccount = reader.ReadString();
                        if(__typed__passAccount != null) obj.passAccount = (string)__typed__passAccount;
                        break;
                    default:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoC2S()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoC2S()), reader);
            return obj;
        }
        /// <summary>
        /// Writes the result byte array as a single length-delimited field 1. A null array is left
        /// out, while an empty array is written with length zero.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryRoleInfoS2C obj, ProtoWriter writer)
        {
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryRoleInfoS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryRoleInfoS2C), ((object)obj).GetType());
            byte[] result = obj.result;
            if(result != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteBytes(result, writer);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        private static global::NetMsg.MsgQueryRoleInfoS2C Read(global::NetMsg.MsgQueryRoleInfoS2C obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoS2C()), reader);
                        // AppendBytes adds the incoming bytes to the end of the array already in
                        // obj.result. Merging a 5-byte field into an object that holds 3 bytes
                        // yields 8 bytes, and a repeated field 1 is concatenated rather than
                        // replaced.
                        byte[] __typed__result = ProtoReader.AppendBytes((byte[])obj.result, reader);
                        if(__typed__result != null) obj.result = (byte[])__typed__result;
                        break;
                    default:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoS2C()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryRoleInfoS2C()), reader);
            return obj;
        }
        /// <summary>
        /// Writes unTaskId under field 1 as an int64 varint every time, including zero; a negative
        /// id takes ten bytes.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryShareTaskInfoC2S obj, ProtoWriter writer)
        {
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryShareTaskInfoC2S)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryShareTaskInfoC2S), ((object)obj).GetType());
            long unTaskId = obj.unTaskId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(unTaskId, writer);
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads only field 1 as a 64-bit value; other fields go to extension data, and an empty
        /// input still returns a fresh instance.
        /// </summary>
        private static global::NetMsg.MsgQueryShareTaskInfoC2S Read(global::NetMsg.MsgQueryShareTaskInfoC2S obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoC2S()), reader);
                        long unTaskId = reader.ReadInt64();
                        obj.unTaskId = unTaskId;
                        break;
                    default:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoC2S()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoC2S()), reader);
            return obj;
        }
        /// <summary>
        /// Writes unTaskId always, the nested err message under field 2 only when non-null, and
        /// each taskInfo entry as its own length-delimited field 3.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryShareTaskInfoS2C obj, ProtoWriter writer)
        {
            if((object)((object)obj).GetType() != (object)typeof(global::NetMsg.MsgQueryShareTaskInfoS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryShareTaskInfoS2C), ((object)obj).GetType());
            long unTaskId = obj.unTaskId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(unTaskId, writer);
            global::NetMsg.ErrorMsg err = obj.err;
            if(err != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // Frames err as a sub-message with the same start/end token pairing used for list
                // elements.
                SubItemToken __t1 = ProtoWriter.StartSubItem((object)err, writer);
                Write(err, writer);
                ProtoWriter.EndSubItem(__t1, writer);
            }
            System.Collections.Generic.List<global::NetMsg.ShareTaskInfo> taskInfo = obj.taskInfo;
            if(taskInfo != null)
            {
                System.Collections.Generic.List<global::NetMsg.ShareTaskInfo>.Enumerator en = taskInfo.GetEnumerator();
                while(en.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken __t1 = ProtoWriter.StartSubItem((object)en.Current, writer);
                    Write(en.Current, writer);
                    ProtoWriter.EndSubItem(__t1, writer);
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }
        private static global::NetMsg.MsgQueryShareTaskInfoS2C Read(global::NetMsg.MsgQueryShareTaskInfoS2C obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoS2C()), reader);
                        long unTaskId = reader.ReadInt64();
                        obj.unTaskId = unTaskId;
                        break;
                    case 2:
                    {
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoS2C()), reader);
                        // Passes the existing err into the nested reader, so a repeated field 2 or
                        // a pre-filled object is merged into rather than replaced. The result is
                        // stored only when non-null.
                        global::NetMsg.ErrorMsg __typed__err = obj.err;
                        SubItemToken __t1 = ProtoReader.StartSubItem(reader);
			            global::NetMsg.ErrorMsg __typed__v = Read(__typed__err, reader);
                        ProtoReader.EndSubItem(__t1, reader);
                        global::NetMsg.ErrorMsg __typed__v2 = __typed__v;
                        if(__typed__v2 != null) obj.err = (global::NetMsg.ErrorMsg)__typed__v2;
                        break;
                    }
                    case 3:
                    {
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoS2C()), reader);
                        // As with login records, entries are appended after any already in
                        // obj.taskInfo, and consecutive field-3 entries are consumed in one pass
                        // of the loop below.
                        System.Collections.Generic.List<global::NetMsg.ShareTaskInfo> __typed__taskInfo_list_tmp = obj.taskInfo;
                        if(__typed__taskInfo_list_tmp == null) __typed__taskInfo_list_tmp = new System.Collections.Generic.List<global::NetMsg.ShareTaskInfo>();
                        int __typed__taskInfo_key = reader.FieldNumber;
			            do
			            {
				            System.Collections.Generic.List<global::NetMsg.ShareTaskInfo> __typed__taskInfo_local = __typed__taskInfo_list_tmp;
				            SubItemToken __typed__taskInfo_token = ProtoReader.StartSubItem(reader);
				            // Each task entry starts from null, so it never shares state with
				            // earlier entries or with items already in the list.
				            global::NetMsg.ShareTaskInfo __typed__taskInfo_item_tmp = Read((global::NetMsg.ShareTaskInfo)null, reader);
				            ProtoReader.EndSubItem(__typed__taskInfo_token, reader);
				            __typed__taskInfo_local.Add(__typed__taskInfo_item_tmp);
			            } while(reader.TryReadFieldHeader(__typed__taskInfo_key));
                        break;
                    }
                    default:
                        if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoS2C()), reader);
                        reader.AppendExtensionData((IExtensible)obj);
                        break;
                }
            if((object)obj == null) ProtoReader.NoteObject((object)(obj = new global::NetMsg.MsgQueryShareTaskInfoS2C()), reader);
            return obj;
        }
        /// <summary>
        /// Writes a bare ErrCode value as a field 1 varint. These codes use wire numbers 11 to 15
        /// instead of starting at zero: NOT_FOUND is 11, FINISHED 12, EXPIRED 13, NOT_SUBTASK 14
        /// and NO_SHARE_TYPE 15. Any other value throws.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode obj, ProtoWriter writer)
        {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch((global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode)obj)
            {
                case global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NOT_FOUND:
                    ProtoWriter.WriteInt32((int)11, writer);
                    break; 
                case global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.FINISHED:
                    ProtoWriter.WriteInt32((int)12, writer);
                    break; 
                case global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.EXPIRED:
                    ProtoWriter.WriteInt32((int)13, writer);
                    break; 
                case global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NOT_SUBTASK:
                    ProtoWriter.WriteInt32((int)14, writer);
                    break; 
                case global::NetMsg.MsgQueryShareTaskInfoS2C.ErrCode.NO_SHARE_TYPE:
                    ProtoWriter.WriteInt32((int)15, writer);
                    break; 
                default:
                    ProtoWriter.ThrowEnumException(writer, (object)obj);
                    break;
            }
        }
}
