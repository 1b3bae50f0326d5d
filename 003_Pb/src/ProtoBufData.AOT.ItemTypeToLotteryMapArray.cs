/*
 * Serializes and deserializes item-type and lottery-map configuration records as protocol buffers,
 * using protobuf-net's ProtoReader and ProtoWriter inside the AOTDataConfig type model. Each array
 * wrapper writes its list as a repeated length-delimited field 1. It opens a sub-item around every
 * element and hands that element to the Write overload for the record type. Reading mirrors this:
 * it loops over field headers, reads each element between StartSubItem and EndSubItem, and appends
 * it to a list. The per-record Read methods dispatch on the field number, create the target object
 * lazily when the first field arrives, and keep unrecognised field numbers as extension data so
 * they can be written back out. Every Read returns a non-null object, even when the message holds
 * no fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel {
   /// <summary>
   /// Fills an ItemType from the current message or sub-message and returns it. The caller may pass
   /// null; an instance is then created on the first field, or at the end if there were no fields.
   /// Field 1 is uID, field 2 is szName, fields 3 to 63 each go to one uint member, and fields 64
   /// and 65 are the strings szGetDesc and szDesc. Any other number is kept as extension data. Each
   /// branch simply assigns, so if a field number appears twice, the later value is the one that
   /// stays.
   /// </summary>
   private static DataConfig.ItemType Read(DataConfig.ItemType value, ProtoReader reader) {
      // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
      // is used up, and that 0 ends the loop. The wire type of the header just read stays recorded
      // on the reader, and the ReadUInt32 or ReadString call in the chosen branch uses it to
      // decode the payload.
      for (int num; (num = reader.ReadFieldHeader()) > 0; ) {
         // Each nested test peels off one field number, and the else branch of the test for number
         // k handles field k. Field 1 is therefore the outermost else near the bottom, and field
         // 65 the innermost. A header for field 40 passes 39 inequality tests before its branch is
         // reached. Any number above 65 passes all 65 tests and lands in the extension-data
         // branch.
         if (num != 1) {
            if (num != 2) {
               if (num != 3) {
                  if (num != 4) {
                     if (num != 5) {
                        if (num != 6) {
                           if (num != 7) {
                              if (num != 8) {
                                 if (num != 9) {
                                    if (num != 10) {
                                       if (num != 11) {
                                          if (num != 12) {
                                             if (num != 13) {
                                                if (num != 14) {
                                                   if (num != 15) {
                                                      if (num != 16) {
                                                         if (num != 17) {
                                                            if (num != 18) {
                                                               if (num != 19) {
                                                                  if (num != 20) {
                                                                     if (num != 21) {
                                                                        if (num != 22) {
                                                                           if (num != 23) {
                                                                              if (num != 24) {
                                                                                 if (num != 25) {
                                                                                    if (num != 26) {
                                                                                       if (num != 27) {
                                                                                          if (num != 28) {
                                                                                             if (num != 29) {
                                                                                                if (num != 30) {
                                                                                                   if (num != 31) {
                                                                                                      if (num != 32) {
                                                                                                         if (num != 33) {
                                                                                                            if (num != 34) {
                                                                                                               if (num != 35) {
                                                                                                                  if (num != 36) {
                                                                                                                     if (num != 37) {
                                                                                                                        if (num != 38) {
                                                                                                                           if (num != 39) {
                                                                                                                              if (num != 40) {
                                                                                                                                 if (num != 41) {
                                                                                                                                    if (num != 42) {
                                                                                                                                       if (num != 43) {
                                                                                                                                          if (num != 44) {
                                                                                                                                             if (num != 45) {
                                                                                                                                                if (num != 46) {
                                                                                                                                                   if (num != 47) {
                                                                                                                                                      if (num != 48) {
                                                                                                                                                         if (num != 49) {
                                                                                                                                                            if (num != 50) {
                                                                                                                                                               if (num != 51) {
                                                                                                                                                                  if (num != 52) {
                                                                                                                                                                     if (num != 53) {
                                                                                                                                                                        if (num != 54) {
                                                                                                                                                                           if (num != 55) {
                                                                                                                                                                              if (num != 56) {
                                                                                                                                                                                 if (num != 57) {
                                                                                                                                                                                    if (num != 58) {
                                                                                                                                                                                       if (num != 59) {
                                                                                                                                                                                          if (num != 60) {
                                                                                                                                                                                             if (num != 61) {
                                                                                                                                                                                                if (num != 62) {
                                                                                                                                                                                                   if (num != 63) {
                                                                                                                                                                                                      if (num != 64) {
                                                                                                                                                                                                         if (num != 65) {
                                                                                                                                                                                                            // Reached for any field number outside 1 to 65. The
                                                                                                                                                                                                            // object must exist before the unknown field can be
                                                                                                                                                                                                            // attached to it, so it is created here if this is
                                                                                                                                                                                                            // the first field in the message.
                                                                                                                                                                                                            if (value == null) {
                                                                                                                                                                                                               // The instance is created and registered with the
                                                                                                                                                                                                               // reader through NoteObject before any member is
                                                                                                                                                                                                               // set. The same three steps open every branch of
                                                                                                                                                                                                               // this method, so the first field of any kind is
                                                                                                                                                                                                               // what brings the object into being.
                                                                                                                                                                                                               DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                               ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                               value = created;
                                                                                                                                                                                                            }

                                                                                                                                                                                                            // AppendExtensionData copies the raw field into the
                                                                                                                                                                                                            // object's extension store instead of dropping it.
                                                                                                                                                                                                            // The Write methods call
                                                                                                                                                                                                            // ProtoWriter.AppendExtensionData, which can then
                                                                                                                                                                                                            // emit that field again after the known ones.
                                                                                                                                                                                                            reader.AppendExtensionData(value);
                                                                                                                                                                                                         } else {
                                                                                                                                                                                                            // Field 65, length-delimited. Its tag is (65 << 3) |
                                                                                                                                                                                                            // 2 = 522, which appears on the wire as the two
                                                                                                                                                                                                            // varint bytes 0x8A 0x04.
                                                                                                                                                                                                            if (value == null) {
                                                                                                                                                                                                               DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                               ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                               value = created;
                                                                                                                                                                                                            }

                                                                                                                                                                                                            // The string is assigned only when it is non-null,
                                                                                                                                                                                                            // so a null result leaves whatever szDesc already
                                                                                                                                                                                                            // held. A second field 65 in the same message
                                                                                                                                                                                                            // replaces the first.
                                                                                                                                                                                                            string szDesc = reader.ReadString();
                                                                                                                                                                                                            if (szDesc != null) {
                                                                                                                                                                                                               value.szDesc = szDesc;
                                                                                                                                                                                                            }
                                                                                                                                                                                                         }
                                                                                                                                                                                                      } else {
                                                                                                                                                                                                         // Field 64, also a string, fills szGetDesc, which is
                                                                                                                                                                                                         // separate from szDesc in field 65. Its tag is (64
                                                                                                                                                                                                         // << 3) | 2 = 514, encoded as 0x82 0x04.
                                                                                                                                                                                                         if (value == null) {
                                                                                                                                                                                                            DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                            ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                            value = created;
                                                                                                                                                                                                         }

                                                                                                                                                                                                         // Same rule as szDesc: a null read keeps the
                                                                                                                                                                                                         // previous value instead of clearing it.
                                                                                                                                                                                                         string szGetDesc = reader.ReadString();
                                                                                                                                                                                                         if (szGetDesc != null) {
                                                                                                                                                                                                            value.szGetDesc = szGetDesc;
                                                                                                                                                                                                         }
                                                                                                                                                                                                      }
                                                                                                                                                                                                   } else {
                                                                                                                                                                                                      // Field 63 sets uMagicType. This field and every
                                                                                                                                                                                                      // numeric field from 3 to 63 are read with
                                                                                                                                                                                                      // ReadUInt32. The full uint range 0 to 4294967295 is
                                                                                                                                                                                                      // accepted, and no range check is made here.
                                                                                                                                                                                                      if (value == null) {
                                                                                                                                                                                                         DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                         ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                         value = created;
                                                                                                                                                                                                      }

                                                                                                                                                                                                      // For example, a varint payload of 0xAC 0x02 decodes
                                                                                                                                                                                                      // to 0x2C + 2 × 128 = 300, which is stored
                                                                                                                                                                                                      // unchanged.
                                                                                                                                                                                                      uint uMagicType = reader.ReadUInt32();
                                                                                                                                                                                                      value.uMagicType = uMagicType;
                                                                                                                                                                                                   }
                                                                                                                                                                                                } else {
                                                                                                                                                                                                   // Field 62 sets uCallupID. Its varint tag is 62 × 8
                                                                                                                                                                                                   // = 496, sent as the two bytes 0xF0 0x03.
                                                                                                                                                                                                   if (value == null) {
                                                                                                                                                                                                      DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                      ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                      value = created;
                                                                                                                                                                                                   }

                                                                                                                                                                                                   uint uCallupID = reader.ReadUInt32();
                                                                                                                                                                                                   value.uCallupID = uCallupID;
                                                                                                                                                                                                }
                                                                                                                                                                                             } else {
                                                                                                                                                                                                // Field 61 sets bCanCompose. Whatever uint arrives
                                                                                                                                                                                                // is stored as it is; nothing here reduces it to 0
                                                                                                                                                                                                // or 1.
                                                                                                                                                                                                if (value == null) {
                                                                                                                                                                                                   DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                   ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                   value = created;
                                                                                                                                                                                                }

                                                                                                                                                                                                uint bCanCompose = reader.ReadUInt32();
                                                                                                                                                                                                value.bCanCompose = bCanCompose;
                                                                                                                                                                                             }
                                                                                                                                                                                          } else {
                                                                                                                                                                                             // Field 60 sets ucBagType. The full 32-bit value
                                                                                                                                                                                             // read is stored, and nothing here limits it to a
                                                                                                                                                                                             // smaller range.
                                                                                                                                                                                             if (value == null) {
                                                                                                                                                                                                DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                                ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                                value = created;
                                                                                                                                                                                             }

                                                                                                                                                                                             uint ucBagType = reader.ReadUInt32();
                                                                                                                                                                                             value.ucBagType = ucBagType;
                                                                                                                                                                                          }
                                                                                                                                                                                       } else {
                                                                                                                                                                                          // Field 59 sets ucEquipType, with the same plain
                                                                                                                                                                                          // uint read and assignment as its neighbours.
                                                                                                                                                                                          if (value == null) {
                                                                                                                                                                                             DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                             ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                             value = created;
                                                                                                                                                                                          }

                                                                                                                                                                                          uint ucEquipType = reader.ReadUInt32();
                                                                                                                                                                                          value.ucEquipType = ucEquipType;
                                                                                                                                                                                       }
                                                                                                                                                                                    } else {
                                                                                                                                                                                       // Field 58 sets dwSacrificePoint.
                                                                                                                                                                                       if (value == null) {
                                                                                                                                                                                          DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                          ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                          value = created;
                                                                                                                                                                                       }

                                                                                                                                                                                       uint dwSacrificePoint = reader.ReadUInt32();
                                                                                                                                                                                       value.dwSacrificePoint = dwSacrificePoint;
                                                                                                                                                                                    }
                                                                                                                                                                                 } else {
                                                                                                                                                                                    // Field 57 sets dwGrowthSec. The number is stored as
                                                                                                                                                                                    // read, with no unit conversion in this method.
                                                                                                                                                                                    if (value == null) {
                                                                                                                                                                                       DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                       ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                       value = created;
                                                                                                                                                                                    }

                                                                                                                                                                                    uint dwGrowthSec = reader.ReadUInt32();
                                                                                                                                                                                    value.dwGrowthSec = dwGrowthSec;
                                                                                                                                                                                 }
                                                                                                                                                                              } else {
                                                                                                                                                                                 // Field 56 sets dwFlagBit. The value is stored
                                                                                                                                                                                 // whole, so every bit set in the input is still set
                                                                                                                                                                                 // after the read.
                                                                                                                                                                                 if (value == null) {
                                                                                                                                                                                    DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                    ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                    value = created;
                                                                                                                                                                                 }

                                                                                                                                                                                 uint dwFlagBit = reader.ReadUInt32();
                                                                                                                                                                                 value.dwFlagBit = dwFlagBit;
                                                                                                                                                                              }
                                                                                                                                                                           } else {
                                                                                                                                                                              // Field 55 sets dwTimePrice.
                                                                                                                                                                              if (value == null) {
                                                                                                                                                                                 DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                                 ProtoReader.NoteObject(created, reader);
                                                                                                                                                                                 value = created;
                                                                                                                                                                              }

                                                                                                                                                                              uint dwTimePrice = reader.ReadUInt32();
                                                                                                                                                                              value.dwTimePrice = dwTimePrice;
                                                                                                                                                                           }
                                                                                                                                                                        } else {
                                                                                                                                                                           // Field 54 sets usDemon.
                                                                                                                                                                           if (value == null) {
                                                                                                                                                                              DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                              ProtoReader.NoteObject(created, reader);
                                                                                                                                                                              value = created;
                                                                                                                                                                           }

                                                                                                                                                                           uint usDemon = reader.ReadUInt32();
                                                                                                                                                                           value.usDemon = usDemon;
                                                                                                                                                                        }
                                                                                                                                                                     } else {
                                                                                                                                                                        // Field 53 sets dwCanBeOffer. Like bCanCompose, it
                                                                                                                                                                        // is kept as the raw uint rather than reduced to a
                                                                                                                                                                        // boolean.
                                                                                                                                                                        if (value == null) {
                                                                                                                                                                           DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                           ProtoReader.NoteObject(created, reader);
                                                                                                                                                                           value = created;
                                                                                                                                                                        }

                                                                                                                                                                        uint dwCanBeOffer = reader.ReadUInt32();
                                                                                                                                                                        value.dwCanBeOffer = dwCanBeOffer;
                                                                                                                                                                     }
                                                                                                                                                                  } else {
                                                                                                                                                                     // Field 52 sets ucRequiredGodLevel, read
                                                                                                                                                                     // independently of nReqGod in field 51.
                                                                                                                                                                     if (value == null) {
                                                                                                                                                                        DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                        ProtoReader.NoteObject(created, reader);
                                                                                                                                                                        value = created;
                                                                                                                                                                     }

                                                                                                                                                                     uint ucRequiredGodLevel = reader.ReadUInt32();
                                                                                                                                                                     value.ucRequiredGodLevel = ucRequiredGodLevel;
                                                                                                                                                                  }
                                                                                                                                                               } else {
                                                                                                                                                                  // Field 51 sets nReqGod.
                                                                                                                                                                  if (value == null) {
                                                                                                                                                                     DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                     ProtoReader.NoteObject(created, reader);
                                                                                                                                                                     value = created;
                                                                                                                                                                  }

                                                                                                                                                                  uint nReqGod = reader.ReadUInt32();
                                                                                                                                                                  value.nReqGod = nReqGod;
                                                                                                                                                               }
                                                                                                                                                            } else {
                                                                                                                                                               // Field 50 sets dwSoulValue.
                                                                                                                                                               if (value == null) {
                                                                                                                                                                  DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                                  ProtoReader.NoteObject(created, reader);
                                                                                                                                                                  value = created;
                                                                                                                                                               }

                                                                                                                                                               uint dwSoulValue = reader.ReadUInt32();
                                                                                                                                                               value.dwSoulValue = dwSoulValue;
                                                                                                                                                            }
                                                                                                                                                         } else {
                                                                                                                                                            // Field 49 sets Official13. Fields 37 to 49 fill
                                                                                                                                                            // Official1 to Official13 in order, so Official n
                                                                                                                                                            // always comes from field 36 + n; for example,
                                                                                                                                                            // Official7 is field 43.
                                                                                                                                                            if (value == null) {
                                                                                                                                                               DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                               ProtoReader.NoteObject(created, reader);
                                                                                                                                                               value = created;
                                                                                                                                                            }

                                                                                                                                                            uint Official13 = reader.ReadUInt32();
                                                                                                                                                            value.Official13 = Official13;
                                                                                                                                                         }
                                                                                                                                                      } else {
                                                                                                                                                         // Field 48 sets Official12.
                                                                                                                                                         if (value == null) {
                                                                                                                                                            DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                            ProtoReader.NoteObject(created, reader);
                                                                                                                                                            value = created;
                                                                                                                                                         }

                                                                                                                                                         uint Official12 = reader.ReadUInt32();
                                                                                                                                                         value.Official12 = Official12;
                                                                                                                                                      }
                                                                                                                                                   } else {
                                                                                                                                                      // Field 47 sets Official11.
                                                                                                                                                      if (value == null) {
                                                                                                                                                         DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                         ProtoReader.NoteObject(created, reader);
                                                                                                                                                         value = created;
                                                                                                                                                      }

                                                                                                                                                      uint Official11 = reader.ReadUInt32();
                                                                                                                                                      value.Official11 = Official11;
                                                                                                                                                   }
                                                                                                                                                } else {
                                                                                                                                                   // Field 46 sets Official10.
                                                                                                                                                   if (value == null) {
                                                                                                                                                      DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                      ProtoReader.NoteObject(created, reader);
                                                                                                                                                      value = created;
                                                                                                                                                   }

                                                                                                                                                   uint Official10 = reader.ReadUInt32();
                                                                                                                                                   value.Official10 = Official10;
                                                                                                                                                }
                                                                                                                                             } else {
                                                                                                                                                // Field 45 sets Official9.
                                                                                                                                                if (value == null) {
                                                                                                                                                   DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                   ProtoReader.NoteObject(created, reader);
                                                                                                                                                   value = created;
                                                                                                                                                }

                                                                                                                                                uint Official9 = reader.ReadUInt32();
                                                                                                                                                value.Official9 = Official9;
                                                                                                                                             }
                                                                                                                                          } else {
                                                                                                                                             // Field 44 sets Official8.
                                                                                                                                             if (value == null) {
                                                                                                                                                DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                                ProtoReader.NoteObject(created, reader);
                                                                                                                                                value = created;
                                                                                                                                             }

                                                                                                                                             uint Official8 = reader.ReadUInt32();
                                                                                                                                             value.Official8 = Official8;
                                                                                                                                          }
                                                                                                                                       } else {
                                                                                                                                          // Field 43 sets Official7.
                                                                                                                                          if (value == null) {
                                                                                                                                             DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                             ProtoReader.NoteObject(created, reader);
                                                                                                                                             value = created;
                                                                                                                                          }

                                                                                                                                          uint Official7 = reader.ReadUInt32();
                                                                                                                                          value.Official7 = Official7;
                                                                                                                                       }
                                                                                                                                    } else {
                                                                                                                                       // Field 42 sets Official6.
                                                                                                                                       if (value == null) {
                                                                                                                                          DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                          ProtoReader.NoteObject(created, reader);
                                                                                                                                          value = created;
                                                                                                                                       }

                                                                                                                                       uint Official6 = reader.ReadUInt32();
                                                                                                                                       value.Official6 = Official6;
                                                                                                                                    }
                                                                                                                                 } else {
                                                                                                                                    // Field 41 sets Official5.
                                                                                                                                    if (value == null) {
                                                                                                                                       DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                       ProtoReader.NoteObject(created, reader);
                                                                                                                                       value = created;
                                                                                                                                    }

                                                                                                                                    uint Official5 = reader.ReadUInt32();
                                                                                                                                    value.Official5 = Official5;
                                                                                                                                 }
                                                                                                                              } else {
                                                                                                                                 // Field 40 sets Official4. Its varint tag is 320,
                                                                                                                                 // sent as 0xC0 0x02.
                                                                                                                                 if (value == null) {
                                                                                                                                    DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                    ProtoReader.NoteObject(created, reader);
                                                                                                                                    value = created;
                                                                                                                                 }

                                                                                                                                 uint Official4 = reader.ReadUInt32();
                                                                                                                                 value.Official4 = Official4;
                                                                                                                              }
                                                                                                                           } else {
                                                                                                                              // Field 39 sets Official3.
                                                                                                                              if (value == null) {
                                                                                                                                 DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                                 ProtoReader.NoteObject(created, reader);
                                                                                                                                 value = created;
                                                                                                                              }

                                                                                                                              uint Official3 = reader.ReadUInt32();
                                                                                                                              value.Official3 = Official3;
                                                                                                                           }
                                                                                                                        } else {
                                                                                                                           // Field 38 sets Official2.
                                                                                                                           if (value == null) {
                                                                                                                              DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                              ProtoReader.NoteObject(created, reader);
                                                                                                                              value = created;
                                                                                                                           }

                                                                                                                           uint Official2 = reader.ReadUInt32();
                                                                                                                           value.Official2 = Official2;
                                                                                                                        }
                                                                                                                     } else {
                                                                                                                        // Field 37 sets Official1, the lowest of the
                                                                                                                        // thirteen consecutive Official fields.
                                                                                                                        if (value == null) {
                                                                                                                           DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                           ProtoReader.NoteObject(created, reader);
                                                                                                                           value = created;
                                                                                                                        }

                                                                                                                        uint Official1 = reader.ReadUInt32();
                                                                                                                        value.Official1 = Official1;
                                                                                                                     }
                                                                                                                  } else {
                                                                                                                     // Field 36 sets uEPrice, which is read separately
                                                                                                                     // from uPrice in field 13.
                                                                                                                     if (value == null) {
                                                                                                                        DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                        ProtoReader.NoteObject(created, reader);
                                                                                                                        value = created;
                                                                                                                     }

                                                                                                                     uint uEPrice = reader.ReadUInt32();
                                                                                                                     value.uEPrice = uEPrice;
                                                                                                                  }
                                                                                                               } else {
                                                                                                                  // Field 35 sets usTarget.
                                                                                                                  if (value == null) {
                                                                                                                     DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                     ProtoReader.NoteObject(created, reader);
                                                                                                                     value = created;
                                                                                                                  }

                                                                                                                  uint usTarget = reader.ReadUInt32();
                                                                                                                  value.usTarget = usTarget;
                                                                                                               }
                                                                                                            } else {
                                                                                                               // Field 34 sets nHitarte.
                                                                                                               if (value == null) {
                                                                                                                  DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                                  ProtoReader.NoteObject(created, reader);
                                                                                                                  value = created;
                                                                                                               }

                                                                                                               uint nHitarte = reader.ReadUInt32();
                                                                                                               value.nHitarte = nHitarte;
                                                                                                            }
                                                                                                         } else {
                                                                                                            // Field 33 sets usAttackSpeed.
                                                                                                            if (value == null) {
                                                                                                               DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                               ProtoReader.NoteObject(created, reader);
                                                                                                               value = created;
                                                                                                            }

                                                                                                            uint usAttackSpeed = reader.ReadUInt32();
                                                                                                            value.usAttackSpeed = usAttackSpeed;
                                                                                                         }
                                                                                                      } else {
                                                                                                         // Field 32 sets usRange.
                                                                                                         if (value == null) {
                                                                                                            DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                            ProtoReader.NoteObject(created, reader);
                                                                                                            value = created;
                                                                                                         }

                                                                                                         uint usRange = reader.ReadUInt32();
                                                                                                         value.usRange = usRange;
                                                                                                      }
                                                                                                   } else {
                                                                                                      // Field 31 sets dwMagicDefence, the partner of
                                                                                                      // dwMagicAttack in field 30; each is read on its
                                                                                                      // own.
                                                                                                      if (value == null) {
                                                                                                         DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                         ProtoReader.NoteObject(created, reader);
                                                                                                         value = created;
                                                                                                      }

                                                                                                      uint dwMagicDefence = reader.ReadUInt32();
                                                                                                      value.dwMagicDefence = dwMagicDefence;
                                                                                                   }
                                                                                                } else {
                                                                                                   // Field 30 sets dwMagicAttack.
                                                                                                   if (value == null) {
                                                                                                      DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                      ProtoReader.NoteObject(created, reader);
                                                                                                      value = created;
                                                                                                   }

                                                                                                   uint dwMagicAttack = reader.ReadUInt32();
                                                                                                   value.dwMagicAttack = dwMagicAttack;
                                                                                                }
                                                                                             } else {
                                                                                                // Field 29 sets ucMagic3. Fields 27, 28 and 29 map
                                                                                                // to ucMagic1, ucMagic2 and ucMagic3 in that order.
                                                                                                if (value == null) {
                                                                                                   DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                   ProtoReader.NoteObject(created, reader);
                                                                                                   value = created;
                                                                                                }

                                                                                                uint ucMagic3 = reader.ReadUInt32();
                                                                                                value.ucMagic3 = ucMagic3;
                                                                                             }
                                                                                          } else {
                                                                                             // Field 28 sets ucMagic2.
                                                                                             if (value == null) {
                                                                                                DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                                ProtoReader.NoteObject(created, reader);
                                                                                                value = created;
                                                                                             }

                                                                                             uint ucMagic2 = reader.ReadUInt32();
                                                                                             value.ucMagic2 = ucMagic2;
                                                                                          }
                                                                                       } else {
                                                                                          // Field 27 sets ucMagic1.
                                                                                          if (value == null) {
                                                                                             DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                             ProtoReader.NoteObject(created, reader);
                                                                                             value = created;
                                                                                          }

                                                                                          uint ucMagic1 = reader.ReadUInt32();
                                                                                          value.ucMagic1 = ucMagic1;
                                                                                       }
                                                                                    } else {
                                                                                       // Field 26 sets ucGem2. Fields 25 and 26 map to
                                                                                       // ucGem1 and ucGem2.
                                                                                       if (value == null) {
                                                                                          DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                          ProtoReader.NoteObject(created, reader);
                                                                                          value = created;
                                                                                       }

                                                                                       uint ucGem2 = reader.ReadUInt32();
                                                                                       value.ucGem2 = ucGem2;
                                                                                    }
                                                                                 } else {
                                                                                    // Field 25 sets ucGem1.
                                                                                    if (value == null) {
                                                                                       DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                       ProtoReader.NoteObject(created, reader);
                                                                                       value = created;
                                                                                    }

                                                                                    uint ucGem1 = reader.ReadUInt32();
                                                                                    value.ucGem1 = ucGem1;
                                                                                 }
                                                                              } else {
                                                                                 // Field 24 sets ucStatus.
                                                                                 if (value == null) {
                                                                                    DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                    ProtoReader.NoteObject(created, reader);
                                                                                    value = created;
                                                                                 }

                                                                                 uint ucStatus = reader.ReadUInt32();
                                                                                 value.ucStatus = ucStatus;
                                                                              }
                                                                           } else {
                                                                              // Field 23 sets usAmountLimit. It and usAmount in
                                                                              // field 22 are read independently; nothing here
                                                                              // compares the two.
                                                                              if (value == null) {
                                                                                 DataConfig.ItemType created = new DataConfig.ItemType();
                                                                                 ProtoReader.NoteObject(created, reader);
                                                                                 value = created;
                                                                              }

                                                                              uint usAmountLimit = reader.ReadUInt32();
                                                                              value.usAmountLimit = usAmountLimit;
                                                                           }
                                                                        } else {
                                                                           // Field 22 sets usAmount.
                                                                           if (value == null) {
                                                                              DataConfig.ItemType created = new DataConfig.ItemType();
                                                                              ProtoReader.NoteObject(created, reader);
                                                                              value = created;
                                                                           }

                                                                           uint usAmount = reader.ReadUInt32();
                                                                           value.usAmount = usAmount;
                                                                        }
                                                                     } else {
                                                                        // Field 21 sets sMana, read as an unsigned 32-bit
                                                                        // value like the other numeric fields.
                                                                        if (value == null) {
                                                                           DataConfig.ItemType created = new DataConfig.ItemType();
                                                                           ProtoReader.NoteObject(created, reader);
                                                                           value = created;
                                                                        }

                                                                        uint sMana = reader.ReadUInt32();
                                                                        value.sMana = sMana;
                                                                     }
                                                                  } else {
                                                                     // Field 20 sets sLife, also read with ReadUInt32.
                                                                     if (value == null) {
                                                                        DataConfig.ItemType created = new DataConfig.ItemType();
                                                                        ProtoReader.NoteObject(created, reader);
                                                                        value = created;
                                                                     }

                                                                     uint sLife = reader.ReadUInt32();
                                                                     value.sLife = sLife;
                                                                  }
                                                               } else {
                                                                  // Field 19 sets usDodge.
                                                                  if (value == null) {
                                                                     DataConfig.ItemType created = new DataConfig.ItemType();
                                                                     ProtoReader.NoteObject(created, reader);
                                                                     value = created;
                                                                  }

                                                                  uint usDodge = reader.ReadUInt32();
                                                                  value.usDodge = usDodge;
                                                               }
                                                            } else {
                                                               // Field 18 sets usDexterity.
                                                               if (value == null) {
                                                                  DataConfig.ItemType created = new DataConfig.ItemType();
                                                                  ProtoReader.NoteObject(created, reader);
                                                                  value = created;
                                                               }

                                                               uint usDexterity = reader.ReadUInt32();
                                                               value.usDexterity = usDexterity;
                                                            }
                                                         } else {
                                                            // Field 17 sets dwDefense.
                                                            if (value == null) {
                                                               DataConfig.ItemType created = new DataConfig.ItemType();
                                                               ProtoReader.NoteObject(created, reader);
                                                               value = created;
                                                            }

                                                            uint dwDefense = reader.ReadUInt32();
                                                            value.dwDefense = dwDefense;
                                                         }
                                                      } else {
                                                         // Field 16 sets dwMinAttack. It is the lowest field
                                                         // number here whose tag needs two bytes: 16 × 8 =
                                                         // 128, sent as 0x80 0x01.
                                                         if (value == null) {
                                                            DataConfig.ItemType created = new DataConfig.ItemType();
                                                            ProtoReader.NoteObject(created, reader);
                                                            value = created;
                                                         }

                                                         uint dwMinAttack = reader.ReadUInt32();
                                                         value.dwMinAttack = dwMinAttack;
                                                      }
                                                   } else {
                                                      // Field 15 sets dwMaxAttack. Its tag, 15 × 8 = 120
                                                      // (0x78), is the largest that fits in one byte.
                                                      // Maximum and minimum attack are read independently,
                                                      // and no ordering between them is enforced.
                                                      if (value == null) {
                                                         DataConfig.ItemType created = new DataConfig.ItemType();
                                                         ProtoReader.NoteObject(created, reader);
                                                         value = created;
                                                      }

                                                      uint dwMaxAttack = reader.ReadUInt32();
                                                      value.dwMaxAttack = dwMaxAttack;
                                                   }
                                                } else {
                                                   // Field 14 sets uLuck.
                                                   if (value == null) {
                                                      DataConfig.ItemType created = new DataConfig.ItemType();
                                                      ProtoReader.NoteObject(created, reader);
                                                      value = created;
                                                   }

                                                   uint uLuck = reader.ReadUInt32();
                                                   value.uLuck = uLuck;
                                                }
                                             } else {
                                                // Field 13 sets uPrice.
                                                if (value == null) {
                                                   DataConfig.ItemType created = new DataConfig.ItemType();
                                                   ProtoReader.NoteObject(created, reader);
                                                   value = created;
                                                }

                                                uint uPrice = reader.ReadUInt32();
                                                value.uPrice = uPrice;
                                             }
                                          } else {
                                             // Field 12 sets usWeight.
                                             if (value == null) {
                                                DataConfig.ItemType created = new DataConfig.ItemType();
                                                ProtoReader.NoteObject(created, reader);
                                                value = created;
                                             }

                                             uint usWeight = reader.ReadUInt32();
                                             value.usWeight = usWeight;
                                          }
                                       } else {
                                          // Field 11 sets ucMonopoly, kept as the raw uint that
                                          // was read.
                                          if (value == null) {
                                             DataConfig.ItemType created = new DataConfig.ItemType();
                                             ProtoReader.NoteObject(created, reader);
                                             value = created;
                                          }

                                          uint ucMonopoly = reader.ReadUInt32();
                                          value.ucMonopoly = ucMonopoly;
                                       }
                                    } else {
                                       // Field 10 sets usRequiredSoul.
                                       if (value == null) {
                                          DataConfig.ItemType created = new DataConfig.ItemType();
                                          ProtoReader.NoteObject(created, reader);
                                          value = created;
                                       }

                                       uint usRequiredSoul = reader.ReadUInt32();
                                       value.usRequiredSoul = usRequiredSoul;
                                    }
                                 } else {
                                    // Field 9 sets usRequiredHealth.
                                    if (value == null) {
                                       DataConfig.ItemType created = new DataConfig.ItemType();
                                       ProtoReader.NoteObject(created, reader);
                                       value = created;
                                    }

                                    uint usRequiredHealth = reader.ReadUInt32();
                                    value.usRequiredHealth = usRequiredHealth;
                                 }
                              } else {
                                 // Field 8 sets usRequiredSpeed.
                                 if (value == null) {
                                    DataConfig.ItemType created = new DataConfig.ItemType();
                                    ProtoReader.NoteObject(created, reader);
                                    value = created;
                                 }

                                 uint usRequiredSpeed = reader.ReadUInt32();
                                 value.usRequiredSpeed = usRequiredSpeed;
                              }
                           } else {
                              // Field 7 sets usRequiredForce.
                              if (value == null) {
                                 DataConfig.ItemType created = new DataConfig.ItemType();
                                 ProtoReader.NoteObject(created, reader);
                                 value = created;
                              }

                              uint usRequiredForce = reader.ReadUInt32();
                              value.usRequiredForce = usRequiredForce;
                           }
                        } else {
                           // Field 6 sets ucRequiredSex.
                           if (value == null) {
                              DataConfig.ItemType created = new DataConfig.ItemType();
                              ProtoReader.NoteObject(created, reader);
                              value = created;
                           }

                           uint ucRequiredSex = reader.ReadUInt32();
                           value.ucRequiredSex = ucRequiredSex;
                        }
                     } else {
                        // Field 5 sets ucRequiredLevel.
                        if (value == null) {
                           DataConfig.ItemType created = new DataConfig.ItemType();
                           ProtoReader.NoteObject(created, reader);
                           value = created;
                        }

                        uint ucRequiredLevel = reader.ReadUInt32();
                        value.ucRequiredLevel = ucRequiredLevel;
                     }
                  } else {
                     // Field 4 sets ucRequiredWeaponSkill.
                     if (value == null) {
                        DataConfig.ItemType created = new DataConfig.ItemType();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                     }

                     uint ucRequiredWeaponSkill = reader.ReadUInt32();
                     value.ucRequiredWeaponSkill = ucRequiredWeaponSkill;
                  }
               } else {
                  // Field 3 sets ucRequiredProfession. Its one-byte varint tag is 3 × 8 = 24
                  // (0x18).
                  if (value == null) {
                     DataConfig.ItemType created = new DataConfig.ItemType();
                     ProtoReader.NoteObject(created, reader);
                     value = created;
                  }

                  uint ucRequiredProfession = reader.ReadUInt32();
                  value.ucRequiredProfession = ucRequiredProfession;
               }
            } else {
               // Field 2 is szName, length-delimited, with tag (2 << 3) | 2 = 18 (0x12).
               if (value == null) {
                  DataConfig.ItemType created = new DataConfig.ItemType();
                  ProtoReader.NoteObject(created, reader);
                  value = created;
               }

               // As with the other strings, a null result is skipped, so an earlier szName
               // survives it.
               string szName = reader.ReadString();
               if (szName != null) {
                  value.szName = szName;
               }
            }
         } else {
            // Field 1 is uID, tag 0x08. Field order on the wire does not matter to this loop: uID
            // may arrive after other fields and is still stored.
            if (value == null) {
               DataConfig.ItemType created = new DataConfig.ItemType();
               ProtoReader.NoteObject(created, reader);
               value = created;
            }

            // A repeated uID header overwrites the earlier value, so the last occurrence in the
            // message wins.
            uint uID = reader.ReadUInt32();
            value.uID = uID;
         }
      }

      // After the loop, value is still null only when the caller passed null and the message
      // contained no fields at all. For example, a zero-length sub-message yields a fresh ItemType
      // with every member at its default, so callers such as the array reader never receive null.
      if (value == null) {
         DataConfig.ItemType created = new DataConfig.ItemType();
         ProtoReader.NoteObject(created, reader);
         value = created;
      }
      return value;
   }

   /// <summary>
   /// Writes an ItemTypeArray as zero or more length-delimited field-1 entries, one per element of
   /// items, followed by any stored extension data. The same layout is read back by the
   /// ItemTypeArray Read below.
   /// </summary>
   private static void Write(DataConfig.ItemTypeArray value, ProtoWriter writer) {
      // Only the exact ItemTypeArray type is accepted. A derived type reaches
      // ThrowUnexpectedSubtype, because this writer knows only the base layout.
      if (value.GetType() != typeof(DataConfig.ItemTypeArray)) {
         TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemTypeArray), value.GetType());
      }
      // A null items list writes nothing for field 1, and so does an empty list. On reading, both
      // come back as a message with no element entries.
      List<DataConfig.ItemType> items = value.items;
      if (items != null) {
         foreach (DataConfig.ItemType item in items) {
            // Each element gets its own header, field 1 with wire type String (length-delimited),
            // tag 0x0A. Repeating the header per element is what lets the reader's
            // TryReadFieldHeader loop pick them up one after another.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The length of the nested message is known only when EndSubItem runs with this token.
            // Each StartSubItem must therefore be matched by exactly one EndSubItem, in order,
            // around the element's own fields.
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Hands the element to the Write overload for DataConfig.ItemType, which emits the
            // record's fields inside the sub-item opened above.
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
         }
      }
      // Extension data kept from an earlier read is written after all the elements.
      ProtoWriter.AppendExtensionData(value, writer);
   }

   /// <summary>
   /// Reads an ItemTypeArray from a message whose field 1 entries are nested ItemType messages. Any
   /// other field number is stored as extension data, and an instance is always returned, even for
   /// an empty message.
   /// </summary>
   private static DataConfig.ItemTypeArray Read(DataConfig.ItemTypeArray value, ProtoReader reader) {
      for (int num; (num = reader.ReadFieldHeader()) > 0; ) {
         // Field numbers other than 1 are not part of this layout. They are attached to the object
         // as extension data rather than discarded.
         if (num != 1) {
            if (value == null) {
               DataConfig.ItemTypeArray created = new DataConfig.ItemTypeArray();
               ProtoReader.NoteObject(created, reader);
               value = created;
            }

            reader.AppendExtensionData(value);
         } else {
            if (value == null) {
               DataConfig.ItemTypeArray created = new DataConfig.ItemTypeArray();
               ProtoReader.NoteObject(created, reader);
               value = created;
            }

            // An existing items list is reused, so elements read here are added after any it
            // already held. When items is null, a new list is started for this run of elements.
            List<DataConfig.ItemType> list = value.items ?? new List<DataConfig.ItemType>();
            // The current field number, always 1 here, is saved so the loop below keeps consuming
            // headers only while they repeat this same field.
            int fieldNumber = reader.FieldNumber;
            // The do-while reads the element whose header was already consumed by ReadFieldHeader,
            // then keeps going while the next header is also field 1. Three back-to-back entries
            // are read in one pass of this branch. If another field number interrupts them, the
            // outer loop handles that field and comes back here for the next run.
            do {
               List<DataConfig.ItemType> target = list;
               // StartSubItem bounds the reader to this element's length prefix. The nested
               // ReadFieldHeader then returns 0 at the element's end instead of running into the
               // next entry.
               SubItemToken token = ProtoReader.StartSubItem(reader);
               // Null is passed so every element is built as a fresh ItemType. An empty nested
               // message still yields a non-null item because of the final null check in that
               // Read.
               DataConfig.ItemType item = Read((DataConfig.ItemType)null, reader);
               // EndSubItem closes the bounded region opened by the matching token; only after
               // that does TryReadFieldHeader see the outer message again.
               ProtoReader.EndSubItem(token, reader);
               // Elements are added in wire order, so the list order matches the order in which
               // they were written.
               target.Add(item);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
         }
      }
      // Reached with null only if the caller passed null and the message had no fields. A new
      // empty instance is returned so the result is never null.
      if (value == null) {
         DataConfig.ItemTypeArray created = new DataConfig.ItemTypeArray();
         ProtoReader.NoteObject(created, reader);
         value = created;
      }
      return value;
   }

   /// <summary>
   /// Writes one LotteryMap as up to six fields in ascending field-number order, then its extension
   /// data. The matching Read accepts the fields in any order.
   /// </summary>
   private static void Write(DataConfig.LotteryMap value, ProtoWriter writer) {
      // The exact-type check rejects subclasses through ThrowUnexpectedSubtype, as in the array
      // writers.
      if (value.GetType() != typeof(DataConfig.LotteryMap)) {
         TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.LotteryMap), value.GetType());
      }

      // mapID is written unconditionally, even when it is 0. A map with mapID 0 still produces the
      // two bytes 0x08 0x00.
      uint mapID = value.mapID;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(mapID, writer);
      // Each string field is skipped when null and written when non-null, including an empty
      // string. An empty name becomes 0x12 0x00, and on reading it comes back as an empty string
      // rather than null.
      string name = value.name;
      if (name != null) {
         ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
         ProtoWriter.WriteString(name, writer);
      }

      // introduce goes out as field 3, tag (3 << 3) | 2 = 0x1A.
      string introduce = value.introduce;
      if (introduce != null) {
         ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
         ProtoWriter.WriteString(introduce, writer);
      }

      // imgThumbnail goes out as field 4, tag 0x22.
      string imgThumbnail = value.imgThumbnail;
      if (imgThumbnail != null) {
         ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
         ProtoWriter.WriteString(imgThumbnail, writer);
      }

      // imgFull goes out as field 5, tag 0x2A.
      string imgFull = value.imgFull;
      if (imgFull != null) {
         ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
         ProtoWriter.WriteString(imgFull, writer);
      }

      // boxPos goes out as field 6, tag (6 << 3) | 2 = 50 (0x32). It is stored and sent as a plain
      // string, with no parsing here.
      string boxPos = value.boxPos;
      if (boxPos != null) {
         ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
         ProtoWriter.WriteString(boxPos, writer);
      }

      // Extension data is written last, after all six known fields.
      ProtoWriter.AppendExtensionData(value, writer);
   }

   /// <summary>
   /// Reads a LotteryMap from the current message or sub-message. Fields 1 to 6 map to mapID, name,
   /// introduce, imgThumbnail, imgFull and boxPos, and anything else is kept as extension data. A
   /// repeated field keeps its last value, and the result is never null.
   /// </summary>
   private static DataConfig.LotteryMap Read(DataConfig.LotteryMap value, ProtoReader reader) {
      // Loops until ReadFieldHeader returns 0, which marks the end of the message or of the
      // sub-item the caller opened.
      for (int num; (num = reader.ReadFieldHeader()) > 0; ) {
         // As in the ItemType reader, the else branch of the test for number k handles field k.
         // Field 6 is the innermost, and any number above 6 falls through to the extension-data
         // branch.
         if (num != 1) {
            if (num != 2) {
               if (num != 3) {
                  if (num != 4) {
                     if (num != 5) {
                        if (num != 6) {
                           // Any field number other than 1 to 6 lands here. The object is created
                           // first if this unknown field is the first in the message.
                           if (value == null) {
                              DataConfig.LotteryMap created = new DataConfig.LotteryMap();
                              ProtoReader.NoteObject(created, reader);
                              value = created;
                           }

                           // The unknown field is stored in the object's extension data, so the
                           // Write above can emit it again after the known fields.
                           reader.AppendExtensionData(value);
                        } else {
                           // Field 6 is boxPos.
                           if (value == null) {
                              DataConfig.LotteryMap created = new DataConfig.LotteryMap();
                              ProtoReader.NoteObject(created, reader);
                              value = created;
                           }

                           // A null string result is skipped, leaving any previous boxPos in
                           // place.
                           string boxPos = reader.ReadString();
                           if (boxPos != null) {
                              value.boxPos = boxPos;
                           }
                        }
                     } else {
                        // Field 5 is imgFull.
                        if (value == null) {
                           DataConfig.LotteryMap created = new DataConfig.LotteryMap();
                           ProtoReader.NoteObject(created, reader);
                           value = created;
                        }

                        // Assigned only when non-null; a second field 5 overwrites the first.
                        string imgFull = reader.ReadString();
                        if (imgFull != null) {
                           value.imgFull = imgFull;
                        }
                     }
                  } else {
                     // Field 4 is imgThumbnail, read independently of imgFull.
                     if (value == null) {
                        DataConfig.LotteryMap created = new DataConfig.LotteryMap();
                        ProtoReader.NoteObject(created, reader);
                        value = created;
                     }

                     // Same null rule: only a non-null string replaces the current value.
                     string imgThumbnail = reader.ReadString();
                     if (imgThumbnail != null) {
                        value.imgThumbnail = imgThumbnail;
                     }
                  }
               } else {
                  // Field 3 is introduce.
                  if (value == null) {
                     DataConfig.LotteryMap created = new DataConfig.LotteryMap();
                     ProtoReader.NoteObject(created, reader);
                     value = created;
                  }

                  // Assigned only when non-null.
                  string introduce = reader.ReadString();
                  if (introduce != null) {
                     value.introduce = introduce;
                  }
               }
            } else {
               // Field 2 is name.
               if (value == null) {
                  DataConfig.LotteryMap created = new DataConfig.LotteryMap();
                  ProtoReader.NoteObject(created, reader);
                  value = created;
               }

               // An empty string read here is stored as empty, because only null is skipped.
               string name = reader.ReadString();
               if (name != null) {
                  value.name = name;
               }
            }
         } else {
            // Field 1 is mapID, the only numeric field of this record.
            if (value == null) {
               DataConfig.LotteryMap created = new DataConfig.LotteryMap();
               ProtoReader.NoteObject(created, reader);
               value = created;
            }

            // ReadUInt32 decodes the varint the writer produced with WireType.Variant. For
            // example, 0x08 0x05 gives mapID 5.
            uint mapID = reader.ReadUInt32();
            value.mapID = mapID;
         }
      }

      // If the message had no fields and the caller passed null, a new LotteryMap is returned. Its
      // mapID is at its default and its strings are whatever the type initialises them to.
      if (value == null) {
         DataConfig.LotteryMap created = new DataConfig.LotteryMap();
         ProtoReader.NoteObject(created, reader);
         value = created;
      }
      return value;
   }

   /// <summary>
   /// Writes a LotteryMapArray in the same layout as the ItemTypeArray writer. Each element of
   /// items becomes a length-delimited field 1 holding one LotteryMap, followed by extension data.
   /// </summary>
   private static void Write(DataConfig.LotteryMapArray value, ProtoWriter writer) {
      // Only the exact LotteryMapArray type is accepted; subclasses reach ThrowUnexpectedSubtype.
      if (value.GetType() != typeof(DataConfig.LotteryMapArray)) {
         TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.LotteryMapArray), value.GetType());
      }
      // A null or empty items list produces no field-1 entries, only whatever extension data is
      // present.
      List<DataConfig.LotteryMap> items = value.items;
      if (items != null) {
         foreach (DataConfig.LotteryMap item in items) {
            // Every element is preceded by its own field-1 length-delimited header (0x0A). This is
            // the shape the reader's TryReadFieldHeader loop expects.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token ties this StartSubItem to the EndSubItem below, which closes the element's
            // length-prefixed region once its fields are written.
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Hands the element to the LotteryMap Write above, so its fields land inside this
            // sub-item.
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
         }
      }
      // Extension data stored on the array object is appended after all elements.
      ProtoWriter.AppendExtensionData(value, writer);
   }

   /// <summary>
   /// Reads a LotteryMapArray, collecting every field-1 entry as a nested LotteryMap. Other field
   /// numbers are kept as extension data, and the result is never null.
   /// </summary>
   private static DataConfig.LotteryMapArray Read(DataConfig.LotteryMapArray value, ProtoReader reader) {
      for (int num; (num = reader.ReadFieldHeader()) > 0; ) {
         // Fields other than 1 become extension data on the array object.
         if (num != 1) {
            if (value == null) {
               DataConfig.LotteryMapArray created = new DataConfig.LotteryMapArray();
               ProtoReader.NoteObject(created, reader);
               value = created;
            }

            reader.AppendExtensionData(value);
         } else {
            // The array object is created on the first field-1 entry if the caller passed null.
            if (value == null) {
               DataConfig.LotteryMapArray created = new DataConfig.LotteryMapArray();
               ProtoReader.NoteObject(created, reader);
               value = created;
            }

            // An existing items list is reused, so new elements are added after any already there.
            // When items is null, a new list is started for this run.
            List<DataConfig.LotteryMap> list = value.items ?? new List<DataConfig.LotteryMap>();
            // The current field number is saved so that TryReadFieldHeader below consumes only
            // further headers for this same field.
            int fieldNumber = reader.FieldNumber;
            // Reads the element whose header has already been consumed, then repeats while the
            // next header is field 1 again. A run of five consecutive entries is handled in one
            // pass of this branch.
            do {
               List<DataConfig.LotteryMap> target = list;
               // StartSubItem confines the nested LotteryMap read to this element's length prefix,
               // so that read stops at the element's end.
               SubItemToken token = ProtoReader.StartSubItem(reader);
               // A fresh LotteryMap is built for every element because null is passed. An empty
               // element still yields a non-null instance.
               DataConfig.LotteryMap item = Read((DataConfig.LotteryMap)null, reader);
               // EndSubItem returns the reader to the outer message. It must run before
               // TryReadFieldHeader looks for the next entry.
               ProtoReader.EndSubItem(token, reader);
               // Elements are added in the order they appear on the wire.
               target.Add(item);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
         }
      }
      // Reached with null only for an empty message with no caller-supplied object. A new, empty
      // LotteryMapArray is returned instead of null.
      if (value == null) {
         DataConfig.LotteryMapArray created = new DataConfig.LotteryMapArray();
         ProtoReader.NoteObject(created, reader);
         value = created;
      }
      return value;
   }
}
