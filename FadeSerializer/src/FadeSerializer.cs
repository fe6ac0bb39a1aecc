/*
 * Converts ArenaDataType and BuffConfigAttr objects, and AttackTypeEnum values, to and from the
 * protocol buffers wire format using protobuf-net's ProtoWriter and ProtoReader. Each Write method
 * emits fields in ascending number order, one header per value. Scalar fields are always written,
 * while optional fields go out only when their matching Specified flag is set and, for strings,
 * the value is non-null. The ArenaDataType reader loops over incoming headers, creates the object
 * on the first field it meets, and dispatches on the field number. Unknown fields are kept as
 * extension data, which the writers append back at the end.
 */
namespace proto {
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Static and readonly, so the reference is assigned once for the class and shared by every
        /// use of it; each entry maps a System.Type to an int.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;

        #region Nested serializers
        /// <summary>
        /// Writes one ArenaDataType body: the repeated string fields 1 and 3, the int fields 2 and
        /// 4 to 7, the optional bool field 8, and then any preserved unknown fields.
        /// </summary>
        private static void Write(ArenaDataType obj, ProtoBuf.ProtoWriter writer) {
            // Requires a non-null obj, since GetType on null throws a NullReferenceException. When
            // the runtime type is not exactly ArenaDataType, both types are passed to
            // ThrowUnexpectedSubtype so the mismatch is reported rather than written in the base
            // shape.
            if (((object)(obj)).GetType() != typeof(ArenaDataType)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ArenaDataType), ((object)(obj)).GetType());
            // One local list is reused for both repeated string fields, first for Attacked and
            // then for Hero.
            System.Collections.Generic.List<string> list;
            // A null list writes nothing at all, and so does an empty one, so a reader cannot tell
            // the two cases apart.
            if (obj.Attacked != null) {
                list = obj.Attacked;
                // Count is read once before the loop starts. Each element gets its own header
                // (unpacked repeated form): ["a","b"] becomes 0x0A 0x01 'a' 0x0A 0x01 'b', where
                // 0x0A is (1 << 3) | 2, meaning field 1 with the length-delimited wire type.
                for (int i = 0, count = list.Count; i < count; i++) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(list[i], writer);
                }
            }
            // Int fields are written even when they hold zero: AttackedNum 0 goes out as 0x10
            // 0x00, where 0x10 is (2 << 3) | 0. The value is a varint, so a negative number such
            // as -1 is sign-extended and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.AttackedNum, writer);
            // Hero follows the same pattern as Attacked, with field 3; its tag byte is (3 << 3) |
            // 2 = 0x1A for every element.
            if (obj.Hero != null) {
                list = obj.Hero;
                for (int i = 0, count = list.Count; i < count; i++) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(list[i], writer);
                }
            }
            // Fields 4 to 7 are written unconditionally, each with a one-byte tag because their
            // numbers are below 16.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.ChangeNum, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.Groups, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.SubGroups, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.FormerIdx, writer);
            // Field 8 depends only on LockedHeroesSpecified, so a false value with the flag set is
            // still written as varint 0, while the flag unset leaves the field out entirely.
            if (obj.LockedHeroesSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.LockedHeroes, writer);
            }
            // Writes back any unknown fields that Read stored through AppendExtensionData, so data
            // this model does not name survives a read-then-write round trip. The cast requires
            // ArenaDataType to implement IExtensible.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
        }

        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or
        /// sub-message. A non-null obj has the incoming fields merged into it, and a null obj is
        /// replaced by a new instance on the first field.
        /// </summary>
        private static ArenaDataType Read(ArenaDataType obj, ProtoBuf.ProtoReader reader) {
            int field;
            // Protocol buffers allows fields in any order and allows repeats; when a scalar field
            // repeats, the later case simply overwrites the earlier value, so the last one wins.
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        // The object is created lazily in whichever case runs first. This null
                        // check is repeated in every case so that the field handled first still
                        // finds an instance.
                        if (obj == null) {
                            // Registers the new instance with the reader through NoteObject as
                            // soon as it exists, before any field value is read into it.
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        // When Attacked is null, the strings read below go into a fresh local list
                        // instead.
                        var attacked = obj.Attacked;
                        if (attacked == null) attacked = new System.Collections.Generic.List<string>();
                        // FieldNumber is the number of the header just consumed, which is 1 here.
                        // It is captured so that the loop below pulls only further headers with
                        // that same number.
                        var attackedField = reader.FieldNumber;
                        // A do-while is used because the first string's header has already been
                        // read by the outer loop, so one value is always read before any further
                        // header is checked.
                        do {
                            attacked.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(attackedField));
                        break;
                    case 2:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        // ReadInt32 decodes the varint value; a ten-byte sign-extended input comes
                        // back as its negative int, matching how Write encodes negatives.
                        var attackedNum = (int)reader.ReadInt32();
                        obj.AttackedNum = attackedNum;
                        break;
                    case 3:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        // Field 3 mirrors field 1: when Hero is null, the strings are collected
                        // into a new local list.
                        var heroes = obj.Hero;
                        if (heroes == null) heroes = new System.Collections.Generic.List<string>();
                        // Captures field number 3 so that a run of consecutive Hero headers is
                        // drained in a single pass.
                        var heroField = reader.FieldNumber;
                        do {
                            heroes.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(heroField));
                        break;
                    case 4:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        // Fields 4 to 7 each assign their value directly, with no Specified flag,
                        // matching the writer, which always emits them.
                        var changeNum = (int)reader.ReadInt32();
                        obj.ChangeNum = changeNum;
                        break;
                    case 5:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        var groups = (int)reader.ReadInt32();
                        obj.Groups = groups;
                        break;
                    case 6:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        var subGroups = (int)reader.ReadInt32();
                        obj.SubGroups = subGroups;
                        break;
                    case 7:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        var formerIdx = (int)reader.ReadInt32();
                        obj.FormerIdx = formerIdx;
                        break;
                    case 8:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        // Decodes a varint as a bool.
                        var lockedHeroes = (bool)reader.ReadBoolean();
                        obj.LockedHeroes = lockedHeroes;
                        // Sets the flag together with the value, so a later Write of this object
                        // emits field 8 again even when the value read was false.
                        obj.LockedHeroesSpecified = true;
                        break;
                    // Any other field number, such as 9 or a large unused number, is not discarded
                    // but handed to the extension store.
                    default:
                        if (obj == null) {
                            ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
                        }
                        // Stores the raw field on the object's extension data, which is what the
                        // AppendExtensionData call at the end of Write emits again.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // An input with no fields never enters a case, so the object is created here. Empty
            // input therefore yields a default ArenaDataType, never null, and a caller-supplied
            // obj is returned unchanged.
            if (obj == null) {
                ProtoBuf.ProtoReader.NoteObject((object)(obj = new ArenaDataType()), reader);
            }
            return (ArenaDataType)obj;
        }

        /// <summary>
        /// Writes an enum value under its own field-1 varint header, for example value 2 as 0x08
        /// 0x02, where 0x08 is (1 &lt;&lt; 3) | 0.
        /// </summary>
        private static void Write(AttackTypeEnum value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Each accepted member maps to the int with the same value; only 0 to 3 are accepted.
            switch (value) {
                case (AttackTypeEnum)0:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                    break;
                case (AttackTypeEnum)1:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (AttackTypeEnum)2:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (AttackTypeEnum)3:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                // A value outside 0 to 3, such as (AttackTypeEnum)7, is reported through
                // ThrowEnumException instead of being written as a raw number.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Reads the varint at the current position without reading a header first, so the caller
        /// must already have consumed the field header that precedes it. The value argument is not
        /// consulted when building the result.
        /// </summary>
        private static AttackTypeEnum Read(AttackTypeEnum value, ProtoBuf.ProtoReader reader) {
            // The default here only satisfies definite assignment; a matched case overwrites it,
            // and an unmatched raw value goes through ThrowEnumException.
            var result = default(AttackTypeEnum);
            // Reads the raw int first so that an unknown number can be passed to the exception
            // together with the enum type; a raw 4, for instance, matches no case.
            var raw = reader.ReadInt32();
            switch (raw) {
                case (int)0:
                    result = (AttackTypeEnum)0;
                    break;
                case (int)1:
                    result = (AttackTypeEnum)1;
                    break;
                case (int)2:
                    result = (AttackTypeEnum)2;
                    break;
                case (int)3:
                    result = (AttackTypeEnum)3;
                    break;
                default:
                    reader.ThrowEnumException(typeof(AttackTypeEnum), raw);
                    break;
            }
            // For a recognised input, the returned member has the same numeric value as the wire
            // int.
            return (AttackTypeEnum)result;
        }

        /// <summary>
        /// Writes one BuffConfigAttr body. Fields 1 to 3 are always written, fields 4 to 67 are
        /// optional and gated by their Specified flags, and any preserved unknown fields follow at
        /// the end.
        /// </summary>
        private static void Write(BuffConfigAttr obj, ProtoBuf.ProtoWriter writer) {
            // Applies the same exact-type check as the ArenaDataType writer, so obj must be
            // non-null and must not be a subclass.
            if (((object)(obj)).GetType() != typeof(BuffConfigAttr)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BuffConfigAttr), ((object)(obj)).GetType());
            // LoginID is written even when it is zero, as 0x08 0x00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.LoginID, writer);
            // The header for field 2 is written first, so the switch below emits only the bare
            // enum value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // Uses the same 0 to 3 mapping as Write(AttackTypeEnum) but is inlined, because
            // calling that method would add a second header under field 1.
            switch (obj.Type) {
                case (AttackTypeEnum)0:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                    break;
                case (AttackTypeEnum)1:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case (AttackTypeEnum)2:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case (AttackTypeEnum)3:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                    break;
                // An out-of-range Type is reported after header 2 has already been written, so the
                // writer's output stops partway through this field.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj.Type);
                    break;
            }
            // Added is always written as varint 0 or 1, unlike the optional bools further down,
            // which depend on their flags.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(obj.Added, writer);
            // Optional string fields need two conditions: the Specified flag and a non-null value.
            // A flag set to true with a null string writes nothing, which is the same output as
            // leaving the flag unset.
            if (obj.DistanceSpecified) {
                if (obj.Distance != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Distance, writer);
                }
            }
            // Fields 5 to 15 follow the same double gate. Their tags still fit in one byte, since
            // 15 << 3 | 2 = 122 is below 128.
            if (obj.CDSpecified) {
                if (obj.CD != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.CD, writer);
                }
            }
            if (obj.TimeSpecified) {
                if (obj.Time != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Time, writer);
                }
            }
            if (obj.ConsumeAPSpecified) {
                if (obj.ConsumeAP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ConsumeAP, writer);
                }
            }
            if (obj.RangeSpecified) {
                if (obj.Range != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Range, writer);
                }
            }
            if (obj.HitHPSpecified) {
                if (obj.HitHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.HitHP, writer);
                }
            }
            if (obj.HitAPSpecified) {
                if (obj.HitAP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.HitAP, writer);
                }
            }
            if (obj.HPSpecified) {
                if (obj.HP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.HP, writer);
                }
            }
            if (obj.APSpecified) {
                if (obj.AP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.AP, writer);
                }
            }
            if (obj.MaxHPSpecified) {
                if (obj.MaxHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.MaxHP, writer);
                }
            }
            if (obj.MaxAPSpecified) {
                if (obj.MaxAP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.MaxAP, writer);
                }
            }
            if (obj.ExpSpecified) {
                if (obj.Exp != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Exp, writer);
                }
            }
            // From field 16 on, each tag needs two varint bytes: (16 << 3) | 2 = 130 encodes as
            // 0x82 0x01.
            if (obj.GoldSpecified) {
                if (obj.Gold != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Gold, writer);
                }
            }
            if (obj.AttackSpecified) {
                if (obj.Attack != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Attack, writer);
                }
            }
            if (obj.AttackRangeSpecified) {
                if (obj.AttackRange != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.AttackRange, writer);
                }
            }
            if (obj.AttackRateSpecified) {
                if (obj.AttackRate != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.AttackRate, writer);
                }
            }
            if (obj.DodgeSpecified) {
                if (obj.Dodge != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Dodge, writer);
                }
            }
            if (obj.DefenceSpecified) {
                if (obj.Defence != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Defence, writer);
                }
            }
            if (obj.SkillDefenceSpecified) {
                if (obj.SkillDefence != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SkillDefence, writer);
                }
            }
            if (obj.MoveSpeedSpecified) {
                if (obj.MoveSpeed != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.MoveSpeed, writer);
                }
            }
            if (obj.AttackIntervalSpecified) {
                if (obj.AttackInterval != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.AttackInterval, writer);
                }
            }
            if (obj.AttackBounceSpecified) {
                if (obj.AttackBounce != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.AttackBounce, writer);
                }
            }
            if (obj.NegativeTimeSpecified) {
                if (obj.NegativeTime != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.NegativeTime, writer);
                }
            }
            if (obj.SuckHPSpecified) {
                if (obj.SuckHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SuckHP, writer);
                }
            }
            if (obj.SuckAPSpecified) {
                if (obj.SuckAP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SuckAP, writer);
                }
            }
            // Bool fields such as Escape need only their Specified flag, because a bool has no
            // null state; the same holds for fields 30, 31, 40, 54, 55, 58, 61, 63 and 67.
            if (obj.EscapeSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.Escape, writer);
            }
            if (obj.AggressiveSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.Aggressive, writer);
            }
            if (obj.IgnoreCollisionSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.IgnoreCollision, writer);
            }
            if (obj.CritRateSpecified) {
                if (obj.CritRate != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.CritRate, writer);
                }
            }
            if (obj.CritHitSpecified) {
                if (obj.CritHit != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.CritHit, writer);
                }
            }
            if (obj.DecCDSpecified) {
                if (obj.DecCD != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.DecCD, writer);
                }
            }
            if (obj.PunctureDefenceSpecified) {
                if (obj.PunctureDefence != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.PunctureDefence, writer);
                }
            }
            if (obj.AttackRegionSpecified) {
                if (obj.AttackRegion != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.AttackRegion, writer);
                }
            }
            if (obj.SkillReinforceSpecified) {
                if (obj.SkillReinforce != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SkillReinforce, writer);
                }
            }
            if (obj.PunctureReinforceSpecified) {
                if (obj.PunctureReinforce != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.PunctureReinforce, writer);
                }
            }
            if (obj.SkillBounceSpecified) {
                if (obj.SkillBounce != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SkillBounce, writer);
                }
            }
            // Free sits among the string fields but is written as a varint bool, so its wire type
            // is Variant and not String.
            if (obj.FreeSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.Free, writer);
            }
            if (obj.PowerSpecified) {
                if (obj.Power != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Power, writer);
                }
            }
            if (obj.AgilitySpecified) {
                if (obj.Agility != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Agility, writer);
                }
            }
            if (obj.WisdomSpecified) {
                if (obj.Wisdom != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Wisdom, writer);
                }
            }
            if (obj.ReduceAttackSpecified) {
                if (obj.ReduceAttack != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ReduceAttack, writer);
                }
            }
            if (obj.ReduceSkillSpecified) {
                if (obj.ReduceSkill != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ReduceSkill, writer);
                }
            }
            if (obj.RateSpecified) {
                if (obj.Rate != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Rate, writer);
                }
            }
            if (obj.SkillCritRateSpecified) {
                if (obj.SkillCritRate != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SkillCritRate, writer);
                }
            }
            if (obj.SkillCritHitSpecified) {
                if (obj.SkillCritHit != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SkillCritHit, writer);
                }
            }
            if (obj.ReduceCritHitSpecified) {
                if (obj.ReduceCritHit != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ReduceCritHit, writer);
                }
            }
            if (obj.ReduceSkillCritHitSpecified) {
                if (obj.ReduceSkillCritHit != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ReduceSkillCritHit, writer);
                }
            }
            if (obj.CommonDefSpecified) {
                if (obj.CommonDef != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.CommonDef, writer);
                }
            }
            if (obj.ExtraAPSpecified) {
                if (obj.ExtraAP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ExtraAP, writer);
                }
            }
            if (obj.ResistSpecified) {
                if (obj.Resist != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.Resist, writer);
                }
            }
            // NonAttackBounce and NonSkillBounce are flag-gated bools, placed between the string
            // fields Resist and HitBack.
            if (obj.NonAttackBounceSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.NonAttackBounce, writer);
            }
            if (obj.NonSkillBounceSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.NonSkillBounce, writer);
            }
            if (obj.HitBackSpecified) {
                if (obj.HitBack != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.HitBack, writer);
                }
            }
            if (obj.MaxHurtHPSpecified) {
                if (obj.MaxHurtHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.MaxHurtHP, writer);
                }
            }
            if (obj.NonCritSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.NonCrit, writer);
            }
            if (obj.ExtraHPSpecified) {
                if (obj.ExtraHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.ExtraHP, writer);
                }
            }
            if (obj.LostAPHitHPSpecified) {
                if (obj.LostAPHitHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.LostAPHitHP, writer);
                }
            }
            if (obj.SilenceSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.Silence, writer);
            }
            if (obj.RandomEffectSpecified) {
                if (obj.RandomEffect != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.RandomEffect, writer);
                }
            }
            if (obj.IncreasingSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.Increasing, writer);
            }
            if (obj.PowerHPSpecified) {
                if (obj.PowerHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.PowerHP, writer);
                }
            }
            if (obj.SkillHPSpecified) {
                if (obj.SkillHP != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(obj.SkillHP, writer);
                }
            }
            // EffectHeroType is the only optional int field here; it is gated only by its flag and
            // written as a varint, so a negative value takes ten bytes.
            if (obj.EffectHeroTypeSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, writer);
                // The tag for field 66 is (66 << 3) | 0 = 528, which needs two varint bytes, 0x90
                // 0x04.
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.EffectHeroType, writer);
            }
            // ResistOnce, field 67, is the highest field number written and the last named field
            // before the extension data.
            if (obj.ResistOnceSpecified) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean((bool)obj.ResistOnce, writer);
            }
            // Appends unknown fields after field 67, so values carried in fields this model does
            // not name are written back after all the named fields.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
        }
        #endregion
    }
}
