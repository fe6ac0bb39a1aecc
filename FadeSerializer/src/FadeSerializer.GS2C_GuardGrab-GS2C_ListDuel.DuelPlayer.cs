/*
 * Reads and writes protobuf messages for several server-to-client message types by hand, inside a
 * partial protobuf-net TypeModel. Each Read method loops over field headers until the reader
 * reports none left. It creates the target object lazily on the first field it sees and registers
 * that object with the reader through NoteObject. Known fields are assigned by number, and unknown
 * numbers are kept as extension data. Each Write method first rejects subclasses, then emits
 * fields in ascending number order. Optional scalars are gated by their Specified flags, strings
 * by a null check, and nested messages are framed with sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace proto
{
  public sealed partial class FadeSerializer : TypeModel
  {
    /// <summary>
    /// Builds a GS2C_GuardGrab from the reader. The caller may pass an existing instance to fill or
    /// null; when it is null, the first field seen creates one. The result is never null, because
    /// an empty message still yields a fresh default instance.
    /// </summary>
    private static GS2C_GuardGrab Read(GS2C_GuardGrab value, ProtoReader source)
    {
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, so this loop
      // consumes exactly the bytes that belong to this message.
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
            case 1:
            {
              // The same lazy-creation block repeats in every case, so whichever field number
              // arrives first triggers construction and the NoteObject call before any property is
              // assigned.
              if (value == null)
              {
                  GS2C_GuardGrab object0 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object0, source);
                  value = object0;
              }
              // ErrorCode has no Specified flag. If field 1 appears more than once, the last value
              // read wins.
              int item = source.ReadInt32();
              value.ErrorCode = item;
              continue;
            }
            case 2:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object1 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object1, source);
                  value = object1;
              }
              // The list taken from FightHeroes, or a new one when it is null, collects every Hero
              // entry read in this run of field 2.
              List<Hero> list0 = value.FightHeroes;
              if (list0 == null)
              {
                  list0 = new List<Hero>();
              }
              // The current field number is captured so that TryReadFieldHeader only consumes
              // following headers with the same number. For fields 2, 2, 3 this loop reads two
              // heroes and leaves field 3 for the outer switch.
              int num0 = source.FieldNumber;
              do
              {
                  // StartSubItem limits reading to the length-prefixed nested Hero. EndSubItem
                  // checks that the nested message was fully consumed and returns to the outer
                  // message.
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Passing null makes the Hero reader create a new object for each entry instead
                  // of merging into an earlier one.
                  Hero hero = Read((Hero)(null), source);
                  ProtoReader.EndSubItem(token, source);
                  list0.Add(hero);
              }
              while (source.TryReadFieldHeader(num0));
              continue;
            }
            case 3:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object2 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object2, source);
                  value = object2;
              }
              string str = source.ReadString();
              // A null result leaves the previous PlayerName in place. The Specified flag below is
              // still set, because the field was present on the wire.
              if (str != null)
              {
                  value.PlayerName = str;
              }
              value.PlayerNameSpecified = true;
              continue;
            }
            case 4:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object3 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object3, source);
                  value = object3;
              }
              string str0 = source.ReadString();
              if (str0 != null)
              {
                  value.PlayerId = str0;
              }
              value.PlayerIdSpecified = true;
              continue;
            }
            case 5:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object4 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object4, source);
                  value = object4;
              }
              // GrabHonor is optional, so the flag records that field 5 arrived even when its
              // value is 0. This lets a writer tell "sent as zero" apart from "not sent".
              int item0 = source.ReadInt32();
              value.GrabHonor = item0;
              value.GrabHonorSpecified = true;
              continue;
            }
            case 6:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object5 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object5, source);
                  value = object5;
              }
              // Field 6 is decoded as a varint boolean, where any nonzero value reads as true.
              bool item1 = source.ReadBoolean();
              value.ClearExceptPid = item1;
              value.ClearExceptPidSpecified = true;
              continue;
            }
            case 7:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object6 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object6, source);
                  value = object6;
              }
              int item2 = source.ReadInt32();
              value.GrabFeat = item2;
              value.GrabFeatSpecified = true;
              continue;
            }
            case 8:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object7 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object7, source);
                  value = object7;
              }
              string str1 = source.ReadString();
              if (str1 != null)
              {
                  value.PlayerUnionName = str1;
              }
              value.PlayerUnionNameSpecified = true;
              continue;
            }
            // Unrecognised field numbers are copied into the object's extension data instead of
            // being skipped. Write methods emit such data again through AppendExtensionData.
            default:
            {
              if (value == null)
              {
                  GS2C_GuardGrab object8 = new GS2C_GuardGrab();
                  ProtoReader.NoteObject(object8, source);
                  value = object8;
              }
              source.AppendExtensionData(value);
              continue;
            }
        }
      }
      // Reached when the message had no fields at all, for example a zero-length sub-item. It
      // still produces a registered default instance.
      if (value == null)
      {
          GS2C_GuardGrab object9 = new GS2C_GuardGrab();
          ProtoReader.NoteObject(object9, source);
          value = object9;
      }
      return value;
    }

    /// <summary>
    /// Serialises a GS2C_GuardGrabEnd. ErrorCode is written unconditionally, while GrabHonor,
    /// Result and GrabFeat are written only when their Specified flags are set.
    /// </summary>
    private static void Write(GS2C_GuardGrabEnd value, ProtoWriter dest)
    {
      // Only the exact type is accepted. A derived instance throws here, because this method knows
      // only the base layout and would lose subclass fields.
      if (((object)value).GetType() != typeof (GS2C_GuardGrabEnd))
      {
          TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_GuardGrabEnd), ((object)value).GetType());
      }
      // ErrorCode is always emitted, even when it is 0, so a reader always sees field 1.
      int num0 = value.ErrorCode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
      if (value.GrabHonorSpecified)
      {
        int num1 = value.GrabHonor;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
      }
      if (value.ResultSpecified)
      {
          // The enum is translated explicitly instead of cast: ECOPY_RESULT_VICTORY goes on the
          // wire as 0 and EndCopyResultLose as 1.
          EndCopyResult result = value.Result;
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          switch (result)
          {
              case EndCopyResult.ECOPY_RESULT_VICTORY:
              {
                  ProtoWriter.WriteInt32(0, dest);
                  break;
              }
              case EndCopyResult.EndCopyResultLose:
              {
                  ProtoWriter.WriteInt32(1, dest);
                  break;
              }
              default:
              {
                  // Any enum value outside the two mapped members throws instead of writing an
                  // unknown number.
                  ProtoWriter.ThrowEnumException(dest, result);
                  break;
              }
          }
      }
      if (value.GrabFeatSpecified)
      {
        int num2 = value.GrabFeat;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
      }
      // Extension data is appended after all known fields, so preserved unknown fields come last
      // in the output.
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads a GS2C_GuardGrabEnd using the same lazy-creation loop as the other readers, with one
    /// enum-mapped field.
    /// </summary>
    private static GS2C_GuardGrabEnd Read(GS2C_GuardGrabEnd value, ProtoReader source)
    {
      // The enum local is declared outside the loop. Each field 3 occurrence overwrites it before
      // it is assigned, so a repeated field keeps the last mapped value.
      EndCopyResult result = default(EndCopyResult);
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
            case 1:
            {
              if (value == null)
              {
                  GS2C_GuardGrabEnd object0 = new GS2C_GuardGrabEnd();
                  ProtoReader.NoteObject(object0, source);
                  value = object0;
              }
              int item0 = source.ReadInt32();
              value.ErrorCode = item0;
              continue;
            }
            case 2:
            {
              if (value == null)
              {
                  GS2C_GuardGrabEnd object1 = new GS2C_GuardGrabEnd();
                  ProtoReader.NoteObject(object1, source);
                  value = object1;
              }
              int item1 = source.ReadInt32();
              value.GrabHonor = item1;
              value.GrabHonorSpecified = true;
              continue;
            }
            case 3:
            {
              if (value == null)
              {
                  GS2C_GuardGrabEnd object2 = new GS2C_GuardGrabEnd();
                  ProtoReader.NoteObject(object2, source);
                  value = object2;
              }
              int num0 = source.ReadInt32();
              // This reverses the writer's mapping. For example, wire value 1 becomes
              // EndCopyResultLose, while wire value 2 reaches the default branch and throws.
              switch (num0)
              {
                    case 0:
                    {
                        result = EndCopyResult.ECOPY_RESULT_VICTORY;
                        break;
                    }
                    case 1:
                    {
                        result = EndCopyResult.EndCopyResultLose;
                        break;
                    }
                    default:
                    {
                        source.ThrowEnumException(typeof(EndCopyResult), num0);
                        break;
                    }
              }
              // Result and ResultSpecified are set only after a successful mapping, so an invalid
              // number never marks the field as present.
              value.Result = result;
              value.ResultSpecified = true;
              continue;
            }
            case 4:
            {
              if (value == null)
              {
                  GS2C_GuardGrabEnd object3 = new GS2C_GuardGrabEnd();
                  ProtoReader.NoteObject(object3, source);
                  value = object3;
              }
              int item2 = source.ReadInt32();
              value.GrabFeat = item2;
              value.GrabFeatSpecified = true;
              continue;
            }
            default:
            {
              if (value == null)
              {
                  GS2C_GuardGrabEnd object4 = new GS2C_GuardGrabEnd();
                  ProtoReader.NoteObject(object4, source);
                  value = object4;
              }
              source.AppendExtensionData(value);
              continue;
            }
        }
      }
      if (value == null)
      {
          GS2C_GuardGrabEnd object5 = new GS2C_GuardGrabEnd();
          ProtoReader.NoteObject(object5, source);
          value = object5;
      }
      return value;
    }

    /// <summary>
    /// Serialises GS2C_GuardGrabStart, whose only known field is ErrorCode, followed by any
    /// extension data.
    /// </summary>
    private static void Write(GS2C_GuardGrabStart value, ProtoWriter dest)
    {
      if (((object)value).GetType() != typeof (GS2C_GuardGrabStart))
      {
          TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_GuardGrabStart), ((object)value).GetType());
      }
      int num0 = value.ErrorCode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads GS2C_GuardGrabStart. Field 1 sets ErrorCode, and every other number goes to extension
    /// data.
    /// </summary>
    private static GS2C_GuardGrabStart Read(GS2C_GuardGrabStart value, ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
            case 1:
            {
              if (value == null)
              {
                  GS2C_GuardGrabStart object0 = new GS2C_GuardGrabStart();
                  ProtoReader.NoteObject(object0, source);
                  value = object0;
              }
              int item = source.ReadInt32();
              value.ErrorCode = item;
              continue;
            }
            default:
            {
              if (value == null)
              {
                  GS2C_GuardGrabStart object1 = new GS2C_GuardGrabStart();
                  ProtoReader.NoteObject(object1, source);
                  value = object1;
              }
              source.AppendExtensionData(value);
              continue;
            }
        }
      }
      if (value == null)
      {
          GS2C_GuardGrabStart object2 = new GS2C_GuardGrabStart();
          ProtoReader.NoteObject(object2, source);
          value = object2;
      }
      return value;
    }

    /// <summary>
    /// Serialises GS2C_GuardHero, which has the same single-field shape as GS2C_GuardGrabStart.
    /// </summary>
    private static void Write(GS2C_GuardHero value, ProtoWriter dest)
    {
      if (((object)value).GetType() != typeof (GS2C_GuardHero))
      {
          TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_GuardHero), ((object)value).GetType());
      }
      int num0 = value.ErrorCode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads GS2C_GuardHero. Only field 1 is known, and an empty message returns a new default
    /// instance.
    /// </summary>
    private static GS2C_GuardHero Read(GS2C_GuardHero value, ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
            case 1:
            {
              if (value == null)
              {
                  GS2C_GuardHero object0 = new GS2C_GuardHero();
                  ProtoReader.NoteObject(object0, source);
                  value = object0;
              }
              int item = source.ReadInt32();
              value.ErrorCode = item;
              continue;
            }
            default:
            {
              if (value == null)
              {
                  GS2C_GuardHero object1 = new GS2C_GuardHero();
                  ProtoReader.NoteObject(object1, source);
                  value = object1;
              }
              source.AppendExtensionData(value);
              continue;
            }
        }
      }
      if (value == null)
      {
          GS2C_GuardHero object2 = new GS2C_GuardHero();
          ProtoReader.NoteObject(object2, source);
          value = object2;
      }
      return value;
    }

    /// <summary>
    /// Serialises GS2C_HireHero: ErrorCode is always written, and HeroLogicId is written only when
    /// flagged as specified.
    /// </summary>
    private static void Write(GS2C_HireHero value, ProtoWriter dest)
    {
      if (((object)value).GetType() != typeof (GS2C_HireHero))
      {
          TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_HireHero), ((object)value).GetType());
      }
      int num0 = value.ErrorCode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
      // When HeroLogicIdSpecified is false, field 2 is omitted entirely, so a reader leaves its
      // own HeroLogicIdSpecified false.
      if (value.HeroLogicIdSpecified)
      {
        int num1 = value.HeroLogicId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads GS2C_HireHero. Receiving field 2 sets both HeroLogicId and its Specified flag,
    /// mirroring the condition the writer checks.
    /// </summary>
    private static GS2C_HireHero Read(GS2C_HireHero value, ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
            case 1:
            {
              if (value == null)
              {
                  GS2C_HireHero object0 = new GS2C_HireHero();
                  ProtoReader.NoteObject(object0, source);
                  value = object0;
              }
              int item0 = source.ReadInt32();
              value.ErrorCode = item0;
              continue;
            }
            case 2:
            {
              if (value == null)
              {
                  GS2C_HireHero object1 = new GS2C_HireHero();
                  ProtoReader.NoteObject(object1, source);
                  value = object1;
              }
              int item1 = source.ReadInt32();
              value.HeroLogicId = item1;
              value.HeroLogicIdSpecified = true;
              continue;
            }
            default:
            {
              if (value == null)
              {
                  GS2C_HireHero object2 = new GS2C_HireHero();
                  ProtoReader.NoteObject(object2, source);
                  value = object2;
              }
              source.AppendExtensionData(value);
              continue;
            }
        }
      }
      if (value == null)
      {
          GS2C_HireHero object3 = new GS2C_HireHero();
          ProtoReader.NoteObject(object3, source);
          value = object3;
      }
      return value;
    }

    /// <summary>
    /// Serialises GS2C_ListDuel. It writes ErrorCode, then the Players and GuardHeroes lists as
    /// repeated nested messages, then the optional counters gated by their Specified flags.
    /// </summary>
    private static void Write(GS2C_ListDuel value, ProtoWriter dest)
    {
      if (((object)value).GetType() != typeof (GS2C_ListDuel))
      {
          TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_ListDuel), ((object)value).GetType());
      }
      int num0 = value.ErrorCode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
      // A null list writes nothing, and so does an empty one. Otherwise each DuelPlayer becomes
      // its own length-delimited field 2 entry, so three players produce three separate field 2
      // records.
      List<GS2C_ListDuel.DuelPlayer> list0 = value.Players;
      if (list0 != null)
      {
        List<GS2C_ListDuel.DuelPlayer> obj1 = list0;
        foreach (GS2C_ListDuel.DuelPlayer current0 in obj1)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          // StartSubItem opens a length-prefixed frame around the nested message, and EndSubItem
          // closes it once the nested Write has emitted its fields.
          SubItemToken token = ProtoWriter.StartSubItem(current0, dest);
          Write(current0, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      if (value.PageTimeSpecified)
      {
        int num1 = value.PageTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
      }
      // Field 4 repeats the same per-element framing for Hero entries, delegating each one to the
      // Hero writer.
      List<Hero> list1 = value.GuardHeroes;
      if (list1 != null)
      {
        List<Hero> obj0 = list1;
        foreach (Hero current1 in obj0)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          SubItemToken token0 = ProtoWriter.StartSubItem(current1, dest);
          Write(current1, dest);
          ProtoWriter.EndSubItem(token0, dest);
        }
      }
      // Fields 5 to 11 are all optional scalars. Each is written only when its Specified flag is
      // true, so an unset flag and a zero value produce different output.
      if (value.dEnteredSpecified)
      {
        bool flag0 = value.dEntered;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(flag0, dest);
      }
      if (value.dEnterTimeSpecified)
      {
        int num2 = value.dEnterTime;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
      }
      if (value.dGuardSpecified)
      {
        int num3 = value.dGuard;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
      }
      if (value.EarnDuelCoinsSpecified)
      {
        int num4 = value.EarnDuelCoins;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
      }
      if (value.dChallengeNumSpecified)
      {
        int num5 = value.dChallengeNum;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
      }
      if (value.dCDTimeSpecified)
      {
        int num6 = value.dCDTime;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num6, dest);
      }
      if (value.dBeenAttNumSpecified)
      {
        int num7 = value.dBeenAttNum;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num7, dest);
      }
      ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads GS2C_ListDuel. Fields 2 and 4 are repeated nested messages read in runs, and fields 3
    /// and 5 to 11 set a value together with its Specified flag.
    /// </summary>
    private static GS2C_ListDuel Read(GS2C_ListDuel value, ProtoReader source)
    {
      while (source.ReadFieldHeader() > 0)
      {
        switch (source.FieldNumber)
        {
            case 1:
            {
              if (value == null)
              {
                  GS2C_ListDuel object0 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object0, source);
                  value = object0;
              }
              int item0 = source.ReadInt32();
              value.ErrorCode = item0;
              continue;
            }
            case 2:
            {
              if (value == null)
              {
                  GS2C_ListDuel object1 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object1, source);
                  value = object1;
              }
              List<GS2C_ListDuel.DuelPlayer> list0 = value.Players;
              if (list0 == null)
              {
                  list0 = new List<GS2C_ListDuel.DuelPlayer>();
              }
              // Repeated DuelPlayer entries that arrive next to each other are consumed in one
              // pass. A later non-adjacent field 2 header re-enters this case and starts from the
              // Players property again.
              int num0 = source.FieldNumber;
              do
              {
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  // Each nested DuelPlayer is read into a fresh instance, bounded by the sub-item
                  // token opened just before.
                  GS2C_ListDuel.DuelPlayer duelplayer = Read((GS2C_ListDuel.DuelPlayer)(null), source);
                  ProtoReader.EndSubItem(token, source);
                  list0.Add(duelplayer);
              }
              while (source.TryReadFieldHeader(num0));
              continue;
            }
            case 3:
            {
              if (value == null)
              {
                  GS2C_ListDuel object2 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object2, source);
                  value = object2;
              }
              int item1 = source.ReadInt32();
              value.PageTime = item1;
              value.PageTimeSpecified = true;
              continue;
            }
            case 4:
            {
              if (value == null)
              {
                  GS2C_ListDuel object3 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object3, source);
                  value = object3;
              }
              List<Hero> list1 = value.GuardHeroes;
              if (list1 == null)
              {
                  list1 = new List<Hero>();
              }
              // The same run-reading pattern applies to field 4. For fields 4, 4, 5 it reads two
              // Hero entries and then returns field 5 to the outer loop.
              int num1 = source.FieldNumber;
              do
              {
                  SubItemToken token0 = ProtoReader.StartSubItem(source);
                  Hero hero = Read((Hero)(null), source);
                  ProtoReader.EndSubItem(token0, source);
                  list1.Add(hero);
              }
              while (source.TryReadFieldHeader(num1));
              continue;
            }
            case 5:
            {
              if (value == null)
              {
                  GS2C_ListDuel object4 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object4, source);
                  value = object4;
              }
              // dEntered is a varint boolean, and setting dEnteredSpecified lets the writer emit
              // field 5 again even when the value is false.
              bool item2 = source.ReadBoolean();
              value.dEntered = item2;
              value.dEnteredSpecified = true;
              continue;
            }
            case 6:
            {
              if (value == null)
              {
                  GS2C_ListDuel object5 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object5, source);
                  value = object5;
              }
              int item3 = source.ReadInt32();
              value.dEnterTime = item3;
              value.dEnterTimeSpecified = true;
              continue;
            }
            case 7:
            {
              if (value == null)
              {
                  GS2C_ListDuel object6 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object6, source);
                  value = object6;
              }
              int item4 = source.ReadInt32();
              value.dGuard = item4;
              value.dGuardSpecified = true;
              continue;
            }
            case 8:
            {
              if (value == null)
              {
                  GS2C_ListDuel object7 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object7, source);
                  value = object7;
              }
              int item5 = source.ReadInt32();
              value.EarnDuelCoins = item5;
              value.EarnDuelCoinsSpecified = true;
              continue;
            }
            case 9:
            {
              if (value == null)
              {
                  GS2C_ListDuel object8 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object8, source);
                  value = object8;
              }
              int item6 = source.ReadInt32();
              value.dChallengeNum = item6;
              value.dChallengeNumSpecified = true;
              continue;
            }
            case 10:
            {
              if (value == null)
              {
                  GS2C_ListDuel object9 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object9, source);
                  value = object9;
              }
              int item7 = source.ReadInt32();
              value.dCDTime = item7;
              value.dCDTimeSpecified = true;
              continue;
            }
            case 11:
            {
              if (value == null)
              {
                  GS2C_ListDuel object10 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object10, source);
                  value = object10;
              }
              int item8 = source.ReadInt32();
              value.dBeenAttNum = item8;
              value.dBeenAttNumSpecified = true;
              continue;
            }
            // Any field number above 11, or otherwise unknown, is kept as extension data on the
            // message.
            default:
            {
              if (value == null)
              {
                  GS2C_ListDuel object11 = new GS2C_ListDuel();
                  ProtoReader.NoteObject(object11, source);
                  value = object11;
              }
              source.AppendExtensionData(value);
              continue;
            }
        }
      }
      // With no fields present, the caller still receives a registered empty GS2C_ListDuel rather
      // than null.
      if (value == null)
      {
          GS2C_ListDuel object12 = new GS2C_ListDuel();
          ProtoReader.NoteObject(object12, source);
          value = object12;
      }
      return value;
    }

    /// <summary>
    /// Serialises one DuelPlayer entry inside a GS2C_ListDuel frame. Integer fields have no
    /// Specified flags and are always written, string fields are written only when non-null, and
    /// Formation is written as repeated nested SkillLevel messages.
    /// </summary>
    private static void Write(GS2C_ListDuel.DuelPlayer value, ProtoWriter dest)
    {
      if (((object)value).GetType() != typeof (GS2C_ListDuel.DuelPlayer))
      {
          TypeModel.ThrowUnexpectedSubtype(typeof (GS2C_ListDuel.DuelPlayer), ((object)value).GetType());
      }
      // Vip is written even when it is 0, because this type carries no presence flag for it.
      int num0 = value.Vip;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
      string str0 = value.Name;
      // A null Name omits field 2 entirely. An empty string is still written, as a zero-length
      // field.
      if (str0 != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(str0, dest);
      }
      string str1 = value.Pid;
      if (str1 != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(str1, dest);
      }
      string str2 = value.Union;
      if (str2 != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(str2, dest);
      }
      int num1 = value.Combat;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num1, dest);
      // Each SkillLevel in Formation becomes its own field 6 record framed by a sub-item token. A
      // null or empty list emits no field 6 at all.
      List<SkillLevel> list0 = value.Formation;
      if (list0 != null)
      {
        List<SkillLevel> obj0 = list0;
        foreach (SkillLevel current0 in obj0)
        {
          ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
          SubItemToken token0 = ProtoWriter.StartSubItem(current0, dest);
          Write(current0, dest);
          ProtoWriter.EndSubItem(token0, dest);
        }
      }
      // Guard, Debuff, DuelCoin and EnterTime follow as fields 7 to 10, each written
      // unconditionally as a varint.
      int num2 = value.Guard;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
      int num3 = value.Debuff;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num3, dest);
      int num4 = value.DuelCoin;
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num4, dest);
      int num5 = value.EnterTime;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num5, dest);
      // UnionId takes field 11 and follows the same null-check rule as the other strings, placed
      // after the integer fields to keep numbers in ascending order.
      string str3 = value.UnionId;
      if (str3 != null)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
        ProtoWriter.WriteString(str3, dest);
      }
      int num6 = value.BeenAttNum;
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num6, dest);
      // Extension data closes the DuelPlayer frame after field 12, before the caller's EndSubItem
      // finalises the length prefix.
      ProtoWriter.AppendExtensionData(value, dest);
    }
  }
}
