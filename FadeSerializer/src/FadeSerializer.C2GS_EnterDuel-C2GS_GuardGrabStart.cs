/*
 * Hand-written protobuf-net read and write routines for a group of client-to-server messages, kept
 * as methods of a partial TypeModel and called by type through overloads. Each Write rejects
 * subclasses, then emits the message's fields in ascending field-number order. It skips null
 * strings and lists, and optional values whose Specified flag is false. It ends by re-emitting any
 * unknown fields kept from an earlier read. Each Read loops over field headers until the message
 * ends, creating the target on the first field it sees. It assigns scalars, maps enum wire numbers
 * back to enum members, collects repeated entries and stores unrecognised fields as extension
 * data. Nested ExItem entries go through the ExItem overloads, wrapped in sub-item start and end
 * calls.
 */
using System;
using System.Collections.Generic;
namespace proto
{
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel
    {


        /// <summary>
        /// Serialises a duel-entry message, which has a single repeated string field, Heroes, as
        /// field 1.
        /// </summary>
        private static void Write(C2GS_EnterDuel obj, global::ProtoBuf.ProtoWriter writer)
        {

            // Only the exact message type is accepted, because this routine writes only that
            // type's fields and a derived type's extra data would be lost silently; a subclass
            // instance therefore throws here, before anything is written.
            if(obj.GetType() != typeof(C2GS_EnterDuel)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_EnterDuel), obj.GetType());

                // A null list writes nothing, and so does an empty one. Each element gets its own
                // field-1 header, so the list is not packed. For Heroes ["a","b"] the output is
                // 0x0A 0x01 'a' 0x0A 0x01 'b', since the header byte is (1<<3)|2 = 10.
                if (obj.Heroes != null)
                {
                    foreach(var item in (List<global::System.String>)obj.Heroes)
                    {
                        global::System.String val = item as global::System.String;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }


            // Re-emits fields that an earlier Read could not recognise and stored on the object,
            // so unknown data from a newer peer survives a read-then-write round trip; it must
            // come after the known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Deserialises into obj when a caller passes an existing instance, which merges the input
        /// into it, or into a new instance when obj is null. Scalars are overwritten, and list
        /// entries are added after any already present.
        /// </summary>
        private static C2GS_EnterDuel Read(C2GS_EnterDuel obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 once the current message or sub-item has no more data,
            // which ends the loop; every other field number is routed by the switch.
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {

                        case 1:
                            {
                                // The instance is created lazily on the first field and registered
                                // with the reader through NoteObject, so the object exists before
                                // any of its members are assigned.
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterDuel(), reader);
                                var tmp1 = obj.Heroes ?? new List<string>();
                                // The field number is captured so the do-while below can keep
                                // consuming directly following entries with the same number. If
                                // the field shows up again later, after other fields, this case
                                // runs again and adds to the same list.
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    tmp1.Add(reader.ReadString());
                                } while (reader.TryReadFieldHeader(fieldNumber));

                                break;
                            }

                        // Unknown field numbers are not skipped and lost; they are copied into the
                        // object's extension data so the matching Write can replay them.
                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterDuel(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            // An empty input never enters the loop, so this still returns a fresh, registered
            // instance rather than null.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterDuel(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a game-entry message: three plain string fields (1 to 3) and two optional
        /// strings (4 and 5) gated by Specified flags.
        /// </summary>
        private static void Write(C2GS_EnterGame obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_EnterGame)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_EnterGame), obj.GetType());

                // Plain string fields are written whenever they are non-null, and an empty string
                // is still written as a zero-length value; only null omits the field.
                if (obj.Platform != null)
                {
                    global::System.String val = (global::System.String)obj.Platform;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
 
                if (obj.Uid != null)
                {
                    global::System.String val = (global::System.String)obj.Uid;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
 
                if (obj.Session != null)
                {
                    global::System.String val = (global::System.String)obj.Session;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
 
            // Field 4 needs both UsernameSpecified to be true and Username to be non-null. A flag
            // set over a null value still writes nothing.
            if (obj.UsernameSpecified)
                    if (obj.Username != null)
                    {
                        global::System.String val = (global::System.String)obj.Username;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
 
            // Same double gate as Username: PidSpecified must be true and Pid non-null before
            // field 5 is emitted.
            if (obj.PidSpecified)
                    if (obj.Pid != null)
                    {
                        global::System.String val = (global::System.String)obj.Pid;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }


            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a game-entry message field by field. Any field may be absent, in which case the
        /// member keeps whatever the passed-in or newly built object already held.
        /// </summary>
        private static C2GS_EnterGame Read(C2GS_EnterGame obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {

                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                // The null check keeps an existing value when the reader yields no
                                // string, so a merge into a populated object does not clear
                                // Platform.
                                if(tmp != null) obj.Platform = tmp;

                                break;
                            }
 
                        case 2:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.Uid = tmp;

                                break;
                            }
 
                        case 3:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.Session = tmp;

                                break;
                            }
 
                        case 4:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.Username = tmp;

                                // The flag is raised once field 4 has been read, even when tmp was
                                // null and Username was left unchanged, so a later Write will try
                                // to emit it again.
                                obj.UsernameSpecified = true;
                                break;
                            }
 
                        case 5:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.Pid = tmp;

                                // Marks Pid as present so that writing the object back out
                                // includes field 5, matching what was received.
                                obj.PidSpecified = true;
                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_EnterGame(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises an equipment change: a required bool, two optional-by-null string ids, and
        /// two flag-gated values.
        /// </summary>
        private static void Write(C2GS_Equipment obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_Equipment)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_Equipment), obj.GetType());

            // EquipOrUnload has no presence check, so field 1 is emitted on every call, even when
            // false. It is written as varint 0 or 1.
            global::System.Boolean val1 = (global::System.Boolean)obj.EquipOrUnload;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val1, writer);
 
                if (obj.ItemId != null)
                {
                    global::System.String val = (global::System.String)obj.ItemId;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
 
                if (obj.HeroId != null)
                {
                    global::System.String val = (global::System.String)obj.HeroId;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
 
            // Num is written only when NumSpecified is true. A Num of 0 with the flag set is still
            // emitted, which is how an explicit zero is told apart from "not sent".
            if (obj.NumSpecified)
            {
                global::System.Int32 val2 = (global::System.Int32)obj.Num;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            }
 
            // RemoveAllEqu follows the same pattern: the flag, not the value, decides whether
            // field 5 appears, so an explicit false is sent when the flag is set.
            if (obj.RemoveAllEquSpecified)
            {
                global::System.Boolean val2 = (global::System.Boolean)obj.RemoveAllEqu;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val2, writer);
            }


            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an equipment change. The flag-gated fields 4 and 5 set their Specified flag
        /// alongside the value, so presence is kept for any later re-serialisation.
        /// </summary>
        private static C2GS_Equipment Read(C2GS_Equipment obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {
	
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
                                var val = reader.ReadBoolean();
                                // Plain bools have no flag; if field 1 is missing, EquipOrUnload
                                // just keeps its prior or default value.
                                obj.EquipOrUnload = val;
                                break;
                            }
 
                        case 2:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.ItemId = tmp;

                                break;
                            }
 
                        case 3:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.HeroId = tmp;

                                break;
                            }
 
                        case 4:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
                                var val = reader.ReadInt32();
                                obj.Num = val;
                                obj.NumSpecified = true;
                                break;
                            }
 
                        case 5:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
                                var val = reader.ReadBoolean();
                                obj.RemoveAllEqu = val;
                                obj.RemoveAllEquSpecified = true;
                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_Equipment(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a medal exchange request: two int ids that are always written, then a
        /// repeated string list of exchange ids as field 3.
        /// </summary>
        private static void Write(C2GS_ExchangeMedal obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_ExchangeMedal)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_ExchangeMedal), obj.GetType());

            // NPCId and MainMedalLogicId are emitted even when zero. As plain int32 varints,
            // negative values take ten bytes each on the wire.
            global::System.Int32 val1 = (global::System.Int32)obj.NPCId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);

            global::System.Int32 val2 = (global::System.Int32)obj.MainMedalLogicId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);

                // Each exchange id becomes its own field-3 entry with header byte (3<<3)|2 = 26; a
                // null list adds no bytes.
                if (obj.ExchangeId != null)
                {
                    foreach(var item in (List<global::System.String>)obj.ExchangeId)
                    {
                        global::System.String val = item as global::System.String;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }


            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a medal exchange request; fields may arrive in any order and each case handles one
        /// field number.
        /// </summary>
        private static C2GS_ExchangeMedal Read(C2GS_ExchangeMedal obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {		
	
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExchangeMedal(), reader);
                                var val = reader.ReadInt32();
                                obj.NPCId = val;
                                break;
                            }
 
                        case 2:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExchangeMedal(), reader);
                                var val = reader.ReadInt32();
                                obj.MainMedalLogicId = val;
                                break;
                            }
 
                        case 3:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExchangeMedal(), reader);
                                // Consecutive field-3 strings are read in one pass by the
                                // do-while; TryReadFieldHeader stops, without consuming, at the
                                // first header with another number.
                                var tmp3 = obj.ExchangeId ?? new List<string>();
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    tmp3.Add(reader.ReadString());
                                } while (reader.TryReadFieldHeader(fieldNumber));

                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExchangeMedal(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExchangeMedal(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a list of ExItem sub-messages, each written as a nested, length-delimited
        /// field 1 entry.
        /// </summary>
        private static void Write(C2GS_ExItems obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_ExItems)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_ExItems), obj.GetType());

                if (obj.Items != null)
                {
                    // A null Items list writes nothing. Otherwise every element becomes its own
                    // field-1 entry, in list order.
                    foreach(var item in (List<ExItem>)obj.Items)
                    {
                        ExItem val = item as ExItem;
                        // Nested messages use the String wire type because, like strings, they are
                        // written as a length followed by the payload bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem opens the nested region and EndSubItem closes it using the
                        // returned token. The two calls must pair up around the nested Write for
                        // the length prefix to match the bytes written.
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                        Write((ExItem)val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a list of ExItem sub-messages, building each element through the ExItem Read
        /// overload.
        /// </summary>
        private static C2GS_ExItems Read(C2GS_ExItems obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExItems(), reader);
                                var tmp1 = obj.Items ?? new List<ExItem>();
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    // StartSubItem limits the reader to the current element's
                                    // length, so the nested Read stops at that element's end
                                    // instead of running into the next one.
                                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                    // Passing null makes the nested Read build a new ExItem for
                                    // each element rather than merging into an existing one.
                                    ExItem item = Read((ExItem)null, reader);
                                    // EndSubItem restores the outer reader position before the
                                    // next field-1 header is tried.
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    tmp1.Add(item);
                                } while (reader.TryReadFieldHeader(fieldNumber));

                                break;
                            }
 
                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExItems(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_ExItems(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a finish-task request holding one enum field, Type, as field 1.
        /// </summary>
        private static void Write(C2GS_FinishTask obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_FinishTask)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_FinishTask), obj.GetType());

            // The enum is mapped explicitly to wire numbers rather than cast, so these numbers
            // stay fixed even if the enum's underlying values change. For example,
            // TaskType.GrabTask is written as 2.
            TaskType type = obj.Type;
            // The header is written before the switch, so a value that fails the mapping throws
            // after the header has already gone to the writer.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (type)
            {
                case TaskType.CopyTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case TaskType.ShortCopyTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case TaskType.GrabTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case TaskType.ExItemTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case TaskType.ReinforceTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case TaskType.ArenaTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                default:
                    // Any TaskType value outside the six listed members throws instead of being
                    // written with an undefined number.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a finish-task request, turning the field-1 wire number back into a TaskType member
        /// through the reverse mapping.
        /// </summary>
        private static C2GS_FinishTask Read(C2GS_FinishTask obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {
	
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_FinishTask(), reader);
                                // The wire value is read as int32 and checked against the known
                                // numbers 0 to 5; for example, 3 becomes ExItemTask.
                                int value = reader.ReadInt32();
                                TaskType tmp; switch (value)
                                {
                                    case 0:
                                        tmp = TaskType.CopyTask;
                                        break;
                                    case 1:
                                        tmp = TaskType.ShortCopyTask;
                                        break;
                                    case 2:
                                        tmp = TaskType.GrabTask;
                                        break;
                                    case 3:
                                        tmp = TaskType.ExItemTask;
                                        break;
                                    case 4:
                                        tmp = TaskType.ReinforceTask;
                                        break;
                                    case 5:
                                        tmp = TaskType.ArenaTask;
                                        break;
                                    default:
                                        // Unknown wire numbers throw. The following assignment
                                        // only satisfies the compiler's definite-assignment rule,
                                        // since it cannot see that the call never returns
                                        // normally.
                                        reader.ThrowEnumException(typeof(TaskType), value);
                                        tmp = default(TaskType);
                                        break;
                                }
                                obj.Type = (TaskType)tmp;
                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_FinishTask(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_FinishTask(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a chat-history request that has no fields of its own, so the output consists
        /// only of any stored extension data.
        /// </summary>
        private static void Write(C2GS_GetHistoryChat obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_GetHistoryChat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_GetHistoryChat), obj.GetType());

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Every field in the input is unknown to this message, so each one falls to the default
        /// case and is kept as extension data.
        /// </summary>
        private static C2GS_GetHistoryChat Read(C2GS_GetHistoryChat obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GetHistoryChat(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GetHistoryChat(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a guard-collect request holding just CopyId as field 1, written on every call
        /// including when it is zero.
        /// </summary>
        private static void Write(C2GS_GuardCollect obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_GuardCollect)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_GuardCollect), obj.GetType());

            global::System.Int32 val1 = (global::System.Int32)obj.CopyId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);

            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a guard-collect request. If field 1 is absent, CopyId keeps its existing or
        /// default value.
        /// </summary>
        private static C2GS_GuardCollect Read(C2GS_GuardCollect obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {
	
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardCollect(), reader);
                                var val = reader.ReadInt32();
                                obj.CopyId = val;
                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardCollect(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardCollect(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises a guard-grab request: CopyId is always written as field 1, then each
        /// ExceptPid string as a separate field-2 entry.
        /// </summary>
        private static void Write(C2GS_GuardGrab obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_GuardGrab)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_GuardGrab), obj.GetType());

            global::System.Int32 val1 = (global::System.Int32)obj.CopyId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);

                if (obj.ExceptPid != null)
                {
                    foreach(var item in (List<global::System.String>)obj.ExceptPid)
                    {
                        global::System.String val = item as global::System.String;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }


            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a guard-grab request. Repeated field-2 strings are gathered with the same
        /// consecutive-entry loop used by the other list fields.
        /// </summary>
        private static C2GS_GuardGrab Read(C2GS_GuardGrab obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {
	
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrab(), reader);
                                var val = reader.ReadInt32();
                                obj.CopyId = val;
                                break;
                            }
 
                        case 2:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrab(), reader);
                                var tmp2 = obj.ExceptPid ?? new List<string>();
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    tmp2.Add(reader.ReadString());
                                } while (reader.TryReadFieldHeader(fieldNumber));

                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrab(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrab(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises the end of a guard grab: an optional-by-null player id (1), CopyId (2), an
        /// enum Result (3) and a repeated hero id list (4).
        /// </summary>
        private static void Write(C2GS_GuardGrabEnd obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_GuardGrabEnd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_GuardGrabEnd), obj.GetType());

                if (obj.GrabPlayerId != null)
                {
                    global::System.String val = (global::System.String)obj.GrabPlayerId;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }

            // CopyId is written unconditionally, so field 2 is present even when GrabPlayerId was
            // omitted.
            global::System.Int32 val2 = (global::System.Int32)obj.CopyId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);

            // Result uses an explicit two-way mapping: ECOPY_RESULT_VICTORY is written as 0 and
            // EndCopyResultLose as 1. Any other value throws.
            EndCopyResult result = obj.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            switch (result)
            {
                case EndCopyResult.ECOPY_RESULT_VICTORY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case EndCopyResult.EndCopyResultLose:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, result);
                    break;
            }

                if (obj.FightHeroId != null)
                {
                    foreach(var item in (List<global::System.String>)obj.FightHeroId)
                    {
                        global::System.String val = item as global::System.String;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }


            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the end of a guard grab. Wire value 0 maps to victory and 1 to lose; other values
        /// throw.
        /// </summary>
        private static C2GS_GuardGrabEnd Read(C2GS_GuardGrabEnd obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
                    {
	
                        case 1:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrabEnd(), reader);
                                global::System.String tmp;
                                tmp = reader.ReadString();
                                if(tmp != null) obj.GrabPlayerId = tmp;

                                break;
                            }
 
                        case 2:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrabEnd(), reader);
                                var val = reader.ReadInt32();
                                obj.CopyId = val;
                                break;
                            }
 
                        case 3:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrabEnd(), reader);
                                int value = reader.ReadInt32();
                                EndCopyResult tmp; switch (value)
                                {
                                    case 0:
                                        tmp = EndCopyResult.ECOPY_RESULT_VICTORY;
                                        break;
                                    case 1:
                                        tmp = EndCopyResult.EndCopyResultLose;
                                        break;
                                    default:
                                        reader.ThrowEnumException(typeof(EndCopyResult), value);
                                        // Reached only after the throw above; the default is
                                        // assigned because the compiler requires tmp to be
                                        // assigned on every path.
                                        tmp = default(EndCopyResult);
                                        break;
                                }
                                obj.Result = (EndCopyResult)tmp;
                                break;
                            }
 
                        case 4:
                            {
                                if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrabEnd(), reader);
                                // Hero ids from consecutive field-4 entries are added in wire
                                // order, so their order matches the sender's list.
                                var tmp4 = obj.FightHeroId ?? new List<string>();
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    tmp4.Add(reader.ReadString());
                                } while (reader.TryReadFieldHeader(fieldNumber));

                                break;
                            }

                        default:
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrabEnd(), reader);
                            reader.AppendExtensionData(obj);
                            break;
                    }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new C2GS_GuardGrabEnd(), reader);
            return obj;
        }

        /// <summary>
        /// Serialises the start of a guard grab: an optional-by-null player id (1), two repeated
        /// lists (2 and 3) and a flag-gated CopyId (4).
        /// </summary>
        private static void Write(C2GS_GuardGrabStart obj, global::ProtoBuf.ProtoWriter writer)
        {

            if(obj.GetType() != typeof(C2GS_GuardGrabStart)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_GuardGrabStart), obj.GetType());

                if (obj.GrabPlayerId != null)
                {
                    global::System.String val = (global::System.String)obj.GrabPlayerId;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
 
                // Each grabbed hero id is written as its own field-2 string entry, keeping list
                // order.
                if (obj.GrabHeroes != null)
                {
                    foreach(var item in (List<global::System.String>)obj.GrabHeroes)
                    {
                        global::System.String val = item as global::System.String;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                    }
                }
 
                // Int lists are also written unpacked: every value gets its own field-3 varint
                // header. For GrabTime [5, 7] the output is 0x18 0x05 0x18 0x07, since the header
                // byte is (3<<3)|0 = 24.
                if (obj.GrabTime != null)
                {
                    foreach(var item in (List<global::System.Int32>)obj.GrabTime)
                    {
                        global::System.Int32 val = (global::System.Int32)item;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                    }
                }
 
                // Unlike the other messages, CopyId here is optional. It is written only when
                // CopyIdSpecified is true, so a zero id can still be sent explicitly.
                if (obj.CopyIdSpecified)
                {
                    global::System.Int32 val2 = (global::System.Int32)obj.CopyId;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
                }

            // Replays unknown fields kept on the object, after the four known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
