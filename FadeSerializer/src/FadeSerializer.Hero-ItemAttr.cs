/*
 * Serializes Hero, HeroAttr, HeroType and ItemAttr objects to and from the protobuf wire format
 * with protobuf-net's ProtoWriter and ProtoReader. The Write overloads emit fields in ascending
 * field-number order and frame each nested message between StartSubItem and EndSubItem. Overloads
 * are chosen by static argument type, so Write(Hero) reaches Write(HeroAttr), Write(SkillLevel)
 * and Write(ItemAttr), and Read(Hero) reaches the matching Read overloads. Each Read loops over
 * field headers until the reader reports 0. It creates its target object only when one is first
 * needed and registers it with NoteObject. Fields a Read does not recognise are kept as extension
 * data, and the Write methods for Hero, HeroAttr and ItemAttr append that data again after their
 * known fields.
 */
namespace proto {
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes hero as fields 1 to 16 in ascending order. The caller must pass a non-null hero,
        /// because hero.GetType() is called before anything else.
        /// </summary>
        private static void Write(global::proto.Hero hero, global::ProtoBuf.ProtoWriter writer) {
            // Only the exact Hero type is accepted. A subclass instance throws through
            // ThrowUnexpectedSubtype before any bytes are written, so no partial message is
            // produced for it.
            if(hero.GetType() != typeof(global::proto.Hero)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.Hero), hero.GetType());
            }
            string id = hero.Id;
            // A null string is omitted entirely rather than written as empty, so the field is
            // absent on the wire and Read leaves that property untouched.
            if(id != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(id, writer);
            }
            int exp = hero.Exp;
            // Int32 fields without a Specified flag are written unconditionally, even when zero.
            // For example, Exp = 0 still costs the header byte 16, which is (2 << 3) | 0, plus the
            // one-byte varint 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
            string name = hero.Name;
            if(name != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            global::proto.HeroAttr attrs = hero.Attrs;
            if(attrs != null) {
                // Wire type String here means length-delimited. StartSubItem opens a
                // length-prefixed frame and returns a token that EndSubItem must receive to close
                // it, with each nested pair closed before its outer one.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken
                token = global::ProtoBuf.ProtoWriter.StartSubItem(attrs, writer);
                // This call resolves to the HeroAttr overload further down, which writes the
                // nested fields inside the frame opened just above.
                Write(attrs, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int skillPoint = hero.SkillPoint;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(skillPoint, writer);
            // Repeated messages are not packed: each SkillLevel gets its own field-6 header and
            // its own length frame. A null list and an empty list both produce no bytes.
            System.Collections.Generic.List<global::proto.SkillLevel> skills = hero.Skill;
            if(skills != null) {
                System.Collections.Generic.List<global::proto.SkillLevel>
                skillList = skills;
                // Elements are written in list order, and Read appends them in the order it meets
                // them, so the list order survives a round trip.
                foreach(global::proto.SkillLevel skill in skillList) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
                    Write(skill, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // ItemList follows the same per-element framing as Skill, under field 7, with each
            // element written by Write(ItemAttr) below.
            System.Collections.Generic.List<global::proto.ItemAttr> items = hero.ItemList;
            if(items != null) {
                System.Collections.Generic.List<global::proto.ItemAttr>
                itemList = items;
                foreach(global::proto.ItemAttr item in itemList) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            int guardTime = hero.GuardTime;
            // GuardTime, GrabTime, Step and Combat are always emitted. Because they have no
            // Specified flag, a reader cannot tell a written zero from an absent field.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(guardTime, writer);
            int grabTime = hero.GrabTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(grabTime, writer);
            int step = hero.Step;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(step, writer);
            int combat = hero.Combat;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(combat, writer);
            // Fields 12 to 16 are gated by their Specified flags. When a flag is false nothing is
            // written, even if the property holds a nonzero value.
            if(hero.UnionHelpSpecified) {
                int unionHelp = hero.UnionHelp;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(unionHelp, writer);
            }
            // Pid needs both PidSpecified and a non-null value. A true flag with a null Pid writes
            // nothing, so the flag does not survive that round trip.
            if(hero.PidSpecified) {
                string pid = hero.Pid;
                if(pid != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(pid, writer);
                }
            }
            if(hero.OwnerNameSpecified) {
                string ownerName = hero.OwnerName;
                if(ownerName != null) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(ownerName, writer);
                }
            }
            // OwnerVip and MaxCombat depend only on their flags, so a flagged zero is written and
            // comes back with its flag set again.
            if(hero.OwnerVipSpecified) {
                int ownerVip = hero.OwnerVip;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ownerVip, writer);
            }
            if(hero.MaxCombatSpecified) {
                int maxCombat = hero.MaxCombat;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(maxCombat, writer);
            }
            // Unknown fields captured by reader.AppendExtensionData during Read are written back
            // here after the known fields, so data this code does not model passes through a read
            // and write cycle.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(hero, writer);
        }
        /// <summary>
        /// Reads Hero fields into hero, or into a new Hero when hero is null. An existing instance
        /// is updated, not cleared: fields missing from the payload keep their values, and scalar
        /// fields that repeat take the last value. The result is never null; an empty payload still
        /// yields a fresh Hero.
        /// </summary>
        private static global::proto.Hero Read(global::proto.Hero hero, global::ProtoBuf.ProtoReader reader) {
            int field;
            // ReadFieldHeader returns 0 at the end of the current frame or stream, which ends the
            // loop. Inside a sub-item that end is the frame length set by StartSubItem.
            while((field = reader.ReadFieldHeader()) > 0) {
                string text;
                // Each branch tests one field number. The empty then-block falls through to the
                // next test, and the else-block handles the field and uses continue to fetch the
                // next header.
                if(field != 1)
                {} else {
                    // The Hero is created inside each branch so that it exists before the first
                    // property is set. NoteObject registers the new instance with the reader for
                    // its object tracking.
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    text = reader.ReadString();
                    // When ReadString returns null, the Id already on an existing hero stays in
                    // place.
                    if(text != null) {
                        hero.Id = text;
                    }
                    continue;
                }
                int number;
                if(field != 2)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    // ReadInt32 decodes the varint written by WriteInt32, so a value of 300
                    // arrives as the two bytes 0xAC 0x02 and is stored as 300.
                    number = reader.ReadInt32();
                    hero.Exp = number;
                    continue;
                }
                if(field != 3)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    text = reader.ReadString();
                    if(text != null) {
                        hero.Name = text;
                    }
                    continue;
                }
                global::ProtoBuf.SubItemToken
                token;
                if(field != 4)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    // The current Attrs is passed in so the nested read merges into it. Only the
                    // fields present in this payload change, and a null Attrs makes Read(HeroAttr)
                    // build a new one.
                    global::proto.HeroAttr currentAttrs = hero.Attrs;
                    // StartSubItem limits the nested ReadFieldHeader loop to the frame's length
                    // prefix. The matching EndSubItem returns the reader to the outer message, so
                    // the two calls must stay paired around the Read.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::proto.HeroAttr
                    readAttrs = Read(currentAttrs, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::proto.HeroAttr
                    attrs = readAttrs;
                    // Read(HeroAttr) ends by replacing a null result with a new instance, so this
                    // branch assigns Attrs whenever the payload contains field 4.
                    if(attrs != null) {
                        hero.Attrs = attrs;
                    }
                    continue;
                }
                if(field != 5)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.SkillPoint = number;
                    continue;
                }
                if(field != 6)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    // When hero.Skill already holds a list, decoded elements are appended to it.
                    // Merging a payload into a populated Hero therefore adds skills rather than
                    // replacing them.
                    System.Collections.Generic.List<global::proto.SkillLevel> skills = hero.Skill;
                    if(skills == null) {
                        skills = new System.Collections.Generic.List<global::proto.SkillLevel>();
                    }
                    // FieldNumber is 6 here. TryReadFieldHeader(6) moves past the next header only
                    // when it is field 6 again, so a run of elements is read in one pass. For
                    // headers 6, 6, 7, two skills are added here and field 7 is handled by the
                    // outer loop.
                    number = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List
                        <global::proto.SkillLevel>
                        skillList = skills;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::proto.SkillLevel
                        skill = Read((global::proto.SkillLevel) null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        skillList.Add(skill);
                    } while(reader.TryReadFieldHeader(number));
                    continue;
                }
                if(field != 7)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    // ItemList is filled with the same append-and-repeat pattern as Skill, under
                    // field 7, with each element built fresh by Read(ItemAttr).
                    System.Collections.Generic.List<global::proto.ItemAttr> items = hero.ItemList;
                    if(items == null) {
                        items = new System.Collections.Generic.List<global::proto.ItemAttr>();
                    }
                    // This captures 7 for the do-while below, so consecutive field-7 headers are
                    // consumed as one run of ItemAttr elements.
                    number = reader.FieldNumber;
                    do {
                        System.Collections.Generic.List
                        <global::proto.ItemAttr>
                        itemList = items;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::proto.ItemAttr
                        item = Read((global::proto.ItemAttr) null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        itemList.Add(item);
                    } while(reader.TryReadFieldHeader(number));
                    continue;
                }
                if(field != 8)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.GuardTime = number;
                    continue;
                }
                if(field != 9)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.GrabTime = number;
                    continue;
                }
                if(field != 10)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.Step = number;
                    continue;
                }
                if(field != 11)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.Combat = number;
                    continue;
                }
                if(field != 12)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    // UnionHelpSpecified is set as soon as field 12 arrives, even for 0, so a
                    // later Write emits field 12 again.
                    hero.UnionHelp = number;
                    hero.UnionHelpSpecified = true;
                    continue;
                }
                if(field != 13)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    text = reader.ReadString();
                    if(text != null) {
                        hero.Pid = text;
                    }
                    // PidSpecified is set even when ReadString returned null and Pid was left
                    // unchanged.
                    hero.PidSpecified = true;
                    continue;
                }
                if(field != 14)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    text = reader.ReadString();
                    if(text != null) {
                        hero.OwnerName = text;
                    }
                    // OwnerNameSpecified follows the same rule as PidSpecified: receiving field 14
                    // always sets the flag.
                    hero.OwnerNameSpecified = true;
                    continue;
                }
                if(field != 15)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.OwnerVip = number;
                    // OwnerVip and MaxCombat set their flags in the same way, matching the gates
                    // in Write(Hero).
                    hero.OwnerVipSpecified = true;
                    continue;
                }
                if(field != 16)
                {} else {
                    if(hero == null) {
                        global::proto.Hero
                        created = new global::proto.Hero();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        hero = created;
                    }
                    number = reader.ReadInt32();
                    hero.MaxCombat = number;
                    hero.MaxCombatSpecified = true;
                    continue;
                }
                // An unrecognised field number still forces the Hero to exist, because the
                // extension data is attached to that instance.
                if(hero == null) {
                    global::proto.Hero
                    created = new global::proto.Hero();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    hero = created;
                }
                // AppendExtensionData consumes the unknown field's payload and stores it on hero.
                // This advances the reader past the field, and Write(Hero) can append the stored
                // data later.
                reader.AppendExtensionData(hero);
            }
            // The loop may end without reading any field, for example on a zero-length
            // sub-message. In that case a new registered Hero is returned, never null.
            if(hero == null) {
                global::proto.Hero
                result = new global::proto.Hero();
                global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                hero = result;
            }
            return hero;
        }
        /// <summary>
        /// Writes HeroAttr fields 1 to 19. The float fields are always written at a fixed four-byte
        /// width, and the three string fields are skipped when null.
        /// </summary>
        private static void Write(global::proto.HeroAttr attr, global::ProtoBuf.ProtoWriter writer) {
            // As in Write(Hero), only the exact HeroAttr type is accepted. Subclasses throw before
            // output begins.
            if(attr.GetType() != typeof(global::proto.HeroAttr)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.HeroAttr), attr.GetType());
            }
            global::proto.CharAttr baseAttr = attr.BaseAttr;
            if(baseAttr != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken
                token = global::ProtoBuf.ProtoWriter.StartSubItem(baseAttr, writer);
                // This resolves to a CharAttr overload of Write that is not in this part of the
                // class. It writes inside the length frame opened just above.
                Write(baseAttr, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // The enum is mapped to wire numbers explicitly: CityLord is 0, Optional is 1 and
            // Bandit is 2. This mapping does not depend on the enum's numeric values, and any
            // other value goes to ThrowEnumException.
            global::proto.HeroType type = attr.Type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            switch(type) {
                case
                global::proto.HeroType.CityLord:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::proto.HeroType.Optional:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::proto.HeroType.Bandit:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
            int level = attr.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            float power = attr.Power;
            // Fixed32 float fields cost a header plus four little-endian bytes. Fields 4 to 15 use
            // a one-byte header, such as 37 = (4 << 3) | 5, for 5 bytes in total. Fields 17 to 19
            // need a two-byte header, since (17 << 3) | 5 = 141 is above 127, for 6 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(power, writer);
            float agility = attr.Agility;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(agility, writer);
            float wisdom = attr.Wisdom;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(wisdom, writer);
            float reliveTime = attr.ReliveTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(reliveTime, writer);
            float reliveHonor = attr.ReliveHonor;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(reliveHonor, writer);
            float deadLoseExpBase = attr.DeadLoseExpBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(deadLoseExpBase, writer);
            float deadLoseGoldBase = attr.DeadLoseGoldBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(deadLoseGoldBase, writer);
            // HirePrice, ExtraSkill and CommSkill are string fields 11, 12 and 16. Each is written
            // only when non-null.
            string hirePrice = attr.HirePrice;
            if(hirePrice != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(hirePrice, writer);
            }
            string extraSkill = attr.ExtraSkill;
            if(extraSkill != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(extraSkill, writer);
            }
            // The Inc floats are fields 13 to 15 and sit between the string fields 12 and 16. This
            // keeps the output in ascending field-number order.
            float powerInc = attr.PowerInc;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(powerInc, writer);
            float agilityInc = attr.AgilityInc;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(agilityInc, writer);
            float wisdomInc = attr.WisdomInc;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(wisdomInc, writer);
            string commSkill = attr.CommSkill;
            if(commSkill != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(commSkill, writer);
            }
            // The Additive floats, fields 17 to 19, are the last known fields and are followed
            // only by the appended extension data.
            float powerAdditive = attr.PowerAdditive;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(powerAdditive, writer);
            float agilityAdditive = attr.AgilityAdditive;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(agilityAdditive, writer);
            float wisdomAdditive = attr.WisdomAdditive;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(wisdomAdditive, writer);
            // Unknown HeroAttr fields captured by Read(HeroAttr) are written back after field 19.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(attr, writer);
        }
        /// <summary>
        /// Reads HeroAttr fields into attr, or into a new HeroAttr when attr is null. It uses the
        /// same loop, lazy creation, merge behaviour and never-null result as Read(Hero).
        /// </summary>
        private static global::proto.HeroAttr Read(global::proto.HeroAttr attr, global::ProtoBuf.ProtoReader reader) {
            // type sits outside the loop and is overwritten on every field-2 branch. It only
            // stages the decoded value before the value is assigned to attr.Type.
            global::proto.HeroType
            type = default(global::proto.HeroType);
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {
                global::ProtoBuf.SubItemToken
                token;
                global::proto.CharAttr baseAttr;
                if(field != 1)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    // The existing BaseAttr is passed to the CharAttr Read overload so the nested
                    // fields merge into it. A new CharAttr results only when none was present or
                    // when that overload builds one.
                    global::proto.CharAttr currentBase = attr.BaseAttr;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::proto.CharAttr
                    readBase = Read(currentBase, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    baseAttr = readBase;
                    // BaseAttr is assigned only for a non-null result. Whether the CharAttr
                    // overload can return null depends on code not in this part of the class.
                    if(baseAttr != null) {
                        attr.BaseAttr = baseAttr;
                    }
                    continue;
                }
                int number;
                if(field != 2)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    // This reverses the mapping in Write(HeroAttr). For example, wire value 2
                    // becomes Bandit, and any value outside 0 to 2 reaches ThrowEnumException, so
                    // it never gets to attr.Type.
                    number = reader.ReadInt32();
                    switch(number) {
                        case 0:
                            type = global::proto.HeroType.CityLord;
                            break;
                        case 1:
                            type = global::proto.HeroType.Optional;
                            break;
                        case 2:
                            type = global::proto.HeroType.Bandit;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::proto.HeroType), number);
                            break;
                    }
                    global::proto.HeroType
                    readType = type;
                    attr.Type = readType;
                    continue;
                }
                if(field != 3)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    number = reader.ReadInt32();
                    attr.Level = number;
                    continue;
                }
                float value;
                if(field != 4)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    // ReadSingle reads the four-byte value that WriteSingle produced. This is used
                    // for the float fields 4 to 10, 13 to 15 and 17 to 19.
                    value = reader.ReadSingle();
                    attr.Power = value;
                    continue;
                }
                if(field != 5)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.Agility = value;
                    continue;
                }
                if(field != 6)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.Wisdom = value;
                    continue;
                }
                if(field != 7)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.ReliveTime = value;
                    continue;
                }
                if(field != 8)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.ReliveHonor = value;
                    continue;
                }
                if(field != 9)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.DeadLoseExpBase = value;
                    continue;
                }
                if(field != 10)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.DeadLoseGoldBase = value;
                    continue;
                }
                string text;
                if(field != 11)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    // As with the Hero strings, a null read keeps the HirePrice already present on
                    // an existing attr.
                    text = reader.ReadString();
                    if(text != null) {
                        attr.HirePrice = text;
                    }
                    continue;
                }
                if(field != 12)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    text = reader.ReadString();
                    if(text != null) {
                        attr.ExtraSkill = text;
                    }
                    continue;
                }
                if(field != 13)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.PowerInc = value;
                    continue;
                }
                if(field != 14)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.AgilityInc = value;
                    continue;
                }
                if(field != 15)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.WisdomInc = value;
                    continue;
                }
                if(field != 16)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    text = reader.ReadString();
                    if(text != null) {
                        attr.CommSkill = text;
                    }
                    continue;
                }
                if(field != 17)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.PowerAdditive = value;
                    continue;
                }
                if(field != 18)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.AgilityAdditive = value;
                    continue;
                }
                if(field != 19)
                {} else {
                    if(attr == null) {
                        global::proto.HeroAttr
                        created = new global::proto.HeroAttr();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        attr = created;
                    }
                    value = reader.ReadSingle();
                    attr.WisdomAdditive = value;
                    continue;
                }
                // Unrecognised fields force creation of attr and are stored on it as extension
                // data, so Write(HeroAttr) can re-emit them.
                if(attr == null) {
                    global::proto.HeroAttr
                    created = new global::proto.HeroAttr();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    attr = created;
                }
                reader.AppendExtensionData(attr);
            }
            // A frame with no fields still produces a new registered HeroAttr. Read(Hero) relies
            // on this when it assigns Attrs.
            if(attr == null) {
                global::proto.HeroAttr
                result = new global::proto.HeroAttr();
                global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                attr = result;
            }
            return attr;
        }
        /// <summary>
        /// Writes a bare HeroType as field 1 with the same 0, 1 and 2 mapping used inside HeroAttr.
        /// There is no subtype check because the value is an enum.
        /// </summary>
        private static void Write(global::proto.HeroType type, global::ProtoBuf.ProtoWriter writer) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch(type) {
                case global::proto.HeroType.CityLord:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::proto.HeroType.Optional:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::proto.HeroType.Bandit:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    // For an out-of-range enum value the field-1 header has already been written
                    // when ThrowEnumException runs.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        /// <summary>
        /// Reads a HeroType with ReadInt32 and no ReadFieldHeader call, so the reader must already
        /// be positioned at the varint value. The incoming type argument is not used.
        /// </summary>
        private static global::proto.HeroType Read(global::proto.HeroType type, global::ProtoBuf.ProtoReader reader) {
            global::proto.HeroType
            result = default(global::proto.HeroType);
            // Wire value 1 gives Optional. Unknown numbers throw, so the default CityLord is
            // returned only for an actual 0.
            int number = reader.ReadInt32();
            switch(number) {
                case 0:
                    result = global::proto.HeroType.CityLord;
                    break;
                case 1:
                    result = global::proto.HeroType.Optional;
                    break;
                case 2:
                    result = global::proto.HeroType.Bandit;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::proto.HeroType), number);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Writes ItemAttr fields 1 to 11. Overlay items at field 10 are written by calling this
        /// same method again, so nesting depth follows the depth of the overlay lists.
        /// </summary>
        private static void Write(global::proto.ItemAttr item, global::ProtoBuf.ProtoWriter writer) {
            // Only the exact ItemAttr type is accepted. A subclass throws before any bytes are
            // written.
            if(item.GetType() != typeof(global::proto.ItemAttr)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.ItemAttr), item.GetType());
            }
            string id = item.Id;
            if(id != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(id, writer);
            }
            // LogicID, Level and OverlayNum are always written, including zero values, because
            // they have no presence flag.
            int logicId = item.LogicID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(logicId, writer);
            int level = item.Level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            int overlayNum = item.OverlayNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(overlayNum, writer);
            // Each SkillList element gets its own field-5 header and length frame, the same layout
            // Hero uses for its Skill list under field 6.
            System.Collections.Generic.List<global::proto.SkillLevel> skills = item.SkillList;
            if(skills != null) {
                System.Collections.Generic.List<global::proto.SkillLevel>
                skillList = skills;
                foreach(global::proto.SkillLevel skill in skillList) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
                    Write(skill, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Price, ProvidedExp and NeedExp are strings and are written only when non-null. A
            // null value is therefore indistinguishable from an item that never had one.
            string price = item.Price;
            if(price != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(price, writer);
            }
            string providedExp = item.ProvidedExp;
            if(providedExp != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(providedExp, writer);
            }
            string needExp = item.NeedExp;
            if(needExp != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(needExp, writer);
            }
            // HaveExp is an Int32 and is always emitted, unlike the string experience fields
            // above.
            int haveExp = item.HaveExp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(haveExp, writer);
            System.Collections.Generic.List<global::proto.ItemAttr> overlayItems = item.OverlayItems;
            if(overlayItems != null) {
                System.Collections.Generic.List<global::proto.ItemAttr>
                overlayList = overlayItems;
                // Each overlay item is framed and written by recursion into Write(ItemAttr). Its
                // own overlays nest inside its frame, so frames close innermost first.
                foreach(global::proto.ItemAttr overlay in overlayList) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(overlay, writer);
                    Write(overlay, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Stage is written only when StageSpecified is true. This is the item's only
            // flag-gated field and the last known field before the extension data.
            if(item.StageSpecified) {
                int stage = item.Stage;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(stage, writer);
            }
            // Unknown ItemAttr fields held as extension data are appended after field 11, so they
            // survive a read and write cycle.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(item, writer);
        }
    }
}
