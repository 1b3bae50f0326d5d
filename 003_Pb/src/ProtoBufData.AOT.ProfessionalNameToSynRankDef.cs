/*
 * Converts configuration records (ProfessionalName, SafetyCheckItemDef, Scene, ScoreMallItemDef,
 * StrDef, SynRankDef) and their list wrappers to and from protobuf wire format, as typed Write and
 * Read overloads on a TypeModel partial class. Each wrapper writes its items list as repeated
 * field 1, and each element is a length-delimited sub-message produced by that element's own
 * Write. Reading mirrors this: the wrapper's Read frames each entry with StartSubItem and
 * EndSubItem and calls the element Read. Every Read creates its target lazily and registers it
 * with NoteObject. Unknown fields are kept as extension data and written back after the known
 * fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Writes a ProfessionalName body without its own length prefix, so the caller must frame
        /// it, as the list Write does with StartSubItem and EndSubItem. Field 1 is written even
        /// when zero, and field 2 only when Content is not null.
        /// </summary>
        private static void Write(global::DataConfig.ProfessionalName obj, ProtoWriter writer)
        {
            
			// Only the exact type is accepted, because this method writes just the base members; a
			// subclass instance throws instead of being written with this layout.
			if (obj.GetType() != typeof(global::DataConfig.ProfessionalName)) ThrowUnexpectedSubtype(typeof(global::DataConfig.ProfessionalName), obj.GetType());
			uint val0 = obj.stringID;
			// Field 1 uses the varint wire type, so the header byte is (1<<3)|0 = 0x08. An ID of
			// 300 then follows as 0xAC 0x02, and IDs below 128 take one byte.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
			string val2 = obj.Content;
			string val3 = default(string);
			// Only null is skipped here, so an empty Content is still written as header 0x12 with
			// length 0, and a reader sees the field and assigns "".
			if (val2 != val3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			// Writes back any unknown fields that an earlier Read stored on this object, so fields
			// this layout does not know survive a read-then-write round trip.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// obj may be null on entry. The loop reads fields until ReadFieldHeader returns 0, which
        /// marks the end of the current sub-item or stream. It returns either the object passed in,
        /// updated, or a new one.
        /// </summary>
        private static global::DataConfig.ProfessionalName Read(global::DataConfig.ProfessionalName obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						// The object is created on the first field and registered with NoteObject
						// so the reader's object tracking knows about it. Every case repeats this
						// check because any field may arrive first.
						if (obj == default(global::DataConfig.ProfessionalName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalName(), reader);
						uint val0 = reader.ReadUInt32();
						obj.stringID = val0;
						break;
					case 2:
						if (obj == default(global::DataConfig.ProfessionalName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalName(), reader);
						string val1 = reader.ReadString();
						// Each case assigns, so if field 2 appears twice the later value wins.
						if (val1 != default(string)) obj.Content = val1;
						break;
					// Unknown field numbers are stored on obj as extension data rather than
					// dropped, and Write's AppendExtensionData emits them again later.
					default:
						if (obj == default(global::DataConfig.ProfessionalName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalName(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			// A message with zero fields still produces a new ProfessionalName, so this method
			// never returns null.
			if (obj == default(global::DataConfig.ProfessionalName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalName(), reader);
			return obj;
        }

        /// <summary>
        /// Writes the items list as repeated field 1, one length-delimited entry per element in
        /// list order. A null list writes no entries, only any extension data.
        /// </summary>
        private static void Write(global::DataConfig.ProfessionalNameArray obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.ProfessionalNameArray)) ThrowUnexpectedSubtype(typeof(global::DataConfig.ProfessionalNameArray), obj.GetType());
			System.Collections.Generic.List<global::DataConfig.ProfessionalName> val0 = obj.items;
			if (val0 != default(System.Collections.Generic.List<global::DataConfig.ProfessionalName>))
			{
				System.Collections.Generic.List<global::DataConfig.ProfessionalName>.Enumerator en = val0.GetEnumerator();
				while (en.MoveNext())
				{
					global::DataConfig.ProfessionalName val1 = en.Current;
					// WireType.String here means length-delimited, which is how a nested message
					// is carried, not text.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					
					// StartSubItem and EndSubItem wrap the nested Write so the writer can put the
					// element's byte length before its body; the token from StartSubItem must go
					// to the matching EndSubItem. A null element reaches obj.GetType() in the
					// element Write and throws NullReferenceException.
					SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
					Write(val1, writer);
					ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Gathers field-1 entries into a list of ProfessionalName, reading each entry through the
        /// element Read inside its own sub-item frame. Other field numbers become extension data.
        /// </summary>
        private static global::DataConfig.ProfessionalNameArray Read(global::DataConfig.ProfessionalNameArray obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.ProfessionalNameArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalNameArray(), reader);
						System.Collections.Generic.List<global::DataConfig.ProfessionalName> val0 = obj.items;
						if (val0 == default(System.Collections.Generic.List<global::DataConfig.ProfessionalName>)) val0 = new System.Collections.Generic.List<global::DataConfig.ProfessionalName>();
						// num holds the field number just read (1), so the inner loop can keep
						// taking entries of that same field.
						int num = reader.FieldNumber;
						// The do-while runs at least once because the outer ReadFieldHeader has
						// already consumed the header for the first entry.
						do
						{
							// val1 starts null, so the element Read creates and registers a new
							// instance for every entry instead of reusing one.
							global::DataConfig.ProfessionalName val1 = default(global::DataConfig.ProfessionalName);
							SubItemToken val2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							val1 = Read(val1, reader);
							ProtoBuf.ProtoReader.EndSubItem(val2, reader);
							val0.Add(val1);
						}
						while (reader.TryReadFieldHeader(num));
						break;
					default:
						if (obj == default(global::DataConfig.ProfessionalNameArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalNameArray(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			// As with the element Read, an empty message still yields a new wrapper object.
			if (obj == default(global::DataConfig.ProfessionalNameArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ProfessionalNameArray(), reader);
			return obj;
        }

        /// <summary>
        /// Field 1 (stringID) is written even when zero. Content (field 2) and Url (field 3) are
        /// skipped when null or empty, which is stricter than the ProfessionalName layout.
        /// </summary>
        private static void Write(global::DataConfig.SafetyCheckItemDef obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.SafetyCheckItemDef)) ThrowUnexpectedSubtype(typeof(global::DataConfig.SafetyCheckItemDef), obj.GetType());
			uint val0 = obj.stringID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
			string val2 = obj.Content;
			// val3 is null and serves as the comparison for both string members below.
			string val3 = default(string);
			// For example, Content = "" writes nothing, so reading back leaves Content at the new
			// object's initial value; after a round trip "" and null cannot be told apart.
			if (val2 != val3 && val2 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			string val4 = obj.Url;
			if (val4 != val3 && val4 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val4, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fields 1 to 3 map to stringID, Content and Url. They may arrive in any order, and a
        /// repeated field overwrites the earlier value.
        /// </summary>
        private static global::DataConfig.SafetyCheckItemDef Read(global::DataConfig.SafetyCheckItemDef obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.SafetyCheckItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDef(), reader);
						uint val0 = reader.ReadUInt32();
						obj.stringID = val0;
						break;
					case 2:
						if (obj == default(global::DataConfig.SafetyCheckItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDef(), reader);
						string val1 = reader.ReadString();
						if (val1 != default(string)) obj.Content = val1;
						break;
					case 3:
						if (obj == default(global::DataConfig.SafetyCheckItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDef(), reader);
						string val3 = reader.ReadString();
						// Url is only assigned when ReadString returns a non-null string; an empty
						// string on the wire is still assigned as "".
						if (val3 != default(string)) obj.Url = val3;
						break;
					default:
						if (obj == default(global::DataConfig.SafetyCheckItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDef(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.SafetyCheckItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDef(), reader);
			return obj;
        }

        /// <summary>
        /// Writes SafetyCheckItemDef entries with the same framing as the ProfessionalName list:
        /// repeated field 1, one length-delimited sub-message per element, in list order.
        /// </summary>
        private static void Write(global::DataConfig.SafetyCheckItemDefArray obj, ProtoWriter writer)
        {
            
			// The exact-type check applies to the wrapper as well as to each element.
			if (obj.GetType() != typeof(global::DataConfig.SafetyCheckItemDefArray)) ThrowUnexpectedSubtype(typeof(global::DataConfig.SafetyCheckItemDefArray), obj.GetType());
			System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef> val0 = obj.items;
			if (val0 != default(System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef>))
			{
				System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef>.Enumerator en = val0.GetEnumerator();
				while (en.MoveNext())
				{
					global::DataConfig.SafetyCheckItemDef val1 = en.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					
					SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
					Write(val1, writer);
					ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Consecutive field-1 entries are read in one inner loop. If another field comes between
        /// them, the outer loop re-enters case 1 for the later run.
        /// </summary>
        private static global::DataConfig.SafetyCheckItemDefArray Read(global::DataConfig.SafetyCheckItemDefArray obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.SafetyCheckItemDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDefArray(), reader);
						System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef> val0 = obj.items;
						if (val0 == default(System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef>)) val0 = new System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef>();
						// The repeat test below compares against this number, so a different field
						// ends the inner loop.
						int num = reader.FieldNumber;
						do
						{
							global::DataConfig.SafetyCheckItemDef val1 = default(global::DataConfig.SafetyCheckItemDef);
							SubItemToken val2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							// The element Read stops at the end of its sub-item, and EndSubItem
							// then checks that the frame was fully consumed before the next header
							// is read.
							val1 = Read(val1, reader);
							ProtoBuf.ProtoReader.EndSubItem(val2, reader);
							val0.Add(val1);
						}
						while (reader.TryReadFieldHeader(num));
						break;
					default:
						if (obj == default(global::DataConfig.SafetyCheckItemDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDefArray(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.SafetyCheckItemDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SafetyCheckItemDefArray(), reader);
			return obj;
        }

        /// <summary>
        /// Writes up to eight fields: sceneID and type as varints, desc and resName as strings when
        /// not null, the entry position as three Fixed32 floats, and AudioClipID only when nonzero.
        /// </summary>
        private static void Write(global::DataConfig.Scene obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.Scene)) ThrowUnexpectedSubtype(typeof(global::DataConfig.Scene), obj.GetType());
			uint val0 = obj.sceneID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
			string val2 = obj.desc;
			// This null value is reused for both the desc and the resName checks.
			string val3 = default(string);
			if (val2 != val3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			string val4 = obj.resName;
			if (val4 != val3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val4, writer);
			}
			// type is written even when 0, unlike AudioClipID below.
			uint val5 = obj.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val5, writer);
			float val6 = obj.enterPosX;
			// Fixed32 is wire type 5, a four-byte IEEE 754 single, so the header for field 5 is
			// (5<<3)|5 = 0x2D. The three position floats are written even when they are 0.0, at
			// five bytes each.
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val6, writer);
			float val8 = obj.enterPosY;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val8, writer);
			float val9 = obj.enterPosZ;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(val9, writer);
			int val10 = obj.AudioClipID;
			int val11 = default(int);
			// An AudioClipID of 0 is omitted, so a reader leaves the new object's AudioClipID at
			// its initial value. A negative ID such as -1 is written by WriteInt32 as a ten-byte
			// varint.
			if (val10 != val11)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(val10, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// The case numbers must match the field numbers used in the Scene Write. If a number is
        /// changed on only one side, values go to the wrong member or end up in extension data.
        /// </summary>
        private static global::DataConfig.Scene Read(global::DataConfig.Scene obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						uint val0 = reader.ReadUInt32();
						obj.sceneID = val0;
						break;
					case 2:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						string val1 = reader.ReadString();
						if (val1 != default(string)) obj.desc = val1;
						break;
					case 3:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						string val3 = reader.ReadString();
						if (val3 != default(string)) obj.resName = val3;
						break;
					case 4:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						uint val4 = reader.ReadUInt32();
						obj.type = val4;
						break;
					case 5:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						// ReadSingle expects the Fixed32 wire type that the Scene Write uses for
						// fields 5 to 7.
						float val6 = reader.ReadSingle();
						obj.enterPosX = val6;
						break;
					case 6:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						float val8 = reader.ReadSingle();
						obj.enterPosY = val8;
						break;
					case 7:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						float val9 = reader.ReadSingle();
						obj.enterPosZ = val9;
						break;
					case 8:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						// ReadInt32 decodes the ten-byte negative encoding, so -1 round-trips
						// unchanged.
						int val10 = reader.ReadInt32();
						obj.AudioClipID = val10;
						break;
					default:
						if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.Scene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.Scene(), reader);
			return obj;
        }

        /// <summary>
        /// Writes each Scene as a field-1 sub-message. Each Scene body is framed here, so its own
        /// Write never sees the length prefix.
        /// </summary>
        private static void Write(global::DataConfig.SceneArray obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.SceneArray)) ThrowUnexpectedSubtype(typeof(global::DataConfig.SceneArray), obj.GetType());
			System.Collections.Generic.List<global::DataConfig.Scene> val0 = obj.items;
			if (val0 != default(System.Collections.Generic.List<global::DataConfig.Scene>))
			{
				System.Collections.Generic.List<global::DataConfig.Scene>.Enumerator en = val0.GetEnumerator();
				while (en.MoveNext())
				{
					global::DataConfig.Scene val1 = en.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					
					SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
					Write(val1, writer);
					ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Builds a SceneArray from consecutive field-1 entries, with each entry decoded by the
        /// Scene Read within its own sub-item frame.
        /// </summary>
        private static global::DataConfig.SceneArray Read(global::DataConfig.SceneArray obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.SceneArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SceneArray(), reader);
						System.Collections.Generic.List<global::DataConfig.Scene> val0 = obj.items;
						if (val0 == default(System.Collections.Generic.List<global::DataConfig.Scene>)) val0 = new System.Collections.Generic.List<global::DataConfig.Scene>();
						// The field number saved here keeps the inner loop tied to field 1.
						int num = reader.FieldNumber;
						do
						{
							global::DataConfig.Scene val1 = default(global::DataConfig.Scene);
							SubItemToken val2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							val1 = Read(val1, reader);
							ProtoBuf.ProtoReader.EndSubItem(val2, reader);
							val0.Add(val1);
						}
						while (reader.TryReadFieldHeader(num));
						break;
					default:
						if (obj == default(global::DataConfig.SceneArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SceneArray(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.SceneArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.SceneArray(), reader);
			return obj;
        }

        /// <summary>
        /// Field 1 (stringID) is written even when zero. Name, Description and Icon (fields 2 to 4)
        /// are each skipped when null or empty.
        /// </summary>
        private static void Write(global::DataConfig.ScoreMallItemDef obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.ScoreMallItemDef)) ThrowUnexpectedSubtype(typeof(global::DataConfig.ScoreMallItemDef), obj.GetType());
			uint val0 = obj.stringID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
			string val2 = obj.Name;
			// This null value is shared by all three string checks that follow.
			string val3 = default(string);
			if (val2 != val3 && val2 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			string val4 = obj.Description;
			// An empty Description writes nothing, so "" is not preserved through a round trip.
			if (val4 != val3 && val4 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val4, writer);
			}
			string val5 = obj.Icon;
			if (val5 != val3 && val5 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val5, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fields 1 to 4 map to stringID, Name, Description and Icon. Any other number is kept as
        /// extension data.
        /// </summary>
        private static global::DataConfig.ScoreMallItemDef Read(global::DataConfig.ScoreMallItemDef obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.ScoreMallItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDef(), reader);
						uint val0 = reader.ReadUInt32();
						obj.stringID = val0;
						break;
					case 2:
						if (obj == default(global::DataConfig.ScoreMallItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDef(), reader);
						string val1 = reader.ReadString();
						if (val1 != default(string)) obj.Name = val1;
						break;
					case 3:
						if (obj == default(global::DataConfig.ScoreMallItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDef(), reader);
						string val3 = reader.ReadString();
						if (val3 != default(string)) obj.Description = val3;
						break;
					case 4:
						if (obj == default(global::DataConfig.ScoreMallItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDef(), reader);
						string val4 = reader.ReadString();
						if (val4 != default(string)) obj.Icon = val4;
						break;
					default:
						if (obj == default(global::DataConfig.ScoreMallItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDef(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.ScoreMallItemDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDef(), reader);
			return obj;
        }

        /// <summary>
        /// Writes ScoreMallItemDef entries as repeated field-1 sub-messages in list order. A null
        /// list writes no entries.
        /// </summary>
        private static void Write(global::DataConfig.ScoreMallItemDefArray obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.ScoreMallItemDefArray)) ThrowUnexpectedSubtype(typeof(global::DataConfig.ScoreMallItemDefArray), obj.GetType());
			System.Collections.Generic.List<global::DataConfig.ScoreMallItemDef> val0 = obj.items;
			if (val0 != default(System.Collections.Generic.List<global::DataConfig.ScoreMallItemDef>))
			{
				System.Collections.Generic.List<global::DataConfig.ScoreMallItemDef>.Enumerator en = val0.GetEnumerator();
				while (en.MoveNext())
				{
					global::DataConfig.ScoreMallItemDef val1 = en.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					
					// The token returned here must be passed to the EndSubItem call that follows
					// the element Write.
					SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
					Write(val1, writer);
					ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field-1 entries into a list of ScoreMallItemDef. Each entry gets a new object
        /// because val1 starts null.
        /// </summary>
        private static global::DataConfig.ScoreMallItemDefArray Read(global::DataConfig.ScoreMallItemDefArray obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.ScoreMallItemDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDefArray(), reader);
						System.Collections.Generic.List<global::DataConfig.ScoreMallItemDef> val0 = obj.items;
						if (val0 == default(System.Collections.Generic.List<global::DataConfig.ScoreMallItemDef>)) val0 = new System.Collections.Generic.List<global::DataConfig.ScoreMallItemDef>();
						int num = reader.FieldNumber;
						do
						{
							global::DataConfig.ScoreMallItemDef val1 = default(global::DataConfig.ScoreMallItemDef);
							SubItemToken val2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							val1 = Read(val1, reader);
							ProtoBuf.ProtoReader.EndSubItem(val2, reader);
							val0.Add(val1);
						}
						while (reader.TryReadFieldHeader(num));
						break;
					default:
						if (obj == default(global::DataConfig.ScoreMallItemDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDefArray(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.ScoreMallItemDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.ScoreMallItemDefArray(), reader);
			return obj;
        }

        /// <summary>
        /// Uses the same two-field layout as ProfessionalName: stringID is always written, and
        /// Content is written when not null, including "".
        /// </summary>
        private static void Write(global::DataConfig.StrDef obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.StrDef)) ThrowUnexpectedSubtype(typeof(global::DataConfig.StrDef), obj.GetType());
			uint val0 = obj.stringID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
			string val2 = obj.Content;
			string val3 = default(string);
			// Only null is tested, so an empty Content is written with length 0.
			if (val2 != val3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads stringID and Content. An empty message still returns a new StrDef.
        /// </summary>
        private static global::DataConfig.StrDef Read(global::DataConfig.StrDef obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.StrDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDef(), reader);
						uint val0 = reader.ReadUInt32();
						obj.stringID = val0;
						break;
					case 2:
						if (obj == default(global::DataConfig.StrDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDef(), reader);
						string val1 = reader.ReadString();
						if (val1 != default(string)) obj.Content = val1;
						break;
					default:
						if (obj == default(global::DataConfig.StrDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDef(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.StrDef)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDef(), reader);
			return obj;
        }

        /// <summary>
        /// Writes StrDef entries as repeated field-1 sub-messages, each framed by StartSubItem and
        /// EndSubItem.
        /// </summary>
        private static void Write(global::DataConfig.StrDefArray obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.StrDefArray)) ThrowUnexpectedSubtype(typeof(global::DataConfig.StrDefArray), obj.GetType());
			System.Collections.Generic.List<global::DataConfig.StrDef> val0 = obj.items;
			if (val0 != default(System.Collections.Generic.List<global::DataConfig.StrDef>))
			{
				System.Collections.Generic.List<global::DataConfig.StrDef>.Enumerator en = val0.GetEnumerator();
				while (en.MoveNext())
				{
					global::DataConfig.StrDef val1 = en.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					
					SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
					Write(val1, writer);
					ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Gathers field-1 StrDef entries. Unknown fields on the wrapper become its extension data.
        /// </summary>
        private static global::DataConfig.StrDefArray Read(global::DataConfig.StrDefArray obj, ProtoReader reader)
        {
            int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (obj == default(global::DataConfig.StrDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDefArray(), reader);
						System.Collections.Generic.List<global::DataConfig.StrDef> val0 = obj.items;
						if (val0 == default(System.Collections.Generic.List<global::DataConfig.StrDef>)) val0 = new System.Collections.Generic.List<global::DataConfig.StrDef>();
						int num = reader.FieldNumber;
						do
						{
							global::DataConfig.StrDef val1 = default(global::DataConfig.StrDef);
							SubItemToken val2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							// The element Read returns a non-null StrDef even for an empty
							// sub-message, so the list never receives null from this loop.
							val1 = Read(val1, reader);
							ProtoBuf.ProtoReader.EndSubItem(val2, reader);
							val0.Add(val1);
						}
						while (reader.TryReadFieldHeader(num));
						break;
					default:
						if (obj == default(global::DataConfig.StrDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDefArray(), reader);
						reader.AppendExtensionData(obj);
						break;
				}
			}
			if (obj == default(global::DataConfig.StrDefArray)) ProtoBuf.ProtoReader.NoteObject(obj = new global::DataConfig.StrDefArray(), reader);
			return obj;
        }

        /// <summary>
        /// Uses the same two-field layout as ProfessionalName and StrDef. The body carries no
        /// length prefix, so a caller writing it as a nested message must frame it with
        /// StartSubItem and EndSubItem.
        /// </summary>
        private static void Write(global::DataConfig.SynRankDef obj, ProtoWriter writer)
        {
            
			if (obj.GetType() != typeof(global::DataConfig.SynRankDef)) ThrowUnexpectedSubtype(typeof(global::DataConfig.SynRankDef), obj.GetType());
			uint val0 = obj.stringID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
			string val2 = obj.Content;
			string val3 = default(string);
			// Only null Content is skipped; "" is written as an empty field 2.
			if (val2 != val3)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			// Unknown fields stored on this object are written after stringID and Content.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
}
