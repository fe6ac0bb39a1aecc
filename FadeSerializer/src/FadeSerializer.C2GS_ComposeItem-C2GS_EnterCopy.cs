/*
 * Converts a set of client-to-server game messages to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside a partial TypeModel. Most message types here
 * have a Write/Read pair. Each Write rejects subclasses, emits every field with its own header in
 * ascending field-number order, and appends stored extension data last. Each Read loops over field
 * headers until the reader reports the end, creates the message on the first field it sees, and
 * dispatches on the field number. Unrecognised field numbers go into the message's extension data,
 * so the matching Write emits them again.
 */
using System;

namespace proto
{
    public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills obj when the caller passes an existing instance, otherwise builds one; returns the
        /// populated message, and never returns null.
        /// </summary>
        private static global::proto.C2GS_ComposeItem Read(global::proto.C2GS_ComposeItem obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader yields the next field number and returns 0 at the end of the message
            // or sub-item, which ends the loop; each case ends with continue so the switch hands
            // control straight back to the header read.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        // The message is created lazily on the first field and registered with the
                        // reader through NoteObject before any value is stored; every case repeats
                        // this because any field number may arrive first.
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_ComposeItem(), source);
                        string nestedVal;
                        // MainItem is only assigned when the read string is non-null, so a prior
                        // value on a passed-in obj is otherwise left as it was.
                        if ((nestedVal = source.ReadString()) is not null)
                        {
                            obj.MainItem = nestedVal;
                        }
                        continue;
                    case 2:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_ComposeItem(), source);
                        // Field 2 is a repeated string: values are appended after anything
                        // SubItemID already holds, so reading into an existing object extends the
                        // list rather than replacing it.
                        var _items2 = obj.SubItemID ?? new global::System.Collections.Generic.List<string>();
                        // The current field number is captured so the loop below can keep
                        // consuming entries only while the following header repeats it.
                        var __intval_items2 = source.FieldNumber;
                        // Reads one string per iteration. TryReadFieldHeader consumes the next
                        // header only if it carries the same field number, so a run of field-2
                        // entries is taken in one pass; a field-2 entry that appears later, after
                        // another field, re-enters this case and appends again.
                        do
                        {
                            _items2.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(__intval_items2));
                        continue;
                    case 3:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_ComposeItem(), source);
                        if ((nestedVal = source.ReadString()) is not null)
                        {
                            obj.HeroId = nestedVal;
                        }
                        // The Specified flag is set whenever field 3 is present on the wire,
                        // whatever string was read; it is the flag, not the value, that marks
                        // HeroId as supplied.
                        obj.HeroIdSpecified = true;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_ComposeItem(), source);
                        // Any other field number is kept as extension data on the message instead
                        // of being dropped or failing the read.
                        source.AppendExtensionData(obj);
                        continue;
                }
            // An input with no fields at all still yields a fresh, registered instance rather than
            // null.
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_ComposeItem(), source);
            return obj;
        }

        /// <summary>
        /// Writes the two int fields of C2GS_CopyRevive as fields 1 and 2. Both are written every
        /// time, including zero values, because no Specified flag guards them.
        /// </summary>
        private static void Write(proto.C2GS_CopyRevive obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact-type check makes any subclass fail through ThrowUnexpectedSubtype, because
            // this writer only knows the fields of the declared type; obj is assumed non-null by
            // the caller.
            if (obj!.GetType() != typeof(proto.C2GS_CopyRevive)) ThrowUnexpectedSubtype(typeof(proto.C2GS_CopyRevive), obj.GetType());
            int c;
            c = obj.CopyId;
            // Variant fields are written as a header followed by a varint. A negative int32 is
            // sign-extended to 64 bits and takes ten bytes on the wire, as the protobuf standard
            // requires.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, dest);
            c = obj.ReviveIdx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, dest);
            // Extension data captured by an earlier Read is appended after the known fields, so
            // unknown fields survive a read-then-write cycle.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads CopyId from field 1 and ReviveIdx from field 2. A repeated occurrence of either
        /// field overwrites the earlier value, so the last one on the wire wins.
        /// </summary>
        private static global::proto.C2GS_CopyRevive Read(global::proto.C2GS_CopyRevive obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_CopyRevive(), source);
                        // snum32 is declared in this case and reused by case 2, which is legal
                        // because all switch sections share one scope.
                        int snum32 = source.ReadInt32();
                        obj.CopyId = snum32;
                        continue;
                    case 2:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_CopyRevive(), source);
                        snum32 = source.ReadInt32();
                        obj.ReviveIdx = snum32;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_CopyRevive(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_CopyRevive(), source);
            return obj;
        }

        /// <summary>
        /// Writes the single DailyIdx value as field 1, zero included.
        /// </summary>
        private static void Write(proto.C2GS_DailyRecv obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_DailyRecv)) ThrowUnexpectedSubtype(typeof(proto.C2GS_DailyRecv), obj.GetType());
            int c;
            c = obj.DailyIdx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Mirrors the writer above: field 1 fills DailyIdx and everything else becomes extension
        /// data.
        /// </summary>
        private static global::proto.C2GS_DailyRecv Read(global::proto.C2GS_DailyRecv obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DailyRecv(), source);
                        int snum32 = source.ReadInt32();
                        // When field 1 is absent, DailyIdx keeps whatever value the instance
                        // already had, or its default on a new instance.
                        obj.DailyIdx = snum32;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DailyRecv(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DailyRecv(), source);
            return obj;
        }

        /// <summary>
        /// C2GS_DeleteAccountInfo declares no fields, so only its extension data is written; for a
        /// message without extension data the body is empty.
        /// </summary>
        private static void Write(proto.C2GS_DeleteAccountInfo obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_DeleteAccountInfo)) ThrowUnexpectedSubtype(typeof(proto.C2GS_DeleteAccountInfo), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// With no known fields, the switch has only a default branch.
        /// </summary>
        private static global::proto.C2GS_DeleteAccountInfo Read(global::proto.C2GS_DeleteAccountInfo obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    // Every field that arrives is unknown here and is stored as extension data, to
                    // be re-emitted by the Write above.
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DeleteAccountInfo(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DeleteAccountInfo(), source);
            return obj;
        }

        /// <summary>
        /// Same shape as C2GS_DeleteAccountInfo: a field-less message whose body is only its
        /// extension data.
        /// </summary>
        private static void Write(proto.C2GS_DeleteAllTmpProto obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_DeleteAllTmpProto)) ThrowUnexpectedSubtype(typeof(proto.C2GS_DeleteAllTmpProto), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads a field-less message; an empty body returns a new default instance via the
        /// post-loop check.
        /// </summary>
        private static global::proto.C2GS_DeleteAllTmpProto Read(global::proto.C2GS_DeleteAllTmpProto obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    default:
                        // All incoming fields are kept as extension data.
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DeleteAllTmpProto(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DeleteAllTmpProto(), source);
            return obj;
        }

        /// <summary>
        /// Writes ResetCDNum as field 1, always present on the wire.
        /// </summary>
        private static void Write(proto.C2GS_DuelResetCD obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_DuelResetCD)) ThrowUnexpectedSubtype(typeof(proto.C2GS_DuelResetCD), obj.GetType());
            int c;
            c = obj.ResetCDNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Field 1 fills ResetCDNum; other fields are kept as extension data.
        /// </summary>
        private static global::proto.C2GS_DuelResetCD Read(global::proto.C2GS_DuelResetCD obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DuelResetCD(), source);
                        int snum32 = source.ReadInt32();
                        obj.ResetCDNum = snum32;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DuelResetCD(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_DuelResetCD(), source);
            return obj;
        }

        /// <summary>
        /// Writes C2GS_EmbedItem: MainItemId as field 1, every element of NewEmbedItemId as field
        /// 2, and HeroId as field 3 only when flagged as specified.
        /// </summary>
        private static void Write(proto.C2GS_EmbedItem obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_EmbedItem)) ThrowUnexpectedSubtype(typeof(proto.C2GS_EmbedItem), obj.GetType());
            string str;
            // A null MainItemId is omitted entirely, so a reader will leave its own MainItemId
            // untouched.
            if ((str = obj.MainItemId) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            global::System.Collections.Generic.List<string> list;
            // A null list writes nothing. Otherwise each element gets its own field-2 header, the
            // unpacked form, since strings cannot be packed. A list of three ids produces three
            // consecutive field-2 entries.
            if ((list = obj.NewEmbedItemId) is not null)
            {
                global::System.Collections.Generic.List<string> _items = list;
                foreach (string item in _items)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(item, dest);
                }
            }
            // Field 3 needs both the Specified flag and a non-null value; with the flag set but
            // HeroId null, nothing is written.
            if (obj.HeroIdSpecified && (str = obj.HeroId) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Mirrors the EmbedItem writer and follows the same pattern as the C2GS_ComposeItem
        /// reader, including the HeroIdSpecified handling on field 3.
        /// </summary>
        private static global::proto.C2GS_EmbedItem Read(global::proto.C2GS_EmbedItem obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EmbedItem(), source);
                        string nestedVal;
                        if ((nestedVal = source.ReadString()) is not null)
                        {
                            obj.MainItemId = nestedVal;
                        }
                        continue;
                    case 2:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EmbedItem(), source);
                        // Repeated field 2 appends to whatever NewEmbedItemId already holds,
                        // consuming consecutive field-2 entries in one loop.
                        var _items2 = obj.NewEmbedItemId ?? new global::System.Collections.Generic.List<string>();
                        var __intval_items2 = source.FieldNumber;
                        do
                        {
                            _items2.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(__intval_items2));
                        continue;
                    case 3:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EmbedItem(), source);
                        if ((nestedVal = source.ReadString()) is not null)
                        {
                            obj.HeroId = nestedVal;
                        }
                        // Marks field 3 as present so that a later Write emits HeroId again.
                        obj.HeroIdSpecified = true;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EmbedItem(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EmbedItem(), source);
            return obj;
        }

        /// <summary>
        /// Writes C2GS_EndCopy fields 1 to 12, with field 9 never written. Scalars are always
        /// written except PassedWaves, which depends on its Specified flag. Repeated fields are
        /// written element by element, and the nested heroes are length-delimited sub-messages.
        /// </summary>
        private static void Write(proto.C2GS_EndCopy obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_EndCopy)) ThrowUnexpectedSubtype(typeof(proto.C2GS_EndCopy), obj.GetType());
            string str;
            // A null FightCopyRecord leaves field 1 off the wire.
            if ((str = obj.FightCopyRecord) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            EndCopyResult vEndCopyResult;
            vEndCopyResult = obj.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // The enum is mapped explicitly to wire numbers: VICTORY is 0 and Lose is 1. Any other
            // value, such as an undefined cast integer, is handed to ThrowEnumException instead of
            // being written.
            switch (vEndCopyResult)
            {
                case EndCopyResult.ECOPY_RESULT_VICTORY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case EndCopyResult.EndCopyResultLose:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, vEndCopyResult);
                    break;
            }
            global::System.Collections.Generic.List<EndCopyHero> heroList;
            if ((heroList = obj.FightHeroes) is not null)
            {
                global::System.Collections.Generic.List<EndCopyHero> _items = heroList;
                foreach (EndCopyHero item in _items)
                {
                    // Each hero is a nested message under the length-delimited wire type, with one
                    // field-3 header per hero.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed region and returns a token; the
                    // EndSubItem call with that token closes it once the Write overload for
                    // EndCopyHero has filled it in.
                    global::ProtoBuf.SubItemToken _token_item = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(_token_item, dest);
                }
            }
            global::System.Collections.Generic.List<int> intList;
            if ((intList = obj.FoundNewEnemies) is not null)
            {
                global::System.Collections.Generic.List<int> _items = intList;
                foreach (int item in _items)
                {
                    // FoundNewEnemies is written unpacked, one field-4 header per int; the reader
                    // also accepts the packed form.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            // StartTime (field 5) and SpendTime (field 6) are written unconditionally; num32 is
            // reused for all the int scalars that follow.
            var num32 = obj.StartTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            num32 = obj.SpendTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            // PickItems goes out as unpacked field-7 entries, skipped entirely when the list is
            // null.
            if ((intList = obj.PickItems) is not null)
            {
                global::System.Collections.Generic.List<int> _items = intList;
                foreach (int item in _items)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            num32 = obj.LostTowerNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            // HeroDeadNum is written as field 10, straight after LostTowerNum in field 8; field
            // number 9 has no member in this writer.
            num32 = obj.HeroDeadNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            // PassedWaves (field 11) is optional: it is emitted only when PassedWavesSpecified is
            // true, so a zero can be sent deliberately by setting the flag.
            if (obj.PassedWavesSpecified)
            {
                num32 = obj.PassedWaves;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            }
            float num2;
            num2 = obj.CastleHPPercent;
            // CastleHPPercent uses the Fixed32 wire type, so the float always occupies exactly
            // four bytes after its header.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads C2GS_EndCopy, accepting fields in any order. Repeated fields append to existing
        /// lists, and unknown numbers, including 9, become extension data.
        /// </summary>
        private static global::proto.C2GS_EndCopy Read(global::proto.C2GS_EndCopy obj, global::ProtoBuf.ProtoReader source)
        {
            // Holds the decoded enum for field 2; it is declared before the loop and assigned only
            // by the mapping switch.
            EndCopyResult vEndCopyResult = default;
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        string nestedVal;
                        if ((nestedVal = source.ReadString()) is not null)
                        {
                            obj.FightCopyRecord = nestedVal;
                        }
                        continue;
                    case 2:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        int ivalue = source.ReadInt32();
                        // Inverse of the writer's mapping: 0 becomes VICTORY and 1 becomes Lose.
                        // Any other number, for example 2, goes to ThrowEnumException.
                        switch (ivalue)
                        {
                            case 0: vEndCopyResult = EndCopyResult.ECOPY_RESULT_VICTORY; break;
                            case 1: vEndCopyResult = EndCopyResult.EndCopyResultLose; break;
                            default: source.ThrowEnumException(typeof(EndCopyResult), ivalue); break;
                        }
                        obj.Result = vEndCopyResult;
                        continue;
                    case 3:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        // Heroes read here are appended after any already in FightHeroes.
                        var _items3 = obj.FightHeroes ?? new global::System.Collections.Generic.List<EndCopyHero>();
                        var __intval_items3 = source.FieldNumber;
                        do
                        {
                            // For each field-3 entry, StartSubItem limits reading to that hero's
                            // length-prefixed bytes. Read is called with default(EndCopyHero) so a
                            // fresh hero is built, and EndSubItem closes the region before the
                            // hero is added.
                            global::System.Collections.Generic.List<EndCopyHero> tmp3 = _items3; var _token_s3 = global::ProtoBuf.ProtoReader.StartSubItem(source); var item = Read(default(EndCopyHero), source); global::ProtoBuf.ProtoReader.EndSubItem(_token_s3, source); tmp3.Add(item);
                        }
                        while (source.TryReadFieldHeader(__intval_items3));
                        continue;
                    case 4:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        var _items4 = obj.FoundNewEnemies ?? new global::System.Collections.Generic.List<int>();
                        // Field 4 may arrive unpacked, one Variant per value, or packed as one
                        // length-delimited block. The wire type of the current header decides
                        // which loop runs.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            var __intval_items4 = source.FieldNumber;
                            do
                            {
                                // Unpacked path: reads a value, then keeps going while the next
                                // header is again field 4.
                                _items4.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(__intval_items4));
                        }
                        else
                        {
                            // Packed path: for the values 3 and 5 the block is field 4 with length
                            // 2 and bytes 03 05. HasSubValue stays true until those two bytes are
                            // used, giving 3 then 5, and EndSubItem closes the block.
                            var _token_items4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                _items4.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(_token_items4, source);
                        }
                        continue;
                    case 5:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        int snum32 = source.ReadInt32();
                        obj.StartTime = snum32;
                        continue;
                    case 6:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        snum32 = source.ReadInt32();
                        obj.SpendTime = snum32;
                        continue;
                    case 7:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        // PickItems uses the same dual handling as field 4, accepting both packed
                        // and unpacked encodings for field 7.
                        var _items7 = obj.PickItems ?? new global::System.Collections.Generic.List<int>();
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            var __intval_items7 = source.FieldNumber;
                            do
                            {
                                _items7.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(__intval_items7));
                        }
                        else
                        {
                            var _token_items7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                _items7.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(_token_items7, source);
                        }
                        continue;
                    case 8:
                        // LostTowerNum takes the last field-8 value seen.
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        snum32 = source.ReadInt32();
                        obj.LostTowerNum = snum32;
                        continue;
                    // Field 10 follows field 8 directly. A field 9 on the wire has no case and
                    // falls to default, where it is kept as extension data.
                    case 10:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        snum32 = source.ReadInt32();
                        obj.HeroDeadNum = snum32;
                        continue;
                    case 11:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        snum32 = source.ReadInt32();
                        obj.PassedWaves = snum32;
                        // Reading field 11 also sets PassedWavesSpecified, so the value is written
                        // back out by the EndCopy writer.
                        obj.PassedWavesSpecified = true;
                        continue;
                    case 12:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        // ReadSingle consumes the four-byte Fixed32 value that the writer emits
                        // for field 12.
                        float num2 = source.ReadSingle();
                        obj.CastleHPPercent = num2;
                        continue;
                    default:
                        // Unknown fields are preserved as extension data on the message.
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndCopy(), source);
            return obj;
        }

        /// <summary>
        /// Writes C2GS_EndDuel: ChallengePid when non-null, then the result enum, FormationIdx and
        /// dBeenAttNum, which are always written.
        /// </summary>
        private static void Write(proto.C2GS_EndDuel obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_EndDuel)) ThrowUnexpectedSubtype(typeof(proto.C2GS_EndDuel), obj.GetType());
            string str;
            if ((str = obj.ChallengePid) is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            EndCopyResult vEndCopyResult;
            vEndCopyResult = obj.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // Uses the same enum-to-wire mapping as C2GS_EndCopy, 0 for VICTORY and 1 for Lose,
            // with any other value going to ThrowEnumException.
            switch (vEndCopyResult)
            {
                case EndCopyResult.ECOPY_RESULT_VICTORY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case EndCopyResult.EndCopyResultLose:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, vEndCopyResult);
                    break;
            }
            var num32 = obj.FormationIdx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            // dBeenAttNum is written as field 4 even when it is zero.
            num32 = obj.dBeenAttNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads C2GS_EndDuel; the field numbers and enum decoding mirror its writer.
        /// </summary>
        private static global::proto.C2GS_EndDuel Read(global::proto.C2GS_EndDuel obj, global::ProtoBuf.ProtoReader source)
        {
            EndCopyResult vEndCopyResult = default;
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndDuel(), source);
                        string nestedVal;
                        if ((nestedVal = source.ReadString()) is not null)
                        {
                            obj.ChallengePid = nestedVal;
                        }
                        continue;
                    case 2:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndDuel(), source);
                        int ivalue = source.ReadInt32();
                        // Numbers other than 0 and 1 are passed to ThrowEnumException, just as in
                        // the C2GS_EndCopy reader.
                        switch (ivalue)
                        {
                            case 0: vEndCopyResult = EndCopyResult.ECOPY_RESULT_VICTORY; break;
                            case 1: vEndCopyResult = EndCopyResult.EndCopyResultLose; break;
                            default: source.ThrowEnumException(typeof(EndCopyResult), ivalue); break;
                        }
                        obj.Result = vEndCopyResult;
                        continue;
                    case 3:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndDuel(), source);
                        // FormationIdx and dBeenAttNum share one local, since switch sections
                        // share a single scope.
                        int snum32 = source.ReadInt32();
                        obj.FormationIdx = snum32;
                        continue;
                    case 4:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndDuel(), source);
                        snum32 = source.ReadInt32();
                        obj.dBeenAttNum = snum32;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndDuel(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EndDuel(), source);
            return obj;
        }

        /// <summary>
        /// Writes C2GS_EnterCopy: CopyID as field 1 always, each hero id as a separate field-2
        /// entry, and Ratio as field 3 only when RatioSpecified is set.
        /// </summary>
        private static void Write(proto.C2GS_EnterCopy obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj!.GetType() != typeof(proto.C2GS_EnterCopy)) ThrowUnexpectedSubtype(typeof(proto.C2GS_EnterCopy), obj.GetType());
            int c;
            c = obj.CopyID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, dest);
            global::System.Collections.Generic.List<string> list;
            // A null Heroes list writes nothing for field 2, and so does an empty one; a reader
            // cannot tell the two apart.
            if ((list = obj.Heroes) is not null)
            {
                global::System.Collections.Generic.List<string> _items = list;
                foreach (string item in _items)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(item, dest);
                }
            }
            // Ratio is optional on the wire. When RatioSpecified is false, field 3 is left out
            // even if Ratio holds a non-zero value.
            if (obj.RatioSpecified)
            {
                c = obj.Ratio;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(c, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads C2GS_EnterCopy; each field-2 string is appended to Heroes, and field 3 also marks
        /// Ratio as specified.
        /// </summary>
        private static global::proto.C2GS_EnterCopy Read(global::proto.C2GS_EnterCopy obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EnterCopy(), source);
                        int snum32 = source.ReadInt32();
                        obj.CopyID = snum32;
                        continue;
                    case 2:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EnterCopy(), source);
                        // Appends to any heroes already in the list, consuming the run of
                        // consecutive field-2 headers in one loop.
                        var _items2 = obj.Heroes ?? new global::System.Collections.Generic.List<string>();
                        var __intval_items2 = source.FieldNumber;
                        do
                        {
                            _items2.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(__intval_items2));
                        continue;
                    case 3:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EnterCopy(), source);
                        snum32 = source.ReadInt32();
                        obj.Ratio = snum32;
                        // Setting the flag here keeps Ratio in the output when the message is
                        // written again.
                        obj.RatioSpecified = true;
                        continue;
                    default:
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EnterCopy(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            // A body with no fields still returns a registered default instance.
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_EnterCopy(), source);
            return obj;
        }
    }
}
