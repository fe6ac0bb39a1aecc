/*
 * Converts three message types to and from protocol buffer wire format using protobuf-net's
 * ProtoReader and ProtoWriter. Each reader loops over field headers and dispatches on the field
 * number. It creates the target object lazily, registers it with the reader, and keeps
 * unrecognised fields as extension data. Each writer rejects subclasses, emits fields in ascending
 * field-number order and ends by appending any stored extension data, so unknown fields survive a
 * read-then-write round trip. BuyItemsData's reader and writer hand each list element to the
 * SkillLevel Read and Write overloads, nesting them as length-delimited sub-messages.
 */
namespace proto {
  public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel {
    // BuffConfigAttr
    private static global::proto.BuffConfigAttr Read(global::proto.BuffConfigAttr a, global::ProtoBuf.ProtoReader b) {
      // Holds the decoded enum for field 2 between the value switch below and the assignment to
      // a.Type. It starts at the enum's default value and is shared across loop iterations.
      global::proto.AttackTypeEnum _Type = default(global::proto.AttackTypeEnum);
      int num;
      // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
      // the loop. Fields may arrive in any order, and the matching Read call in each case consumes
      // that field's payload. If a field number repeats, the later value overwrites the earlier
      // one, because every case assigns rather than accumulates.
      while((num = b.ReadFieldHeader()) > 0)
        switch (num)
        {
          case 1:
            // Every case starts with this same lazy creation, so a caller may pass null and get a
            // fresh object. The object is then registered with the reader through NoteObject
            // before any field value is stored on it. When a is passed in non-null, fields are
            // merged onto that existing object instead.
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // Field 1 is a varint int32 and has no companion Specified flag, so LoginID carries no
            // record of whether it was present on the wire.
            int num2 = b.ReadInt32();
            a.LoginID = num2;
            break;
          case 2:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // The raw varint is mapped value by value rather than cast, so only the four listed
            // numbers are accepted. For example, a wire value of 2 becomes ATTACK_PUNCTURE and 3
            // becomes ATTACK_ANTI.
            int enumValue = b.ReadInt32();
            switch(enumValue)
            {
              // Any other number, such as 4 or -1, goes to the reader's enum exception helper with
              // the enum type and the offending value.
              default: b.ThrowEnumException(typeof(global::proto.AttackTypeEnum), enumValue); break;
              case 0: _Type = global::proto.AttackTypeEnum.ATTACK_COMMON; break;
              case 1: _Type = global::proto.AttackTypeEnum.ATTACK_SKILL; break;
              case 2: _Type = global::proto.AttackTypeEnum.ATTACK_PUNCTURE; break;
              case 3: _Type = global::proto.AttackTypeEnum.ATTACK_ANTI; break;
            }
            a.Type = (global::proto.AttackTypeEnum) _Type;
            break;
          case 3:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // Field 3 is a boolean with no Specified flag, unlike the boolean fields from 29
            // onward. A value of false therefore cannot be told apart from an absent field after
            // reading.
            bool bool1 = b.ReadBoolean();
            a.Added = bool1;
            break;
          case 4:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str;
            // Cases 4 to 28 and most later string cases follow one pattern. The length-delimited
            // string is read and stored only when non-null, so a null result leaves any existing
            // value in place.
            str = b.ReadString();
            if(str!=null)
                a.Distance = str;
            // The flag is set whether or not str was null. It therefore records that field 4
            // appeared on the wire rather than that Distance was changed.
            a.DistanceSpecified = true;
            break;
          case 5:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str1;
            str1 = b.ReadString();
            if(str1!=null)
                a.CD = str1;
            a.CDSpecified = true;
            break;
          case 6:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str2;
            str2 = b.ReadString();
            if(str2!=null)
                a.Time = str2;
            a.TimeSpecified = true;
            break;
          case 7:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str3;
            str3 = b.ReadString();
            if(str3!=null)
                a.ConsumeAP = str3;
            a.ConsumeAPSpecified = true;
            break;
          case 8:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str4;
            str4 = b.ReadString();
            if(str4!=null)
                a.Range = str4;
            a.RangeSpecified = true;
            break;
          case 9:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str5;
            str5 = b.ReadString();
            if(str5!=null)
                a.HitHP = str5;
            a.HitHPSpecified = true;
            break;
          case 10:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str6;
            str6 = b.ReadString();
            if(str6!=null)
                a.HitAP = str6;
            a.HitAPSpecified = true;
            break;
          case 11:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str7;
            str7 = b.ReadString();
            if(str7!=null)
                a.HP = str7;
            a.HPSpecified = true;
            break;
          case 12:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str8;
            str8 = b.ReadString();
            if(str8!=null)
                a.AP = str8;
            a.APSpecified = true;
            break;
          case 13:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str9;
            str9 = b.ReadString();
            if(str9!=null)
                a.MaxHP = str9;
            a.MaxHPSpecified = true;
            break;
          case 14:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str10;
            str10 = b.ReadString();
            if(str10!=null)
                a.MaxAP = str10;
            a.MaxAPSpecified = true;
            break;
          case 15:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str11;
            str11 = b.ReadString();
            if(str11!=null)
                a.Exp = str11;
            a.ExpSpecified = true;
            break;
          case 16:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str12;
            str12 = b.ReadString();
            if(str12!=null)
                a.Gold = str12;
            a.GoldSpecified = true;
            break;
          case 17:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str13;
            str13 = b.ReadString();
            if(str13!=null)
                a.Attack = str13;
            a.AttackSpecified = true;
            break;
          case 18:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str14;
            str14 = b.ReadString();
            if(str14!=null)
                a.AttackRange = str14;
            a.AttackRangeSpecified = true;
            break;
          case 19:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str15;
            str15 = b.ReadString();
            if(str15!=null)
                a.AttackRate = str15;
            a.AttackRateSpecified = true;
            break;
          case 20:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str16;
            str16 = b.ReadString();
            if(str16!=null)
                a.Dodge = str16;
            a.DodgeSpecified = true;
            break;
          case 21:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str17;
            str17 = b.ReadString();
            if(str17!=null)
                a.Defence = str17;
            a.DefenceSpecified = true;
            break;
          case 22:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str18;
            str18 = b.ReadString();
            if(str18!=null)
                a.SkillDefence = str18;
            a.SkillDefenceSpecified = true;
            break;
          case 23:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str19;
            str19 = b.ReadString();
            if(str19!=null)
                a.MoveSpeed = str19;
            a.MoveSpeedSpecified = true;
            break;
          case 24:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str20;
            str20 = b.ReadString();
            if(str20!=null)
                a.AttackInterval = str20;
            a.AttackIntervalSpecified = true;
            break;
          case 25:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str21;
            str21 = b.ReadString();
            if(str21!=null)
                a.AttackBounce = str21;
            a.AttackBounceSpecified = true;
            break;
          case 26:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str22;
            str22 = b.ReadString();
            if(str22!=null)
                a.NegativeTime = str22;
            a.NegativeTimeSpecified = true;
            break;
          case 27:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str23;
            str23 = b.ReadString();
            if(str23!=null)
                a.SuckHP = str23;
            a.SuckHPSpecified = true;
            break;
          case 28:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str24;
            str24 = b.ReadString();
            if(str24!=null)
                a.SuckAP = str24;
            a.SuckAPSpecified = true;
            break;
          case 29:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // From field 29 onward, boolean fields set a Specified flag next to the value. For
            // example, Escape read as false still sets EscapeSpecified to true, so a writer can
            // tell an explicit false from an absent field.
            bool bool2 = b.ReadBoolean();
            a.Escape = bool2;
            a.EscapeSpecified = true;
            break;
          case 30:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool3 = b.ReadBoolean();
            a.Aggressive = bool3;
            a.AggressiveSpecified = true;
            break;
          case 31:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool4 = b.ReadBoolean();
            a.IgnoreCollision = bool4;
            a.IgnoreCollisionSpecified = true;
            break;
          case 32:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str25;
            str25 = b.ReadString();
            if(str25!=null)
                a.CritRate = str25;
            a.CritRateSpecified = true;
            break;
          case 33:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str26;
            str26 = b.ReadString();
            if(str26!=null)
                a.CritHit = str26;
            a.CritHitSpecified = true;
            break;
          case 34:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str27;
            str27 = b.ReadString();
            if(str27!=null)
                a.DecCD = str27;
            a.DecCDSpecified = true;
            break;
          case 35:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str28;
            str28 = b.ReadString();
            if(str28!=null)
                a.PunctureDefence = str28;
            a.PunctureDefenceSpecified = true;
            break;
          case 36:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str29;
            str29 = b.ReadString();
            if(str29!=null)
                a.AttackRegion = str29;
            a.AttackRegionSpecified = true;
            break;
          case 37:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str30;
            str30 = b.ReadString();
            if(str30!=null)
                a.SkillReinforce = str30;
            a.SkillReinforceSpecified = true;
            break;
          case 38:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str31;
            str31 = b.ReadString();
            if(str31!=null)
                a.PunctureReinforce = str31;
            a.PunctureReinforceSpecified = true;
            break;
          case 39:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str32;
            str32 = b.ReadString();
            if(str32!=null)
                a.SkillBounce = str32;
            a.SkillBounceSpecified = true;
            break;
          case 40:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool5 = b.ReadBoolean();
            a.Free = bool5;
            a.FreeSpecified = true;
            break;
          case 41:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str33;
            str33 = b.ReadString();
            if(str33!=null)
                a.Power = str33;
            a.PowerSpecified = true;
            break;
          case 42:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str34;
            str34 = b.ReadString();
            if(str34!=null)
                a.Agility = str34;
            a.AgilitySpecified = true;
            break;
          case 43:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str35;
            str35 = b.ReadString();
            if(str35!=null)
                a.Wisdom = str35;
            a.WisdomSpecified = true;
            break;
          case 44:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str36;
            str36 = b.ReadString();
            if(str36!=null)
                a.ReduceAttack = str36;
            a.ReduceAttackSpecified = true;
            break;
          case 45:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str37;
            str37 = b.ReadString();
            if(str37!=null)
                a.ReduceSkill = str37;
            a.ReduceSkillSpecified = true;
            break;
          case 46:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str38;
            str38 = b.ReadString();
            if(str38!=null)
                a.Rate = str38;
            a.RateSpecified = true;
            break;
          case 47:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str39;
            str39 = b.ReadString();
            if(str39!=null)
                a.SkillCritRate = str39;
            a.SkillCritRateSpecified = true;
            break;
          case 48:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str40;
            str40 = b.ReadString();
            if(str40!=null)
                a.SkillCritHit = str40;
            a.SkillCritHitSpecified = true;
            break;
          case 49:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str41;
            str41 = b.ReadString();
            if(str41!=null)
                a.ReduceCritHit = str41;
            a.ReduceCritHitSpecified = true;
            break;
          case 50:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str42;
            str42 = b.ReadString();
            if(str42!=null)
                a.ReduceSkillCritHit = str42;
            a.ReduceSkillCritHitSpecified = true;
            break;
          case 51:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str43;
            str43 = b.ReadString();
            if(str43!=null)
                a.CommonDef = str43;
            a.CommonDefSpecified = true;
            break;
          case 52:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str44;
            str44 = b.ReadString();
            if(str44!=null)
                a.ExtraAP = str44;
            a.ExtraAPSpecified = true;
            break;
          case 53:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str45;
            str45 = b.ReadString();
            if(str45!=null)
                a.Resist = str45;
            a.ResistSpecified = true;
            break;
          case 54:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool6 = b.ReadBoolean();
            a.NonAttackBounce = bool6;
            a.NonAttackBounceSpecified = true;
            break;
          case 55:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool7 = b.ReadBoolean();
            a.NonSkillBounce = bool7;
            a.NonSkillBounceSpecified = true;
            break;
          case 56:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str46;
            str46 = b.ReadString();
            if(str46!=null)
                a.HitBack = str46;
            a.HitBackSpecified = true;
            break;
          case 57:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str47;
            str47 = b.ReadString();
            if(str47!=null)
                a.MaxHurtHP = str47;
            a.MaxHurtHPSpecified = true;
            break;
          case 58:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool8 = b.ReadBoolean();
            a.NonCrit = bool8;
            a.NonCritSpecified = true;
            break;
          case 59:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str48;
            str48 = b.ReadString();
            if(str48!=null)
                a.ExtraHP = str48;
            a.ExtraHPSpecified = true;
            break;
          case 60:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str49;
            str49 = b.ReadString();
            if(str49!=null)
                a.LostAPHitHP = str49;
            a.LostAPHitHPSpecified = true;
            break;
          case 61:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool9 = b.ReadBoolean();
            a.Silence = bool9;
            a.SilenceSpecified = true;
            break;
          case 62:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str50;
            str50 = b.ReadString();
            if(str50!=null)
                a.RandomEffect = str50;
            a.RandomEffectSpecified = true;
            break;
          case 63:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool10 = b.ReadBoolean();
            a.Increasing = bool10;
            a.IncreasingSpecified = true;
            break;
          case 64:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str51;
            str51 = b.ReadString();
            if(str51!=null)
                a.PowerHP = str51;
            a.PowerHPSpecified = true;
            break;
          case 65:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            string str52;
            str52 = b.ReadString();
            if(str52!=null)
                a.SkillHP = str52;
            a.SkillHPSpecified = true;
            break;
          case 66:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // Field 66 is the only plain int32 after field 1 and, unlike LoginID, it sets a
            // presence flag alongside the value.
            int num3 = b.ReadInt32();
            a.EffectHeroType = num3;
            a.EffectHeroTypeSpecified = true;
            break;
          case 67:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            bool bool11 = b.ReadBoolean();
            a.ResistOnce = bool11;
            a.ResistOnceSpecified = true;
            break;
          // This branch catches every field number outside 1 to 67. AppendExtensionData copies the
          // field's raw bytes into the object, so a message holding a field this code does not
          // model still loads and keeps that data.
          default:
            if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData(a);
            break;
        }
      // For an empty message the loop exits on its first header check without entering any case.
      // This final lazy creation means the method returns an object with default values rather
      // than null, so callers get a usable instance for a zero-length payload.
      if((object)a == null) { a = new global::proto.BuffConfigAttr(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
      return a;
    }

    // BuyItemsData
    private static void Write(global::proto.BuyItemsData a, global::ProtoBuf.ProtoWriter b) {
      // The exact-type comparison makes any instance of a class derived from BuyItemsData throw,
      // because this writer emits only the fields known for BuyItemsData itself.
      if((object)((object) a).GetType() != (object)typeof(global::proto.BuyItemsData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.BuyItemsData), ((object) a).GetType());
      // RefreshIdx is written without a presence check, so a value of 0 still produces the header
      // plus a zero varint. The key byte for field 1 with the Variant wire type is (1 << 3) | 0 =
      // 8.
      int val = a.RefreshIdx;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
        // A null list and an empty list both write nothing for field 2. Each element gets its own
        // header with the String wire type, giving the key byte (2 << 3) | 2 = 18, and the
        // elements are written in list order.
        global::System.Collections.Generic.List<global::proto.SkillLevel> list = a.BuyItems;
        if(list != null) {
        global::System.Collections.Generic.List<global::proto.SkillLevel>.Enumerator en = list.GetEnumerator();
        while(en.MoveNext()) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
          // StartSubItem opens a length-delimited region for the element. The nested Write fills
          // it with the SkillLevel fields, and EndSubItem closes it with the token, which
          // completes the length prefix. The three calls must stay in this order and pair
          // one-to-one.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
          Write(en.Current, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
      }
      // NPCId is written after the list because the fields go out in ascending number order. Like
      // RefreshIdx, it is always emitted, with key byte (3 << 3) | 0 = 24.
      int val1 = a.NPCId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(val1, b);
      // Raw fields kept by a reader's default branch are appended after all known fields, so
      // unknown data is written back out unchanged.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a BuyItemsData using the same header loop and lazy-creation rule as the BuffConfigAttr
    /// reader, with field 2 holding repeated nested SkillLevel messages.
    /// </summary>
    private static global::proto.BuyItemsData Read(global::proto.BuyItemsData a, global::ProtoBuf.ProtoReader b) {
      int num;
      while((num = b.ReadFieldHeader()) > 0)
        switch (num)
        {
          case 1:
            if((object)a == null) { a = new global::proto.BuyItemsData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            int num2 = b.ReadInt32();
            a.RefreshIdx = num2;
            break;
          case 2:
            if((object)a == null) { a = new global::proto.BuyItemsData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            // Takes the object's current list, so items decoded in this call are added to it
            // rather than replacing earlier contents.
            global::System.Collections.Generic.List<global::proto.SkillLevel> obj3 = a.BuyItems;
            if (obj3 == null)
            {
                obj3 = new global::System.Collections.Generic.List<global::proto.SkillLevel>();
            }
            // The current field number, 2, is saved so that back-to-back field-2 entries are
            // consumed in one pass. TryReadFieldHeader advances only when the next header has that
            // same number; otherwise it leaves the header for the outer while loop. For example,
            // three consecutive SkillLevel entries mean one entry into this case and three
            // iterations of the do loop.
            int fieldNumber = b.FieldNumber;
            do
            {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                // Passing null makes the SkillLevel reader build a new object for each element
                // instead of merging into an existing one. The StartSubItem and EndSubItem pair
                // limits that reader to this element's bytes.
                global::proto.SkillLevel val = Read((global::proto.SkillLevel)null, b);
                global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                obj3.Add(val);
            } while (b.TryReadFieldHeader(fieldNumber));
            break;
          case 3:
            if((object)a == null) { a = new global::proto.BuyItemsData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            int num3 = b.ReadInt32();
            a.NPCId = num3;
            break;
          default:
            if((object)a == null) { a = new global::proto.BuyItemsData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
            b.AppendExtensionData(a);
            break;
        }
      // As with BuffConfigAttr, an empty payload still yields a default BuyItemsData rather than
      // null.
      if((object)a == null) { a = new global::proto.BuyItemsData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
      return a;
    }

    // C2GS_ArenaChallenge
    private static void Write(global::proto.C2GS_ArenaChallenge a, global::ProtoBuf.ProtoWriter b) {
      // Throws for subclasses of C2GS_ArenaChallenge, for the same reason as the BuyItemsData
      // writer: only this exact type's fields are known here.
      if((object)((object) a).GetType() != (object)typeof(global::proto.C2GS_ArenaChallenge)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_ArenaChallenge), ((object) a).GetType());
      // Pid is omitted entirely when null, so a reader leaves its own value untouched. An empty
      // string is non-null and is still written as field 1 with a zero length.
      string val = a.Pid;
      if(val != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
        global::ProtoBuf.ProtoWriter.WriteString(val, b);
      }
      // ChallengeOrLearn is always written, with key byte (2 << 3) | 0 = 16. A false value is
      // written as the varint 0 rather than being skipped.
      bool val1 = a.ChallengeOrLearn;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteBoolean(val1, b);
      // Heroes is written as a repeated, non-packed string field, with each entry under its own
      // field-3 header (key byte (3 << 3) | 2 = 26). A null or empty list produces no bytes, and
      // the entries keep their list order.
      global::System.Collections.Generic.List<string> list = a.Heroes;
      if (list != null)
      {
          global::System.Collections.Generic.List<string>.Enumerator en = list.GetEnumerator();
          while(en.MoveNext()) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(en.Current, b);
          }
      }
      // AttackedNum is emitted only when its Specified flag is set. An AttackedNum of 0 with the
      // flag set is written, while a non-zero value with the flag cleared is left out of the
      // output.
      if(a.AttackedNumSpecified) {
        int val2 = a.AttackedNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, b);
      }
      // Extension data goes last, after field 4, so any unknown fields picked up when this message
      // was read are written back unchanged.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
  }
}
