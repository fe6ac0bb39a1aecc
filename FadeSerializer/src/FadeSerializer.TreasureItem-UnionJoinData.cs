/*
 * Converts a group of game message types to and from protobuf wire format through protobuf-net,
 * with one hand-written Write/Read pair per type keyed by explicit field numbers. Write methods
 * emit fields in ascending field-number order, skip null strings, and always emit integers. Nested
 * lists are written as repeated length-delimited sub-items through the Hero and SkillLevel
 * overloads. Read methods loop over field headers, create the target object the first time it is
 * needed, dispatch on the field number, and keep unrecognised fields as extension data, which
 * Write appends again at the end. Enums are mapped to fixed integers in both directions, and any
 * unlisted value throws.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace proto {
  public sealed partial class FadeSerializer : TypeModel {
    /// <summary>
    /// Fills a TreasureItem from the reader's current message or sub-item. When the caller passes
    /// an existing instance, fields present in the stream overwrite its values and absent fields
    /// keep their old ones. When the caller passes null, a new object is built.
    /// </summary>
    private static TreasureItem Read(TreasureItem instance, ProtoReader reader) {
      int fieldNumber;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop stops
      // there without consuming the parent's fields.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1:
            // The object is created lazily inside each case. Whichever field arrives first
            // triggers construction, and later fields reuse the same object.
            if (instance == null) {
              instance = new TreasureItem();
              // Registers the new object with the reader straight after construction and before
              // any field is read. This lets reference-tracked data elsewhere in the stream
              // resolve back to this object.
              ProtoReader.NoteObject(instance, reader);
            }
            // Reads a varint-encoded 32-bit value. For example, field 1 arrives after header byte
            // 8 ((1 << 3) | 0 for wire type Variant).
            int val = reader.ReadInt32();
            instance.LogicId = val;
            continue;
          case 2:
            if (instance == null) {
              instance = new TreasureItem();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadInt32();
            instance.Num = val;
            continue;
          case 3:
            if (instance == null) {
              instance = new TreasureItem();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadInt32();
            instance.Price = val;
            continue;
          // Any field number without a case, including ones added by a newer schema, is stored raw
          // on the instance rather than skipped. A later Write can then emit it again.
          default:
            if (instance == null) {
              instance = new TreasureItem();
              ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
        }
      }
      // Reached when the message had no fields at all, for example an empty sub-item. The caller
      // still gets a default-valued object rather than null.
      if (instance == null) {
        instance = new TreasureItem();
        ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }
    /// <summary>
    /// Writes the UnionCandidate fields as 1, 2, 3 and 5. No field 4 is written.
    /// </summary>
    private static void Write(UnionCandidate instance, ProtoWriter writer) {
      // Serialization is limited to the exact type, and a derived instance is rejected with an
      // exception. Because of this check, a subclass's extra data cannot be silently dropped.
      if (instance.GetType() != typeof(UnionCandidate)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(UnionCandidate), instance.GetType());
      }
      string pid = instance.Pid;
      // A null string is omitted entirely. A reader then leaves that property at whatever value it
      // already had. An empty string is still written, with header byte 10 ((1 << 3) | 2) and
      // length 0.
      if (pid != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(pid, writer);
      }
      string name = instance.Name;
      if (name != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      // Integers have no presence check. Vip is emitted even when it is 0, which costs two bytes:
      // header 24 and value 0.
      int vip = instance.Vip;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(vip, writer);
      int combat = instance.Combat;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(combat, writer);
      // Re-emits the raw bytes that Read stored for unknown field numbers, placing them after the
      // known fields.
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Mirrors Write(UnionCandidate). A field 4 in the stream has no case here, so it goes to the
    /// default branch and is kept as extension data.
    /// </summary>
    private static UnionCandidate Read(UnionCandidate instance, ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1:
            if (instance == null) {
              instance = new UnionCandidate();
              ProtoReader.NoteObject(instance, reader);
            }
            string val = reader.ReadString();
            // Only a non-null value replaces the current Pid. Otherwise the property keeps its
            // prior value.
            if (val != null) {
              instance.Pid = val;
            }
            continue;
          case 2:
            if (instance == null) {
              instance = new UnionCandidate();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadString();
            if (val != null) {
              instance.Name = val;
            }
            continue;
          case 3:
            if (instance == null) {
              instance = new UnionCandidate();
              ProtoReader.NoteObject(instance, reader);
            }
            int val2 = reader.ReadInt32();
            instance.Vip = val2;
            continue;
          // Combat is field 5 in this message. It is not 4, which is the number UnionJoinData uses
          // for the same property name.
          case 5:
            if (instance == null) {
              instance = new UnionCandidate();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.Combat = val2;
            continue;
          default:
            if (instance == null) {
              instance = new UnionCandidate();
              ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
        }
      }
      if (instance == null) {
        instance = new UnionCandidate();
        ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }
    /// <summary>
    /// Writes a UnionCopyData. The FightHeroes list becomes one nested Hero message per element,
    /// each under field 2, placed between CopyId (1) and FinishTime (3).
    /// </summary>
    private static void Write(UnionCopyData instance, ProtoWriter writer) {
      if (instance.GetType() != typeof(UnionCopyData)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(UnionCopyData), instance.GetType());
      }
      int copyId = instance.CopyId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(copyId, writer);
      List<Hero> fightHeroes = instance.FightHeroes;
      if (fightHeroes != null) {
        List<Hero> enumerator = fightHeroes;
        // Elements are not packed. Each Hero gets its own header 18 ((2 << 3) | 2) followed by a
        // length-prefixed body, so a list of three heroes produces three field-2 entries. A null
        // list writes nothing, and an empty list also writes nothing.
        foreach (var current in enumerator) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          // StartSubItem and EndSubItem must bracket the nested Write call in this order. The
          // returned token is what EndSubItem uses to close the length-prefixed block opened here.
          SubItemToken token = ProtoWriter.StartSubItem(current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      int finishTime = instance.FinishTime;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(finishTime, writer);
      string publisherPid = instance.PublisherPid;
      if (publisherPid != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(publisherPid, writer);
      }
      int publisherVip = instance.PublisherVip;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(publisherVip, writer);
      string publisherName = instance.PublisherName;
      if (publisherName != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(publisherName, writer);
      }
      string note = instance.Note;
      if (note != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        ProtoWriter.WriteString(note, writer);
      }
      int passedWaves = instance.PassedWaves;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(passedWaves, writer);
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a UnionCopyData, merging into the given instance when one is passed. Field 2 may occur
    /// several times, and each run of consecutive occurrences is consumed in a single pass through
    /// its case.
    /// </summary>
    private static UnionCopyData Read(UnionCopyData instance, ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            int val = reader.ReadInt32();
            instance.CopyId = val;
            continue;
          case 2:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            // Starts from the instance's current FightHeroes, or from a fresh list when that is
            // null.
            List<Hero> fightHeroes = instance.FightHeroes;
            if (fightHeroes == null) {
              fightHeroes = new List<Hero>();
            }
            // Remembers the field number just read (2), so the loop below continues only while the
            // following header repeats that same number.
            int num = reader.FieldNumber;
            // Reads one Hero per iteration. TryReadFieldHeader consumes the next header only if it
            // equals num. Any other field ends the loop and is then read by the outer while. For
            // example, headers 2, 2, 3 read two heroes here and then handle FinishTime.
            do {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Passing null makes the Hero reader construct a new object for each element, so
              // elements never share an instance.
              Hero val2 = Read((Hero)null, reader);
              ProtoReader.EndSubItem(token, reader);
              fightHeroes.Add(val2);
            } while (reader.TryReadFieldHeader(num));
            continue;
          case 3:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadInt32();
            instance.FinishTime = val;
            continue;
          case 4:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            string val4 = reader.ReadString();
            if (val4 != null) {
              instance.PublisherPid = val4;
            }
            continue;
          case 5:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadInt32();
            instance.PublisherVip = val;
            continue;
          case 6:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            val4 = reader.ReadString();
            if (val4 != null) {
              instance.PublisherName = val4;
            }
            continue;
          case 7:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            val4 = reader.ReadString();
            if (val4 != null) {
              instance.Note = val4;
            }
            continue;
          case 8:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadInt32();
            instance.PassedWaves = val;
            continue;
          default:
            if (instance == null) {
              instance = new UnionCopyData();
              ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
        }
      }
      if (instance == null) {
        instance = new UnionCopyData();
        ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }
    /// <summary>
    /// Writes a UnionFighter. Like UnionCandidate, it has no field 4 and puts Combat at 5. It then
    /// writes Towers, Attacks, the Heroes list and three reward integers as fields 6 to 11.
    /// </summary>
    private static void Write(UnionFighter instance, ProtoWriter writer) {
      if (instance.GetType() != typeof(UnionFighter)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(UnionFighter), instance.GetType());
      }
      string pid = instance.Pid;
      if (pid != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(pid, writer);
      }
      string name = instance.Name;
      if (name != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      int vip = instance.Vip;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(vip, writer);
      int combat = instance.Combat;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(combat, writer);
      int towers = instance.Towers;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(towers, writer);
      int attacks = instance.Attacks;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(attacks, writer);
      // Heroes holds SkillLevel items, each written as its own length-delimited field 8 entry
      // through the SkillLevel overload of Write.
      List<SkillLevel> heroes = instance.Heroes;
      if (heroes != null) {
        List<SkillLevel> enumerator = heroes;
        foreach (var current in enumerator) {
          ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      int rewardContri = instance.RewardContri;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rewardContri, writer);
      int rewardFeat = instance.RewardFeat;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rewardFeat, writer);
      int rewardHonor = instance.RewardHonor;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(rewardHonor, writer);
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a UnionFighter. As with UnionCandidate, an incoming field 4 falls to the default
    /// branch and is kept as extension data rather than mapped to a property.
    /// </summary>
    private static UnionFighter Read(UnionFighter instance, ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            string val = reader.ReadString();
            if (val != null) {
              instance.Pid = val;
            }
            continue;
          case 2:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val = reader.ReadString();
            if (val != null) {
              instance.Name = val;
            }
            continue;
          case 3:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            int val2 = reader.ReadInt32();
            instance.Vip = val2;
            continue;
          case 5:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.Combat = val2;
            continue;
          case 6:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.Towers = val2;
            continue;
          case 7:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.Attacks = val2;
            continue;
          case 8:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            // The same repeated-field pattern as FightHeroes, but with SkillLevel elements.
            // Consecutive field 8 entries are read in one pass, and each gets a newly constructed
            // SkillLevel.
            List<SkillLevel> heroes = instance.Heroes;
            if (heroes == null) {
              heroes = new List<SkillLevel>();
            }
            int num = reader.FieldNumber;
            do {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              SkillLevel val3 = Read((SkillLevel)null, reader);
              ProtoReader.EndSubItem(token, reader);
              heroes.Add(val3);
            } while (reader.TryReadFieldHeader(num));
            continue;
          case 9:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.RewardContri = val2;
            continue;
          case 10:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.RewardFeat = val2;
            continue;
          case 11:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadInt32();
            instance.RewardHonor = val2;
            continue;
          default:
            if (instance == null) {
              instance = new UnionFighter();
              ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
        }
      }
      if (instance == null) {
        instance = new UnionFighter();
        ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }
    /// <summary>
    /// Writes a UnionFightLog: attacker data in fields 1 to 5, defender data in fields 6 to 9, then
    /// the result enum, Towers and Time. The optional TowerLev is written last among the known
    /// fields.
    /// </summary>
    private static void Write(UnionFightLog instance, ProtoWriter writer) {
      if (instance.GetType() != typeof(UnionFightLog)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(UnionFightLog), instance.GetType());
      }
      bool attackOrDefend = instance.AttackOrDefend;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // The flag is always written, with header 8 and varint 1 for true or 0 for false.
      ProtoWriter.WriteBoolean(attackOrDefend, writer);
      string attackerPid = instance.AttackerPid;
      if (attackerPid != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(attackerPid, writer);
      }
      string attackerName = instance.AttackerName;
      if (attackerName != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(attackerName, writer);
      }
      int attackerVip = instance.AttackerVip;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(attackerVip, writer);
      List<Hero> attackerHeroes = instance.AttackerHeroes;
      if (attackerHeroes != null) {
        List<Hero> enumerator = attackerHeroes;
        foreach (var current in enumerator) {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      string defenderPid = instance.DefenderPid;
      if (defenderPid != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(defenderPid, writer);
      }
      string defenderName = instance.DefenderName;
      if (defenderName != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        ProtoWriter.WriteString(defenderName, writer);
      }
      int defenderVip = instance.DefenderVip;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(defenderVip, writer);
      List<Hero> defenderHeroes = instance.DefenderHeroes;
      if (defenderHeroes != null) {
        List<Hero> enumerator = defenderHeroes;
        foreach (var current in enumerator) {
          ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // The enum is not cast directly. Each member is mapped explicitly to the number sent on the
      // wire, which keeps the encoding fixed regardless of the enum's own underlying values.
      var result = instance.Result;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      // ECOPY_RESULT_VICTORY is sent as 0 and EndCopyResultLose as 1. Read uses the same mapping
      // in reverse.
      switch (result) {
        case EndCopyResult.ECOPY_RESULT_VICTORY:
          ProtoWriter.WriteInt32(0, writer);
            break;
        case EndCopyResult.EndCopyResultLose:
          ProtoWriter.WriteInt32(1, writer);
            break;
        default:
          // Any other Result value, such as one produced by a cast from an unlisted integer,
          // throws. By that point the field 10 header has already been written to the output.
          ProtoWriter.ThrowEnumException(writer, result);
            break;
      }
      int towers = instance.Towers;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(towers, writer);
      int time = instance.Time;
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
      ProtoWriter.WriteInt32(time, writer);
      // TowerLev has an explicit presence flag. When the flag is false, field 13 is omitted even
      // if TowerLev is non-zero. When the flag is true, a value of 0 is still written.
      if (instance.TowerLevSpecified) {
        int towerLev = instance.TowerLev;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(towerLev, writer);
      }
      ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a UnionFightLog. The attacker and defender hero lists use separate field numbers (5
    /// and 9), and each is read with its own consecutive-run loop.
    /// </summary>
    private static UnionFightLog Read(UnionFightLog instance, ProtoReader reader) {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch (fieldNumber) {
          case 1:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            bool val = reader.ReadBoolean();
            instance.AttackOrDefend = val;
            continue;
          case 2:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            string val2 = reader.ReadString();
            if (val2 != null) {
              instance.AttackerPid = val2;
            }
            continue;
          case 3:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadString();
            if (val2 != null) {
              instance.AttackerName = val2;
            }
            continue;
          case 4:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            int val3 = reader.ReadInt32();
            instance.AttackerVip = val3;
            continue;
          case 5:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            List<Hero> attackerHeroes = instance.AttackerHeroes;
            if (attackerHeroes == null) {
              attackerHeroes = new List<Hero>();
            }
            int num = reader.FieldNumber;
            do {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              Hero val4 = Read((Hero)null, reader);
              ProtoReader.EndSubItem(token, reader);
              attackerHeroes.Add(val4);
            } while (reader.TryReadFieldHeader(num));
            continue;
          case 6:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadString();
            if (val2 != null) {
              instance.DefenderPid = val2;
            }
            continue;
          case 7:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val2 = reader.ReadString();
            if (val2 != null) {
              instance.DefenderName = val2;
            }
            continue;
          case 8:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val3 = reader.ReadInt32();
            instance.DefenderVip = val3;
            continue;
          case 9:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            // This case has its own list variable and sub-item token, so it is independent of the
            // attacker list handled in case 5.
            List<Hero> defenderHeroes = instance.DefenderHeroes;
            if (defenderHeroes == null) {
              defenderHeroes = new List<Hero>();
            }
            num = reader.FieldNumber;
            do {
              SubItemToken token2 = ProtoReader.StartSubItem(reader);
              Hero val5 = Read((Hero)null, reader);
              ProtoReader.EndSubItem(token2, reader);
              defenderHeroes.Add(val5);
            } while (reader.TryReadFieldHeader(num));
            continue;
          case 10:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val3 = reader.ReadInt32();
            EndCopyResult result;
            // This inverts the Write mapping. For example, wire value 1 sets Result to
            // EndCopyResultLose.
            switch (val3) {
              case 0:
                 result = EndCopyResult.ECOPY_RESULT_VICTORY;
                 break;
              case 1:
                 result = EndCopyResult.EndCopyResultLose;
                 break;
              default:
                 // Any wire value other than 0 or 1, such as 2, is rejected through
                 // ThrowEnumException instead of being stored as an unnamed enum value.
                 reader.ThrowEnumException(typeof(EndCopyResult), val3);  result = default(EndCopyResult);
                 break;
            }
            EndCopyResult result2 = result;
            instance.Result = result2;
            continue;
          case 11:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val3 = reader.ReadInt32();
            instance.Towers = val3;
            continue;
          case 12:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val3 = reader.ReadInt32();
            instance.Time = val3;
            continue;
          // Seeing field 13 is the only way the presence flag becomes true during a read. A stream
          // without it leaves TowerLevSpecified as it was on the passed-in instance.
          case 13:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            val3 = reader.ReadInt32();
            instance.TowerLev = val3;
            // The flag is set after the value, so a following Write emits field 13 again and keeps
            // the round trip faithful.
            instance.TowerLevSpecified=true;
            continue;
          default:
            if (instance == null) {
              instance = new UnionFightLog();
              ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            continue;
        }
      }
      if (instance == null) {
        instance = new UnionFightLog();
        ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }
    /// <summary>
    /// Writes a UnionFState as a standalone value under field 1, mapping Empty, Queue, Prepare and
    /// Fighting to 0 to 3. Unlike the class writers, there is no type check and no extension data.
    /// </summary>
    private static void Write(UnionFState instance, ProtoWriter writer) {
      // The header is written before the switch, so an invalid value throws after field 1's header
      // is already in the output.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (instance) {
        case UnionFState.UnionFEmpty:
          ProtoWriter.WriteInt32(0, writer);
          return;
        case UnionFState.UnionFQueue:
          ProtoWriter.WriteInt32(1, writer);
          return;
        case UnionFState.UnionFPrepare:
          ProtoWriter.WriteInt32(2, writer);
          return;
        case UnionFState.UnionFFighting:
          ProtoWriter.WriteInt32(3, writer);
          return;
        default:
          ProtoWriter.ThrowEnumException(writer, instance);
          return;
      }
    }
    /// <summary>
    /// The instance argument is not used, because the result comes only from the wire value. For
    /// example, 2 gives UnionFPrepare.
    /// </summary>
    private static UnionFState Read(UnionFState instance, ProtoReader reader) {
      // No field header is read here. The reader must already be positioned on the varint value,
      // with its header consumed by the caller.
      int val = reader.ReadInt32();
      UnionFState result;
      switch (val) {
        case 0:
           result = UnionFState.UnionFEmpty;
           break;
        case 1:
           result = UnionFState.UnionFQueue;
           break;
        case 2:
           result = UnionFState.UnionFPrepare;
           break;
        case 3:
           result = UnionFState.UnionFFighting;
           break;
        default:
           // Numbers outside 0 to 3 are rejected through ThrowEnumException rather than stored as
           // an unnamed enum value.
           reader.ThrowEnumException(typeof(UnionFState), val);  result = default(UnionFState);
           break;
      }
      return result;
    }
    /// <summary>
    /// Writes a UnionJoinData with the same exact-type check, null-string skipping and trailing
    /// extension data as the other class writers.
    /// </summary>
    private static void Write(UnionJoinData instance, ProtoWriter writer) {
      if (instance.GetType() != typeof(UnionJoinData)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(UnionJoinData), instance.GetType());
      }
      string pid = instance.Pid;
      if (pid != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(pid, writer);
      }
      string name = instance.Name;
      if (name != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      int vip = instance.Vip;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(vip, writer);
      int combat = instance.Combat;
      // Here Combat is field 4 and Date is field 5. In UnionCandidate and UnionFighter, Combat is
      // field 5 instead, so a message of one type cannot be decoded correctly as the other.
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(combat, writer);
      int date = instance.Date;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(date, writer);
      // Extension data goes last, after Date, so unknown fields captured on read come after the
      // known ones in the output.
      ProtoWriter.AppendExtensionData(instance, writer);
    }
  }
}
