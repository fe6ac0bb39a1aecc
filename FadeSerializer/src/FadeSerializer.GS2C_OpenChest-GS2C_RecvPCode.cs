/*
 * Hand-written protobuf-net serialization for several server-to-client messages, added to a
 * partial TypeModel class as overloads picked by parameter type. Each Write emits fields in
 * ascending field number, then appends any stored extension data. Each Read loops over field
 * headers and dispatches on the field number, creating the target object when the first field
 * arrives. Unknown fields are stored as extension data. Nested messages are framed with
 * StartSubItem/EndSubItem around a call to the matching overload, and optional fields are written
 * or marked present through their paired *Specified flags.
 */
#pragma warning disable CS1591, CS0612, CS3021

using System.Collections.Generic;

namespace proto
{
  public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Merges fields into obj, or into a new instance if obj is null, until ReadFieldHeader returns
    /// 0 or less at the end of the current message or sub-item. Field 1 has no presence flag.
    /// Fields 2 and 3 set their *Specified flags so that an explicit 0 or false can be told apart
    /// from an absent field. Field 4 is a repeated nested message.
    /// </summary>
    private static GS2C_OpenChest Read(GS2C_OpenChest obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      // The same header value drives the switch below. A value that matches no case goes to the
      // default branch, so field numbers this code does not know are not lost.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            // Every case repeats this lazy creation, because any field can be the first one in the
            // stream. NoteObject registers the new instance with the reader before any nested
            // reads run.
            if (obj == null)
            {
              obj = new GS2C_OpenChest();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ErrorCode = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              obj = new GS2C_OpenChest();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ChestType = reader.ReadInt32();
            obj.ChestTypeSpecified = true;
            continue;
          case 3:
            if (obj == null)
            {
              obj = new GS2C_OpenChest();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.FreeOrCost = reader.ReadBoolean();
            obj.FreeOrCostSpecified = true;
            continue;
          case 4:
            if (obj == null)
            {
              obj = new GS2C_OpenChest();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // An existing list on obj is reused, so items read here are appended to what the
            // object already holds rather than replacing it.
            List<SkillLevel> rewardItem = obj.RewardItem ?? new List<SkillLevel>();
            // The field number is captured so the loop below can check whether the next header
            // repeats this same field.
            int fieldNumber = reader.FieldNumber;
            do
            {
              List<SkillLevel> skillLevelList = rewardItem;
              // Each element is a length-delimited record. StartSubItem limits the reader to that
              // length, so the nested Read stops at the end of the element.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // A null target makes the nested Read build a fresh SkillLevel for every element, so
              // no two list entries share an instance.
              SkillLevel instance = Read((SkillLevel) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              skillLevelList.Add(instance);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          default:
            if (obj == null)
            {
              obj = new GS2C_OpenChest();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // Unknown field numbers are kept as extension data on the object, so the matching
            // Write can emit them again through AppendExtensionData.
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      // A message with no fields, such as a zero-length sub-item, still yields a non-null,
      // registered instance.
      if (obj == null)
      {
        obj = new GS2C_OpenChest();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// GS2C_Pulse has no known fields, so its encoding is only whatever extension data it carries.
    /// </summary>
    private static void Write(GS2C_Pulse obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A subclass could add members this layout does not cover,
      // so it is rejected instead of being written partly. obj must not be null, because GetType
      // is called on it.
      if ((object) obj.GetType() != typeof (GS2C_Pulse))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_Pulse), obj.GetType());
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Since there are no known field numbers, every field header goes straight to extension data.
    /// An empty message returns a new instance.
    /// </summary>
    private static GS2C_Pulse Read(GS2C_Pulse obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (obj == null)
        {
          obj = new GS2C_Pulse();
          global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
      }
      if (obj == null)
      {
        obj = new GS2C_Pulse();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// ErrorCode is written on every call, even when it is 0. The nested EndCopy message and the
    /// FightHeroes strings are written only when their references are non-null.
    /// </summary>
    private static void Write(GS2C_RaidCopy obj, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof (GS2C_RaidCopy))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_RaidCopy), obj.GetType());
      int errorCode = obj.ErrorCode;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(errorCode, writer);
      GS2C_EndCopy endCopy = obj.EndCopy;
      if (endCopy != null)
      {
        // Nested messages use the length-delimited wire type (String). This matches how the Read
        // side expects field 2 and lets it skip the bytes by length.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        // StartSubItem opens a length-prefixed region and EndSubItem closes it after the nested
        // Write, so the nested bytes are framed with their length.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) endCopy, writer);
        Write(endCopy, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      List<string> fightHeroes = obj.FightHeroes;
      if (fightHeroes != null)
      {
        List<string> stringList = fightHeroes;
        // Each string gets its own field-3 header; the field is not packed. A null or empty list
        // writes nothing, which reads back as no field 3.
        foreach (string str in stringList)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
      }
      // Extension data is written after all known fields, so unknown fields captured on read come
      // out last.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Follows the same lazy-creation and switch pattern as the other Read overloads. Field 2
    /// merges into any EndCopy already present, and field 3 collects repeated strings.
    /// </summary>
    private static GS2C_RaidCopy Read(GS2C_RaidCopy obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              obj = new GS2C_RaidCopy();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ErrorCode = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              obj = new GS2C_RaidCopy();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // The current EndCopy is passed as the merge target. A second occurrence of field 2
            // then updates the same object instead of replacing it.
            GS2C_EndCopy gs2CEndCopy = obj.EndCopy;
            global::ProtoBuf.SubItemToken endCopyToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            GS2C_EndCopy endCopy = Read(gs2CEndCopy, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(endCopyToken, reader);
            // The property is assigned only when the nested Read returns non-null. A null result
            // leaves an existing EndCopy untouched.
            if (endCopy != null)
              obj.EndCopy = endCopy;
            continue;
          case 3:
            if (obj == null)
            {
              obj = new GS2C_RaidCopy();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // An existing FightHeroes list is reused, so strings from separate runs of field 3 all
            // go to the same existing list.
            List<string> fightHeroes = obj.FightHeroes ?? new List<string>();
            int fieldNumber = reader.FieldNumber;
            do
            {
              fightHeroes.Add(reader.ReadString());
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          default:
            if (obj == null)
            {
              obj = new GS2C_RaidCopy();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        obj = new GS2C_RaidCopy();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Writes ErrorCode on every call, writes Type and ArenaCombat only when their flags are set,
    /// and writes each RankValue as a length-delimited nested message under field 3.
    /// </summary>
    private static void Write(GS2C_Rank obj, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof (GS2C_Rank))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_Rank), obj.GetType());
      int errorCode = obj.ErrorCode;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(errorCode, writer);
      if (obj.TypeSpecified)
      {
        RankType type = obj.Type;
        // The header is written before the value is checked, so an undefined enum value throws
        // only after field 2 has been started in the output.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // RankType members map to fixed wire numbers 0 to 5 here, independent of their underlying
        // C# values. For example, RankType.Arena goes out as 3. Any other value goes to
        // ThrowEnumException.
        switch (type)
        {
          case RankType.Combat:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
          case RankType.Grab:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
          case RankType.Guard:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
          case RankType.Arena:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            break;
          case RankType.Elite:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            break;
          case RankType.Union:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
            break;
          default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) type);
            break;
        }
      }

      List<GS2C_Rank.RankValue> values = obj.Values;
      if (values != null)
      {
        List<GS2C_Rank.RankValue> rankValueList = values;
        // Each list element becomes a separate field-3 record with its own length prefix, written
        // by the RankValue overload.
        foreach (GS2C_Rank.RankValue instance in rankValueList)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) instance, writer);
          Write(instance, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // ArenaCombat is sent only when ArenaCombatSpecified is true. A value of 0 with the flag set
      // is still written.
      if (obj.ArenaCombatSpecified)
      {
        int arenaCombat = obj.ArenaCombat;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(arenaCombat, writer);
      }

      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Mirrors the Rank writer. Field 2 is turned back into a RankType, field 3 appends nested
    /// RankValue records, and fields 2 and 4 set their presence flags.
    /// </summary>
    private static GS2C_Rank Read(GS2C_Rank obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              obj = new GS2C_Rank();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ErrorCode = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              obj = new GS2C_Rank();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // The wire integer is mapped back through the same table the writer uses. For example,
            // 3 becomes RankType.Arena, and 7 is outside 0 to 5 and goes to ThrowEnumException.
            int rankType = reader.ReadInt32();
            switch (rankType)
            {
              case 0:
                obj.Type = RankType.Combat;
                break;
              case 1:
                obj.Type = RankType.Grab;
                break;
              case 2:
                obj.Type = RankType.Guard;
                break;
              case 3:
                obj.Type = RankType.Arena;
                break;
              case 4:
                obj.Type = RankType.Elite;
                break;
              case 5:
                obj.Type = RankType.Union;
                break;
              default:
                reader.ThrowEnumException(typeof (RankType), rankType);
                break;
            }
            // TypeSpecified is set only after a successful mapping, so a round trip through Write
            // emits field 2 again.
            obj.TypeSpecified = true;
            continue;
          case 3:
            if (obj == null)
            {
              obj = new GS2C_Rank();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // An existing Values list is reused, so RankValue entries from the stream are appended
            // to any already held.
            List<GS2C_Rank.RankValue> values = obj.Values ?? new List<GS2C_Rank.RankValue>();
            int fieldNumber = reader.FieldNumber;
            do
            {
              List<GS2C_Rank.RankValue> rankValueList = values;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // A null target gives each rank entry its own new RankValue instance.
              GS2C_Rank.RankValue instance = Read((GS2C_Rank.RankValue) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              rankValueList.Add(instance);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          case 4:
            if (obj == null)
            {
              obj = new GS2C_Rank();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ArenaCombat = reader.ReadInt32();
            obj.ArenaCombatSpecified = true;
            continue;
          default:
            if (obj == null)
            {
              obj = new GS2C_Rank();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        obj = new GS2C_Rank();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Fields 1, 4, 5 and 6 are written on every call, even when 0. Pid and Name are written when
    /// non-null. Value2, Value3 and Value4 depend only on their flags. UnionId and UnionName need
    /// both their flag and a non-null string.
    /// </summary>
    private static void Write(GS2C_Rank.RankValue obj, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof (GS2C_Rank.RankValue))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_Rank.RankValue), obj.GetType());
      int rank = obj.Rank;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
      string pid = obj.Pid;
      if (pid != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(pid, writer);
      }
      string name = obj.Name;
      if (name != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
      }
      int num = obj.Value;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      int value1 = obj.Value1;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
      int vip = obj.Vip;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
      // For example, with Value2 = 5 but Value2Specified false, field 7 is left out entirely and
      // reads back as absent.
      if (obj.Value2Specified)
      {
        int value2 = obj.Value2;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
      }
      if (obj.Value3Specified)
      {
        int value3 = obj.Value3;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
      }
      // Both checks must pass. A set flag with a null UnionId writes nothing for field 9.
      if (obj.UnionIdSpecified)
      {
        string unionId = obj.UnionId;
        if (unionId != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(unionId, writer);
        }
      }
      if (obj.UnionNameSpecified)
      {
        string unionName = obj.UnionName;
        if (unionName != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(unionName, writer);
        }
      }
      if (obj.Value4Specified)
      {
        int value4 = obj.Value4;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
      }

      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Fields 7 to 11 set their *Specified flags when read, so a re-serialized entry keeps the same
    /// optional fields. Fields 1 to 6 have no flags.
    /// </summary>
    private static GS2C_Rank.RankValue Read(GS2C_Rank.RankValue obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        // The two string locals are declared outside the switch and shared by several cases. Each
        // case assigns one before reading it, so no value carries over between fields.
        string str1;
        string str2;
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Rank = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            str1 = reader.ReadString();
            // The property is assigned only for a non-null result, leaving any earlier Pid in
            // place otherwise.
            if (str1 != null)
              obj.Pid = str1;
            continue;
          case 3:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            str2 = reader.ReadString();
            if (str2 != null)
              obj.Name = str2;
            continue;
          case 4:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Value = reader.ReadInt32();
            continue;
          case 5:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Value1 = reader.ReadInt32();
            continue;
          case 6:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Vip = reader.ReadInt32();
            continue;
          case 7:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Value2 = reader.ReadInt32();
            obj.Value2Specified = true;
            continue;
          case 8:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Value3 = reader.ReadInt32();
            obj.Value3Specified = true;
            continue;
          case 9:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            str1 = reader.ReadString();
            if (str1 != null)
              obj.UnionId = str1;
            // The flag is set whether or not the string was assigned, so field 9 is marked present
            // once its header has been seen.
            obj.UnionIdSpecified = true;
            continue;
          case 10:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            str2 = reader.ReadString();
            if (str2 != null)
              obj.UnionName = str2;
            obj.UnionNameSpecified = true;
            continue;
          case 11:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Value4 = reader.ReadInt32();
            obj.Value4Specified = true;
            continue;
          default:
            if (obj == null)
            {
              obj = new GS2C_Rank.RankValue();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        obj = new GS2C_Rank.RankValue();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// ErrorCode is written on every call. SKU and RequestId need both their flag and a non-null
    /// value. RechargeIdx, Vip and RechargeGold depend only on their flags. Items is written as
    /// repeated nested SkillLevel records under field 7.
    /// </summary>
    private static void Write(GS2C_RechargeConfirm obj, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof (GS2C_RechargeConfirm))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_RechargeConfirm), obj.GetType());
      int errorCode = obj.ErrorCode;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(errorCode, writer);
      if (obj.SKUSpecified)
      {
        string sku = obj.SKU;
        if (sku != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(sku, writer);
        }
      }
      if (obj.RequestIdSpecified)
      {
        string requestId = obj.RequestId;
        if (requestId != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(requestId, writer);
        }
      }
      if (obj.RechargeIdxSpecified)
      {
        int rechargeIdx = obj.RechargeIdx;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rechargeIdx, writer);
      }

      if (obj.VipSpecified)
      {
        int vip = obj.Vip;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
      }

      if (obj.RechargeGoldSpecified)
      {
        int rechargeGold = obj.RechargeGold;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rechargeGold, writer);
      }

      List<SkillLevel> items = obj.Items;
      if (items != null)
      {
        List<SkillLevel> skillLevelList = items;
        foreach (SkillLevel instance in skillLevelList)
        {
          // Each item gets its own header and length-prefixed sub-item, so the reader's
          // TryReadFieldHeader loop can pick up consecutive items one by one.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) instance, writer);
          Write(instance, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Decodes the message written by the overload above. Each field case sets the matching
    /// *Specified flag, except field 1 and the repeated field 7.
    /// </summary>
    private static GS2C_RechargeConfirm Read(
      GS2C_RechargeConfirm obj,
      global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        // str is shared by cases 2 and 3. Each case reads it fresh before the null check.
        string str;
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ErrorCode = reader.ReadInt32();
            continue;
          case 2:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            str = reader.ReadString();
            if (str != null)
              obj.SKU = str;
            // SKUSpecified is set even if the read string were null, so presence follows the
            // header and not the value.
            obj.SKUSpecified = true;
            continue;
          case 3:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            str = reader.ReadString();
            if (str != null)
              obj.RequestId = str;
            obj.RequestIdSpecified = true;
            continue;
          case 4:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.RechargeIdx = reader.ReadInt32();
            obj.RechargeIdxSpecified = true;
            continue;
          case 5:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.Vip = reader.ReadInt32();
            obj.VipSpecified = true;
            continue;
          case 6:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.RechargeGold = reader.ReadInt32();
            obj.RechargeGoldSpecified = true;
            continue;
          case 7:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // An existing Items list is reused, so repeated field-7 runs append to it.
            List<SkillLevel> items = obj.Items ?? new List<SkillLevel>();
            int fieldNumber = reader.FieldNumber;
            do
            {
              List<SkillLevel> skillLevelList = items;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              SkillLevel instance = Read((SkillLevel) null, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
              skillLevelList.Add(instance);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          default:
            if (obj == null)
            {
              obj = new GS2C_RechargeConfirm();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        obj = new GS2C_RechargeConfirm();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Only ErrorCode is known for this message, and it is always written. Everything else comes
    /// from extension data.
    /// </summary>
    private static void Write(GS2C_Reconnected obj, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof (GS2C_Reconnected))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_Reconnected), obj.GetType());
      int errorCode = obj.ErrorCode;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(errorCode, writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }

    /// <summary>
    /// Field 1 sets ErrorCode. Every other field number is stored as extension data. An empty
    /// stream yields a new instance with default values.
    /// </summary>
    private static GS2C_Reconnected Read(
      GS2C_Reconnected obj,
      global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
            if (obj == null)
            {
              obj = new GS2C_Reconnected();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            obj.ErrorCode = reader.ReadInt32();
            continue;
          default:
            if (obj == null)
            {
              obj = new GS2C_Reconnected();
              global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
            continue;
        }
      }
      if (obj == null)
      {
        obj = new GS2C_Reconnected();
        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }

    /// <summary>
    /// Writes ErrorCode on every call. Rpcode and PromoPlayerName are written when flagged and
    /// non-null, and PromoPlayerVip when flagged. RewardItems goes out as repeated nested
    /// SkillLevel records under field 3.
    /// </summary>
    private static void Write(GS2C_RecvPCode obj, global::ProtoBuf.ProtoWriter writer)
    {
      if ((object) obj.GetType() != typeof (GS2C_RecvPCode))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_RecvPCode), obj.GetType());
      int errorCode = obj.ErrorCode;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(errorCode, writer);
      // The flag check comes before the null check, so an unflagged Rpcode is never written even
      // if it holds a value.
      if (obj.RpcodeSpecified)
      {
        string rpcode = obj.Rpcode;
        if (rpcode != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(rpcode, writer);
        }
      }

      List<SkillLevel> rewardItems = obj.RewardItems;
      if (rewardItems != null)
      {
        List<SkillLevel> skillLevelList = rewardItems;
        // A null RewardItems list skips field 3 entirely. Otherwise each element is framed as its
        // own length-delimited sub-item.
        foreach (SkillLevel instance in skillLevelList)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) instance, writer);
          Write(instance, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }

      if (obj.PromoPlayerNameSpecified)
      {
        string promoPlayerName = obj.PromoPlayerName;
        if (promoPlayerName != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(promoPlayerName, writer);
        }
      }

      // PromoPlayerVip is written whenever its flag is set, including a value of 0.
      if (obj.PromoPlayerVipSpecified)
      {
        int promoPlayerVip = obj.PromoPlayerVip;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(promoPlayerVip, writer);
      }

      // Unknown fields captured on read are appended last, after field 5.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
    }
  }
}
#pragma warning restore CS1591, CS0612, CS3021
