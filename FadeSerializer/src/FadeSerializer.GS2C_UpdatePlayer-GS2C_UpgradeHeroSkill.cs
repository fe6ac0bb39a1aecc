/*
 * FadeSerializer type-model methods: a static Write and Read pair for GS2C_UpdatePlayer and
 * another for GS2C_UpgradeHeroSkill. Write emits fields in ascending number order straight to a
 * ProtoWriter, and it calls the nested Write overloads for sub-messages between StartSubItem and
 * EndSubItem. Read loops over field headers, builds the target object lazily, and hands nested
 * messages to the matching Read overloads inside a sub-item window. Both directions carry unknown
 * fields through the object's extension data, so a Read followed by a Write keeps them, and enum
 * fields are translated through explicit switches in both directions.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, NS1591

namespace proto {
    public sealed partial class FadeSerializer : TypeModel {
        /// <summary>
        /// Writes a GS2C_UpdatePlayer as protobuf fields 1 to 37 in ascending order, then any
        /// unknown fields kept from an earlier read. A scalar or string field is written only when
        /// its matching Specified flag is true, so an unset value and an explicit zero stay
        /// distinct on the wire. Message fields go out whenever they are non-null and have no flag.
        /// </summary>
        private static void Write(GS2C_UpdatePlayer obj, ProtoWriter writer) {
            // Only the exact type is accepted; a derived instance throws here because this writer
            // knows only this type's fields and would silently drop anything a subclass adds.
            if(((object)obj).GetType() != typeof(GS2C_UpdatePlayer)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UpdatePlayer), ((object)obj).GetType());
            // Example: Gold = 300 with GoldSpecified true writes 0x08 (field 1, wire type 0)
            // followed by 0xAC 0x02. With the flag false nothing is written, whatever Gold holds.
            if (obj.GoldSpecified) {
                // Every integer field goes out as a signed int32 varint. A negative value still
                // costs ten bytes on the wire because it is sign-extended to 64 bits, while zero
                // costs one byte.
                int __x = (int)obj.Gold;
                // The header must come before the value: it carries the field number shifted left
                // three bits plus the wire type, and the reader uses it to route the value to case
                // 1.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // WriteInt32 completes the field. No closing marker is needed, because the last
                // byte of a varint is the one with its high bit clear.
                ProtoWriter.WriteInt32(__x, writer);
            }
            {
                // Sub-messages carry no Specified flag; a null reference is the only way to leave
                // field 2 out.
                CopyCompleteAttr __x = (CopyCompleteAttr)obj.CopyComplete;
                // A non-null CopyComplete is written even if it has nothing to say. That costs two
                // bytes, tag 0x12 and a zero length, and on reading it still runs case 2.
                if(__x!=null) {
                    // Wire type String is protobuf's length-delimited type, used for both text and
                    // nested messages; fields 6 and 8 use the same header form.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem and EndSubItem must bracket the nested write so the length
                    // prefix of the wire-type-String field matches the bytes the nested Write
                    // produces.
                    SubItemToken __value = ProtoWriter.StartSubItem(__x, writer);
                    // Overload resolution on the declared type of __x picks the nested writer, so
                    // this is not a recursive call into the GS2C_UpdatePlayer writer.
                    Write(__x, writer);
                    // EndSubItem must receive the token from the matching StartSubItem; skipping
                    // the call or swapping tokens would leave the length prefix and the outer
                    // message out of step.
                    ProtoWriter.EndSubItem(__value, writer);
                }
            }
            // Field 3 uses tag byte 0x18. Honor = -1 is written as 0x18 followed by ten bytes:
            // nine 0xFF and a final 0x01.
            if (obj.HonorSpecified) {
                int __x = (int)obj.Honor;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // CompleteTime goes out under tag byte 0x20 as an int32, with no time conversion here.
            if (obj.CompleteTimeSpecified) {
                int __x = (int)obj.CompleteTime;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // Field 5 uses tag 0x28. Each scalar block is independent, so clearing TiLiSpecified
            // drops only this field and leaves its neighbours untouched.
            if (obj.TiLiSpecified) {
                int __x = (int)obj.TiLi;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            {
                // Field 6 has the same null-means-absent rule as field 2.
                CopyFightData __x = (CopyFightData)obj.CopyFightNum;
                // The same two-byte minimum as for field 2 applies: an empty CopyFightNum still
                // writes tag 0x32 and length 0.
                if(__x!=null) {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken __value = ProtoWriter.StartSubItem(__x, writer);
                    Write(__x, writer);
                    ProtoWriter.EndSubItem(__value, writer);
                }
            }
            // ExItemIdx, field 7 (tag 0x38), is written as-is with no range check.
            if (obj.ExItemIdxSpecified) {
                int __x = (int)obj.ExItemIdx;
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            {
                // Field 8 holds a PriceData despite the property name; the cast fixes which nested
                // Write overload runs.
                PriceData __x = (PriceData)obj.ChestOpenNum;
                // ChestOpenNum goes through the PriceData overload, and the length prefix written
                // for field 8 (tag 0x42) covers exactly the bytes that call produces.
                if(__x!=null) {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken __value = ProtoWriter.StartSubItem(__x, writer);
                    Write(__x, writer);
                    ProtoWriter.EndSubItem(__value, writer);
                }
            }
            // BuyTiLiCount, field 9 (tag 0x48), follows the same flag rule: a count of 0 with the
            // flag set still costs two bytes.
            if (obj.BuyTiLiCountSpecified) {
                int __x = (int)obj.BuyTiLiCount;
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // TotalCombat, field 10 (tag 0x50), is written as held and is not recomputed here.
            // Fields 11 to 14 below are independent counters with no cross-check, so a GrabSucc
            // greater than GrabTotal, for example, is written unchanged.
            if (obj.TotalCombatSpecified) {
                int __x = (int)obj.TotalCombat;
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.GrabTotalSpecified) {
                int __x = (int)obj.GrabTotal;
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.GrabSuccSpecified) {
                int __x = (int)obj.GrabSucc;
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // GuardTotal and GuardSucc (13 and 14) mirror GrabTotal and GrabSucc. Each value is
            // written only when its own flag is set, so a message can carry a total without its
            // success count.
            if (obj.GuardTotalSpecified) {
                int __x = (int)obj.GuardTotal;
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.GuardSuccSpecified) {
                int __x = (int)obj.GuardSucc;
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.TaskTypeSpecified) {
                // Enum values are mapped case by case, not cast, so the wire numbers stay fixed
                // even if the enum members are renumbered. A value outside the six listed throws
                // after the field header has already gone out, which leaves the writer partway
                // through a field.
                TaskType __x = (TaskType)obj.TaskType;
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                switch (__x) {
                    // The numbers 0 to 5 written here must stay in step with the read switch in
                    // case 15; changing one side alone would misread every stored task type.
                    case TaskType.CopyTask: ProtoWriter.WriteInt32((int)0, writer); break;
                    case TaskType.ShortCopyTask: ProtoWriter.WriteInt32((int)1, writer); break;
                    case TaskType.GrabTask: ProtoWriter.WriteInt32((int)2, writer); break;
                    case TaskType.ExItemTask: ProtoWriter.WriteInt32((int)3, writer); break;
                    case TaskType.ReinforceTask: ProtoWriter.WriteInt32((int)4, writer); break;
                    case TaskType.ArenaTask: ProtoWriter.WriteInt32((int)5, writer); break;

                    default: ProtoWriter.ThrowEnumException(writer, __x); break;
                }
            }
            // Field 16 is the first whose tag no longer fits in one byte: 16 × 8 = 128 is written
            // as 0x80 0x01, so fields 16 to 37 each cost one extra byte of header.
            if (obj.TaskProgressValueSpecified) {
                int __x = (int)obj.TaskProgressValue;
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // Recharge and the other counters in fields 17 to 21 carry whatever int the object
            // holds; negative values are not rejected.
            if (obj.RechargeSpecified) {
                int __x = (int)obj.Recharge;
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.VipSpecified) {
                int __x = (int)obj.Vip;
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.FirstRechargeSpecified) {
                int __x = (int)obj.FirstRecharge;
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.ArenaCoinSpecified) {
                int __x = (int)obj.ArenaCoin;
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // ArenaCoin and ArenaScore have separate flags. Because Read merges into an existing
            // object, a field left out here leaves the receiver's current value untouched when the
            // receiver reads into that object.
            if (obj.ArenaScoreSpecified) {
                int __x = (int)obj.ArenaScore;
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.UnionIdSpecified) {
                // Both UnionIdSpecified and a non-null string are required; a flag set over a null
                // value writes nothing, so the field is absent rather than empty.
                string __x = (string)obj.UnionId;
                if(__x!=null) {
                    // For field 22 the header is 0xB2 0x01, followed by a varint byte count of the
                    // UTF-8 encoding and then the bytes themselves.
                    ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                    // An empty but non-null UnionId is still written, as a header plus a zero
                    // length, which a reader can tell apart from an absent field.
                    ProtoWriter.WriteString(__x, writer);
                }
            }
            // UnionJoinTime, field 23, is written as an int32 like CompleteTime.
            if (obj.UnionJoinTimeSpecified) {
                int __x = (int)obj.UnionJoinTime;
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.UnionContributionSpecified) {
                int __x = (int)obj.UnionContribution;
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.FeatSpecified) {
                int __x = (int)obj.Feat;
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // DailyRecharge, field 26, has the header bytes 0xD0 0x01 (26 × 8 = 208).
            if (obj.DailyRechargeSpecified) {
                int __x = (int)obj.DailyRecharge;
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.RpcodeSpecified) {
                // Field 27 follows the same flag-plus-non-null rule as field 22.
                string __x = (string)obj.Rpcode;
                if(__x!=null) {
                    ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                    // Rpcode is written exactly as held; no trimming or case change happens here.
                    ProtoWriter.WriteString(__x, writer);
                }
            }
            if (obj.UnionTowerNumSpecified) {
                int __x = (int)obj.UnionTowerNum;
                // UnionTowerNum, field 28, has the header bytes 0xE0 0x01 (28 × 8 = 224).
                ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // The UFWin values in fields 29 to 31 are three separate optional ints, each with its
            // own flag, so any subset can be sent.
            if (obj.UFWinHonorSpecified) {
                int __x = (int)obj.UFWinHonor;
                ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.UFWinContriSpecified) {
                int __x = (int)obj.UFWinContri;
                ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.UFWinFeatSpecified) {
                int __x = (int)obj.UFWinFeat;
                ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.UnionStateSpecified) {
                // Only the four listed states can be written; any other value throws after the
                // header is written.
                UnionFState __x = (UnionFState)obj.UnionState;
                // Field 32's header is 0x80 0x02 (32 × 8 = 256), so with UnionFFighting the whole
                // field is three bytes: 0x80 0x02 0x03.
                ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
                switch (__x) {
                    // The wire values 0 to 3 here must match the read switch for field 32.
                    case UnionFState.UnionFEmpty: ProtoWriter.WriteInt32((int)0, writer); break;
                    case UnionFState.UnionFQueue: ProtoWriter.WriteInt32((int)1, writer); break;
                    case UnionFState.UnionFPrepare: ProtoWriter.WriteInt32((int)2, writer); break;
                    case UnionFState.UnionFFighting: ProtoWriter.WriteInt32((int)3, writer); break;

                    default: ProtoWriter.ThrowEnumException(writer, __x); break;
                }
            }
            if (obj.RaidsNumSpecified) {
                int __x = (int)obj.RaidsNum;
                ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // dCoin and dChallengeNum keep their lower-case names, and like the other counters
            // each is written only under its own flag.
            if (obj.dCoinSpecified) {
                int __x = (int)obj.dCoin;
                ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.dChallengeNumSpecified) {
                int __x = (int)obj.dChallengeNum;
                ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            if (obj.Combat4HSpecified) {
                int __x = (int)obj.Combat4H;
                ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // Field 37, the highest number here, uses the header bytes 0xA8 0x02 (37 × 8 = 296).
            if (obj.cExIdxSpecified) {
                int __x = (int)obj.cExIdx;
                ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
                ProtoWriter.WriteInt32(__x, writer);
            }
            // Unknown fields kept from an earlier read are appended after field 37, so the message
            // round-trips without losing data this version does not model.
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }

        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0 at the end of the message or sub-item. obj
        /// may be null or an existing instance; values read here merge into an existing instance
        /// rather than replacing it. The result is never null, even for zero bytes of input, which
        /// yields a fresh instance with every Specified flag false.
        /// </summary>
        private static GS2C_UpdatePlayer Read(GS2C_UpdatePlayer obj, ProtoReader reader) {
            // num holds the field number from the current header. Reading stops when
            // ReadFieldHeader returns 0, at the end of the stream or of the enclosing sub-item
            // window.
            int num;
            // Fields may arrive in any order and any number of times. Each pass through the switch
            // handles exactly one field, so the reader does not depend on the writer's ascending
            // order.
            while((num = reader.ReadFieldHeader()) > 0) {
                // Every case must consume the value after its header before the next
                // ReadFieldHeader call; otherwise payload bytes would be read as a header.
                switch(num) {
                    case 1: {
                        // The object is created lazily on the first field. NoteObject registers it
                        // with the reader at that moment so reference tracking sees the same
                        // instance that gets filled in.
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // A repeated field number overwrites the earlier value: last one wins, as
                        // protobuf requires for scalars.
                        int __x = (int)reader.ReadInt32();
                        // If ReadInt32 throws, neither Gold nor its flag changes, because both
                        // assignments come after the read.
                        obj.Gold = __x;
                        // Example: a message holding only field 1 with value 0 (bytes 0x08 0x00)
                        // yields Gold 0 with GoldSpecified true, and writing it back reproduces
                        // the same two bytes.
                        obj.GoldSpecified = true;
                        break;
                    }
                    case 2: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // The current value is passed into the nested Read, so a repeated field 2
                        // merges into the existing sub-object instead of replacing it.
                        CopyCompleteAttr __x = (CopyCompleteAttr)obj.CopyComplete;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, which is what makes the nested Read's loop stop at the end of
                        // field 2.
                        SubItemToken __value = ProtoReader.StartSubItem(reader);
                        __x = Read(__x, reader);
                        // EndSubItem restores the outer message's bounds so the outer loop
                        // continues with the next field after the sub-message.
                        ProtoReader.EndSubItem(__value, reader);
                        // A null result never clears a value that was already set.
                        if(__x != null) obj.CopyComplete = (CopyCompleteAttr)__x;
                        break;
                    }
                    // Fields 3, 4 and 5 follow the case-1 pattern; only the property and flag
                    // names differ.
                    case 3: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.Honor = __x;
                        obj.HonorSpecified = true;
                        break;
                    }
                    case 4: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.CompleteTime = __x;
                        obj.CompleteTimeSpecified = true;
                        break;
                    }
                    case 5: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.TiLi = __x;
                        obj.TiLiSpecified = true;
                        break;
                    }
                    // Field 6 goes through the same sub-item steps as field 2, with CopyFightData
                    // in place of CopyCompleteAttr.
                    case 6: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        CopyFightData __x = (CopyFightData)obj.CopyFightNum;
                        SubItemToken __value = ProtoReader.StartSubItem(reader);
                        __x = Read(__x, reader);
                        ProtoReader.EndSubItem(__value, reader);
                        if(__x != null) obj.CopyFightNum = (CopyFightData)__x;
                        break;
                    }
                    case 7: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // ExItemIdx is stored as read, negative values included, with no range
                        // check here.
                        obj.ExItemIdx = __x;
                        obj.ExItemIdxSpecified = true;
                        break;
                    }
                    // Field 8 reads into a PriceData using the same window, merge and non-null
                    // assignment steps.
                    case 8: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        PriceData __x = (PriceData)obj.ChestOpenNum;
                        SubItemToken __value = ProtoReader.StartSubItem(reader);
                        __x = Read(__x, reader);
                        ProtoReader.EndSubItem(__value, reader);
                        if(__x != null) obj.ChestOpenNum = (PriceData)__x;
                        break;
                    }
                    // Cases 9 to 14 read plain counters; the object is created by whichever field,
                    // known or unknown, arrives first.
                    case 9: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.BuyTiLiCount = __x;
                        obj.BuyTiLiCountSpecified = true;
                        break;
                    }
                    case 10: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.TotalCombat = __x;
                        obj.TotalCombatSpecified = true;
                        break;
                    }
                    case 11: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // GrabTotal and GrabSucc are stored independently, so a message may set
                        // one without the other, and the reader keeps any previous value of the
                        // missing one.
                        obj.GrabTotal = __x;
                        obj.GrabTotalSpecified = true;
                        break;
                    }
                    case 12: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.GrabSucc = __x;
                        obj.GrabSuccSpecified = true;
                        break;
                    }
                    case 13: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.GuardTotal = __x;
                        obj.GuardTotalSpecified = true;
                        break;
                    }
                    case 14: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.GuardSucc = __x;
                        obj.GuardSuccSpecified = true;
                        break;
                    }
                    case 15: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // An unknown wire number throws instead of landing in the field, so
                        // TaskType only ever holds one of the six mapped values after a read.
                        TaskType __x = default(TaskType);
                        // The wire value is read as an int32 before mapping, so any number outside
                        // 0 to 5 falls to the default branch; for example, 2 maps to
                        // TaskType.GrabTask.
                        int __enumValue = (int)reader.ReadInt32();
                        switch(__enumValue) {
                            case 0: __x = TaskType.CopyTask; break;
                            case 1: __x = TaskType.ShortCopyTask; break;
                            case 2: __x = TaskType.GrabTask; break;
                            case 3: __x = TaskType.ExItemTask; break;
                            case 4: __x = TaskType.ReinforceTask; break;
                            case 5: __x = TaskType.ArenaTask; break;

                            // A task type this code does not map, such as 6, reaches this call
                            // with the enum type and the raw value.
                            default: reader.ThrowEnumException(typeof(TaskType), __enumValue); break;
                        }
                        // The property and its flag are assigned only after the mapping succeeds,
                        // so a value that throws leaves any earlier TaskType on a passed-in object
                        // intact.
                        obj.TaskType = __x;
                        obj.TaskTypeSpecified = true;
                        break;
                    }
                    case 16: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // TaskProgressValue is independent of TaskType, and a message can carry
                        // either without the other.
                        obj.TaskProgressValue = __x;
                        obj.TaskProgressValueSpecified = true;
                        break;
                    }
                    case 17: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // Recharge and FirstRecharge (17 and 19) are separate fields; reading one
                        // never changes the other.
                        obj.Recharge = __x;
                        obj.RechargeSpecified = true;
                        break;
                    }
                    case 18: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // Vip is stored as whatever int32 the wire holds, with no range check
                        // here.
                        obj.Vip = __x;
                        obj.VipSpecified = true;
                        break;
                    }
                    case 19: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.FirstRecharge = __x;
                        obj.FirstRechargeSpecified = true;
                        break;
                    }
                    case 20: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // ArenaCoin and ArenaScore are read independently, so one can be updated
                        // on an existing object without touching the other.
                        obj.ArenaCoin = __x;
                        obj.ArenaCoinSpecified = true;
                        break;
                    }
                    case 21: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.ArenaScore = __x;
                        obj.ArenaScoreSpecified = true;
                        break;
                    }
                    // Field 22 carries UTF-8 text, and ReadString decodes the bytes inside the
                    // length prefix.
                    case 22: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // UnionIdSpecified is set even if the string comes back null, so the flag
                        // can be true while the value keeps its prior content.
                        string __x = (string)reader.ReadString();
                        if(__x != null) obj.UnionId = (string)__x;
                        obj.UnionIdSpecified = true;
                        break;
                    }
                    case 23: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.UnionJoinTime = __x;
                        // Like every flagged field, UnionJoinTime is flagged only when field 23
                        // actually appears, so an absent value and an explicit 0 stay distinct
                        // after the read.
                        obj.UnionJoinTimeSpecified = true;
                        break;
                    }
                    case 24: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.UnionContribution = __x;
                        obj.UnionContributionSpecified = true;
                        break;
                    }
                    case 25: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // Feat is overwritten, not added to: with Feat already 10 on the object
                        // and a wire value of 3, Feat ends at 3.
                        obj.Feat = __x;
                        obj.FeatSpecified = true;
                        break;
                    }
                    case 26: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // DailyRecharge is stored as sent; this reader does no reset or
                        // accumulation.
                        obj.DailyRecharge = __x;
                        obj.DailyRechargeSpecified = true;
                        break;
                    }
                    case 27: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        string __x = (string)reader.ReadString();
                        // Same rule as field 22: the flag is set whether or not the string was
                        // assigned.
                        if(__x != null) obj.Rpcode = (string)__x;
                        obj.RpcodeSpecified = true;
                        break;
                    }
                    case 28: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.UnionTowerNum = __x;
                        obj.UnionTowerNumSpecified = true;
                        break;
                    }
                    case 29: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.UFWinHonor = __x;
                        // The UFWin values are read one field at a time, and a message may carry
                        // any subset of fields 29 to 31.
                        obj.UFWinHonorSpecified = true;
                        break;
                    }
                    case 30: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.UFWinContri = __x;
                        obj.UFWinContriSpecified = true;
                        break;
                    }
                    case 31: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.UFWinFeat = __x;
                        obj.UFWinFeatSpecified = true;
                        break;
                    }
                    case 32: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // Any value other than 0 to 3 throws, rejecting the whole message.
                        UnionFState __x = default(UnionFState);
                        int __enumValue = (int)reader.ReadInt32();
                        switch(__enumValue) {
                            case 0: __x = UnionFState.UnionFEmpty; break;
                            case 1: __x = UnionFState.UnionFQueue; break;
                            case 2: __x = UnionFState.UnionFPrepare; break;
                            case 3: __x = UnionFState.UnionFFighting; break;

                            default: reader.ThrowEnumException(typeof(UnionFState), __enumValue); break;
                        }
                        // UnionState and its flag are assigned only after a valid value from 0 to
                        // 3 has been mapped.
                        obj.UnionState = __x;
                        obj.UnionStateSpecified = true;
                        break;
                    }
                    case 33: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.RaidsNum = __x;
                        obj.RaidsNumSpecified = true;
                        break;
                    }
                    // dCoin and dChallengeNum (fields 34 and 35) are read like the other counters;
                    // only their lower-case names differ.
                    case 34: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.dCoin = __x;
                        obj.dCoinSpecified = true;
                        break;
                    }
                    case 35: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.dChallengeNum = __x;
                        obj.dChallengeNumSpecified = true;
                        break;
                    }
                    case 36: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        obj.Combat4H = __x;
                        obj.Combat4HSpecified = true;
                        // Combat4H, field 36, arrives after a two-byte header (0xA0 0x02); the
                        // reader sees only the decoded number.
                        break;
                    }
                    case 37: {
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        int __x = (int)reader.ReadInt32();
                        // cExIdx is the last known field, and a field numbered 38 or higher goes
                        // to the default case.
                        obj.cExIdx = __x;
                        obj.cExIdxSpecified = true;
                        break;
                    }
                    // Field numbers this code does not know are stored in the object's extension
                    // data rather than skipped, so Write can emit them again later.
                    default: {
                        // An unknown first field still creates the object, so a message made only
                        // of unknown fields yields an instance that carries them.
                        if(obj == null) {
                            GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // The field's bytes are copied as-is, so unknown fields keep their order
                        // among themselves, but when written again they all come after field 37.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            // Covers an empty message, where the loop never ran and obj was passed in as null.
            if(obj == null) {
                GS2C_UpdatePlayer __entity = new GS2C_UpdatePlayer();
                ProtoReader.NoteObject(__entity, reader);
                obj = __entity;
            }
            // Returns the passed-in instance when one was given, otherwise the one created above
            // or on the first field; the cast changes nothing.
            return (GS2C_UpdatePlayer)obj;
        }

        /// <summary>
        /// Writes a GS2C_UpgradeHeroSkill. ErrorCode has no Specified flag, so field 1 is always
        /// written, zero included; an encoded message is never empty.
        /// </summary>
        private static void Write(GS2C_UpgradeHeroSkill obj, ProtoWriter writer) {
            // Exact type only; a subclass throws for the same reason as in the player writer.
            if(((object)obj).GetType() != typeof(GS2C_UpgradeHeroSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UpgradeHeroSkill), ((object)obj).GetType());
            {
                // ErrorCode 0 encodes as 0x08 0x00, so the smallest encoded message is two bytes
                // plus any extension data.
                int __x = (int)obj.ErrorCode;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // A negative error code makes this field eleven bytes in total: one header byte
                // and ten varint bytes.
                ProtoWriter.WriteInt32(__x, writer);
            }
            // Unknown fields from an earlier read follow field 1 unchanged.
            ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }

        /// <summary>
        /// Same read pattern as for GS2C_UpdatePlayer. If field 1 is absent, ErrorCode keeps
        /// whatever value the passed-in or newly built object already has.
        /// </summary>
        private static GS2C_UpgradeHeroSkill Read(GS2C_UpgradeHeroSkill obj, ProtoReader reader) {
            int num;
            // The loop ends at the end of the stream or, when this message is nested, at the end
            // of the enclosing sub-item.
            while((num = reader.ReadFieldHeader()) > 0) {
                switch(num) {
                    // ErrorCode is the only known field, matching the single field the writer
                    // emits.
                    case 1: {
                        if(obj == null) {
                            GS2C_UpgradeHeroSkill __entity = new GS2C_UpgradeHeroSkill();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // A negative ErrorCode sent as a ten-byte varint comes back from ReadInt32
                        // as the same negative int.
                        int __x = (int)reader.ReadInt32();
                        // No flag is set for this field, so after a read there is no way to tell a
                        // missing field 1 from one sent as zero.
                        obj.ErrorCode = __x;
                        break;
                    }
                    // Every field number except 1 is kept as extension data, so extra fields sent
                    // by a peer are not lost by this reader.
                    default: {
                        if(obj == null) {
                            GS2C_UpgradeHeroSkill __entity = new GS2C_UpgradeHeroSkill();
                            ProtoReader.NoteObject(__entity, reader);
                            obj = __entity;
                        }
                        // These bytes are emitted again after field 1 by the Write above.
                        reader.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            // An empty input still yields a non-null instance.
            if(obj == null) {
                GS2C_UpgradeHeroSkill __entity = new GS2C_UpgradeHeroSkill();
                ProtoReader.NoteObject(__entity, reader);
                obj = __entity;
            }
            // The instance returned is the one passed in when obj was non-null, otherwise the one
            // created on the first field or just above.
            return (GS2C_UpgradeHeroSkill)obj;
        }
    }
}
