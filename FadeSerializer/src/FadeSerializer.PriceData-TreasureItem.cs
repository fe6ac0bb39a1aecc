/*
 * Serializes and deserializes a set of protobuf-net message and enum types as static Write and
 * Read overloads of a partial TypeModel class. Each message writer emits its fields in ascending
 * field-number order through static ProtoWriter calls. Each message reader walks field headers
 * from a ProtoReader and fills an instance it creates on demand. Nested messages in Task and
 * TiLiData are handled by calling the matching overload between StartSubItem and EndSubItem, so
 * the overloads pick each other by static parameter type. Enum values are checked against a fixed
 * set of members on both sides, and unknown message fields are kept through extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace proto
{
    public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes Honor as field 1 and Gold as field 2, each as a plain varint with no check for
        /// zero, so both fields are always on the wire. For field 1 with wire type Variant, the
        /// header value is (1 &lt;&lt; 3) | 0 = 8.
        /// </summary>
        private static void Write(global::proto.PriceData value, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted, because a subclass could carry members this method
            // does not write, and ThrowUnexpectedSubtype is called instead. A null value fails
            // here on GetType, before anything is written.
            if (value.GetType() != typeof(global::proto.PriceData))
            {
                ThrowUnexpectedSubtype(typeof(global::proto.PriceData), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // WriteInt32 uses plain varint encoding, so values 0 to 127 take one byte, while a
            // negative Honor such as -1 takes ten.
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Honor, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Gold, writer);
            // Fields that Read did not recognise were stored as extension data, and they are
            // written back after the known fields, so a round trip keeps them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads until ReadFieldHeader returns zero or less, which marks the end of the message or
        /// current sub-item. Fields may arrive in any order, and a repeated field number overwrites
        /// the earlier value.
        /// </summary>
        private static global::proto.PriceData Read(global::proto.PriceData value, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The instance is created lazily on the first field, so a caller-supplied value is
                // filled in rather than replaced. NoteObject registers the new instance with the
                // reader right after it is created.
                if ((object)value == null)
                {
                    value = new global::proto.PriceData();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                if (field == 1)
                {
                    value.Honor = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    value.Gold = reader.ReadInt32();
                }
                else
                {
                    // Any other field number is handed to AppendExtensionData, which consumes that
                    // field so the loop can move on to the next header.
                    reader.AppendExtensionData(value);
                }
            }
            // An empty message yields no headers, so a null input would otherwise come back null.
            // This block ensures a non-null result: zero bytes give a PriceData with default
            // members.
            if ((object)value == null)
            {
                value = new global::proto.PriceData();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes the enum as field 1, and the header goes out before the value is checked. Only
        /// the six listed members are written, each as its int value. Any other value, such as an
        /// integer cast to RankType, reaches ThrowEnumException.
        /// </summary>
        private static void Write(global::proto.RankType value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value); break;
                case global::proto.RankType.Combat:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.RankType.Combat, writer);
                    break;
                case global::proto.RankType.Grab:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.RankType.Grab, writer);
                    break;
                case global::proto.RankType.Guard:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.RankType.Guard, writer);
                    break;
                case global::proto.RankType.Arena:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.RankType.Arena, writer);
                    break;
                case global::proto.RankType.Elite:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.RankType.Elite, writer);
                    break;
                case global::proto.RankType.Union:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.RankType.Union, writer);
                    break;
            }
        }
        /// <summary>
        /// Reads the number directly with ReadInt32, with no field header, and ignores the value
        /// parameter. The result starts as default, and a number matching none of the six members
        /// goes to ThrowEnumException rather than being cast through.
        /// </summary>
        private static global::proto.RankType Read(global::proto.RankType value, global::ProtoBuf.ProtoReader reader)
        {
            global::proto.RankType result = default;
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                default: reader.ThrowEnumException(typeof(global::proto.RankType), wireValue); break;
                case (int)global::proto.RankType.Combat: result = global::proto.RankType.Combat; break;
                case (int)global::proto.RankType.Grab: result = global::proto.RankType.Grab; break;
                case (int)global::proto.RankType.Guard: result = global::proto.RankType.Guard; break;
                case (int)global::proto.RankType.Arena: result = global::proto.RankType.Arena; break;
                case (int)global::proto.RankType.Elite: result = global::proto.RankType.Elite; break;
                case (int)global::proto.RankType.Union: result = global::proto.RankType.Union; break;
            }
            return result;
        }
        /// <summary>
        /// Follows the same scheme as the RankType writer, but with two accepted members, Terrain
        /// and Entity.
        /// </summary>
        private static void Write(global::proto.SkillHitTypeEnum value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value); break;
                case global::proto.SkillHitTypeEnum.Terrain:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillHitTypeEnum.Terrain, writer);
                    break;
                case global::proto.SkillHitTypeEnum.Entity:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillHitTypeEnum.Entity, writer);
                    break;
            }
        }
        /// <summary>
        /// Accepts only the wire numbers of Terrain and Entity; any other number goes to
        /// ThrowEnumException.
        /// </summary>
        private static global::proto.SkillHitTypeEnum Read(global::proto.SkillHitTypeEnum value, global::ProtoBuf.ProtoReader reader)
        {
            global::proto.SkillHitTypeEnum result = default;
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                default: reader.ThrowEnumException(typeof(global::proto.SkillHitTypeEnum), wireValue); break;
                case (int)global::proto.SkillHitTypeEnum.Terrain: result = global::proto.SkillHitTypeEnum.Terrain; break;
                case (int)global::proto.SkillHitTypeEnum.Entity: result = global::proto.SkillHitTypeEnum.Entity; break;
            }
            return result;
        }
        /// <summary>
        /// Writes SkillID as field 1 and Level as field 2, both always present, followed by any
        /// extension data.
        /// </summary>
        private static void Write(global::proto.SkillLevel value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::proto.SkillLevel))
            {
                ThrowUnexpectedSubtype(typeof(global::proto.SkillLevel), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.SkillID, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Level, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Uses the same lazy-create loop as the PriceData reader: field 1 fills SkillID, field 2
        /// fills Level, and other fields become extension data. Read(Task) passes null here, so
        /// each Reward entry gets a fresh instance, and an empty sub-item still yields one.
        /// </summary>
        private static global::proto.SkillLevel Read(global::proto.SkillLevel value, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    value = new global::proto.SkillLevel();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                if (field == 1)
                {
                    value.SkillID = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    value.Level = reader.ReadInt32();
                }
                else
                {
                    reader.AppendExtensionData(value);
                }
            }
            if ((object)value == null)
            {
                value = new global::proto.SkillLevel();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes the field 1 header, then one of nine accepted members as its int value. Values
        /// outside that set go to ThrowEnumException.
        /// </summary>
        private static void Write(global::proto.SkillTypeEnum value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value); break;
                case global::proto.SkillTypeEnum.Active:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.Active, writer);
                    break;
                case global::proto.SkillTypeEnum.Passive:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.Passive, writer);
                    break;
                case global::proto.SkillTypeEnum.Continuous:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.Continuous, writer);
                    break;
                case global::proto.SkillTypeEnum.Attacking:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.Attacking, writer);
                    break;
                case global::proto.SkillTypeEnum.BeAttacking:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.BeAttacking, writer);
                    break;
                case global::proto.SkillTypeEnum.ActiveSkilling:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.ActiveSkilling, writer);
                    break;
                case global::proto.SkillTypeEnum.LowHP:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.LowHP, writer);
                    break;
                case global::proto.SkillTypeEnum.AwakeSkill:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.AwakeSkill, writer);
                    break;
                case global::proto.SkillTypeEnum.CritAttacking:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.SkillTypeEnum.CritAttacking, writer);
                    break;
            }
        }
        /// <summary>
        /// Maps a raw int to one of the nine SkillTypeEnum members, and this switch is the only
        /// gate. A member added to the enum without a case here has its number rejected on read.
        /// </summary>
        private static global::proto.SkillTypeEnum Read(global::proto.SkillTypeEnum value, global::ProtoBuf.ProtoReader reader)
        {
            global::proto.SkillTypeEnum result = default;
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                default: reader.ThrowEnumException(typeof(global::proto.SkillTypeEnum), wireValue); break;
                case (int)global::proto.SkillTypeEnum.Active: result = global::proto.SkillTypeEnum.Active; break;
                case (int)global::proto.SkillTypeEnum.Passive: result = global::proto.SkillTypeEnum.Passive; break;
                case (int)global::proto.SkillTypeEnum.Continuous: result = global::proto.SkillTypeEnum.Continuous; break;
                case (int)global::proto.SkillTypeEnum.Attacking: result = global::proto.SkillTypeEnum.Attacking; break;
                case (int)global::proto.SkillTypeEnum.BeAttacking: result = global::proto.SkillTypeEnum.BeAttacking; break;
                case (int)global::proto.SkillTypeEnum.ActiveSkilling: result = global::proto.SkillTypeEnum.ActiveSkilling; break;
                case (int)global::proto.SkillTypeEnum.LowHP: result = global::proto.SkillTypeEnum.LowHP; break;
                case (int)global::proto.SkillTypeEnum.AwakeSkill: result = global::proto.SkillTypeEnum.AwakeSkill; break;
                case (int)global::proto.SkillTypeEnum.CritAttacking: result = global::proto.SkillTypeEnum.CritAttacking; break;
            }
            return result;
        }
        /// <summary>
        /// Emits Pre, Repeat and Type as fields 1 to 3, then each Reward entry as field 4, then
        /// extension data. The reader accepts these fields in any order.
        /// </summary>
        private static void Write(global::proto.Task value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::proto.Task))
            {
                ThrowUnexpectedSubtype(typeof(global::proto.Task), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Pre, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Repeat, writer);
            // The header for field 3 is written here, and the switch below writes only the value.
            // The TaskType Write overload cannot be reused, because it writes its own field 1
            // header.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            switch (value.Type)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value.Type); break;
                case global::proto.TaskType.CopyTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.CopyTask, writer);
                    break;
                case global::proto.TaskType.ShortCopyTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ShortCopyTask, writer);
                    break;
                case global::proto.TaskType.GrabTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.GrabTask, writer);
                    break;
                case global::proto.TaskType.ExItemTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ExItemTask, writer);
                    break;
                case global::proto.TaskType.ReinforceTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ReinforceTask, writer);
                    break;
                case global::proto.TaskType.ArenaTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ArenaTask, writer);
                    break;
            }
            // A null Reward writes nothing for field 4, and so does an empty list, so a reader
            // sees the two cases the same way.
            if (value.Reward != null)
            {
                foreach (var item in value.Reward)
                {
                    // Each entry gets its own field 4 header with the length-delimited wire type,
                    // whose header value is (4 << 3) | 2 = 34. StartSubItem and EndSubItem bracket
                    // the nested Write so the entry is length-prefixed, and the token from
                    // StartSubItem must be passed to the matching EndSubItem.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Uses the same lazy-create loop as the other message readers. It adds an enum check for
        /// field 3 and a repeated-entry loop for field 4.
        /// </summary>
        private static global::proto.Task Read(global::proto.Task value, global::ProtoBuf.ProtoReader reader)
        {
            // taskType is declared outside the loop; it is set only by a recognised field 3 number
            // and then copied to value.Type.
            global::proto.TaskType taskType = default;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    value = new global::proto.Task();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                if (field == 1)
                {
                    value.Pre = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    value.Repeat = reader.ReadInt32();
                }
                else if (field == 3)
                {
                    // Unlike the standalone TaskType reader, this reads the number as the payload
                    // of field 3, whose header the outer loop has already consumed.
                    int wireValue = reader.ReadInt32();
                    switch (wireValue)
                    {
                        default: reader.ThrowEnumException(typeof(global::proto.TaskType), wireValue); break;
                        case (int)global::proto.TaskType.CopyTask: taskType = global::proto.TaskType.CopyTask; break;
                        case (int)global::proto.TaskType.ShortCopyTask: taskType = global::proto.TaskType.ShortCopyTask; break;
                        case (int)global::proto.TaskType.GrabTask: taskType = global::proto.TaskType.GrabTask; break;
                        case (int)global::proto.TaskType.ExItemTask: taskType = global::proto.TaskType.ExItemTask; break;
                        case (int)global::proto.TaskType.ReinforceTask: taskType = global::proto.TaskType.ReinforceTask; break;
                        case (int)global::proto.TaskType.ArenaTask: taskType = global::proto.TaskType.ArenaTask; break;
                    }
                    value.Type = taskType;
                }
                else if (field == 4)
                {
                    // A new list is created when Reward is null, and each decoded entry is added
                    // to typedInstance_Reward.
                    var typedInstance_Reward = value.Reward;
                    if (typedInstance_Reward == null)
                    {
                        typedInstance_Reward = new global::System.Collections.Generic.List<global::proto.SkillLevel>();
                    }
                    // Reads consecutive field 4 entries in one pass. The do loop handles the entry
                    // whose header the outer loop read, then TryReadFieldHeader takes the next
                    // header only if it has the same number. For headers 4, 4, 1, it reads two
                    // entries and leaves field 1 to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem limits the reader to this entry's bytes, so the nested Read
                        // stops at its end, and EndSubItem restores the outer limit. The null
                        // argument makes Read(SkillLevel) build a new object for each entry.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var item = Read((global::proto.SkillLevel)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        typedInstance_Reward.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    reader.AppendExtensionData(value);
                }
            }
            if ((object)value == null)
            {
                value = new global::proto.Task();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes a TaskType as field 1 of its own, accepting the same six members as the inline
        /// switch in the Task writer.
        /// </summary>
        private static void Write(global::proto.TaskType value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)value); break;
                case global::proto.TaskType.CopyTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.CopyTask, writer);
                    break;
                case global::proto.TaskType.ShortCopyTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ShortCopyTask, writer);
                    break;
                case global::proto.TaskType.GrabTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.GrabTask, writer);
                    break;
                case global::proto.TaskType.ExItemTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ExItemTask, writer);
                    break;
                case global::proto.TaskType.ReinforceTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ReinforceTask, writer);
                    break;
                case global::proto.TaskType.ArenaTask:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::proto.TaskType.ArenaTask, writer);
                    break;
            }
        }
        /// <summary>
        /// Reads a standalone TaskType with the same six accepted numbers as the field 3 branch of
        /// Read(Task). The two switches are separate, so both must change together when TaskType
        /// members change.
        /// </summary>
        private static global::proto.TaskType Read(global::proto.TaskType value, global::ProtoBuf.ProtoReader reader)
        {
            global::proto.TaskType result = default;
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                default: reader.ThrowEnumException(typeof(global::proto.TaskType), wireValue); break;
                case (int)global::proto.TaskType.CopyTask: result = global::proto.TaskType.CopyTask; break;
                case (int)global::proto.TaskType.ShortCopyTask: result = global::proto.TaskType.ShortCopyTask; break;
                case (int)global::proto.TaskType.GrabTask: result = global::proto.TaskType.GrabTask; break;
                case (int)global::proto.TaskType.ExItemTask: result = global::proto.TaskType.ExItemTask; break;
                case (int)global::proto.TaskType.ReinforceTask: result = global::proto.TaskType.ReinforceTask; break;
                case (int)global::proto.TaskType.ArenaTask: result = global::proto.TaskType.ArenaTask; break;
            }
            return result;
        }
        /// <summary>
        /// Writes fields 1 to 12 in order, with different rules by kind. Plain ints are always
        /// written, and lists only when non-null. MaxFreeChest is written only when non-null, and
        /// fields 9 to 11 only when their Specified flag is set.
        /// </summary>
        private static void Write(global::proto.TiLiData value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::proto.TiLiData))
            {
                ThrowUnexpectedSubtype(typeof(global::proto.TiLiData), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Init, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Max, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.RegenTime, writer);
            // Each Price entry is written as its own length-delimited field 4 sub-item, with a
            // StartSubItem token closed by the matching EndSubItem.
            if (value.Price != null)
            {
                foreach (var item in value.Price)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.MaxGrab, writer);
            // CopyLimit is written unpacked, with one field 6 varint header per element, so a list
            // of three values carries three headers. The reader also accepts the packed form.
            if (value.CopyLimit != null)
            {
                foreach (var item in value.CopyLimit)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // MaxFreeChest is copied to a local once, so the null check and the write use the same
            // reference. When it is null, field 7 is left out entirely.
            var maxFreeChest = value.MaxFreeChest;
            if ((object)maxFreeChest != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(maxFreeChest, writer);
                Write(maxFreeChest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // RefreshNum is field 8 and, like the other plain ints here, is written even when
            // zero.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.RefreshNum, writer);
            // Fields 9, 10 and 11 are optional and each is written only when its Specified flag is
            // true. A value of 0 with the flag false stays off the wire, while 0 with the flag
            // true is sent.
            if (value.UnionHeroHelpSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value.UnionHeroHelp, writer);
            }
            if (value.MaxRaidsSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value.MaxRaids, writer);
            }
            if (value.maxFreeDuelResetCDSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value.maxFreeDuelResetCD, writer);
            }
            // ExHonorFeat is written unpacked as field 12, with one header per element, the same
            // way as CopyLimit.
            if (value.ExHonorFeat != null)
            {
                foreach (var item in value.ExHonorFeat)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Fills TiLiData from fields 1 to 12 with the same lazy-create loop as the other readers.
        /// Repeated fields accept several encodings, and the optional fields 9 to 11 also set their
        /// Specified flags.
        /// </summary>
        private static global::proto.TiLiData Read(global::proto.TiLiData value, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    value = new global::proto.TiLiData();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                if (field == 1)
                {
                    value.Init = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    value.Max = reader.ReadInt32();
                }
                else if (field == 3)
                {
                    value.RegenTime = reader.ReadInt32();
                }
                else if (field == 4)
                {
                    var typedInstance_Price = value.Price;
                    if (typedInstance_Price == null)
                    {
                        typedInstance_Price = new global::System.Collections.Generic.List<global::proto.TiLiDataPrice>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var item = Read((global::proto.TiLiDataPrice)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        typedInstance_Price.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else if (field == 5)
                {
                    value.MaxGrab = reader.ReadInt32();
                }
                else if (field == 6)
                {
                    var typedInstance_CopyLimit = value.CopyLimit;
                    if (typedInstance_CopyLimit == null)
                    {
                        typedInstance_CopyLimit = new global::System.Collections.Generic.List<int>();
                    }
                    // Both encodings of CopyLimit are accepted. The String wire type means a
                    // packed block: StartSubItem bounds the reader to it and HasSubValue keeps
                    // reading varints until it is used up, so a block holding 3 and 5 adds both.
                    // Otherwise each element has its own field 6 header, and the do loop reads
                    // elements while TryReadFieldHeader finds another field 6.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            typedInstance_CopyLimit.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do typedInstance_CopyLimit.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else if (field == 7)
                {
                    // The nested Read is given the current MaxFreeChest as its starting value,
                    // inside a length-bounded sub-item. Its result is assigned to MaxFreeChest
                    // only when it is non-null.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var maxFreeChest = Read(value.MaxFreeChest, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)maxFreeChest != null)
                    {
                        value.MaxFreeChest = maxFreeChest;
                    }
                }
                else if (field == 8)
                {
                    value.RefreshNum = reader.ReadInt32();
                }
                else if (field == 9)
                {
                    // Reading field 9 also sets UnionHeroHelpSpecified, so a value that arrived on
                    // the wire, even 0, is written back by the TiLiData writer. Fields 10 and 11
                    // follow the same pattern.
                    value.UnionHeroHelp = reader.ReadInt32();
                    value.UnionHeroHelpSpecified = true;
                }
                else if (field == 10)
                {
                    value.MaxRaids = reader.ReadInt32();
                    value.MaxRaidsSpecified = true;
                }
                else if (field == 11)
                {
                    value.maxFreeDuelResetCD = reader.ReadInt32();
                    value.maxFreeDuelResetCDSpecified = true;
                }
                else if (field == 12)
                {
                    var typedInstance_ExHonorFeat = value.ExHonorFeat;
                    if (typedInstance_ExHonorFeat == null)
                    {
                        typedInstance_ExHonorFeat = new global::System.Collections.Generic.List<int>();
                    }
                    // ExHonorFeat accepts the same packed or unpacked forms as CopyLimit, here
                    // under field 12.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            typedInstance_ExHonorFeat.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do typedInstance_ExHonorFeat.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    // An unrecognised field number becomes extension data, which the TiLiData
                    // writer emits after field 12.
                    reader.AppendExtensionData(value);
                }
            }
            // Ensures that an empty TiLiData message still returns an instance with default
            // members instead of null.
            if ((object)value == null)
            {
                value = new global::proto.TiLiData();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes Value as field 1 and Price as field 2, both always present, then extension data.
        /// Read(TiLiData) decodes each field 4 entry with the reader below.
        /// </summary>
        private static void Write(global::proto.TiLiDataPrice value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::proto.TiLiDataPrice))
            {
                ThrowUnexpectedSubtype(typeof(global::proto.TiLiDataPrice), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Value, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Price, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Same loop as the PriceData reader: field 1 fills Value, field 2 fills Price, and other
        /// fields are kept as extension data. Read(TiLiData) passes null, so each entry is a new
        /// object.
        /// </summary>
        private static global::proto.TiLiDataPrice Read(global::proto.TiLiDataPrice value, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    value = new global::proto.TiLiDataPrice();
                    global::ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                if (field == 1)
                {
                    value.Value = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    value.Price = reader.ReadInt32();
                }
                else
                {
                    reader.AppendExtensionData(value);
                }
            }
            if ((object)value == null)
            {
                value = new global::proto.TiLiDataPrice();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            return value;
        }
        /// <summary>
        /// Writes LogicId, Num and Price as fields 1 to 3, all plain varints written even when
        /// zero, then extension data. As with the other message writers, only the exact
        /// TreasureItem type is accepted.
        /// </summary>
        private static void Write(global::proto.TreasureItem value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::proto.TreasureItem))
            {
                ThrowUnexpectedSubtype(typeof(global::proto.TreasureItem), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.LogicId, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Num, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.Price, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
