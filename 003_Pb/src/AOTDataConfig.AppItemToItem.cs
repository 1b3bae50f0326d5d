/*
 * Reads and writes DataConfig configuration records and their list wrappers in protobuf wire
 * format, using protobuf-net's low-level ProtoReader and ProtoWriter inside a TypeModel subclass.
 * Read overloads loop over field headers and map each field number to a member. Unmatched numbers
 * are kept as extension data, and the object is created on the first field or at the end. Write
 * overloads check that the runtime type is exact, emit members in ascending field-number order,
 * and finish by re-emitting stored extension data. Each ...Array wrapper encodes its items list as
 * repeated field 1, with every element framed as a length-prefixed sub-message handled by the
 * element type's own Read or Write. No state is shared between calls beyond the reader or writer
 * passed in.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using DataConfig;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one AppItem message from source, filling instance if one is passed or creating it
    /// otherwise. Field 1 becomes itemid, fields 2 to 5 become name, path, desc and path_big, and
    /// any other number is kept as extension data. The array reader calls it with null inside a
    /// sub-item, so each element comes back as a new object.
    /// </summary>
    private static DataConfig.AppItem Read(DataConfig.AppItem instance, ProtoBuf.ProtoReader source)
    {
        int key;
        // ReadFieldHeader yields the next field number, or 0 once the current message or sub-item
        // is exhausted, so the loop stops at the element boundary rather than running into the
        // parent's data.
        while ((key = source.ReadFieldHeader()) > 0)
        {
            uint num1;
            switch (key)
            {
                case 1:
                    // The object is created lazily on the first field. NoteObject registers it
                    // with the reader right away so reference tracking can resolve it before any
                    // of its fields are read. The same block repeats in every case because any
                    // field number may arrive first.
                    if (instance == null)
                    {
                        instance = new DataConfig.AppItem();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    // Field 1 is read as a varint uint32. Fields may arrive in any order, and a
                    // repeated number simply overwrites the earlier value.
                    num1 = source.ReadUInt32();
                    instance.itemid = num1;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new DataConfig.AppItem();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str1 = source.ReadString();
                    // A null string from the reader leaves the member at whatever value it already
                    // had instead of clearing it.
                    if (str1 != null)
                    {
                        instance.name = str1;
                        continue;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new DataConfig.AppItem();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str2 = source.ReadString();
                    if (str2 != null)
                    {
                        instance.path = str2;
                        continue;
                    }
                    continue;
                case 4:
                    if (instance == null)
                    {
                        instance = new DataConfig.AppItem();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str3 = source.ReadString();
                    if (str3 != null)
                    {
                        instance.desc = str3;
                        continue;
                    }
                    continue;
                case 5:
                    if (instance == null)
                    {
                        instance = new DataConfig.AppItem();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str4 = source.ReadString();
                    if (str4 != null)
                    {
                        instance.path_big = str4;
                        continue;
                    }
                    continue;
                // Unknown field numbers are not an error. AppendExtensionData stores the raw field
                // on the instance, which must implement IExtensible, so a later Write can emit it
                // again.
                default:
                    if (instance == null)
                    {
                        instance = new DataConfig.AppItem();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                    continue;
            }
        }
        // An empty message, meaning a sub-item of length 0, never enters the loop. This still
        // yields a fresh, registered AppItem rather than null.
        if (instance == null)
        {
            instance = new DataConfig.AppItem();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes an AppItemArray as one field-1 length-delimited entry per element in items, in list
    /// order, followed by any stored extension data. For example, three items produce three
    /// consecutive field-1 sub-messages and no count prefix.
    /// </summary>
    private static void Write(DataConfig.AppItemArray instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is handled. A subclass instance makes ThrowUnexpectedSubtype throw,
        // so derived members are never silently dropped.
        if (instance.GetType() != typeof(DataConfig.AppItemArray))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.AppItemArray), instance.GetType());
        }
        // A null items list writes nothing for field 1. It is therefore encoded the same way as an
        // empty list, and on reading both come back without elements.
        if (instance.items != null)
        {
            List<DataConfig.AppItem>.Enumerator enumerator = instance.items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 10. StartSubItem
                // then reserves room for the length prefix that EndSubItem fills in after the
                // element body is written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // The token ties this element's start to its EndSubItem. Every StartSubItem must
                // be closed by EndSubItem with the same token before the next header is written,
                // or the lengths no longer nest.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Re-emits fields that the Read overload stored through AppendExtensionData, so unknown
        // fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an AppItemArray by collecting every field-1 sub-message as an AppItem and storing
    /// any other field number as extension data. A message with no fields still returns a new,
    /// registered instance.
    /// </summary>
    private static DataConfig.AppItemArray Read(DataConfig.AppItemArray instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            // Any field other than 1 takes this branch and is kept as extension data on the
            // wrapper, not on an element.
            if (key != 1)
            {
                if (instance == null)
                {
                    instance = new DataConfig.AppItemArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
            	source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    instance = new DataConfig.AppItemArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
                // Starts from the existing items list when one is set; otherwise a fresh list is
                // built for this run of elements.
                List<DataConfig.AppItem> list = instance.items;
                if (list == null)
                    list = new List<DataConfig.AppItem>();
                // The current field number, here always 1, is captured so the inner loop can keep
                // consuming elements only while the next header carries the same number.
                int fieldNumber = source.FieldNumber;
                // Reads consecutive field-1 elements in a tight loop. TryReadFieldHeader consumes
                // the next header only when it matches fieldNumber, and otherwise leaves it for
                // the outer ReadFieldHeader. Five back-to-back elements are read in one pass
                // through this loop, while elements split by another field start a new pass.
                do
                {
                    List<DataConfig.AppItem> local_0 = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the AppItem reader create a new object for each element.
                    // StartSubItem and EndSubItem confine that reader to the element's
                    // length-prefixed bytes.
                    DataConfig.AppItem local_1 = Read((DataConfig.AppItem) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    local_0.Add(local_1);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
        }
        // Reached when the message held no fields at all, so an empty wrapper is still returned
        // and registered.
        if (instance == null)
        {
            instance = new DataConfig.AppItemArray();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes an Audio record. clipID, volume, delay, isLoop and curMaxPlayCount are always
    /// written, even when zero, while name and path are written only when non-null.
    /// </summary>
    private static void Write(DataConfig.Audio instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.Audio))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.Audio), instance.GetType());
        }
        // clipID goes out as a varint int32 under tag (1 << 3) | 0 = 8. Under standard protobuf
        // int32 encoding, a negative value takes ten bytes on the wire.
        int clipID = instance.clipID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(clipID, dest);
        // A null name is omitted entirely, and an empty string is still written as a zero-length
        // field.
        string str1 = instance.name;
        if (str1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str1, dest);
        }
        string str2 = instance.path;
        if (str2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str2, dest);
        }
        // Floats use wire type Fixed32, so volume always takes a tag byte of (4 << 3) | 5 = 37
        // plus four bytes, whatever its value.
        float volume = instance.volume;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(volume, dest);
        float delay = instance.delay;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(delay, dest);
        // Unlike the zero checks in the CommonConfig and position writers, isLoop and
        // curMaxPlayCount are emitted even when 0, so every encoded Audio carries fields 6 and 7.
        uint isLoop = instance.isLoop;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(isLoop, dest);
        uint curMaxPlayCount = instance.curMaxPlayCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(curMaxPlayCount, dest);
        // Appends extension data captured when this Audio was read, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an Audio record: field 1 is clipID, 2 is name, 3 is path, 4 is volume, 5 is delay, 6
    /// is isLoop and 7 is curMaxPlayCount. Other numbers go to extension data, and fields absent
    /// from the stream keep the values the instance already holds.
    /// </summary>
    private static DataConfig.Audio Read(DataConfig.Audio instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            int num1;
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    num1 = source.ReadInt32();
                    instance.clipID = num1;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str1 = source.ReadString();
                    if (str1 != null)
                    {
                        instance.name = str1;
                        continue;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str2 = source.ReadString();
                    if (str2 != null)
                    {
                        instance.path = str2;
                        continue;
                    }
                    continue;
                case 4:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    // ReadSingle matches the Fixed32 encoding used by Write for fields 4 and 5,
                    // reading four bytes as one float.
                    float num2 = source.ReadSingle();
                    instance.volume = num2;
                    continue;
                case 5:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    float num3 = source.ReadSingle();
                    instance.delay = num3;
                    continue;
                case 6:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    uint num4 = source.ReadUInt32();
                    instance.isLoop = num4;
                    continue;
                case 7:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    uint num5 = source.ReadUInt32();
                    instance.curMaxPlayCount = num5;
                    continue;
                // Unrecognised Audio fields are preserved through AppendExtensionData rather than
                // skipped.
                default:
                    if (instance == null)
                    {
                        instance = new DataConfig.Audio();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                    continue;
            }
        }
        if (instance == null)
        {
            instance = new DataConfig.Audio();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes an AudioArray the same way as the other wrappers. Each element in items becomes a
    /// field-1 sub-message written by the Audio writer, and stored extension data is appended last.
    /// </summary>
    private static void Write(DataConfig.AudioArray instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.AudioArray))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.AudioArray), instance.GetType());
        }
        if (instance.items != null)
        {
            List<DataConfig.Audio>.Enumerator enumerator = instance.items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes an AudioArray by reading each run of field-1 sub-messages through the Audio reader
    /// and storing any other field as extension data.
    /// </summary>
    private static DataConfig.AudioArray Read(DataConfig.AudioArray instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (key != 1)
            {
                if (instance == null)
                {
                    instance = new DataConfig.AudioArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
            	source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    instance = new DataConfig.AudioArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
                List<DataConfig.Audio> list = instance.items;
                if (list == null)
                    list = new List<DataConfig.Audio>();
                int fieldNumber = source.FieldNumber;
                // Each pass frames one Audio element with StartSubItem and EndSubItem, then
                // continues while the next header is field 1 again.
                do
                {
                    List<DataConfig.Audio> local_0 = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    DataConfig.Audio local_1 = Read((DataConfig.Audio) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    local_0.Add(local_1);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
        }
        if (instance == null)
        {
            instance = new DataConfig.AudioArray();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a CommonConfig key/value record, skipping values that equal their defaults. A null
    /// ConfigKey, a zero nValue and a null or empty strValue are all omitted from the output.
    /// </summary>
    private static void Write(DataConfig.CommonConfig instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.CommonConfig))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.CommonConfig), instance.GetType());
        }
        // ConfigKey is written only when non-null. An empty key is still emitted as a zero-length
        // string.
        string configKey = instance.ConfigKey;
        if (configKey != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(configKey, dest);
        }
        // A zero nValue is not written. For example, a record with nValue 0 and strValue "x"
        // produces only fields 1 and 3, and on reading nValue keeps whatever value a new
        // CommonConfig starts with.
        int nValue = instance.nValue;
        if (nValue != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(nValue, dest);
        }
        string strValue = instance.strValue;
        // Both null and "" are skipped for strValue, so after a round trip the two cannot be told
        // apart.
        if (strValue != null && !(strValue == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(strValue, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a CommonConfig: field 1 is ConfigKey, 2 is nValue and 3 is strValue. Other numbers
    /// are stored as extension data, and a message without fields yields a new registered instance.
    /// </summary>
    private static DataConfig.CommonConfig Read(DataConfig.CommonConfig instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            string str1;
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new DataConfig.CommonConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    // ConfigKey is replaced only by a non-null string, so a null read leaves any
                    // key already on the instance.
                    str1 = source.ReadString();
                    if (str1 != null)
                    {
                        instance.ConfigKey = str1;
                        continue;
                    }
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new DataConfig.CommonConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    // nValue is read as a varint int32 to match WriteInt32 in the writer.
                    int num = source.ReadInt32();
                    instance.nValue = num;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new DataConfig.CommonConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    string str2 = source.ReadString();
                    if (str2 != null)
                    {
                        instance.strValue = str2;
                        continue;
                    }
                    continue;
                // Unknown fields on a CommonConfig are kept through AppendExtensionData and can be
                // emitted again by the writer.
                default:
                    if (instance == null)
                    {
                        instance = new DataConfig.CommonConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
            		source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                    continue;
            }
        }
        if (instance == null)
        {
            instance = new DataConfig.CommonConfig();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a CommonConfigArray by writing each element as a length-prefixed field-1 sub-message
    /// through the CommonConfig writer. A null items list produces no elements.
    /// </summary>
    private static void Write(DataConfig.CommonConfigArray instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.CommonConfigArray))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.CommonConfigArray), instance.GetType());
        }
        if (instance.items != null)
        {
            List<DataConfig.CommonConfig>.Enumerator enumerator = instance.items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a CommonConfigArray, collecting consecutive field-1 sub-messages through the
    /// CommonConfig reader and storing any other field as extension data.
    /// </summary>
    private static DataConfig.CommonConfigArray Read(DataConfig.CommonConfigArray instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (key != 1)
            {
                if (instance == null)
                {
                    instance = new DataConfig.CommonConfigArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
            	source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    instance = new DataConfig.CommonConfigArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
                List<DataConfig.CommonConfig> list = instance.items;
                if (list == null)
                    list = new List<DataConfig.CommonConfig>();
                int fieldNumber = source.FieldNumber;
                // Each iteration reads one CommonConfig inside its own sub-item bounds. The loop
                // ends as soon as the next header is not field 1 or the wrapper's data is
                // exhausted.
                do
                {
                    List<DataConfig.CommonConfig> local_0 = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    DataConfig.CommonConfig local_1 = Read((DataConfig.CommonConfig) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    local_0.Add(local_1);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
        }
        if (instance == null)
        {
            instance = new DataConfig.CommonConfigArray();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a position record. ProfessionKey is always written, but xPos and yPos are written
    /// only when nonzero.
    /// </summary>
    private static void Write(DataConfig.GameMainCharacterPositionConfig instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.GameMainCharacterPositionConfig))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.GameMainCharacterPositionConfig), instance.GetType());
        }
        // ProfessionKey is emitted even when 0, so every encoded record carries field 1.
        uint professionKey = instance.ProfessionKey;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(professionKey, dest);
        float xPos = instance.xPos;
        // The float is widened to double before comparing with 0.0. A value of -0.0 compares equal
        // and is skipped, whereas NaN compares unequal and is written.
        if ((double) xPos != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(xPos, dest);
        }
        float yPos = instance.yPos;
        // yPos follows the same rule as xPos: a value of 0 is skipped, so a record at (0, 5)
        // encodes only fields 1 and 3.
        if ((double) yPos != 0.0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(yPos, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a position record: field 1 is ProfessionKey, 2 is xPos and 3 is yPos, and any other
    /// number goes to extension data.
    /// </summary>
    private static DataConfig.GameMainCharacterPositionConfig Read(DataConfig.GameMainCharacterPositionConfig instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            uint num1;
            switch (key)
            {
                case 1:
                    if (instance == null)
                    {
                        instance = new DataConfig.GameMainCharacterPositionConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    num1 = source.ReadUInt32();
                    instance.ProfessionKey = num1;
                    continue;
                case 2:
                    if (instance == null)
                    {
                        instance = new DataConfig.GameMainCharacterPositionConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    // Because the writer skips zero coordinates, a missing field 2 or 3 leaves
                    // xPos or yPos at whatever value the instance already holds.
                    float num2 = source.ReadSingle();
                    instance.xPos = num2;
                    continue;
                case 3:
                    if (instance == null)
                    {
                        instance = new DataConfig.GameMainCharacterPositionConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
                    float num3 = source.ReadSingle();
                    instance.yPos = num3;
                    continue;
                default:
                    if (instance == null)
                    {
                        instance = new DataConfig.GameMainCharacterPositionConfig();
                        ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                    }
            		source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                    continue;
            }
        }
        if (instance == null)
        {
            instance = new DataConfig.GameMainCharacterPositionConfig();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a GameMainCharacterPositionConfigArray as one field-1 sub-message per element,
    /// written by the position writer, followed by extension data.
    /// </summary>
    private static void Write(DataConfig.GameMainCharacterPositionConfigArray instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.GameMainCharacterPositionConfigArray))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.GameMainCharacterPositionConfigArray), instance.GetType());
        }
        if (instance.items != null)
        {
            List<DataConfig.GameMainCharacterPositionConfig>.Enumerator enumerator = instance.items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GameMainCharacterPositionConfigArray from runs of field-1 sub-messages, and keeps
    /// other fields as extension data on the wrapper.
    /// </summary>
    private static DataConfig.GameMainCharacterPositionConfigArray Read(DataConfig.GameMainCharacterPositionConfigArray instance, ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (key != 1)
            {
                if (instance == null)
                {
                    instance = new DataConfig.GameMainCharacterPositionConfigArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
            	source.AppendExtensionData((ProtoBuf.IExtensible) instance);
            }
            else
            {
                if (instance == null)
                {
                    instance = new DataConfig.GameMainCharacterPositionConfigArray();
                    ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                }
                List<DataConfig.GameMainCharacterPositionConfig> list = instance.items;
                if (list == null)
                    list = new List<DataConfig.GameMainCharacterPositionConfig>();
                int fieldNumber = source.FieldNumber;
                // One element per pass, each read with a null instance so every entry is a new
                // object, until TryReadFieldHeader sees a different field number or the end of the
                // data.
                do
                {
                    List<DataConfig.GameMainCharacterPositionConfig> local_0 = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    DataConfig.GameMainCharacterPositionConfig local_1 = Read((DataConfig.GameMainCharacterPositionConfig) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    local_0.Add(local_1);
                }
                while (source.TryReadFieldHeader(fieldNumber));
            }
        }
        if (instance == null)
        {
            instance = new DataConfig.GameMainCharacterPositionConfigArray();
            ProtoBuf.ProtoReader.NoteObject((object) instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes an Item record with fields 1 to 14 in ascending order. name and desc are written
    /// only when non-null, and every uint member is written even when 0.
    /// </summary>
    private static void Write(DataConfig.Item instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(DataConfig.Item))
        {
        	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.Item), instance.GetType());
        }
        // id is always written as a varint under tag 8, so field 1 appears in every encoded Item.
        uint id = instance.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
        string name = instance.name;
        // A null name or desc omits fields 2 or 3 entirely, while an empty string is still emitted
        // with length 0.
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string desc = instance.desc;
        if (desc != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(desc, dest);
        }
        // Fields 4 to 14 are plain uint32 varints written without zero checks. A value of 0
        // therefore costs two bytes: the tag plus a single zero byte.
        uint monopoly = instance.monopoly;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(monopoly, dest);
        uint requiredProf = instance.requiredProf;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(requiredProf, dest);
        uint requiredLevel = instance.requiredLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(requiredLevel, dest);
        uint requiredSex = instance.requiredSex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(requiredSex, dest);
        uint canUse = instance.canUse;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(canUse, dest);
        uint canSell = instance.canSell;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(canSell, dest);
        uint canThrow = instance.canThrow;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(canThrow, dest);
        uint price = instance.price;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(price, dest);
        uint priceE = instance.priceE;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(priceE, dest);
        uint priceBind = instance.priceBind;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(priceBind, dest);
        // Field 14 gives a tag of 14 << 3 = 112, which still fits in one varint byte because it is
        // below 128.
        uint maxStackSize = instance.maxStackSize;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(maxStackSize, dest);
        // Stored extension data is appended after field 14, so unknown fields captured on read are
        // kept at the end of the message.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
