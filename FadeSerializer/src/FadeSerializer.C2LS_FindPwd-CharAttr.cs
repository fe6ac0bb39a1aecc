/*
 * Writes and reads several protobuf-net messages field by field: login-related client requests,
 * campaign item lists and castle, tower and character attributes. Each Write checks the exact
 * runtime type, emits fields in ascending field number as a header followed by a value, and ends
 * by appending extension data. Each Read loops over field headers until the message ends, creates
 * its object lazily, fills known fields and keeps unknown ones as extension data. Nested messages
 * sit between StartSubItem and EndSubItem tokens and are handled by recursing into the matching
 * Write or Read overload, so the castle, tower and character routines call one another.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace proto
{
public sealed partial class FadeSerializer : TypeModel
{
    /// <summary>
    /// Only the username is emitted, as a length-delimited string under field 1.
    /// </summary>
    private static void Write(C2LS_FindPwd obj, ProtoWriter dest) {
        // The match is exact: a subclass instance goes to ThrowUnexpectedSubtype, because this
        // writer only knows this type's own fields.
        if (obj.GetType() != typeof(C2LS_FindPwd))
            ThrowUnexpectedSubtype(typeof(C2LS_FindPwd), obj.GetType());
        // A null username writes nothing, so the field is absent on the wire and a reader leaves
        // its own value untouched.
        string username = obj.username;
        if(username != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(username, dest);
        }
        // Unknown fields that Read stored as extension data are written again after the known
        // ones, so passing a message through this type keeps fields it does not recognise.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// obj is null when the caller wants a new instance; an existing instance is filled in place
    /// and returned.
    /// </summary>
    private static C2LS_FindPwd Read(C2LS_FindPwd obj, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop;
        // fields may arrive in any order.
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                // The instance is created only when the first field arrives and is registered with
                // the reader through NoteObject before any field is assigned.
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_FindPwd(), source);
                string val = source.ReadString();
                // A null string leaves the current value in place instead of clearing it.
                if(val != null) obj.username = val;
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_FindPwd(), source);
                // Field numbers this type does not know are not discarded but kept as extension
                // data, which the matching Write appends again.
                source.AppendExtensionData(obj);
            }
        }
        // An empty payload still yields an object, so the result is never null: either a
        // default-constructed instance or the one passed in, unchanged.
        if(obj == null) ProtoReader.NoteObject(obj = new C2LS_FindPwd(), source);
        return obj;
    }

    /// <summary>
    /// Fields 1 to 3 are written whenever they are non-null, localization is always written, and
    /// fields 5 to 9 also depend on their Specified flags.
    /// </summary>
    private static void Write(C2LS_Login obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(C2LS_Login))
            ThrowUnexpectedSubtype(typeof(C2LS_Login), obj.GetType());
        string platform = obj.platform;
        if(platform != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(platform, dest);
        }
        string uid = obj.uid;
        if(uid != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(uid, dest);
        }
        string clientVersion = obj.clientVersion;
        if(clientVersion != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(clientVersion, dest);
        }
        // localization is always written as a varint under field 4, even when it is zero, so the
        // reader always sees it.
        int localization = obj.localization;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(localization, dest);
        // Both conditions must hold: a Specified flag set on a null nickname still writes nothing.
        // The same rule applies to email, username, pwd and pid below.
        if(obj.nicknameSpecified) {
            string nickname = obj.nickname;
            if(nickname != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(nickname, dest);
            }
        }
        if(obj.emailSpecified) {
            string email = obj.email;
            if(email != null) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(email, dest);
            }
        }
        if(obj.usernameSpecified) {
            string username = obj.username;
            if(username != null) {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(username, dest);
            }
        }
        if(obj.pwdSpecified) {
            string pwd = obj.pwd;
            if(pwd != null) {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(pwd, dest);
            }
        }
        if(obj.pidSpecified) {
            string pid = obj.pid;
            if(pid != null) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(pid, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A field number that repeats overwrites the earlier value: if platform arrives as "a" and
    /// then "b", the result holds "b".
    /// </summary>
    private static C2LS_Login Read(C2LS_Login obj, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.platform = val;
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.uid = val;
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.clientVersion = val;
            } else if(fieldNumber == 4) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                int val = source.ReadInt32();
                // Unlike the strings there is no null check, so a received field 4 always replaces
                // localization.
                obj.localization = val;
            } else if(fieldNumber == 5) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.nickname = val;
                // The flag is set even if the string read was null, so it records that field 5 was
                // present on the wire. A later Write then emits it again if nickname is non-null.
                obj.nicknameSpecified = true;
            } else if(fieldNumber == 6) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.email = val;
                obj.emailSpecified = true;
            } else if(fieldNumber == 7) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.username = val;
                obj.usernameSpecified = true;
            } else if(fieldNumber == 8) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.pwd = val;
                obj.pwdSpecified = true;
            } else if(fieldNumber == 9) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                string val = source.ReadString();
                if(val != null) obj.pid = val;
                obj.pidSpecified = true;
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Login(), source);
        return obj;
    }

    /// <summary>
    /// Field numbers are per message: here username is 1 and pwd is 2, while in C2LS_Login they are
    /// 7 and 8. Renumbering either side breaks decoding of data already written.
    /// </summary>
    private static void Write(C2LS_Register obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(C2LS_Register))
            ThrowUnexpectedSubtype(typeof(C2LS_Register), obj.GetType());
        string username = obj.username;
        if(username != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(username, dest);
        }
        string pwd = obj.pwd;
        if(pwd != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(pwd, dest);
        }
        string platform = obj.platform;
        if(platform != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(platform, dest);
        }
        string uid = obj.uid;
        if(uid != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(uid, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above field for field. Null strings keep the current value and unknown
    /// numbers go to extension data.
    /// </summary>
    private static C2LS_Register Read(C2LS_Register obj, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Register(), source);
                string val = source.ReadString();
                if(val != null) obj.username = val;
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Register(), source);
                string val = source.ReadString();
                if(val != null) obj.pwd = val;
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Register(), source);
                string val = source.ReadString();
                if(val != null) obj.platform = val;
            } else if(fieldNumber == 4) {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Register(), source);
                string val = source.ReadString();
                if(val != null) obj.uid = val;
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Register(), source);
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new C2LS_Register(), source);
        return obj;
    }

    private static void Write(CampaignExData obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(CampaignExData))
            ThrowUnexpectedSubtype(typeof(CampaignExData), obj.GetType());
        // Each SkillLevel becomes its own length-delimited entry under field 1, one header per
        // element. A null list and an empty list both write nothing.
        List<SkillLevel> NeedItems = obj.NeedItems;
        if(NeedItems != null) {
            foreach(SkillLevel val in NeedItems) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The token from StartSubItem must go back to EndSubItem after the nested Write,
                // so the writer can close the nested message in the right order.
                SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<SkillLevel> ToItems = obj.ToItems;
        if(ToItems != null) {
            foreach(SkillLevel val in ToItems) {
                // ToItems uses the same element-per-entry layout as NeedItems, under field 2.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CampaignExData Read(CampaignExData obj, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new CampaignExData(), source);
                List<SkillLevel> list = obj.NeedItems;
                if(list == null) list = new List<SkillLevel>();
                // The current field number is saved so that TryReadFieldHeader consumes the next
                // header only if it repeats that number. For headers 1, 1, 1, 2 this loop reads
                // three items and leaves the 2 to the outer while.
                int oldFieldNumber = source.FieldNumber;
                // A do-while is used because the first item's header has already been read by the
                // outer loop. Passing null makes Read build a new SkillLevel for each entry.
                do { SubItemToken token=ProtoReader.StartSubItem(source); SkillLevel item = Read((SkillLevel)null, source); ProtoReader.EndSubItem(token, source); list.Add(item); }
                while(source.TryReadFieldHeader(oldFieldNumber));
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new CampaignExData(), source);
                List<SkillLevel> list = obj.ToItems;
                if(list == null) list = new List<SkillLevel>();
                int oldFieldNumber = source.FieldNumber;
                // The same repeated-field loop as for field 1, collecting ToItems entries.
                do { SubItemToken token=ProtoReader.StartSubItem(source); SkillLevel item = Read((SkillLevel)null, source); ProtoReader.EndSubItem(token, source); list.Add(item); }
                while(source.TryReadFieldHeader(oldFieldNumber));
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new CampaignExData(), source);
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new CampaignExData(), source);
        return obj;
    }

    private static void Write(CastleAttr obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(CastleAttr))
            ThrowUnexpectedSubtype(typeof(CastleAttr), obj.GetType());
        // HP and Defence are always written as 4-byte Fixed32 floats, including zero.
        float HP = obj.HP;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(HP, dest);
        float Defence = obj.Defence;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(Defence, dest);
        WizardAttr Wizard = obj.Wizard;
        // The nested wizard message is written only when present, between a StartSubItem and
        // EndSubItem pair.
        if(Wizard != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(Wizard, dest);
            Write(Wizard, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        List<CastleTower> Towers = obj.Towers;
        if(Towers != null) {
            // Each tower is a separate length-delimited entry under field 4, in list order.
            foreach(CastleTower val in Towers) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CastleAttr Read(CastleAttr obj, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleAttr(), source);
                float val = source.ReadSingle();
                // Fixed32 fields are read with ReadSingle, matching the WriteSingle calls in
                // Write.
                obj.HP = val;
            } else if(fieldNumber == 2) {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleAttr(), source);
                float val = source.ReadSingle();
                obj.Defence = val;
            } else if(fieldNumber == 3) {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleAttr(), source);
                // The existing Wizard is handed to Read so it can be filled in place. The property
                // is replaced only by a non-null result.
                WizardAttr oldVal = obj.Wizard; SubItemToken token = ProtoReader.StartSubItem(source); WizardAttr val = Read(oldVal, source); ProtoReader.EndSubItem(token, source); if ((val != null)) obj.Wizard = val;
            } else if(fieldNumber == 4) {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleAttr(), source);
                List<CastleTower> list = obj.Towers;
                if(list == null) list = new List<CastleTower>();
                int oldFieldNumber = source.FieldNumber;
                // Repeated towers use the same save-number-then-TryReadFieldHeader loop, one new
                // CastleTower for each consecutive field-4 entry.
                do { SubItemToken token=ProtoReader.StartSubItem(source); CastleTower item = Read((CastleTower)null, source); ProtoReader.EndSubItem(token, source); list.Add(item); }
                while(source.TryReadFieldHeader(oldFieldNumber));
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleAttr(), source);
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new CastleAttr(), source);
        return obj;
    }

    /// <summary>
    /// A tower carries only its nested character attributes under field 1, plus any extension data.
    /// </summary>
    private static void Write(CastleTower obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(CastleTower))
            ThrowUnexpectedSubtype(typeof(CastleTower), obj.GetType());
        CharAttr TowerAttr = obj.TowerAttr;
        if(TowerAttr != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(TowerAttr, dest);
            Write(TowerAttr, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static CastleTower Read(CastleTower obj, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(fieldNumber == 1) {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleTower(), source);
                // The same merge pattern as for Wizard: the current TowerAttr is passed in, and
                // the property changes only if Read returns non-null.
                CharAttr oldVal = obj.TowerAttr; SubItemToken token = ProtoReader.StartSubItem(source); CharAttr val = Read(oldVal, source); ProtoReader.EndSubItem(token, source); if ((val != null)) obj.TowerAttr = val;
            } else {
                if(obj == null) ProtoReader.NoteObject(obj = new CastleTower(), source);
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new CastleTower(), source);
        return obj;
    }

    /// <summary>
    /// Fields 1 to 21 are always written, field 6 as a varint enum and the rest as Fixed32 floats,
    /// except the Int32 LogicID. Fields 22 to 26 are written only when their Specified flags are
    /// set.
    /// </summary>
    private static void Write(CharAttr obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(CharAttr))
            ThrowUnexpectedSubtype(typeof(CharAttr), obj.GetType());
        int LogicID = obj.LogicID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(LogicID, dest);
        float HP = obj.HP;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(HP, dest);
        float AP = obj.AP;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AP, dest);
        float AttackMin = obj.AttackMin;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AttackMin, dest);
        float AttackMax = obj.AttackMax;
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AttackMax, dest);
        AttackTypeEnum AttackType = obj.AttackType;
        // The header for field 6 is written before the value is checked, so an unknown enum value
        // fails after the header is already in the output.
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        // Each enum member maps to an explicit wire number from 0 to 3, so the wire value does not
        // depend on the enum's numeric values. Any other value, such as an int cast to the enum,
        // goes to ThrowEnumException.
        switch (AttackType) {
            case AttackTypeEnum.ATTACK_COMMON: ProtoWriter.WriteInt32(0, dest); break;
            case AttackTypeEnum.ATTACK_SKILL: ProtoWriter.WriteInt32(1, dest); break;
            case AttackTypeEnum.ATTACK_PUNCTURE: ProtoWriter.WriteInt32(2, dest); break;
            case AttackTypeEnum.ATTACK_ANTI: ProtoWriter.WriteInt32(3, dest); break;
            default: ProtoWriter.ThrowEnumException(dest, AttackType); break;
        }
        float AttackRange = obj.AttackRange;
        ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AttackRange, dest);
        float AttackRate = obj.AttackRate;
        ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AttackRate, dest);
        float Dodge = obj.Dodge;
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(Dodge, dest);
        float Defence = obj.Defence;
        ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(Defence, dest);
        float SkillDefence = obj.SkillDefence;
        ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(SkillDefence, dest);
        float PunctureDefence = obj.PunctureDefence;
        ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(PunctureDefence, dest);
        float AttackInterval = obj.AttackInterval;
        ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AttackInterval, dest);
        float MoveSpeed = obj.MoveSpeed;
        ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(MoveSpeed, dest);
        float HPRegen = obj.HPRegen;
        ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(HPRegen, dest);
        float APRegen = obj.APRegen;
        ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(APRegen, dest);
        float AttackRegion = obj.AttackRegion;
        ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(AttackRegion, dest);
        float CritRate = obj.CritRate;
        ProtoWriter.WriteFieldHeader(18, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(CritRate, dest);
        float CritHit = obj.CritHit;
        ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(CritHit, dest);
        float ReduceAttack = obj.ReduceAttack;
        ProtoWriter.WriteFieldHeader(20, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(ReduceAttack, dest);
        float ReduceSkill = obj.ReduceSkill;
        ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(ReduceSkill, dest);
        // Optional floats have no null case, so the Specified flag alone decides: set with a value
        // of 0, field 22 is still written as 0.
        if(obj.SkillCritRateSpecified) {
            float SkillCritRate = obj.SkillCritRate;
            ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(SkillCritRate, dest);
        }
        if(obj.SkillCritHitSpecified) {
            float SkillCritHit = obj.SkillCritHit;
            ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(SkillCritHit, dest);
        }
        if(obj.ReduceCritHitSpecified) {
            float ReduceCritHit = obj.ReduceCritHit;
            ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(ReduceCritHit, dest);
        }
        if(obj.ReduceSkillCritHitSpecified) {
            float ReduceSkillCritHit = obj.ReduceSkillCritHit;
            ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(ReduceSkillCritHit, dest);
        }
        // CommonDef is the last optional field, number 26; numbers 1 to 26 are used in order with
        // no gaps.
        if(obj.CommonDefSpecified) {
            float CommonDef = obj.CommonDef;
            ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(CommonDef, dest);
        }
        // Extension data comes after all known fields, as in the other Write routines.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
}
