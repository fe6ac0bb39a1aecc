/*
 * Serializes and deserializes a set of client-to-server message types over the protobuf wire
 * format, with one hand-coded Write/Read pair per type on the partial TypeModel. Each Write
 * rejects subclasses, emits known fields in ascending field-number order, and then re-emits stored
 * unknown fields. Each Read loops over field headers and creates the target object only when it
 * first needs one. Unknown fields are kept as extension data, so the same object can be written
 * back out. The field numbers and wire types in each Write must stay identical to those in its
 * Read, since nothing else links the two.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace proto
{
    public sealed partial class FadeSerializer : TypeModel {
        /// <summary>
        /// Writes field 1 as a length-delimited string only when ChallengePid is non-null. Fields 2
        /// and 3 are varints that are always emitted, even when zero, so a reader always sees them.
        /// </summary>
        private static void Write(global::proto.C2GS_StartDuel obj, ProtoBuf.ProtoWriter writer)
        {
// Compares the exact runtime type. An instance of a derived type throws here before any bytes are
// written, instead of being silently written as the base shape.
if(((object)obj).GetType() != typeof(global::proto.C2GS_StartDuel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_StartDuel), ((object)obj).GetType());
            // Leaving a null string out means the reader never sees field 1, so ChallengePid on
            // the decoded object keeps its constructor default.
            if(obj.ChallengePid != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.ChallengePid, writer);
            }
            // Header byte is (2 << 3) | 0 = 0x10. For ChallengeFormationIdx = 3 the two bytes 0x10
            // 0x03 are written. A negative Int32 is sign-extended on the wire and takes ten value
            // bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.ChallengeFormationIdx, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.dChallengeNum, writer);
            // Re-emits any fields that Read stored through its default branch. Because it comes
            // last, unknown fields follow the known ones in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Loops until ReadFieldHeader returns 0, which marks the end of the message. obj may
        /// arrive null and is then created on the first field. Wire order does not matter: each
        /// case assigns its own member, and a repeated scalar field simply overwrites the earlier
        /// value.
        /// </summary>
        private static global::proto.C2GS_StartDuel Read(global::proto.C2GS_StartDuel obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                // ChallengePid is only assigned when ReadString yields a non-null string.
                // Otherwise the existing value on a caller-supplied obj stays as it was.
                case 1:
                    // NoteObject registers the newly created instance with the reader for its
                    // object tracking, right after creation and before any member is filled.
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_StartDuel(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.ChallengePid = t;}
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_StartDuel(), reader);
                    obj.ChallengeFormationIdx = reader.ReadInt32();
                    break;
                case 3:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_StartDuel(), reader);
                    obj.dChallengeNum = reader.ReadInt32();
                    break;
                // Field numbers other than 1–3 are not discarded. They are attached to obj as
                // extension data, which the matching Write re-emits through AppendExtensionData,
                // so fields from a newer schema survive a read–write round trip.
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_StartDuel(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            // When the input contains no fields, the loop body never runs and obj may still be
            // null. This fallback creates and notes an empty instance, so the method does not
            // return null for an empty message.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_StartDuel(), reader);
            return obj;
        }
         
        /// <summary>
        /// Field 1 (MemberPid) is emitted only when non-null. Field 2 (AssignTitle) is always
        /// emitted.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionAssignTitle obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionAssignTitle)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionAssignTitle), ((object)obj).GetType());
            if(obj.MemberPid != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.MemberPid, writer);
            }
            // AssignTitle = 0 still costs two bytes, 0x10 0x00, because no default-value skipping
            // is done here.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.AssignTitle, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Same loop as the other readers. Field 1 fills MemberPid, field 2 fills AssignTitle, and
        /// anything else becomes extension data.
        /// </summary>
        private static global::proto.C2GS_UnionAssignTitle Read(global::proto.C2GS_UnionAssignTitle obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                // A null string result leaves MemberPid unchanged rather than clearing it.
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAssignTitle(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.MemberPid = t;}
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAssignTitle(), reader);
                    obj.AssignTitle = reader.ReadInt32();
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAssignTitle(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAssignTitle(), reader);
            return obj;
        }
         
        /// <summary>
        /// The only known field is always written, so the encoded message is at least two bytes,
        /// for example 0x08 0x00 for AutoQueue = 0.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionAutoQueue obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionAutoQueue)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionAutoQueue), ((object)obj).GetType());
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.AutoQueue, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// If field 1 is absent, AutoQueue keeps whatever value the passed-in or freshly created
        /// object already holds.
        /// </summary>
        private static global::proto.C2GS_UnionAutoQueue Read(global::proto.C2GS_UnionAutoQueue obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAutoQueue(), reader);
                    obj.AutoQueue = reader.ReadInt32();
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAutoQueue(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionAutoQueue(), reader);
            return obj;
        }
         
        /// <summary>
        /// CopyId (field 1) is always written. HeroId (field 2) is written only when non-null.
        /// CancellCopy (field 3) is written only when its Specified flag is set.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionCopyKickHero obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionCopyKickHero)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionCopyKickHero), ((object)obj).GetType());
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.CopyId, writer);
            if(obj.HeroId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.HeroId, writer);
            }
            // The flag, not the value, decides presence. With the flag set, CancellCopy = false is
            // written as 0x18 0x00. With the flag clear, nothing is written, so the receiver can
            // tell an explicit false from an absent field.
            if(obj.CancellCopySpecified)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(obj.CancellCopy, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::proto.C2GS_UnionCopyKickHero Read(global::proto.C2GS_UnionCopyKickHero obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCopyKickHero(), reader);
                    obj.CopyId = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCopyKickHero(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.HeroId = t;}
                    break;
                // Reading field 3 sets CancellCopySpecified to true even when the value read is
                // false. This keeps a Read followed by a Write emitting the field again. The flag
                // assignment must stay paired with the value assignment.
                case 3:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCopyKickHero(), reader);
                    obj.CancellCopy = reader.ReadBoolean();
                    obj.CancellCopySpecified = true;
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCopyKickHero(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCopyKickHero(), reader);
            return obj;
        }
         
        /// <summary>
        /// Both fields are optional strings. An object with both null and no extension data writes
        /// zero bytes, and Read turns that empty input back into a new instance through its final
        /// fallback.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionCreate obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionCreate)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionCreate), ((object)obj).GetType());
            if(obj.UnionName != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.UnionName, writer);
            }
            if(obj.UnionPubNote != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.UnionPubNote, writer);
            }
            // Any stored unknown fields follow UnionName and UnionPubNote in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::proto.C2GS_UnionCreate Read(global::proto.C2GS_UnionCreate obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCreate(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.UnionName = t;}
                    break;
                // As with field 1, a null string from the reader leaves UnionPubNote untouched.
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCreate(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.UnionPubNote = t;}
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCreate(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionCreate(), reader);
            return obj;
        }
         
        /// <summary>
        /// Items is a repeated string field. Strings cannot be packed, so each element carries its
        /// own field-1 header. CurrBuildNum follows as field 2 and is always written.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFBuild obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFBuild)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFBuild), ((object)obj).GetType());
            if(obj.Items != null)
            {
                    var list = obj.Items;
                    if(list != null)
                    foreach(var item in list)
                    {
                        // For Items = ["a", "b"] this emits 0x0A, length 1, the byte of "a", then
                        // 0x0A, length 1, the byte of "b". An empty list emits nothing for field
                        // 1.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(item, writer);
                    }
            }
            // CurrBuildNum is written after every list element. Read does not depend on this
            // order, because its loop accepts fields in any sequence.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.CurrBuildNum, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::proto.C2GS_UnionFBuild Read(global::proto.C2GS_UnionFBuild obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                // The header for the first element has already been consumed by the outer loop, so
                // the do-while reads one string straight away before testing for more.
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFBuild(), reader);
                    {
                        var list = obj.Items;
                        if(list == null) list = new List<string>();
                        // Captures the current field number (1 here), so the loop below only
                        // continues while the next header carries that same number.
                        int read = reader.FieldNumber;
                        // TryReadFieldHeader consumes the next header only if it matches read. For
                        // wire data 1:"a", 1:"b", 2:7 it reads "a", consumes the second field-1
                        // header and reads "b", then sees field 2, returns false without consuming
                        // it, and the outer loop handles CurrBuildNum.
                        do {list.Add(reader.ReadString());} while(reader.TryReadFieldHeader(read));
                    }
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFBuild(), reader);
                    obj.CurrBuildNum = reader.ReadInt32();
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFBuild(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFBuild(), reader);
            return obj;
        }
         
        /// <summary>
        /// Writes ChallengePid (field 1, only when non-null), Towers and Attacks (fields 2 and 3,
        /// always), then each HeroesId entry as its own field-4 string.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFChallenge obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFChallenge)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFChallenge), ((object)obj).GetType());
            if(obj.ChallengePid != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.ChallengePid, writer);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.Towers, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.Attacks, writer);
            // Each element of HeroesId gets its own header, so a list of n heroes produces n
            // field-4 entries. A null or empty list produces none.
            if(obj.HeroesId != null)
            {
                    var list = obj.HeroesId;
                    if(list != null)
                    foreach(var item in list)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(item, writer);
                    }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields 1–3 are scalars that overwrite on repeat. Field 4 accumulates strings through the
        /// same-number do-while used for the other repeated fields.
        /// </summary>
        private static global::proto.C2GS_UnionFChallenge Read(global::proto.C2GS_UnionFChallenge obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallenge(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.ChallengePid = t;}
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallenge(), reader);
                    obj.Towers = reader.ReadInt32();
                    break;
                case 3:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallenge(), reader);
                    obj.Attacks = reader.ReadInt32();
                    break;
                // If field-4 entries are split by another field on the wire, the inner loop stops
                // at the foreign header. The outer loop re-enters this case for the next run of
                // field-4 entries.
                case 4:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallenge(), reader);
                    {
                        var list = obj.HeroesId;
                        if(list == null) list = new List<string>();
                        // Captures 4, so TryReadFieldHeader only continues with further field-4
                        // headers.
                        int read = reader.FieldNumber;
                        do {list.Add(reader.ReadString());} while(reader.TryReadFieldHeader(read));
                    }
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallenge(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallenge(), reader);
            return obj;
        }
         
        /// <summary>
        /// Result is written as field 2 through an explicit name-to-number table instead of a plain
        /// cast. Field 1 (ChallengePid) and the repeated field 3 (FightHeroes) follow the usual
        /// optional-string and repeated-string rules.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFChallengeDone obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFChallengeDone)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFChallengeDone), ((object)obj).GetType());
            if(obj.ChallengePid != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.ChallengePid, writer);
            }
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
// ECOPY_RESULT_VICTORY is written as 0 and EndCopyResultLose as 1. Any other value reaching this
// switch goes to ThrowEnumException, so only these two results can be serialized.
switch((EndCopyResult)obj.Result)
{
case global::proto.EndCopyResult.ECOPY_RESULT_VICTORY: ProtoBuf.ProtoWriter.WriteInt32((int)0, writer); break;
case global::proto.EndCopyResult.EndCopyResultLose: ProtoBuf.ProtoWriter.WriteInt32((int)1, writer); break;
default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, (global::proto.EndCopyResult)obj.Result); break;
}
            if(obj.FightHeroes != null)
            {
                    var list = obj.FightHeroes;
                    if(list != null)
                    foreach(var item in list)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(item, writer);
                    }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::proto.C2GS_UnionFChallengeDone Read(global::proto.C2GS_UnionFChallengeDone obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallengeDone(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.ChallengePid = t;}
                    break;
                case 2:
                    // Decodes Result using the reverse of the Write table.
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallengeDone(), reader);
                    {
                    // A wire value of 1 becomes EndCopyResultLose. A value such as 5 matches
                    // neither case and throws through ThrowEnumException, so Result is never set
                    // to an unmapped number.
                    int value = reader.ReadInt32();
switch(value)
{
case (int)0: obj.Result = global::proto.EndCopyResult.ECOPY_RESULT_VICTORY; break;
case (int)1: obj.Result = global::proto.EndCopyResult.EndCopyResultLose; break;
default: reader.ThrowEnumException(typeof(global::proto.EndCopyResult), value); break;
}
                    }
                    break;
                // FightHeroes entries are gathered with the same same-number do-while as the other
                // repeated string fields.
                case 3:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallengeDone(), reader);
                    {
                        var list = obj.FightHeroes;
                        if(list == null) list = new List<string>();
                        int read = reader.FieldNumber;
                        do {list.Add(reader.ReadString());} while(reader.TryReadFieldHeader(read));
                    }
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallengeDone(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFChallengeDone(), reader);
            return obj;
        }
         
        /// <summary>
        /// FighterPid (field 1) is written when non-null. CandidatePid (field 2) needs both its
        /// Specified flag and a non-null value.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFExchange obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFExchange)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFExchange), ((object)obj).GetType());
            if(obj.FighterPid != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(obj.FighterPid, writer);
            }
            // Both conditions must hold. A set flag with a null CandidatePid writes nothing, and a
            // non-null CandidatePid with the flag clear also writes nothing.
            if(obj.CandidatePidSpecified)
            {
                if(obj.CandidatePid != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(obj.CandidatePid, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::proto.C2GS_UnionFExchange Read(global::proto.C2GS_UnionFExchange obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFExchange(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.FighterPid = t;}
                    break;
                // CandidatePidSpecified becomes true whenever field 2 appears, even if ReadString
                // returned null and CandidatePid was left as it was.
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFExchange(), reader);
                    {string t = reader.ReadString(); if(t != null) obj.CandidatePid = t;}
                    obj.CandidatePidSpecified = true;
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFExchange(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFExchange(), reader);
            return obj;
        }
         
        /// <summary>
        /// The type declares no fields, so Write only re-emits stored extension data. An instance
        /// that was created directly, not read, normally encodes to zero bytes.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFightPanel obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFightPanel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFightPanel), ((object)obj).GetType());
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// With no known field numbers, every field present lands in the default branch and is kept
        /// as extension data. Empty input reaches the fallback below and yields a fresh instance.
        /// </summary>
        private static global::proto.C2GS_UnionFightPanel Read(global::proto.C2GS_UnionFightPanel obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFightPanel(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFightPanel(), reader);
            return obj;
        }
         
        /// <summary>
        /// Heroes is the only field: each element is written as its own field-1 string, followed by
        /// any extension data.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFLineup obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFLineup)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFLineup), ((object)obj).GetType());
            if(obj.Heroes != null)
            {
                    var list = obj.Heroes;
                    if(list != null)
                    foreach(var item in list)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(item, writer);
                    }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Collects repeated field-1 strings. Every other field number is kept as extension data.
        /// </summary>
        private static global::proto.C2GS_UnionFLineup Read(global::proto.C2GS_UnionFLineup obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                // The do-while below consumes consecutive field-1 headers, so a run of k hero
                // strings is handled in a single visit to this case.
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFLineup(), reader);
                    {
                        var list = obj.Heroes;
                        if(list == null) list = new List<string>();
                        int read = reader.FieldNumber;
                        do {list.Add(reader.ReadString());} while(reader.TryReadFieldHeader(read));
                    }
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFLineup(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFLineup(), reader);
            return obj;
        }
         
        /// <summary>
        /// FType (field 1) and Cancel (field 2) are both always written. Cancel = false still
        /// produces 0x10 0x00, so the message is never empty.
        /// </summary>
        private static void Write(global::proto.C2GS_UnionFQueue obj, ProtoBuf.ProtoWriter writer)
        {
if(((object)obj).GetType() != typeof(global::proto.C2GS_UnionFQueue)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.C2GS_UnionFQueue), ((object)obj).GetType());
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(obj.FType, writer);
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(obj.Cancel, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Cancel is decoded from a varint. Its missing-field default comes from the object, since
        /// nothing here assigns it unless field 2 appears.
        /// </summary>
        private static global::proto.C2GS_UnionFQueue Read(global::proto.C2GS_UnionFQueue obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFQueue(), reader);
                    obj.FType = reader.ReadInt32();
                    break;
                case 2:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFQueue(), reader);
                    obj.Cancel = reader.ReadBoolean();
                    break;
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFQueue(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            // A message with no fields still produces a new, noted instance instead of null.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::proto.C2GS_UnionFQueue(), reader);
            return obj;
        }
        
    }
        
}
#pragma warning restore CS0108, CS1591, CS0612
