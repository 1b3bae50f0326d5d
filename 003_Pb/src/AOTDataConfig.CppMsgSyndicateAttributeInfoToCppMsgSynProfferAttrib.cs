/*
 * Serializes and deserializes three CppMsg message types through protobuf-net's low-level
 * ProtoWriter and ProtoReader calls, with one static Write or Read overload per type on the
 * partial AOTDataConfig type model. Each Write rejects any runtime subtype and emits only the
 * fields whose values are non-zero or non-null, in ascending field-number order. It then re-emits
 * unknown fields the object kept from an earlier read. Each Read loops over field headers and
 * dispatches on the field number through a nested if chain. It creates the target lazily when the
 * caller passes null and keeps unrecognised fields as extension data, so a later Write round-trips
 * them. The CppMsgSynProfferAttrib writer nests each list element as a length-delimited
 * sub-message by calling the Write overload for the element type between StartSubItem and
 * EndSubItem.
 */
using System;

public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
 /// <summary>
 /// Writes the 27 fields of a CppMsgSyndicateAttributeInfo as protobuf field numbers 1 to 27. The
 /// caller must pass a non-null obj, because the first statement calls GetType() on it and a null
 /// reference would throw NullReferenceException there.
 /// </summary>
 private static void Write(CppMsg.CppMsgSyndicateAttributeInfo obj, ProtoBuf.ProtoWriter writer)
 {
  // The check compares exact runtime types, not assignability. An instance of a class derived from
  // CppMsgSyndicateAttributeInfo is rejected through ThrowUnexpectedSubtype instead of being
  // written with only the base fields.
  if((object)((object)obj).GetType() != (object)typeof(CppMsg.CppMsgSyndicateAttributeInfo))
  {
   ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSyndicateAttributeInfo), ((object)obj).GetType());
  }
  // Each field is read into a local, and a header plus value is written only when the value
  // differs from zero. A field holding 0 is therefore absent from the output, and a reader sees it
  // only as whatever default its target already had.
  uint idSyndicate = obj.idSyndicate;
  if(idSyndicate != 0u)
  {
   // The tag is the varint of (field << 3) | wire type. For field 1 with Variant (0) that is 0x08,
   // so idSyndicate = 300 encodes as 0x08 0xAC 0x02.
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(idSyndicate, writer);
  }
  // This signed field is written with WriteInt32. Under the protobuf int32 rule a negative value
  // is sign-extended to 64 bits, so nProffer = -1 takes ten varint bytes while small positive
  // values take one or two.
  int proffer = obj.nProffer;
  if(proffer != 0)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteInt32(proffer, writer);
  }
  // The 64-bit signed fund is written with WriteInt64 and is read back at field 3 with ReadInt64.
  // The two sides must stay paired, because the same varint read as a narrower type would not give
  // the same value.
  long syndicateFund = obj.n64SyndicateFund;
  if(syndicateFund != 0L)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteInt64(syndicateFund, writer);
  }
  uint godFieldCrystal = obj.dwGodFieldCrystal;
  if(godFieldCrystal != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(godFieldCrystal, writer);
  }
  uint synEmoney = obj.dwSynEmoney;
  if(synEmoney != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(synEmoney, writer);
  }
  uint syndicatePopulation = obj.dwSyndicatePopulation;
  if(syndicatePopulation != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(syndicatePopulation, writer);
  }
  uint syndicateFamer = obj.dwSyndicateFamer;
  if(syndicateFamer != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(syndicateFamer, writer);
  }
  // Fields 8 to 13 hold values whose names carry the prefixes us and uc, but the type is uint and
  // they are written as full 32-bit varints, so no narrowing happens here.
  uint mantle = obj.usMantle;
  if(mantle != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(mantle, writer);
  }
  uint rank = obj.usRank;
  if(rank != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
  }
  uint synRank = obj.ucSynRank;
  if(synRank != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(synRank, writer);
  }
  uint level = obj.ucLevel;
  if(level != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
  }
  uint memberTitle = obj.ucMemberTitle;
  if(memberTitle != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(memberTitle, writer);
  }
  uint memorialLev = obj.ucMemorialLev;
  if(memorialLev != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(memorialLev, writer);
  }
  // From field 16 on, the tag no longer fits in one byte: (16 << 3) | 0 = 128, which is the varint
  // 0x80 0x01. Fields 1 to 15 take a single tag byte.
  uint earth = obj.dwEarth;
  if(earth != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(earth, writer);
  }
  uint fire = obj.dwFire;
  if(fire != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(fire, writer);
  }
  uint water = obj.dwWater;
  if(water != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(water, writer);
  }
  uint wind = obj.dwWind;
  if(wind != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(wind, writer);
  }
  uint expSpar = obj.dwExpSpar;
  if(expSpar != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(expSpar, writer);
  }
  uint reqSynEudType = obj.ucReqSynEudType;
  if(reqSynEudType != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(reqSynEudType, writer);
  }
  uint synEudExist = obj.ucSynEudExist;
  if(synEudExist != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(synEudExist, writer);
  }
  // Only null is skipped for this byte-array field. A non-null empty array still produces a header
  // with a zero length, tag 0xAA 0x01 for field 21 (21 << 3 | 2 = 170) followed by 0x00.
  byte[] leader = obj.szLeader;
  if(leader != null)
  {
   // WireType.String is the length-delimited wire type. WriteBytes writes the array length as a
   // varint and then the raw bytes unchanged, with no text encoding applied.
   ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
   ProtoBuf.ProtoWriter.WriteBytes(leader, writer);
  }
  uint originalSyn = obj.idOriginalSyn;
  if(originalSyn != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(originalSyn, writer);
  }
  int designation = obj.nDesignation;
  if(designation != 0)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteInt32(designation, writer);
  }
  // The 64-bit mask is written unsigned with WriteUInt64. A value with the top bit set, such as
  // 0x8000000000000000, takes ten varint bytes.
  ulong sacredTitleMask = obj.u64SacredTitleMask;
  if(sacredTitleMask != 0ul)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt64(sacredTitleMask, writer);
  }
  uint altarEudCnnMonsterType = obj.idAltarEudCnnMonsterType;
  if(altarEudCnnMonsterType != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(altarEudCnnMonsterType, writer);
  }
  uint altarUnlockMask = obj.usAltarUnlockMask;
  if(altarUnlockMask != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(altarUnlockMask, writer);
  }
  uint altarLev = obj.ucAltarLev;
  if(altarLev != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(altarLev, writer);
  }
  // This runs after every known field. Any unknown fields that Read stored on obj through
  // AppendExtensionData are copied out after fields 1 to 27, so data from a newer sender survives
  // a read and write cycle.
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
 }
 /// <summary>
 /// Reads a CppMsgSyndicateAttributeInfo into obj, or into a new instance when obj is null, and
 /// returns it. When obj is supplied, the method merges into it: any field the stream omits keeps
 /// its earlier value, and a field that appears twice leaves the last scalar value read.
 /// </summary>
 private static CppMsg.CppMsgSyndicateAttributeInfo Read(CppMsg.CppMsgSyndicateAttributeInfo obj, ProtoBuf.ProtoReader reader)
 {
  int fieldNumber;
  // ReadFieldHeader gives the next field number and returns 0 at the end of the current message,
  // which ends the loop. Every branch must consume its field's payload, or the next header read
  // would start in the middle of a value.
  while((fieldNumber = reader.ReadFieldHeader()) > 0)
  {
   int proffer;
   // Each nested level tests one field number and falls through on mismatch, so the handler for
   // field N sits in the else branch of the test for N. The handler for field 1 is the outermost
   // else, and the innermost block handles numbers 28 and above.
   if(fieldNumber != 1)
   {
    int designation;
    if(fieldNumber != 2)
    {
     long fund;
     if(fieldNumber != 3)
     {
      uint uintValue;
      if(fieldNumber != 4)
      {
       if(fieldNumber != 5)
       {
        if(fieldNumber != 6)
        {
         if(fieldNumber != 7)
         {
          if(fieldNumber != 8)
          {
           if(fieldNumber != 9)
           {
            if(fieldNumber != 10)
            {
             if(fieldNumber != 11)
             {
              if(fieldNumber != 12)
              {
               if(fieldNumber != 13)
               {
                if(fieldNumber != 14)
                {
                 if(fieldNumber != 15)
                 {
                  if(fieldNumber != 16)
                  {
                   if(fieldNumber != 17)
                   {
                    if(fieldNumber != 18)
                    {
                     if(fieldNumber != 19)
                     {
                      if(fieldNumber != 20)
                      {
                       if(fieldNumber != 21)
                       {
                        if(fieldNumber != 22)
                        {
                         if(fieldNumber != 23)
                         {
                          if(fieldNumber != 24)
                          {
                           if(fieldNumber != 25)
                           {
                            if(fieldNumber != 26)
                            {
                             if(fieldNumber != 27)
                             {
                              // A field number this type does not know is handled here. The object
                              // is created first, because extension data has to be stored on an
                              // instance.
                              if(obj == null)
                              {
                               // Creation is lazy and repeated in every branch, so a supplied obj
                               // is never replaced. NoteObject registers a newly made instance
                               // with the reader before any field is assigned to it.
                               CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                               ProtoBuf.ProtoReader.NoteObject(created, reader);
                               obj = created;
                              }
                              // AppendExtensionData consumes the unknown field from the stream and
                              // keeps it on obj, which lets the matching Write re-emit it through
                              // ProtoWriter.AppendExtensionData.
                              reader.AppendExtensionData(obj);
                             }
                             else
                             {
                              if(obj == null)
                              {
                               CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                               ProtoBuf.ProtoReader.NoteObject(created, reader);
                               obj = created;
                              }
                              // ReadUInt32 reads the varint for field 27. Like the other handlers
                              // it assigns the value directly, so a later occurrence of field 27
                              // in the same stream overwrites this one.
                              uintValue = reader.ReadUInt32();
                              obj.ucAltarLev = uintValue;
                             }
                            }
                            else
                            {
                             if(obj == null)
                             {
                              CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                              ProtoBuf.ProtoReader.NoteObject(created, reader);
                              obj = created;
                             }
                             uintValue = reader.ReadUInt32();
                             obj.usAltarUnlockMask = uintValue;
                            }
                           }
                           else
                           {
                            if(obj == null)
                            {
                             CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                             ProtoBuf.ProtoReader.NoteObject(created, reader);
                             obj = created;
                            }
                            uintValue = reader.ReadUInt32();
                            obj.idAltarEudCnnMonsterType = uintValue;
                           }
                          }
                          else
                          {
                           if(obj == null)
                           {
                            CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                           }
                           // Field 24 needs its own ulong local, because the shared uintValue
                           // cannot hold a 64-bit mask. The pairing with WriteUInt64 in Write
                           // keeps masks above 0xFFFFFFFF intact.
                           ulong titleMask = reader.ReadUInt64();
                           obj.u64SacredTitleMask = titleMask;
                          }
                         }
                         else
                         {
                          if(obj == null)
                          {
                           CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                           ProtoBuf.ProtoReader.NoteObject(created, reader);
                           obj = created;
                          }
                          // The designation local, declared at an outer level, is used only by
                          // this field 23 branch. ReadInt32 decodes the ten-byte sign-extended
                          // form that WriteInt32 produces for negative values.
                          designation = reader.ReadInt32();
                          obj.nDesignation = designation;
                         }
                        }
                        else
                        {
                         if(obj == null)
                         {
                          CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                          ProtoBuf.ProtoReader.NoteObject(created, reader);
                          obj = created;
                         }
                         uintValue = reader.ReadUInt32();
                         obj.idOriginalSyn = uintValue;
                        }
                       }
                       else
                       {
                        if(obj == null)
                        {
                         CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                         ProtoBuf.ProtoReader.NoteObject(created, reader);
                         obj = created;
                        }
                        // AppendBytes receives the current szLeader, so a second occurrence of
                        // field 21 in the same stream is combined with the bytes already held
                        // instead of simply replacing them.
                        byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(obj.szLeader, reader);
                        // The result is assigned only when non-null, so szLeader is left as it was
                        // if nothing is produced.
                        if(bytes != null)
                        {
                         obj.szLeader = bytes;
                        }
                       }
                      }
                      else
                      {
                       if(obj == null)
                       {
                        CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                       }
                       uintValue = reader.ReadUInt32();
                       obj.ucSynEudExist = uintValue;
                      }
                     }
                     else
                     {
                      if(obj == null)
                      {
                       CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                       ProtoBuf.ProtoReader.NoteObject(created, reader);
                       obj = created;
                      }
                      uintValue = reader.ReadUInt32();
                      obj.ucReqSynEudType = uintValue;
                     }
                    }
                    else
                    {
                     if(obj == null)
                     {
                      CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                      ProtoBuf.ProtoReader.NoteObject(created, reader);
                      obj = created;
                     }
                     uintValue = reader.ReadUInt32();
                     obj.dwExpSpar = uintValue;
                    }
                   }
                   else
                   {
                    if(obj == null)
                    {
                     CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                     ProtoBuf.ProtoReader.NoteObject(created, reader);
                     obj = created;
                    }
                    uintValue = reader.ReadUInt32();
                    obj.dwWind = uintValue;
                   }
                  }
                  else
                  {
                   if(obj == null)
                   {
                    CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                   }
                   uintValue = reader.ReadUInt32();
                   obj.dwWater = uintValue;
                  }
                 }
                 else
                 {
                  if(obj == null)
                  {
                   CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                   ProtoBuf.ProtoReader.NoteObject(created, reader);
                   obj = created;
                  }
                  uintValue = reader.ReadUInt32();
                  obj.dwFire = uintValue;
                 }
                }
                else
                {
                 if(obj == null)
                 {
                  CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                  ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                 }
                 uintValue = reader.ReadUInt32();
                 obj.dwEarth = uintValue;
                }
               }
               else
               {
                if(obj == null)
                {
                 CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                 ProtoBuf.ProtoReader.NoteObject(created, reader);
                 obj = created;
                }
                uintValue = reader.ReadUInt32();
                obj.ucMemorialLev = uintValue;
               }
              }
              else
              {
               if(obj == null)
               {
                CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
               }
               uintValue = reader.ReadUInt32();
               obj.ucMemberTitle = uintValue;
              }
             }
             else
             {
              if(obj == null)
              {
               CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
               ProtoBuf.ProtoReader.NoteObject(created, reader);
               obj = created;
              }
              uintValue = reader.ReadUInt32();
              obj.ucLevel = uintValue;
             }
            }
            else
            {
             if(obj == null)
             {
              CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              obj = created;
             }
             uintValue = reader.ReadUInt32();
             obj.ucSynRank = uintValue;
            }
           }
           else
           {
            if(obj == null)
            {
             CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
             ProtoBuf.ProtoReader.NoteObject(created, reader);
             obj = created;
            }
            uintValue = reader.ReadUInt32();
            obj.usRank = uintValue;
           }
          }
          else
          {
           if(obj == null)
           {
            CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
           }
           uintValue = reader.ReadUInt32();
           obj.usMantle = uintValue;
          }
         }
         else
         {
          if(obj == null)
          {
           CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
           ProtoBuf.ProtoReader.NoteObject(created, reader);
           obj = created;
          }
          uintValue = reader.ReadUInt32();
          obj.dwSyndicateFamer = uintValue;
         }
        }
        else
        {
         if(obj == null)
         {
          CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
         }
         uintValue = reader.ReadUInt32();
         obj.dwSyndicatePopulation = uintValue;
        }
       }
       else
       {
        if(obj == null)
        {
         CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
         ProtoBuf.ProtoReader.NoteObject(created, reader);
         obj = created;
        }
        uintValue = reader.ReadUInt32();
        obj.dwSynEmoney = uintValue;
       }
      }
      else
      {
       if(obj == null)
       {
        CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
       }
       uintValue = reader.ReadUInt32();
       obj.dwGodFieldCrystal = uintValue;
      }
     }
     else
     {
      if(obj == null)
      {
       CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
       ProtoBuf.ProtoReader.NoteObject(created, reader);
       obj = created;
      }
      // ReadInt64 restores the full 64-bit fund, matching the WriteInt64 call for field 3.
      fund = reader.ReadInt64();
      obj.n64SyndicateFund = fund;
     }
    }
    else
    {
     if(obj == null)
     {
      CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
     }
     proffer = reader.ReadInt32();
     obj.nProffer = proffer;
    }
   }
   else
   {
    if(obj == null)
    {
     CppMsg.CppMsgSyndicateAttributeInfo created = new CppMsg.CppMsgSyndicateAttributeInfo();
     ProtoBuf.ProtoReader.NoteObject(created, reader);
     obj = created;
    }
    // This uintValue is a separate local scoped to the field 1 branch. The one declared for fields
    // 4 and above lives in an inner block and is not visible here.
    uint uintValue = reader.ReadUInt32();
    obj.idSyndicate = uintValue;
   }
  }
  // If the stream held no fields at all, for example an empty message, the loop never created an
  // instance. This block makes Read always return a non-null object, with every field at its
  // default.
  if(obj == null)
  {
   CppMsg.CppMsgSyndicateAttributeInfo result = new CppMsg.CppMsgSyndicateAttributeInfo();
   ProtoBuf.ProtoReader.NoteObject(result, reader);
   obj = result;
  }
  // Example: a stream holding only field 9 with value 5 descends the chain to the usRank branch,
  // creates obj if needed, and sets usRank = 5. The next header returns 0, and the other 26 fields
  // keep their prior or default values.
  return obj;
 }
 /// <summary>
 /// Writes a CppMsgSynMemberInfo as fields 1 to 12, using the same exact-type check, zero or null
 /// skipping and trailing extension data as the syndicate attribute writer.
 /// </summary>
 private static void Write(CppMsg.CppMsgSynMemberInfo obj, ProtoBuf.ProtoWriter writer)
 {
  if((object)((object)obj).GetType() != (object)typeof(CppMsg.CppMsgSynMemberInfo))
  {
   ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSynMemberInfo), ((object)obj).GetType());
  }
  uint profession = obj.ucProfession;
  if(profession != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(profession, writer);
  }
  uint nobilityRank = obj.ucNobilityRank;
  if(nobilityRank != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(nobilityRank, writer);
  }
  uint level = obj.ucLevel;
  if(level != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
  }
  // sPk is signed and is written with WriteInt32, so a negative value becomes a ten-byte varint.
  // The matching Read uses ReadInt32 for field 4.
  int pk = obj.sPk;
  if(pk != 0)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteInt32(pk, writer);
  }
  uint lookFace = obj.dwLookFace;
  if(lookFace != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(lookFace, writer);
  }
  // szName and szMate are raw byte arrays written length-delimited as fields 6 and 7. A null array
  // is omitted, while an empty one is written with a zero length.
  byte[] name = obj.szName;
  if(name != null)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
   ProtoBuf.ProtoWriter.WriteBytes(name, writer);
  }
  byte[] mate = obj.szMate;
  if(mate != null)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
   ProtoBuf.ProtoWriter.WriteBytes(mate, writer);
  }
  int status = obj.nStatus;
  if(status != 0)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteInt32(status, writer);
  }
  // Despite the n prefix, nEudProfferSort and nTotalProfferSort are uint values and go through
  // WriteUInt32 and ReadUInt32.
  uint eudProfferSort = obj.nEudProfferSort;
  if(eudProfferSort != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(eudProfferSort, writer);
  }
  uint totalProfferSort = obj.nTotalProfferSort;
  if(totalProfferSort != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(totalProfferSort, writer);
  }
  uint challengePos = obj.usChallengePos;
  if(challengePos != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(challengePos, writer);
  }
  uint rank = obj.usRank;
  if(rank != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
  }
  // Unknown fields captured by Read are appended after field 12, preserving them across a round
  // trip.
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
 }
 /// <summary>
 /// Reads a CppMsgSynMemberInfo, merging into obj when one is supplied and creating and registering
 /// a new instance otherwise. It follows the same nested dispatch as the syndicate reader, with the
 /// handler for field N in the else branch of the test for N.
 /// </summary>
 private static CppMsg.CppMsgSynMemberInfo Read(CppMsg.CppMsgSynMemberInfo obj, ProtoBuf.ProtoReader reader)
 {
  int fieldNumber;
  // Looping ends when ReadFieldHeader returns 0 at the end of the message. Each branch consumes
  // exactly one field payload before the next header is read.
  while((fieldNumber = reader.ReadFieldHeader()) > 0)
  {
   if(fieldNumber != 1)
   {
    if(fieldNumber != 2)
    {
     if(fieldNumber != 3)
     {
      if(fieldNumber != 4)
      {
       if(fieldNumber != 5)
       {
        // The bytes local is shared by the field 6 and field 7 handlers, the only byte-array
        // fields of this type.
        byte[] bytes;
        if(fieldNumber != 6)
        {
         if(fieldNumber != 7)
         {
          if(fieldNumber != 8)
          {
           if(fieldNumber != 9)
           {
            if(fieldNumber != 10)
            {
             if(fieldNumber != 11)
             {
              if(fieldNumber != 12)
              {
               // Field numbers 13 and above reach this block and are kept as extension data on
               // obj, after the instance is created if it was null.
               if(obj == null)
               {
                CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
               }
               reader.AppendExtensionData(obj);
              }
              else
              {
               if(obj == null)
               {
                CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
               }
               uint uintValue = reader.ReadUInt32();
               obj.usRank = uintValue;
              }
             }
             else
             {
              if(obj == null)
              {
               CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
               ProtoBuf.ProtoReader.NoteObject(created, reader);
               obj = created;
              }
              uint uintValue = reader.ReadUInt32();
              obj.usChallengePos = uintValue;
             }
            }
            else
            {
             if(obj == null)
             {
              CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
              ProtoBuf.ProtoReader.NoteObject(created, reader);
              obj = created;
             }
             uint uintValue = reader.ReadUInt32();
             obj.nTotalProfferSort = uintValue;
            }
           }
           else
           {
            if(obj == null)
            {
             CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
             ProtoBuf.ProtoReader.NoteObject(created, reader);
             obj = created;
            }
            uint uintValue = reader.ReadUInt32();
            obj.nEudProfferSort = uintValue;
           }
          }
          else
          {
           if(obj == null)
           {
            CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
           }
           int intValue = reader.ReadInt32();
           obj.nStatus = intValue;
          }
         }
         else
         {
          if(obj == null)
          {
           CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
           ProtoBuf.ProtoReader.NoteObject(created, reader);
           obj = created;
          }
          // The existing szMate is passed in, so repeated occurrences of field 7 are combined by
          // AppendBytes. A null result leaves szMate unchanged.
          bytes = ProtoBuf.ProtoReader.AppendBytes(obj.szMate, reader);
          if(bytes != null)
          {
           obj.szMate = bytes;
          }
         }
        }
        else
        {
         if(obj == null)
         {
          CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
         }
         // szName gets the same treatment for field 6: the current array is passed to AppendBytes
         // and replaced only by a non-null result.
         bytes = ProtoBuf.ProtoReader.AppendBytes(obj.szName, reader);
         if(bytes != null)
         {
          obj.szName = bytes;
         }
        }
       }
       else
       {
        if(obj == null)
        {
         CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
         ProtoBuf.ProtoReader.NoteObject(created, reader);
         obj = created;
        }
        uint uintValue = reader.ReadUInt32();
        obj.dwLookFace = uintValue;
       }
      }
      else
      {
       if(obj == null)
       {
        CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
       }
       int intValue = reader.ReadInt32();
       obj.sPk = intValue;
      }
     }
     else
     {
      if(obj == null)
      {
       CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
       ProtoBuf.ProtoReader.NoteObject(created, reader);
       obj = created;
      }
      uint uintValue = reader.ReadUInt32();
      obj.ucLevel = uintValue;
     }
    }
    else
    {
     if(obj == null)
     {
      CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
     }
     uint uintValue = reader.ReadUInt32();
     obj.ucNobilityRank = uintValue;
    }
   }
   else
   {
    if(obj == null)
    {
     CppMsg.CppMsgSynMemberInfo created = new CppMsg.CppMsgSynMemberInfo();
     ProtoBuf.ProtoReader.NoteObject(created, reader);
     obj = created;
    }
    uint uintValue = reader.ReadUInt32();
    obj.ucProfession = uintValue;
   }
  }
  // An empty message still yields a new, registered CppMsgSynMemberInfo, so callers never receive
  // null from this Read.
  if(obj == null)
  {
   CppMsg.CppMsgSynMemberInfo result = new CppMsg.CppMsgSynMemberInfo();
   ProtoBuf.ProtoReader.NoteObject(result, reader);
   obj = result;
  }
  return obj;
 }
 /// <summary>
 /// Writes a CppMsgSynProfferAttrib: two scalar fields, then a repeated field of nested
 /// CppMsgST_SYNPROFFERATTRIB messages, then any stored extension data. A derived runtime type is
 /// rejected by the exact-type check before any bytes are written.
 /// </summary>
 private static void Write(CppMsg.CppMsgSynProfferAttrib obj, ProtoBuf.ProtoWriter writer)
 {
  if((object)((object)obj).GetType() != (object)typeof(CppMsg.CppMsgSynProfferAttrib))
  {
   ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSynProfferAttrib), ((object)obj).GetType());
  }
  // idUser and dwAttributeNum follow the zero-skip rule, so a value of 0 leaves out fields 1 and 2
  // entirely.
  uint user = obj.idUser;
  if(user != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(user, writer);
  }
  uint attributeNum = obj.dwAttributeNum;
  if(attributeNum != 0u)
  {
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(attributeNum, writer);
  }
  // A null list writes nothing for field 3. An empty list also writes nothing, because the loop
  // body never runs, so on the wire the two cases look the same.
  System.Collections.Generic.List<CppMsg.CppMsgST_SYNPROFFERATTRIB> profferAttribs = obj.setProfferAttribs;
  if(profferAttribs != null)
  {
   // Elements are written in list order, each as its own field 3 entry rather than as one packed
   // block, so a reader rebuilds the list in the same order.
   foreach(CppMsg.CppMsgST_SYNPROFFERATTRIB attrib in profferAttribs)
   {
    // WireType.String marks each element as length-delimited, because a nested message needs a
    // length prefix so the reader knows where the sub-message ends.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
    // StartSubItem opens the nested message and returns a token. The token must be passed to
    // EndSubItem for the same element so the writer can complete that element's length prefix.
    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attrib, writer);
    // Overload resolution on the element type sends this call to the CppMsgST_SYNPROFFERATTRIB
    // writer of this class, which writes the inner fields between the two sub-item calls.
    AOTDataConfig.Write(attrib, writer);
    // Closing the sub-item here, before the next element's header, keeps each element's bytes
    // inside its own length-delimited frame.
    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
   }
  }
  // Extension data kept on obj from an earlier read is written last, after every list element.
  ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
 }
}
