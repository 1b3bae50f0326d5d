    /*
     * Static protobuf-net serializers for several CppMsg message types. Each Write emits one
     * object in protobuf wire format through a ProtoWriter, and each Read rebuilds one from a
     * ProtoReader. Write walks the fields in ascending field-number order, skips zero scalars and
     * null references, and finishes by appending any unknown-field data the object carries. Read
     * loops over field headers in whatever order they arrive, creates the target object only once
     * a field appears, registers it with the reader, and stores unrecognised fields as extension
     * data so a later Write re-emits them. Nested messages and packed lists are framed with
     * sub-item tokens, which must be opened and closed in matched pairs on the same writer or
     * reader.
     */
    using System;
    using System.Collections.Generic;
    using CppMsg;
    using ProtoBuf;
    using ProtoBuf.Meta;
    public sealed partial class AOTDataConfig : TypeModel {
        /// <summary>
        /// Serializes a CppMsgEudPackage as fields 1 to 9. Every scalar is varint-encoded, and
        /// field 8 carries each element of setEudInfo as its own length-delimited nested message.
        /// The caller owns any framing around this message, such as the sub-item token used when it
        /// is itself nested.
        /// </summary>
        private static void Write(CppMsgEudPackage message, ProtoWriter writer) {
            // Only an instance of exactly this type passes. A subclass instance makes
            // ThrowUnexpectedSubtype raise, because the code below writes only the fields declared
            // on this type.
            if((object)((object)message).GetType() != (object)typeof (CppMsgEudPackage))ThrowUnexpectedSubtype(typeof (CppMsgEudPackage), ((object)message).GetType());
            uint id = message.id;
            // A zero value writes nothing, so on the wire 0 and absent look the same, and Read
            // then leaves the field untouched. The header for field 1 with wire type Variant is
            // the tag byte (1 << 3) | 0 = 0x08, followed by the value as a varint; for example,
            // 300 becomes 0xAC 0x02.
            if(id != 0U) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
            uint idOwnerPlayer = message.idOwnerPlayer;
            if(idOwnerPlayer != 0U) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idOwnerPlayer, writer);
            }
            // The signed field uses WriteInt32. Under the protobuf int32 rule a negative value is
            // sign-extended to 64 bits and takes ten bytes on the wire, while a small positive
            // value takes one.
            int iPageIndex = message.iPageIndex;
            if(iPageIndex != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(iPageIndex, writer);
            }
            uint ucAction = message.ucAction;
            if(ucAction != 0U) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucAction, writer);
            }
            uint ucType = message.ucType;
            if(ucType != 0U) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucType, writer);
            }
            uint dwData = message.dwData;
            if(dwData != 0U) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwData, writer);
            }
            uint usSize = message.usSize;
            if(usSize != 0U) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usSize, writer);
            }
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart. Each element repeats header 8 with wire type String, giving the tag (8 << 3)
            // | 2 = 0x42.
            List<CppMsgEudInfo_ST> setEudInfo = message.setEudInfo;
            if(setEudInfo != null) {
                List<CppMsgEudInfo_ST> list = setEudInfo;
                foreach(CppMsgEudInfo_ST eudInfo in list) {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    // StartSubItem opens a length-prefixed region for the element, the recursive
                    // Write fills it, and EndSubItem with the same token closes it and settles the
                    // length. The three calls must stay paired and in this order, or the enclosing
                    // message's framing is corrupted.
                    SubItemToken token = ProtoWriter.StartSubItem(eudInfo, writer);
                    Write(eudInfo, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            uint idItem = message.idItem;
            if(idItem != 0U) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idItem, writer);
            }
            // Re-emits fields that Read found but did not recognise and kept on the message, so
            // they survive a read-modify-write round trip. They come after all known fields.
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Fills message from reader, or builds a new one when message is null, and returns the
        /// instance actually used. The loop stops when ReadFieldHeader returns 0, which happens at
        /// the end of the stream or at the end of the current sub-item. This is what lets the same
        /// method read both a top-level message and one nested inside a caller's sub-item.
        /// </summary>
        private static CppMsgEudPackage Read(CppMsgEudPackage message, ProtoReader reader) {
            int fieldNumber;
            // Fields are dispatched by number, not by position, so any field order is accepted. If
            // a scalar field appears twice, the later value overwrites the earlier one.
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                uint uintValue;
                if(fieldNumber == 1) {
                    // The object is created only when a field actually arrives. NoteObject
                    // registers the new instance with the reader before any value is read into it.
                    // The same guard is repeated in every branch because any field may be the
                    // first one seen.
                    if((object)message == null) {
                        CppMsgEudPackage created = new CppMsgEudPackage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    // ReadUInt32 decodes the varint that follows the header; for example, the
                    // bytes 0x08 0x05 set id to 5.
                    uintValue = reader.ReadUInt32();
                    message.id = uintValue;
                } else if(fieldNumber == 2) {
                    if((object)message == null) {
                        CppMsgEudPackage created = new CppMsgEudPackage();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    uintValue = reader.ReadUInt32();
                    message.idOwnerPlayer = uintValue;
                } else {
                    int intValue;
                    if(fieldNumber == 3) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.iPageIndex = intValue;
                    } else if(fieldNumber == 4) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.ucAction = uintValue;
                    } else if(fieldNumber == 5) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.ucType = uintValue;
                    } else if(fieldNumber == 6) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.dwData = uintValue;
                    } else if(fieldNumber == 7) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.usSize = uintValue;
                    } else if(fieldNumber == 8) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // Elements are gathered into list, which is the message's existing
                        // setEudInfo when that is already set, otherwise a new list.
                        List<CppMsgEudInfo_ST> list = message.setEudInfo;
                        if(list == null)list = new List<CppMsgEudInfo_ST>();
                        // intValue is reused here to hold the current field number, 8.
                        // TryReadFieldHeader keeps the loop going only while the next header
                        // repeats field 8; any other header is left for the outer while loop to
                        // handle.
                        intValue = reader.FieldNumber;
                        do {
                            List<CppMsgEudInfo_ST> target = list;
                            // Each element is its own length-delimited block. StartSubItem limits
                            // the reader to that block, and the nested Read called with null
                            // builds a fresh CppMsgEudInfo_ST from it. EndSubItem then checks that
                            // the block was consumed and restores the outer limit before the
                            // element is added.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            CppMsgEudInfo_ST item = Read((CppMsgEudInfo_ST)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while(reader.TryReadFieldHeader(intValue));
                    } else if(fieldNumber == 9) {
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.idItem = uintValue;
                    } else {
                        // Any field number outside 1 to 9 is kept as raw extension data on the
                        // message instead of being discarded. Write's AppendExtensionData later
                        // sends it back out.
                        if((object)message == null) {
                            CppMsgEudPackage created = new CppMsgEudPackage();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                    }
                }
            }
            // Input with no fields at all, such as an empty nested block, still yields a
            // registered, non-null instance, so callers never receive null.
            if((object)message == null) {
                CppMsgEudPackage created = new CppMsgEudPackage();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Serializes CppMsgFamily as varint fields 1 to 4 plus zero or more byte-array entries
        /// under field 5, following the same skip-zero, exact-type pattern as the other Write
        /// methods.
        /// </summary>
        private static void Write(CppMsgFamily message, ProtoWriter writer) {
            if((object)((object)message).GetType() != (object)typeof (CppMsgFamily))ThrowUnexpectedSubtype(typeof (CppMsgFamily), ((object)message).GetType());
            uint usAction = message.usAction;
            if(usAction != 0U) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usAction, writer);
            }
            uint idTarget = message.idTarget;
            if(idTarget != 0U) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idTarget, writer);
            }
            uint dwData = message.dwData;
            if(dwData != 0U) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwData, writer);
            }
            int nRank = message.nRank;
            if(nRank != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nRank, writer);
            }
            // Each byte array in szBuf becomes its own field-5 entry with a length prefix. An
            // empty array still produces an entry (the header, then length byte 0), whereas a null
            // list produces none.
            List<byte[]> szBuf = message.szBuf;
            if(szBuf != null) {
                List<byte[]> list = szBuf;
                foreach(byte[] bytes in list) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteBytes(bytes, writer);
                }
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Reads CppMsgFamily with the same lazily created target and header loop. Fields 1 to 3
        /// arrive as unsigned varints and field 4 as a signed one.
        /// </summary>
        private static CppMsgFamily Read(CppMsgFamily message, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                uint uintValue;
                if(fieldNumber == 1) {
                    if((object)message == null) {
                        CppMsgFamily created = new CppMsgFamily();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    uintValue = reader.ReadUInt32();
                    message.usAction = uintValue;
                } else if(fieldNumber == 2) {
                    if((object)message == null) {
                        CppMsgFamily created = new CppMsgFamily();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    uintValue = reader.ReadUInt32();
                    message.idTarget = uintValue;
                } else if(fieldNumber == 3) {
                    if((object)message == null) {
                        CppMsgFamily created = new CppMsgFamily();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    uintValue = reader.ReadUInt32();
                    message.dwData = uintValue;
                } else {
                    int intValue;
                    if(fieldNumber == 4) {
                        if((object)message == null) {
                            CppMsgFamily created = new CppMsgFamily();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.nRank = intValue;
                    } else if(fieldNumber == 5) {
                        if((object)message == null) {
                            CppMsgFamily created = new CppMsgFamily();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // list starts as the message's existing szBuf when there is one, otherwise
                        // a fresh list.
                        List<byte[]> list = message.szBuf;
                        if(list == null)list = new List<byte[]>();
                        intValue = reader.FieldNumber;
                        // Consecutive field-5 entries are collected in one pass. AppendBytes with
                        // null allocates a new array for each entry, and TryReadFieldHeader
                        // consumes the next header only when it is field 5 again.
                        do list.Add(ProtoReader.AppendBytes(null, reader)); while(reader.TryReadFieldHeader(intValue));
                    } else {
                        if((object)message == null) {
                            CppMsgFamily created = new CppMsgFamily();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                    }
                }
            }
            if((object)message == null) {
                CppMsgFamily created = new CppMsgFamily();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Serializes CppMsgFamilyAttrInfo. Fields 1, 2, 4 and 6 to 16 are varint scalars, fields 3
        /// and 5 are repeated byte arrays, and field 17 is the repeated unsigned list dwID. Every
        /// list entry carries its own header.
        /// </summary>
        private static void Write(CppMsgFamilyAttrInfo message, ProtoWriter writer) {
            if((object)((object)message).GetType() != (object)typeof (CppMsgFamilyAttrInfo))ThrowUnexpectedSubtype(typeof (CppMsgFamilyAttrInfo), ((object)message).GetType());
            uint usAction = message.usAction;
            if(usAction != 0U) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usAction, writer);
            }
            uint idFamily = message.idFamily;
            if(idFamily != 0U) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idFamily, writer);
            }
            List<byte[]> szName = message.szName;
            // A single local is reused for szName and then szLeader, holding whichever list is
            // currently being written.
            List<byte[]> list;
            if(szName != null) {
                list = szName;
                foreach(byte[] nameBytes in list) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteBytes(nameBytes, writer);
                }
            }
            uint usRank = message.usRank;
            if(usRank != 0U) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usRank, writer);
            }
            List<byte[]> szLeader = message.szLeader;
            if(szLeader != null) {
                list = szLeader;
                foreach(byte[] leaderBytes in list) {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteBytes(leaderBytes, writer);
                }
            }
            // dwMoneyHi and dwMoneyLo are written as two independent fields, 6 and 7, each skipped
            // only when it is zero itself. A zero in one never suppresses the other.
            uint dwMoneyHi = message.dwMoneyHi;
            if(dwMoneyHi != 0U) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwMoneyHi, writer);
            }
            uint dwMoneyLo = message.dwMoneyLo;
            if(dwMoneyLo != 0U) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwMoneyLo, writer);
            }
            int nRepute = message.nRepute;
            if(nRepute != 0) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nRepute, writer);
            }
            int nAmount = message.nAmount;
            if(nAmount != 0) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nAmount, writer);
            }
            uint idChallengeMap = message.idChallengeMap;
            if(idChallengeMap != 0U) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idChallengeMap, writer);
            }
            uint idOccupyMap = message.idOccupyMap;
            if(idOccupyMap != 0U) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idOccupyMap, writer);
            }
            int nChallengers = message.nChallengers;
            if(nChallengers != 0) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nChallengers, writer);
            }
            int nStarTower = message.nStarTower;
            if(nStarTower != 0) {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nStarTower, writer);
            }
            uint usUserRank = message.usUserRank;
            if(usUserRank != 0U) {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(usUserRank, writer);
            }
            int nUserProffer = message.nUserProffer;
            if(nUserProffer != 0) {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nUserProffer, writer);
            }
            uint idFamily1 = message.idFamily1;
            if(idFamily1 != 0U) {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idFamily1, writer);
            }
            // dwID is written unpacked, with a header before every value. Field 17 no longer fits
            // a one-byte tag: (17 << 3) | 0 = 136 becomes the two-byte varint 0x88 0x01, so each
            // entry costs at least three bytes. A zero inside the list is still written, unlike
            // the zero scalar fields.
            List<uint> dwID = message.dwID;
            if(dwID != null) {
                List<uint> ids = dwID;
                foreach(uint value in ids) {
                    ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(value, writer);
                }
            }
            ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Reads CppMsgFamilyAttrInfo with the lazy creation shared by the other Read methods.
        /// Field 17 is the one field that accepts two encodings.
        /// </summary>
        private static CppMsgFamilyAttrInfo Read(CppMsgFamilyAttrInfo message, ProtoReader reader) {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0) {
                uint uintValue;
                if(fieldNumber == 1) {
                    if((object)message == null) {
                        CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    uintValue = reader.ReadUInt32();
                    message.usAction = uintValue;
                } else if(fieldNumber == 2) {
                    if((object)message == null) {
                        CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                        ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    uintValue = reader.ReadUInt32();
                    message.idFamily = uintValue;
                } else {
                    // list and intValue are scratch locals shared across branches. intValue holds
                    // either a decoded signed value or, for repeated fields, the field number
                    // being looped on.
                    List<byte[]> list;
                    int intValue;
                    if(fieldNumber == 3) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // list starts as the message's existing szName when there is one,
                        // otherwise a new list. Field-3 entries are then read back to back exactly
                        // as field 5 is below.
                        list = message.szName;
                        if(list == null)list = new List<byte[]>();
                        intValue = reader.FieldNumber;
                        do list.Add(ProtoReader.AppendBytes(null, reader)); while(reader.TryReadFieldHeader(intValue));
                    } else if(fieldNumber == 4) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.usRank = uintValue;
                    } else if(fieldNumber == 5) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        list = message.szLeader;
                        if(list == null)list = new List<byte[]>();
                        intValue = reader.FieldNumber;
                        do list.Add(ProtoReader.AppendBytes(null, reader)); while(reader.TryReadFieldHeader(intValue));
                    } else if(fieldNumber == 6) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.dwMoneyHi = uintValue;
                    } else if(fieldNumber == 7) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.dwMoneyLo = uintValue;
                    } else if(fieldNumber == 8) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.nRepute = intValue;
                    } else if(fieldNumber == 9) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.nAmount = intValue;
                    } else if(fieldNumber == 10) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.idChallengeMap = uintValue;
                    } else if(fieldNumber == 11) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.idOccupyMap = uintValue;
                    } else if(fieldNumber == 12) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.nChallengers = intValue;
                    } else if(fieldNumber == 13) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.nStarTower = intValue;
                    } else if(fieldNumber == 14) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.usUserRank = uintValue;
                    } else if(fieldNumber == 15) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        intValue = reader.ReadInt32();
                        message.nUserProffer = intValue;
                    } else if(fieldNumber == 16) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        uintValue = reader.ReadUInt32();
                        message.idFamily1 = uintValue;
                    } else if(fieldNumber == 17) {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // ids starts as the message's existing dwID when that is set, otherwise a
                        // new list.
                        List<uint> ids = message.dwID;
                        if(ids == null)ids = new List<uint>();
                        // A Variant header means unpacked encoding: one value now, and more while
                        // the following headers are also field 17. Write above always produces
                        // this form.
                        if(reader.WireType != WireType.String) {
                            intValue = reader.FieldNumber;
                            do ids.Add(reader.ReadUInt32()); while(reader.TryReadFieldHeader(intValue));
                        } else {
                            // A String header means packed encoding, a single length-prefixed
                            // block of back-to-back varints with no headers between them. For
                            // example, tag 0x8A 0x01, length 0x03, then 0x01 0x96 0x01 yields the
                            // values 1 and 150.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while(true) {
                                // HasSubValue returns false once the packed block is used up,
                                // which is the only exit from this loop.
                                if(!ProtoReader.HasSubValue(WireType.Variant, reader))break;
                                ids.Add(reader.ReadUInt32());
                            }
                            // Closing with the same token returns the reader's limit to the
                            // enclosing message, so the outer header loop can continue.
                            ProtoReader.EndSubItem(token, reader);
                        }
                    } else {
                        if((object)message == null) {
                            CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                            ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        reader.AppendExtensionData(message);
                    }
                }
            }
            // As in the other Read methods, an input with no fields still returns a registered,
            // empty instance.
            if((object)message == null) {
                CppMsgFamilyAttrInfo created = new CppMsgFamilyAttrInfo();
                ProtoReader.NoteObject(created, reader);
                message = created;
            }
            return message;
        }

        /// <summary>
        /// Serializes CppMsgFriend. Fields 1 to 6, 8 and 11 are unsigned varints, field 10 is a
        /// signed varint, and fields 7 and 9 are single byte arrays.
        /// </summary>
        private static void Write(CppMsgFriend message, ProtoWriter writer) {
            if((object)((object)message).GetType() != (object)typeof (CppMsgFriend))ThrowUnexpectedSubtype(typeof (CppMsgFriend), ((object)message).GetType());
            uint dwLookFace = message.dwLookFace;
            if(dwLookFace != 0U) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(dwLookFace, writer);
            }
            uint ucAction = message.ucAction;
            if(ucAction != 0U) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucAction, writer);
            }
            uint ucOnlineFlag = message.ucOnlineFlag;
            if(ucOnlineFlag != 0U) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucOnlineFlag, writer);
            }
            uint ucLevel = message.ucLevel;
            if(ucLevel != 0U) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucLevel, writer);
            }
            uint ucSell = message.ucSell;
            if(ucSell != 0U) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucSell, writer);
            }
            uint ucBox = message.ucBox;
            if(ucBox != 0U) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(ucBox, writer);
            }
            // szName is one byte array, not a list, so at most one field-7 entry appears. A null
            // array is skipped, but a zero-length array is still written as header 0x3A followed
            // by length 0.
            byte[] szName = message.szName;
            if(szName != null) {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteBytes(szName, writer);
            }
            uint idData = message.idData;
            if(idData != 0U) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idData, writer);
            }
            // Like szName, the remark is written whenever the reference is non-null; its tag is (9
            // << 3) | 2 = 0x4A.
            byte[] szFriendRemark = message.szFriendRemark;
            if(szFriendRemark != null) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteBytes(szFriendRemark, writer);
            }
            // nStatus is signed. A value such as -1 is written as a ten-byte sign-extended varint,
            // not skipped, because only exactly zero is omitted.
            int nStatus = message.nStatus;
            if(nStatus != 0) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(nStatus, writer);
            }
            uint idFriend = message.idFriend;
            if(idFriend != 0U) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(idFriend, writer);
            }
            // Unknown fields kept from an earlier read are re-emitted last, after every known
            // field.
            ProtoWriter.AppendExtensionData(message, writer);
        }
    }
