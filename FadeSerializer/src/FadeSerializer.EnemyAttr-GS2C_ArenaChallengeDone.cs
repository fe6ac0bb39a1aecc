/*
 * Serializes and deserializes seven message types in the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader directly. Each type has a Write and a Read. Write
 * emits the fields in field-number order. Read loops over field headers and dispatches on the
 * number, so fields may arrive in any order. Nested messages go out as length-delimited sub-items
 * through the matching Write overload, and come back the same way through the matching Read
 * overload, so EnemyWave holds EnemyData, which holds EnemyAttr, which holds CharAttr. Optional
 * fields are written only when their ...Specified flag is true, and Read sets that flag when the
 * field is seen. Unknown fields are kept as extension data on read and appended after the known
 * fields on write.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace proto {
  public sealed partial class FadeSerializer : TypeModel {
    /// <summary>
    /// Writes EnemyAttr fields 1 to 5 in order. value must be non-null because GetType is called on
    /// it first. The exact-type test throws for any subclass, since only EnemyAttr's own fields
    /// would be written.
    /// </summary>
    private static void Write(EnemyAttr value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.EnemyAttr)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.EnemyAttr), value.GetType());
      {
        // BaseAttr is field 1, a length-delimited nested message with tag byte (1 << 3) | 2 =
        // 0x0A. When it is null the whole field, header included, is left out.
        CharAttr object__0 = value.BaseAttr;
        if(object__0 != null)
        {
          ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          // StartSubItem opens the length-prefixed block, the CharAttr overload of Write fills in
          // the body, and EndSubItem closes it with the final length. These three calls must stay
          // paired and in this order, or the length prefix will not match the body.
          SubItemToken token__0 = ProtoWriter.StartSubItem(object__0, dest);
          Write(object__0, dest);
          ProtoWriter.EndSubItem(token__0, dest);
        }
      }
      {
        // EarnExp and EarnGold have no presence flag, so they are written on every call, even when
        // zero. As protobuf varints, a negative int32 takes ten bytes on the wire.
        int num = value.EarnExp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
      }
      {
        int num = value.EarnGold;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
      }
      {
        // AIParam is emitted only when its Specified flag is set and the string is non-null. A set
        // flag with a null string writes nothing for field 4.
        if(value.AIParamSpecified)
        {
          string str = (string)value.AIParam;
          if(str != null) 
          {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
          }
        }
      }
      {
        // The repeated ints are written unpacked, with a field-5 header before each element. For
        // example, [3, 7] becomes 0x28 0x03 0x28 0x07. A null or empty list writes no bytes.
        System.Collections.Generic.List<int> list = value.DropItemsId;
        if(list != null)
        {
          // Getting the enumerator explicitly and disposing it in finally is the same pattern that
          // foreach expands to.
          System.Collections.Generic.List<int>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              int item = enumerator.Current;
              ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
              ProtoWriter.WriteInt32(item, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      // Writes back any unknown fields that Read captured, after the known ones. Data carrying
      // field numbers not handled here therefore survives a read-then-write round trip.
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the message or current
    /// sub-item. value may be null. An instance is created on the first field, or at the end if
    /// none arrive, so the result is never null. Passing an existing instance merges the incoming
    /// fields into it.
    /// </summary>
    private static EnemyAttr Read(EnemyAttr value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1: {
          // NoteObject registers the new instance with the reader right after creation, before any
          // of its fields are filled in. The same lazy-create line repeats in every case so that
          // whichever field comes first allocates the object.
          if(value==null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
          // The current BaseAttr is handed to the CharAttr Read, so a second field-1 entry merges
          // into the same object instead of replacing it. The property is reassigned only when
          // that Read returns non-null.
          CharAttr object__0 = ((global::proto.EnemyAttr)value).BaseAttr;
          SubItemToken token__0 = ProtoReader.StartSubItem(source);
          object__0 = (CharAttr)Read(object__0, source);
          ProtoReader.EndSubItem(token__0, source);
          if(object__0 != null) ((global::proto.EnemyAttr)value).BaseAttr = (object__0);
	} break;
        case 2: {
          int field2Value;
          if(value==null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
          // A repeated field-2 entry overwrites the earlier value, so the last one wins. Every
          // scalar field in these readers behaves the same way.
          field2Value = source.ReadInt32();
          ((global::proto.EnemyAttr)value).EarnExp = field2Value;
	} break;
        case 3: {
          int field3Value;
          if(value==null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
          field3Value = source.ReadInt32();
          ((global::proto.EnemyAttr)value).EarnGold = field3Value;
	} break;
        case 4: {
          string val;
          if(value==null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
          // AIParamSpecified is set whenever field 4 is present, even for an empty string, so a
          // later Write emits the field again.
          val = source.ReadString();
          if(val != null) ((global::proto.EnemyAttr)value).AIParam = (val);
          ((global::proto.EnemyAttr)value).AIParamSpecified = true;
	} break;
        case 5: {
          System.Collections.Generic.List<int> list;
          if(value==null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
          list = ((global::proto.EnemyAttr)value).DropItemsId;
          if(list == null) list = new System.Collections.Generic.List<int>();
          // Both encodings are accepted. Wire type String means a packed block of varints, e.g.
          // 0x2A 0x02 0x03 0x07 for [3, 7]; HasSubValue keeps reading until that block is used up.
          // Otherwise each element arrives with its own header.
          if(source.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source))
            {
              int item;
              item = source.ReadInt32();
              list.Add(item);
            }
            ProtoReader.EndSubItem(token, source);
          }
          else
          {
            // TryReadFieldHeader consumes the next header only when it carries the same field
            // number. Consecutive unpacked elements are therefore read in one pass, and a
            // different header is left for the outer while loop.
            int field = source.FieldNumber;
            do
            {
              int item;
              item = source.ReadInt32();
              list.Add(item);
            } while (source.TryReadFieldHeader(field));
          }
	} break;
        // Unknown field numbers are appended to the instance's extension data rather than skipped,
        // which is why the instance must exist before the call.
        default: {
          if(value==null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      // Handles a message with no fields at all, such as a zero-length sub-item, so the caller
      // still receives a fresh EnemyAttr.
      if (value == null) { value = new global::proto.EnemyAttr(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// EnemyData holds a repeated EnemyAttr as field 1, then ComeOutTime as an always-written float
    /// in field 2.
    /// </summary>
    private static void Write(EnemyData value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.EnemyData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.EnemyData), value.GetType());
      {
        System.Collections.Generic.List<global::proto.EnemyAttr> list = value.List;
        if(list != null)
        {
          System.Collections.Generic.List<global::proto.EnemyAttr>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              global::proto.EnemyAttr item = enumerator.Current;
              // Each element is its own field-1 entry with header 0x0A and its own length prefix.
              // Elements must be non-null, since the nested Write calls GetType on its value.
              ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
              SubItemToken token__0 = ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              ProtoWriter.EndSubItem(token__0, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      {
        // ComeOutTime is written as four little-endian bytes under tag (2 << 3) | 5 = 0x15. For
        // example, 1.5f follows that tag as 00 00 C0 3F.
        float num = value.ComeOutTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    private static EnemyData Read(EnemyData value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        // Message elements are always length-delimited, so unlike the int lists there is no packed
        // branch here.
        case 1: {
          if(value==null) { value = new global::proto.EnemyData(); ProtoReader.NoteObject(value, source); }
          System.Collections.Generic.List<EnemyAttr> list = ((global::proto.EnemyData)value).List;
          if(list == null) list = new System.Collections.Generic.List<EnemyAttr>();
          {
            int field = source.FieldNumber;
            do
            {
              EnemyAttr item;
              {
                // Passing null makes the EnemyAttr Read allocate the element. Each list entry is
                // therefore a new object rather than a merge into an existing one, and is never
                // null.
                EnemyAttr object__0 = null;
                SubItemToken token__0 = ProtoReader.StartSubItem(source);
                object__0 = (EnemyAttr)Read(object__0, source);
                ProtoReader.EndSubItem(token__0, source);
                item = object__0;
              }

              list.Add(item);
            } while (source.TryReadFieldHeader(field));
          }
	} break;
        case 2: {
          float field2Value;
          if(value==null) { value = new global::proto.EnemyData(); ProtoReader.NoteObject(value, source); }
          // ReadSingle consumes exactly the four fixed bytes that WriteSingle produced.
          field2Value = source.ReadSingle();
          ((global::proto.EnemyData)value).ComeOutTime = field2Value;
	} break;
        default: {
          if(value==null) { value = new global::proto.EnemyData(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      if (value == null) { value = new global::proto.EnemyData(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// EnemyWave writes HoldTime and DelayTime as always-present fixed32 floats under tags 0x0D and
    /// 0x15, then each EnemyData in Enemies as field 3.
    /// </summary>
    private static void Write(EnemyWave value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.EnemyWave)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.EnemyWave), value.GetType());
      {
        float num = value.HoldTime;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num, dest);
      }
      {
        float num = value.DelayTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(num, dest);
      }
      {
        System.Collections.Generic.List<global::proto.EnemyData> list = value.Enemies;
        if(list != null)
        {
          System.Collections.Generic.List<global::proto.EnemyData>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              global::proto.EnemyData item = enumerator.Current;
              // Each wave entry gets header (3 << 3) | 2 = 0x1A and a length prefix. The EnemyData
              // Write inside opens further sub-items for its own EnemyAttr items, so sub-items
              // nest three levels deep here.
              ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
              SubItemToken token__0 = ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              ProtoWriter.EndSubItem(token__0, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Follows the same header loop as the readers above. Fields 1 and 2 are floats, and field 3
    /// appends one EnemyData per consecutive field-3 header.
    /// </summary>
    private static EnemyWave Read(EnemyWave value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1: {
          float field;
          if(value==null) { value = new global::proto.EnemyWave(); ProtoReader.NoteObject(value, source); }
          field = source.ReadSingle();
          ((global::proto.EnemyWave)value).HoldTime = field;
	} break;
        case 2: {
          float field2;
          if(value==null) { value = new global::proto.EnemyWave(); ProtoReader.NoteObject(value, source); }
          field2 = source.ReadSingle();
          ((global::proto.EnemyWave)value).DelayTime = field2;
	} break;
        case 3: {
          System.Collections.Generic.List<EnemyData> list;
          if(value==null) { value = new global::proto.EnemyWave(); ProtoReader.NoteObject(value, source); }
          list = ((global::proto.EnemyWave)value).Enemies;
          if(list == null) list = new System.Collections.Generic.List<EnemyData>();
          {
            int field3 = source.FieldNumber;
            do
            {
              EnemyData item;
              {
                // A null start value makes the EnemyData Read build a new element, whose own List
                // of EnemyAttr is filled by the nested loop inside it.
                EnemyData object__0 = null;
                SubItemToken token__0 = ProtoReader.StartSubItem(source);
                object__0 = (EnemyData)Read(object__0, source);
                ProtoReader.EndSubItem(token__0, source);
                item = object__0;
              }

              list.Add(item);
            } while (source.TryReadFieldHeader(field3));
          }
	} break;
        default: {
          if(value==null) { value = new global::proto.EnemyWave(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      if (value == null) { value = new global::proto.EnemyWave(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// ExItem carries two independent repeated fields, strings in ItemId as field 1 and ints in
    /// ExchnageNum as field 2, both written unpacked. Nothing here ties the lengths of the two
    /// lists together.
    /// </summary>
    private static void Write(ExItem value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.ExItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.ExItem), value.GetType());
      {
        System.Collections.Generic.List<string> list = value.ItemId;
        if(list != null)
        {
          System.Collections.Generic.List<string>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              string item = enumerator.Current;
              ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
              // Each string is written length-delimited as UTF-8 under tag 0x0A, one header per
              // element.
              ProtoWriter.WriteString(item, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      {
        System.Collections.Generic.List<int> list = value.ExchnageNum;
        if(list != null)
        {
          System.Collections.Generic.List<int>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              int item = enumerator.Current;
              ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
              ProtoWriter.WriteInt32(item, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads ExItem with the same lazy creation and merge behaviour as the other readers.
    /// </summary>
    private static ExItem Read(ExItem value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1: {
          System.Collections.Generic.List<string> list;
          if(value==null) { value = new global::proto.ExItem(); ProtoReader.NoteObject(value, source); }
          list = ((global::proto.ExItem)value).ItemId;
          if(list == null) list = new System.Collections.Generic.List<string>();
          {
            // Strings cannot be packed, so field 1 has only the header-per-element path.
            int field = source.FieldNumber;
            do
            {
              string item;
              item = source.ReadString();
              list.Add(item);
            } while (source.TryReadFieldHeader(field));
          }
	} break;
        case 2: {
          System.Collections.Generic.List<int> list2;
          if(value==null) { value = new global::proto.ExItem(); ProtoReader.NoteObject(value, source); }
          list2 = ((global::proto.ExItem)value).ExchnageNum;
          if(list2 == null) list2 = new System.Collections.Generic.List<int>();
          // Field 2 accepts packed or unpacked ints, exactly as DropItemsId does in EnemyAttr.
          if(source.WireType == WireType.String)
          {
            SubItemToken token = ProtoReader.StartSubItem(source);
            while (ProtoReader.HasSubValue(WireType.Variant, source))
            {
              int item;
              item = source.ReadInt32();
              list2.Add(item);
            }
            ProtoReader.EndSubItem(token, source);
          }
          else
          {
            int field2 = source.FieldNumber;
            do
            {
              int item;
              item = source.ReadInt32();
              list2.Add(item);
            } while (source.TryReadFieldHeader(field2));
          }
	} break;
        default: {
          if(value==null) { value = new global::proto.ExItem(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      if (value == null) { value = new global::proto.ExItem(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// ExItemsData writes each SkillLevel in ExItemList as a field-1 sub-item, followed by Gold as
    /// a varint in field 2 that is written even when zero.
    /// </summary>
    private static void Write(ExItemsData value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.ExItemsData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.ExItemsData), value.GetType());
      {
        System.Collections.Generic.List<global::proto.SkillLevel> list = value.ExItemList;
        if(list != null)
        {
          System.Collections.Generic.List<global::proto.SkillLevel>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              global::proto.SkillLevel item = enumerator.Current;
              ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
              SubItemToken token__0 = ProtoWriter.StartSubItem(item, dest);
              // Calls the SkillLevel overload of Write; StartSubItem and EndSubItem around it
              // supply the length prefix.
              Write(item, dest);
              ProtoWriter.EndSubItem(token__0, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      {
        int num = value.Gold;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads ExItemsData. Field 1 appends fresh SkillLevel elements read through the SkillLevel
    /// overload of Read, and field 2 sets Gold.
    /// </summary>
    private static ExItemsData Read(ExItemsData value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1: {
          System.Collections.Generic.List<SkillLevel> list;
          if(value==null) { value = new global::proto.ExItemsData(); ProtoReader.NoteObject(value, source); }
          list = ((global::proto.ExItemsData)value).ExItemList;
          if(list == null) list = new System.Collections.Generic.List<SkillLevel>();
          {
            int field = source.FieldNumber;
            do
            {
              SkillLevel item;
              {
                SkillLevel object__0 = null;
                SubItemToken token__0 = ProtoReader.StartSubItem(source);
                // A null start value means each SkillLevel in the list comes from a new instance
                // built by that Read.
                object__0 = (SkillLevel)Read(object__0, source);
                ProtoReader.EndSubItem(token__0, source);
                item = object__0;
              }

              list.Add(item);
            } while (source.TryReadFieldHeader(field));
          }
	} break;
        case 2: {
          int field2;
          if(value==null) { value = new global::proto.ExItemsData(); ProtoReader.NoteObject(value, source); }
          field2 = source.ReadInt32();
          ((global::proto.ExItemsData)value).Gold = field2;
	} break;
        default: {
          if(value==null) { value = new global::proto.ExItemsData(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      if (value == null) { value = new global::proto.ExItemsData(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// ErrorCode is always written. AttackedNum, ChallengeOrLearn, DefenderPid, DefenderVip and
    /// DefenderName are written only when their Specified flags are set. Attackers and Defenders
    /// are two separate repeated Hero fields, told apart on the wire only by field numbers 3 and 4.
    /// </summary>
    private static void Write(GS2C_ArenaChallenge value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.GS2C_ArenaChallenge)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_ArenaChallenge), value.GetType());
      {
        int num = value.ErrorCode;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
      }
      {
        // Only the flag decides whether the field is written. A Specified AttackedNum of 0 is
        // still emitted, while an unset one is omitted whatever it holds.
        if(value.AttackedNumSpecified)
        {
          int num2 = value.AttackedNum;
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteInt32(num2, dest);
        }
      }
      {
        // Attackers are written before Defenders. Both use the same Hero overload of Write and
        // differ only in their header, 0x1A for attackers and 0x22 for defenders.
        System.Collections.Generic.List<global::proto.Hero> list = value.Attackers;
        if(list != null)
        {
          System.Collections.Generic.List<global::proto.Hero>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              global::proto.Hero item = enumerator.Current;
              ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
              SubItemToken token__0 = ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              ProtoWriter.EndSubItem(token__0, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      {
        System.Collections.Generic.List<global::proto.Hero> list = value.Defenders;
        if(list != null)
        {
          System.Collections.Generic.List<global::proto.Hero>.Enumerator enumerator =  list.GetEnumerator();
          try
          {
            while(enumerator.MoveNext())
            {
              global::proto.Hero item = enumerator.Current;
              ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
              SubItemToken token__0 = ProtoWriter.StartSubItem(item, dest);
              Write(item, dest);
              ProtoWriter.EndSubItem(token__0, dest);
            }
          }
          finally
          {
            enumerator.Dispose();
          }
        }
      }
      {
        if(value.ChallengeOrLearnSpecified)
        {
          // A bool is written as a one-byte varint, 0 or 1, under tag 0x28.
          bool flag = (bool)value.ChallengeOrLearn;
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteBoolean(flag, dest);
        }
      }
      {
        if(value.DefenderPidSpecified)
        {
          // DefenderPid is skipped when null, even if its Specified flag is set; DefenderName
          // below follows the same rule.
          string str = (string)value.DefenderPid;
          if(str != null) 
          {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
          }
        }
      }
      {
        if(value.DefenderVipSpecified)
        {
          int num = value.DefenderVip;
          ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
          ProtoWriter.WriteInt32(num, dest);
        }
      }
      {
        if(value.DefenderNameSpecified)
        {
          string str2 = (string)value.DefenderName;
          if(str2 != null) 
          {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(str2, dest);
          }
        }
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads GS2C_ArenaChallenge. Every optional field sets its Specified flag on arrival, so a
    /// value read here is written back out by Write.
    /// </summary>
    private static GS2C_ArenaChallenge Read(GS2C_ArenaChallenge value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1: {
          int field;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          field = source.ReadInt32();
          ((global::proto.GS2C_ArenaChallenge)value).ErrorCode = field;
	} break;
        case 2: {
          int field2;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          field2 = source.ReadInt32();
          ((global::proto.GS2C_ArenaChallenge)value).AttackedNum = field2;
          ((global::proto.GS2C_ArenaChallenge)value).AttackedNumSpecified = true;
	} break;
        case 3: {
          System.Collections.Generic.List<Hero> list;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          list = ((global::proto.GS2C_ArenaChallenge)value).Attackers;
          if(list == null) list = new System.Collections.Generic.List<Hero>();
          {
            // field3 records whether the current run is field 3 or field 4. The do-while then
            // stops at the first header with a different number, so interleaved attackers and
            // defenders still land in the correct lists.
            int field3 = source.FieldNumber;
            do
            {
              Hero item;
              {
                Hero object__0 = null;
                SubItemToken token__0 = ProtoReader.StartSubItem(source);
                object__0 = (Hero)Read(object__0, source);
                ProtoReader.EndSubItem(token__0, source);
                item = object__0;
              }

              list.Add(item);
            } while (source.TryReadFieldHeader(field3));
          }
	} break;
        case 4: {
          System.Collections.Generic.List<Hero> list2;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          list2 = ((global::proto.GS2C_ArenaChallenge)value).Defenders;
          if(list2 == null) list2 = new System.Collections.Generic.List<Hero>();
          {
            int field3 = source.FieldNumber;
            do
            {
              Hero item;
              {
                Hero object__0 = null;
                SubItemToken token__0 = ProtoReader.StartSubItem(source);
                // Defender entries are read through the same Hero overload of Read as attackers,
                // each into a new instance.
                object__0 = (Hero)Read(object__0, source);
                ProtoReader.EndSubItem(token__0, source);
                item = object__0;
              }

              list2.Add(item);
            } while (source.TryReadFieldHeader(field3));
          }
	} break;
        case 5: {
          bool field2;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          field2 = source.ReadBoolean();
          ((global::proto.GS2C_ArenaChallenge)value).ChallengeOrLearn = field2;
          ((global::proto.GS2C_ArenaChallenge)value).ChallengeOrLearnSpecified = true;
	} break;
        case 6: {
          string val;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          val = source.ReadString();
          // DefenderPidSpecified becomes true whenever field 6 is present, independent of the null
          // test on the string.
          if(val != null) ((global::proto.GS2C_ArenaChallenge)value).DefenderPid = (val);
          ((global::proto.GS2C_ArenaChallenge)value).DefenderPidSpecified = true;
	} break;
        case 7: {
          int field4;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          field4 = source.ReadInt32();
          ((global::proto.GS2C_ArenaChallenge)value).DefenderVip = field4;
          ((global::proto.GS2C_ArenaChallenge)value).DefenderVipSpecified = true;
	} break;
        case 8: {
          string val2;
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          val2 = source.ReadString();
          if(val2 != null) ((global::proto.GS2C_ArenaChallenge)value).DefenderName = (val2);
          ((global::proto.GS2C_ArenaChallenge)value).DefenderNameSpecified = true;
	} break;
        default: {
          if(value==null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      if (value == null) { value = new global::proto.GS2C_ArenaChallenge(); ProtoReader.NoteObject(value, source); }
      return value;
    }
    /// <summary>
    /// GS2C_ArenaChallengeDone writes ErrorCode always, then Result, ChallengeOrLearn, ChallengePid
    /// and GainArenaCoin only when their Specified flags are set.
    /// </summary>
    private static void Write(GS2C_ArenaChallengeDone value, ProtoWriter dest) {
      if(value.GetType() != typeof(global::proto.GS2C_ArenaChallengeDone)) TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_ArenaChallengeDone), value.GetType());
      {
        int num = value.ErrorCode;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
      }
      {
        if(value.ResultSpecified)
        {
        // The enum is mapped by name to fixed wire numbers rather than cast: ECOPY_RESULT_VICTORY
        // writes 0 and EndCopyResultLose writes 1. So header 0x10 followed by 0x01 means
        // EndCopyResultLose. Any other enum value goes to ThrowEnumException after the field
        // header has already been written.
        global::proto.EndCopyResult r = (global::proto.EndCopyResult)value.Result;
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        switch(r) {
          case EndCopyResult.ECOPY_RESULT_VICTORY: ProtoWriter.WriteInt32(0, dest); break;
          case EndCopyResult.EndCopyResultLose: ProtoWriter.WriteInt32(1, dest); break;
          default: ProtoWriter.ThrowEnumException(dest, r); break;
          }
        }
      }
      {
        if(value.ChallengeOrLearnSpecified)
        {
          bool flag = (bool)value.ChallengeOrLearn;
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteBoolean(flag, dest);
        }
      }
      {
        // ChallengePid is emitted only when both its flag is set and the string is non-null, the
        // same rule as AIParam and DefenderPid.
        if(value.ChallengePidSpecified)
        {
          string str = (string)value.ChallengePid;
          if(str != null) 
          {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(str, dest);
          }
        }
      }
      {
        // GainArenaCoin goes out as varint field 5 with tag 0x28 when flagged; a flagged zero is
        // still written.
        if(value.GainArenaCoinSpecified)
        {
          int num = value.GainArenaCoin;
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteInt32(num, dest);
        }
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads GS2C_ArenaChallengeDone with lazy creation, last-value-wins scalars and extension
    /// capture for unknown fields, like the readers above.
    /// </summary>
    private static GS2C_ArenaChallengeDone Read(GS2C_ArenaChallengeDone value, ProtoReader source) {
      int fieldNumber;
      while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber) {
        case 1: {
          int field;
          if(value==null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
          field = source.ReadInt32();
          ((global::proto.GS2C_ArenaChallengeDone)value).ErrorCode = field;
	} break;
        case 2: {
          // val starts at the enum's default, but it is always reassigned or an exception is
          // thrown before it is stored.
          global::proto.EndCopyResult val = default(global::proto.EndCopyResult);
          if(value==null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
          {
            int num = source.ReadInt32();
          // This is the inverse of the write mapping: 0 becomes ECOPY_RESULT_VICTORY and 1 becomes
          // EndCopyResultLose. Any other number throws, so an out-of-range result fails the whole
          // read rather than being kept as extension data.
          switch(num) {
            case 0: val = EndCopyResult.ECOPY_RESULT_VICTORY; break;
            case 1: val = EndCopyResult.EndCopyResultLose; break;
            default: source.ThrowEnumException(typeof(global::proto.EndCopyResult), num); break;
            }
          }
          ((global::proto.GS2C_ArenaChallengeDone)value).Result = (global::proto.EndCopyResult)val;
          ((global::proto.GS2C_ArenaChallengeDone)value).ResultSpecified = true;
	} break;
        case 3: {
          bool field3;
          if(value==null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
          field3 = source.ReadBoolean();
          ((global::proto.GS2C_ArenaChallengeDone)value).ChallengeOrLearn = field3;
          ((global::proto.GS2C_ArenaChallengeDone)value).ChallengeOrLearnSpecified = true;
	} break;
        case 4: {
          string val2;
          if(value==null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
          val2 = source.ReadString();
          // ChallengePidSpecified is set even when the string is not assigned, matching the other
          // optional string fields.
          if(val2 != null) ((global::proto.GS2C_ArenaChallengeDone)value).ChallengePid = (val2);
          ((global::proto.GS2C_ArenaChallengeDone)value).ChallengePidSpecified = true;
	} break;
        case 5: {
          int field4;
          if(value==null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
          // GainArenaCoin is read as a plain int32, so a negative value sent as a ten-byte varint
          // comes back intact.
          field4 = source.ReadInt32();
          ((global::proto.GS2C_ArenaChallengeDone)value).GainArenaCoin = field4;
          ((global::proto.GS2C_ArenaChallengeDone)value).GainArenaCoinSpecified = true;
	} break;
        default: {
          // Field numbers above 5, or any number not handled by a case, are stored as extension
          // data so that Write can emit them again.
          if(value==null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData((IExtensible)value);
	} break;
      }
      if (value == null) { value = new global::proto.GS2C_ArenaChallengeDone(); ProtoReader.NoteObject(value, source); }
      return value;
    }
  }
}
