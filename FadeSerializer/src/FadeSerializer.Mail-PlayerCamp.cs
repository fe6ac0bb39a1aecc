/*
 * Encodes and decodes the protobuf form of a Mail message and five enums (MailReadFlag, MailType,
 * MonsterBaseType, NPCType, PlayerCamp) as static overloads on the FadeSerializer type model.
 * Write(Mail) walks Mail's fields in ascending number from 1 to 21. It emits a header and value
 * for each field that is present and hands nested LocalText, Hero and SkillLevel values to their
 * own Write overloads inside length-prefixed sub-items. Read(Mail) is the mirror loop: it
 * dispatches on each field number and either builds a new Mail or merges into the one passed in.
 * Each enum has a Write/Read pair that maps members to fixed wire integers and back, routing any
 * value outside its table to ThrowEnumException. Unknown fields met while reading are stored as
 * extension data on the Mail and emitted again at the end of Write, so a decode followed by an
 * encode carries them through.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    using ProtoBuf.Meta;
    
    
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Serializes one Mail as a message body. Strings are emitted only when non-null. Date,
        /// Flag and Result are emitted unconditionally, so a zero Date still costs a header and a
        /// byte. Fields paired with a Specified flag are emitted only when that flag is true. Every
        /// Start/EndSubItem pair here is strictly nested, and the shared token local is reused only
        /// after the previous pair has closed.
        /// </summary>
        private static void Write(Mail value, ProtoWriter writer) {
            SubItemToken token;
            // Only an exact Mail is accepted, because this routine encodes Mail's own fields and
            // nothing a derived type adds; a subclass instance goes to ThrowUnexpectedSubtype
            // before any byte is written.
            if ((value.GetType() != typeof(Mail))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Mail), value.GetType());
            }
            string val2 = value.MailID;
            if ((val2 != null)) {
                // The header for field 1 with the length-delimited wire type is (1 << 3) | 2 = 10.
                // An empty string still writes this header plus a zero length; only null skips the
                // field.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val2, writer);
            }
            string val = value.From;
            if ((val != null)) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
            string val1 = value.FromName;
            if ((val1 != null)) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val1, writer);
            }
            string val3 = value.To;
            if ((val3 != null)) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val3, writer);
            }
            // Date has no presence check. A value of 0 goes out as header 40, which is (5 << 3) |
            // 0, followed by a single 0 byte, so a reader always sees field 5.
            int val4 = value.Date;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val4, writer);
            LocalText val5 = value.Title;
            if ((val5 != null)) {
                // Title is nested as a length-prefixed sub-item. StartSubItem opens it, the
                // LocalText overload of Write fills the body, and EndSubItem closes it before the
                // next field is started, so the length prefix covers exactly the LocalText bytes.
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                token = ProtoWriter.StartSubItem(val5, writer);
                Write(val5, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            LocalText val6 = value.Message;
            if ((val6 != null)) {
                // Message follows the same sub-item pattern as Title under field 7, header (7 <<
                // 3) | 2 = 58.
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                token = ProtoWriter.StartSubItem(val6, writer);
                Write(val6, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            MailReadFlag val7 = value.Flag;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            // Flag maps Unread to 0 and Read to 1. Any other underlying value, such as an integer
            // 2 cast to MailReadFlag, has no case and is passed to ThrowEnumException.
            switch (val7) {
                case MailReadFlag.Unread:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MailReadFlag.Read:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val7);
                    break;
            }
            List<Hero> val9 = value.GrabEnemies;
            if ((val9 != null)) {
                // Each Hero is written as its own field-9 record with its own header rather than
                // as one packed block. The header byte is (9 << 3) | 2 = 74, so a list of three
                // heroes produces three sub-items each prefixed by 74. A null list writes nothing,
                // the same as an empty one.
                List<Hero>.Enumerator enumerator = val9.GetEnumerator();
                while (enumerator.MoveNext()) {
                    Hero current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<Hero> val10 = value.GuardHeroes;
            if ((val10 != null)) {
                List<Hero>.Enumerator enumerator = val10.GetEnumerator();
                while (enumerator.MoveNext()) {
                    Hero current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            EndCopyResult val11 = value.Result;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            // Result is always written. ECOPY_RESULT_VICTORY goes out as 0 and EndCopyResultLose
            // as 1, the same numbers Read maps back for field 11.
            switch (val11) {
                case EndCopyResult.ECOPY_RESULT_VICTORY:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case EndCopyResult.EndCopyResultLose:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, val11);
                    break;
            }
            // GrabFailed is emitted only when GrabFailedSpecified is true. An unset flag therefore
            // leaves field 12 absent, while an explicit false writes header 96 and a 0 byte.
            if (value.GrabFailedSpecified) {
                bool val12 = value.GrabFailed;
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val12, writer);
            }
            if (value.TypeSpecified) {
                MailType val13 = value.Type;
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                // MailType uses the table 0 SystemMail, 1 ArenaMail, 2 GrabMail, 3 UnionMail, 4
                // DuelMail. The same table appears in the standalone MailType pair and in Read's
                // field-13 branch, so all three must change together. For example, UnionMail is
                // written as header 104 and byte 3.
                switch (val13) {
                    case MailType.SystemMail:
                        ProtoWriter.WriteInt32(0, writer);
                        break;
                    case MailType.ArenaMail:
                        ProtoWriter.WriteInt32(1, writer);
                        break;
                    case MailType.GrabMail:
                        ProtoWriter.WriteInt32(2, writer);
                        break;
                    case MailType.UnionMail:
                        ProtoWriter.WriteInt32(3, writer);
                        break;
                    case MailType.DuelMail:
                        ProtoWriter.WriteInt32(4, writer);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, val13);
                        break;
                }
            }
            // Both conditions must hold: the Specified flag is set and the string is non-null.
            // With the flag true but QuestionId null nothing is written, so a reader of these
            // bytes sees QuestionIdSpecified as false.
            if (value.QuestionIdSpecified) {
                string val14 = value.QuestionId;
                if ((val14 != null)) {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    ProtoWriter.WriteString(val14, writer);
                }
            }
            if (value.UnionJoinPidSpecified) {
                string val15 = value.UnionJoinPid;
                if ((val15 != null)) {
                    ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                    ProtoWriter.WriteString(val15, writer);
                }
            }
            if (value.UnionJoinIdSpecified) {
                string val16 = value.UnionJoinId;
                if ((val16 != null)) {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    ProtoWriter.WriteString(val16, writer);
                }
            }
            // UnionCopyHeroes repeats the per-element Hero layout of fields 9 and 10 under field
            // 17, header (17 << 3) | 2 = 138, which needs two varint bytes because it exceeds 127.
            List<Hero> val17 = value.UnionCopyHeroes;
            if ((val17 != null)) {
                List<Hero>.Enumerator enumerator = val17.GetEnumerator();
                while (enumerator.MoveNext()) {
                    Hero current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Attachments are SkillLevel sub-items under field 18. Their header, (18 << 3) | 2 =
            // 146, also takes two bytes.
            List<SkillLevel> val18 = value.Attachments;
            if ((val18 != null)) {
                List<SkillLevel>.Enumerator enumerator = val18.GetEnumerator();
                while (enumerator.MoveNext()) {
                    SkillLevel current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(current, writer);
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.RecvAttachSpecified) {
                bool val19 = value.RecvAttach;
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val19, writer);
            }
            // dDebuf is a gated int32 under field 20, with header (20 << 3) | 0 = 160 taking two
            // bytes. WriteInt32 encodes a negative value as a ten-byte varint, as the protobuf
            // int32 encoding requires.
            if (value.dDebufSpecified) {
                int val20 = value.dDebuf;
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val20, writer);
            }
            if (value.UnionInviteIdSpecified) {
                string val21 = value.UnionInviteId;
                if ((val21 != null)) {
                    ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                    ProtoWriter.WriteString(val21, writer);
                }
            }
            // Replays the unknown fields that Read stored on this Mail after every known field.
            // Their bytes are kept, but they move to the end of the message regardless of where
            // they first appeared.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Decodes fields until ReadFieldHeader returns 0, which marks the end of the current
        /// sub-item or stream. If value is non-null, fields are merged into it and scalars are
        /// overwritten. Otherwise a Mail is created on the first field seen, or after the loop if
        /// there were none, so the result is never null.
        /// </summary>
        private static Mail Read(Mail value, ProtoReader reader) {
            int num;
            string str;
            int num2;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                if ((1 == num)) {
                    // The lazy creation repeats in every branch because any field may arrive
                    // first. NoteObject registers the new instance with the reader before any of
                    // its fields are filled.
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    // A null string from the reader leaves the existing MailID in place rather
                    // than clearing it; the same holds for fields 2, 3, 4, 14, 15, 16 and 21.
                    if ((str != null)) {
                        value.MailID = str;
                    }
                    continue;
                }
                if ((2 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.From = str;
                    }
                    continue;
                }
                if ((3 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.FromName = str;
                    }
                    continue;
                }
                if ((4 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.To = str;
                    }
                    continue;
                }
                if ((5 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    num2 = reader.ReadInt32();
                    // The last occurrence wins. If field 5 appears twice, as 10 and then 20, Date
                    // ends as 20.
                    value.Date = num2;
                    continue;
                }
                if ((6 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    // Passing the current Title into the LocalText overload of Read lets a
                    // repeated field 6 merge into the same LocalText rather than start a fresh
                    // one. StartSubItem and EndSubItem bound that nested read to the sub-item's
                    // declared length.
                    LocalText localText = value.Title;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // A null result keeps whatever Title was already set, so only a non-null
                    // decode replaces it.
                    LocalText localText2 = Read(localText, reader);
                    ProtoReader.EndSubItem(token, reader);
                    LocalText localText3 = localText2;
                    if ((localText3 != null)) {
                        value.Title = localText3;
                    }
                    continue;
                }
                if ((7 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    LocalText localText = value.Message;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    LocalText localText4 = Read(localText, reader);
                    ProtoReader.EndSubItem(token, reader);
                    LocalText localText5 = localText4;
                    if ((localText5 != null)) {
                        value.Message = localText5;
                    }
                    continue;
                }
                if ((8 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    num2 = reader.ReadInt32();
                    MailReadFlag mailReadFlag;
                    // Only 0 and 1 are mapped. Any other number reaches ThrowEnumException, and
                    // the default assignment after it gives the local a value on every path for
                    // the compiler.
                    switch (num2) {
                        case 0:
                            mailReadFlag = MailReadFlag.Unread;
                            break;
                        case 1:
                            mailReadFlag = MailReadFlag.Read;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MailReadFlag), num2);
                            mailReadFlag = default(MailReadFlag);
                            break;
                    }
                    value.Flag = mailReadFlag;
                    continue;
                }
                if ((9 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    // Elements are appended to the list the property returns, so heroes already
                    // present in a merged Mail stay and the decoded ones follow them.
                    List<Hero> item = value.GrabEnemies;
                    if ((item == null)) {
                        item = new List<Hero>();
                    }
                    // Remembering the field number lets the do-while consume a run of consecutive
                    // field-9 records in one pass. TryReadFieldHeader advances only when the next
                    // header is also 9; otherwise it leaves that header for the outer loop. For
                    // example, headers 9, 9, 10 read two heroes here and then return to dispatch
                    // field 10, and a later field 9 would re-enter this branch and append again.
                    num2 = reader.FieldNumber;
                    do {
                        List<Hero> item2 = item;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element starts from default(Hero), so every record becomes a new
                        // Hero rather than merging into the previous one.
                        Hero hero = Read(default(Hero), reader);
                        ProtoReader.EndSubItem(token, reader);
                        item2.Add(hero);
                    } while (reader.TryReadFieldHeader(num2));
                    continue;
                }
                if ((10 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    List<Hero> item = value.GuardHeroes;
                    if ((item == null)) {
                        item = new List<Hero>();
                    }
                    num2 = reader.FieldNumber;
                    do {
                        List<Hero> item3 = item;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // GuardHeroes follows the same run-reading pattern as field 9, keyed on
                        // field number 10.
                        Hero hero = Read(default(Hero), reader);
                        ProtoReader.EndSubItem(token, reader);
                        item3.Add(hero);
                    } while (reader.TryReadFieldHeader(num2));
                    continue;
                }
                if ((11 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    num2 = reader.ReadInt32();
                    EndCopyResult endCopyResult;
                    // The table matches Write's field-11 switch: 0 is ECOPY_RESULT_VICTORY, 1 is
                    // EndCopyResultLose, and anything else goes to the exception path.
                    switch (num2) {
                        case 0:
                            endCopyResult = EndCopyResult.ECOPY_RESULT_VICTORY;
                            break;
                        case 1:
                            endCopyResult = EndCopyResult.EndCopyResultLose;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(EndCopyResult), num2);
                            endCopyResult = default(EndCopyResult);
                            break;
                    }
                    value.Result = endCopyResult;
                    continue;
                }
                if ((12 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    bool flag = reader.ReadBoolean();
                    value.GrabFailed = flag;
                    // Setting GrabFailedSpecified when field 12 is read makes a later Write emit
                    // it again, even when the decoded value is false.
                    value.GrabFailedSpecified = true;
                    continue;
                }
                if ((13 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    num2 = reader.ReadInt32();
                    MailType mailType;
                    // The inverse of the MailType table used by Write for field 13. Reading 4
                    // yields DuelMail, and TypeSpecified is then set so the value survives a round
                    // trip.
                    switch (num2) {
                        case 0:
                            mailType = MailType.SystemMail;
                            break;
                        case 1:
                            mailType = MailType.ArenaMail;
                            break;
                        case 2:
                            mailType = MailType.GrabMail;
                            break;
                        case 3:
                            mailType = MailType.UnionMail;
                            break;
                        case 4:
                            mailType = MailType.DuelMail;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MailType), num2);
                            mailType = default(MailType);
                            break;
                    }
                    value.Type = mailType;
                    value.TypeSpecified = true;
                    continue;
                }
                if ((14 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.QuestionId = str;
                    }
                    // QuestionIdSpecified is set even when ReadString yields null, so presence of
                    // field 14 on the wire decides the flag, not the string's content.
                    value.QuestionIdSpecified = true;
                    continue;
                }
                if ((15 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.UnionJoinPid = str;
                    }
                    value.UnionJoinPidSpecified = true;
                    continue;
                }
                if ((16 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.UnionJoinId = str;
                    }
                    value.UnionJoinIdSpecified = true;
                    continue;
                }
                if ((17 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    List<Hero> item = value.UnionCopyHeroes;
                    if ((item == null)) {
                        item = new List<Hero>();
                    }
                    // UnionCopyHeroes uses the run-reading pattern with field number 17, appending
                    // each new Hero to the list the property returns.
                    num2 = reader.FieldNumber;
                    do {
                        List<Hero> item4 = item;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Hero hero = Read(default(Hero), reader);
                        ProtoReader.EndSubItem(token, reader);
                        item4.Add(hero);
                    } while (reader.TryReadFieldHeader(num2));
                    continue;
                }
                if ((18 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    List<SkillLevel> item = value.Attachments;
                    if ((item == null)) {
                        item = new List<SkillLevel>();
                    }
                    // The same run-reading pattern collects SkillLevel records for field 18, each
                    // started from default(SkillLevel).
                    num2 = reader.FieldNumber;
                    do {
                        List<SkillLevel> item5 = item;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SkillLevel skillLevel = Read(default(SkillLevel), reader);
                        ProtoReader.EndSubItem(token, reader);
                        item5.Add(skillLevel);
                    } while (reader.TryReadFieldHeader(num2));
                    continue;
                }
                if ((19 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    bool flag = reader.ReadBoolean();
                    // RecvAttach and RecvAttachSpecified are set together, matching Write's
                    // condition for field 19.
                    value.RecvAttach = flag;
                    value.RecvAttachSpecified = true;
                    continue;
                }
                if ((20 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    num2 = reader.ReadInt32();
                    value.dDebuf = num2;
                    // dDebuf takes the last occurrence of field 20 and marks dDebufSpecified, so
                    // Write re-emits it.
                    value.dDebufSpecified = true;
                    continue;
                }
                if ((21 == num)) {
                    if ((null == value)) {
                        Mail obj = new Mail();
                        ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    str = reader.ReadString();
                    if ((str != null)) {
                        value.UnionInviteId = str;
                    }
                    value.UnionInviteIdSpecified = true;
                    continue;
                }
                // Any field number without a branch, such as 22, is copied into the Mail's
                // extension data instead of being dropped; Write's AppendExtensionData later
                // re-emits it. The instance is created first because the data needs an owner.
                if ((null == value)) {
                    Mail obj = new Mail();
                    ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
                reader.AppendExtensionData(value);
            }
            // Covers a message with no fields at all, such as a zero-length sub-item. The caller
            // still receives an empty Mail rather than null.
            if ((null == value)) {
                Mail obj = new Mail();
                ProtoReader.NoteObject(obj, reader);
                value = obj;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a bare MailReadFlag as field 1 of a wrapper message, using the same 0/1 table as
        /// field 8 of Mail. Writing Read emits the bytes 8 and 1.
        /// </summary>
        private static void Write(MailReadFlag value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value) {
                case MailReadFlag.Unread:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MailReadFlag.Read:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        /// <summary>
        /// The value argument is not used; the result depends only on the int32 read. The default
        /// return after ThrowEnumException gives every path a value.
        /// </summary>
        private static MailReadFlag Read(MailReadFlag value, ProtoReader reader) {
            int num = reader.ReadInt32();
            switch (num) {
                case 0:
                    return MailReadFlag.Unread;
                case 1:
                    return MailReadFlag.Read;
                default:
                    reader.ThrowEnumException(typeof(MailReadFlag), num);
                    return default(MailReadFlag);
            }
        }
        
        /// <summary>
        /// The standalone form of the MailType table, written under field 1 with header 8. It must
        /// stay in step with the field-13 switches in Write(Mail) and Read(Mail).
        /// </summary>
        private static void Write(MailType value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value) {
                case MailType.SystemMail:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MailType.ArenaMail:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MailType.GrabMail:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case MailType.UnionMail:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case MailType.DuelMail:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        /// <summary>
        /// Reading 2 returns GrabMail. Numbers outside 0 to 4, including negatives, reach
        /// ThrowEnumException.
        /// </summary>
        private static MailType Read(MailType value, ProtoReader reader) {
            int num = reader.ReadInt32();
            switch (num) {
                case 0:
                    return MailType.SystemMail;
                case 1:
                    return MailType.ArenaMail;
                case 2:
                    return MailType.GrabMail;
                case 3:
                    return MailType.UnionMail;
                case 4:
                    return MailType.DuelMail;
                default:
                    reader.ThrowEnumException(typeof(MailType), num);
                    return default(MailType);
            }
        }
        
        /// <summary>
        /// MonsterBaseType maps Common, ChaseHero and ChaseCastle to 0, 1 and 2 under field 1.
        /// Writing ChaseCastle emits the bytes 8 and 2.
        /// </summary>
        private static void Write(MonsterBaseType value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value) {
                case MonsterBaseType.Common:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case MonsterBaseType.ChaseHero:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MonsterBaseType.ChaseCastle:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        /// <summary>
        /// Matched values return from inside the switch, so only unmatched numbers, for example 3
        /// or -1, fall through to the exception call after it.
        /// </summary>
        private static MonsterBaseType Read(MonsterBaseType value, ProtoReader reader) {
            int num = reader.ReadInt32();
            switch (num) {
                case 0:
                    return MonsterBaseType.Common;
                case 1:
                    return MonsterBaseType.ChaseHero;
                case 2:
                    return MonsterBaseType.ChaseCastle;
            }
            reader.ThrowEnumException(typeof(MonsterBaseType), num);
            return default(MonsterBaseType);
        }
        
        /// <summary>
        /// NPCType uses a dense table from 0 to 14, each member in its listed position. An enum
        /// member with no case here goes to ThrowEnumException instead of being written. Writing
        /// CampaignMerchant emits header 8 and the byte 14.
        /// </summary>
        private static void Write(NPCType value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value) {
                case NPCType.Merchant:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case NPCType.HireHero:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case NPCType.Smith:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case NPCType.ResetSkill:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case NPCType.GuardOfficer:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case NPCType.ExMerchant:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case NPCType.Treasure:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case NPCType.Gather:
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                case NPCType.EliteMerchant:
                    ProtoWriter.WriteInt32(8, writer);
                    break;
                case NPCType.ProfiteerMerchant:
                    ProtoWriter.WriteInt32(9, writer);
                    break;
                case NPCType.UnionMerchant:
                    ProtoWriter.WriteInt32(10, writer);
                    break;
                case NPCType.MedalExMerchant:
                    ProtoWriter.WriteInt32(11, writer);
                    break;
                case NPCType.MobExchange:
                    ProtoWriter.WriteInt32(12, writer);
                    break;
                case NPCType.DuelMerchant:
                    ProtoWriter.WriteInt32(13, writer);
                    break;
                case NPCType.CampaignMerchant:
                    ProtoWriter.WriteInt32(14, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        /// <summary>
        /// The inverse of the NPCType table. Reading 10 yields UnionMerchant, while 15 or any
        /// negative number falls through to the exception call.
        /// </summary>
        private static NPCType Read(NPCType value, ProtoReader reader) {
            int num = reader.ReadInt32();
            switch (num) {
                case 0:
                    return NPCType.Merchant;
                case 1:
                    return NPCType.HireHero;
                case 2:
                    return NPCType.Smith;
                case 3:
                    return NPCType.ResetSkill;
                case 4:
                    return NPCType.GuardOfficer;
                case 5:
                    return NPCType.ExMerchant;
                case 6:
                    return NPCType.Treasure;
                case 7:
                    return NPCType.Gather;
                case 8:
                    return NPCType.EliteMerchant;
                case 9:
                    return NPCType.ProfiteerMerchant;
                case 10:
                    return NPCType.UnionMerchant;
                case 11:
                    return NPCType.MedalExMerchant;
                case 12:
                    return NPCType.MobExchange;
                case 13:
                    return NPCType.DuelMerchant;
                case 14:
                    return NPCType.CampaignMerchant;
            }
            reader.ThrowEnumException(typeof(NPCType), num);
            return default(NPCType);
        }
        
        /// <summary>
        /// PlayerCamp maps NoSelected to 0, West to 1 and East to 2 under field 1. Writing East
        /// emits the bytes 8 and 2.
        /// </summary>
        private static void Write(PlayerCamp value, ProtoWriter writer) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value) {
                case PlayerCamp.NoSelected:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case PlayerCamp.West:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case PlayerCamp.East:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        /// <summary>
        /// Reading 1 returns West. A value such as 3, outside the three-entry table, skips the
        /// switch and reaches ThrowEnumException.
        /// </summary>
        private static PlayerCamp Read(PlayerCamp value, ProtoReader reader) {
            int num = reader.ReadInt32();
            switch (num) {
                case 0:
                    return PlayerCamp.NoSelected;
                case 1:
                    return PlayerCamp.West;
                case 2:
                    return PlayerCamp.East;
            }
            reader.ThrowEnumException(typeof(PlayerCamp), num);
            return default(PlayerCamp);
        }
    }
}
