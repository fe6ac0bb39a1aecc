/*
 * Encodes and decodes a set of message types to and from the protocol buffers wire format, with
 * one static Write and Read pair per type on the partial FadeSerializer type model. Each Write
 * first rejects any runtime type other than the exact class. It then emits the known fields by
 * field number with their wire types and appends any extension data kept from an earlier read.
 * Each Read loops over field headers until none are left, creating the target object on first use
 * and registering it with the reader. It then assigns each known field and keeps unrecognized
 * fields as extension data. Optional fields carry a Specified flag that gates writing and is set
 * on reading, and SkillLevel entries are framed as length-delimited sub-items.
 */
namespace proto
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;

    public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes the four known fields in field-number order. The strings at 1 and 3 are written
        /// only when non-null, while the int at 2 and the bool at 4 are written every time, so a
        /// CopyId of 0 or a FreeHelp of false still appears on the wire.
        /// </summary>
        private static void Write(C2GS_UnionHelp obj, ProtoWriter writer)
        {
            // Throws for any subclass, because this method encodes only the members of
            // C2GS_UnionHelp itself and a subclass's extra members would not be written.
            if (obj.GetType() != typeof(C2GS_UnionHelp)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionHelp), obj.GetType());
            // A null string is skipped entirely rather than written as empty, so on the reading
            // side the property keeps whatever value the object already had.
            if (null != obj.PublisherPid) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.PublisherPid, writer); }
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.CopyId, writer);
            if (null != obj.HelpHeroId) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.HelpHeroId, writer); }
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(obj.FreeHelp, writer);
            // Re-emits fields that Read stored with AppendExtensionData, so unknown fields survive
            // a read-then-write round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes into obj, or into a new instance when obj is null. Fields may arrive in any
        /// order, and when a scalar field number repeats, the later value overwrites the earlier
        /// one.
        /// </summary>
        private static C2GS_UnionHelp Read(C2GS_UnionHelp obj, ProtoReader reader)
        {
            int fieldNumber;
            // Reads one field header per pass; a result of zero or less means the message or
            // current sub-item has no more fields and ends the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created only when the first field arrives and is
                        // registered with the reader through NoteObject before any value is stored
                        // on it.
                        if (null == obj) { obj = new C2GS_UnionHelp(); ProtoReader.NoteObject(obj, reader); }
                        string publisherPid = reader.ReadString();
                        // A null result is not assigned, so an existing value on a passed-in
                        // object is kept rather than cleared.
                        if (null != publisherPid) obj.PublisherPid = publisherPid;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionHelp(); ProtoReader.NoteObject(obj, reader); }
                        // The int is read as a varint to match the Variant wire type Write uses
                        // for field 2.
                        int copyId = reader.ReadInt32();
                        obj.CopyId = copyId;
                        break;
                    case 3:
                        if (null == obj) { obj = new C2GS_UnionHelp(); ProtoReader.NoteObject(obj, reader); }
                        string helpHeroId = reader.ReadString();
                        if (null != helpHeroId) obj.HelpHeroId = helpHeroId;
                        break;
                    case 4:
                        if (null == obj) { obj = new C2GS_UnionHelp(); ProtoReader.NoteObject(obj, reader); }
                        // Pairs with WriteBoolean in Write: field 4 always arrives from that
                        // writer, so false is decoded explicitly rather than inferred from
                        // absence.
                        bool freeHelp = reader.ReadBoolean();
                        obj.FreeHelp = freeHelp;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionHelp(); ProtoReader.NoteObject(obj, reader); }
                        // Unknown field numbers are stored as extension data on obj instead of
                        // failing, and the matching Write appends them again.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty message has no headers and the loop never runs, so this step returns a new,
            // registered instance instead of null.
            if (null == obj) { obj = new C2GS_UnionHelp(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// C2GS_UnionHelpList has no known fields, so only the type check and any stored extension
        /// data are written.
        /// </summary>
        private static void Write(C2GS_UnionHelpList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionHelpList)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionHelpList), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// With no numbered cases, every field goes to the default branch, so the whole payload is
        /// kept as extension data on the returned object.
        /// </summary>
        private static C2GS_UnionHelpList Read(C2GS_UnionHelpList obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (null == obj) { obj = new C2GS_UnionHelpList(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionHelpList(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Field 1 needs both UnionNoteSpecified true and a non-null UnionNote; a note set without
        /// raising the flag is not sent.
        /// </summary>
        private static void Write(C2GS_UnionInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionInfo), obj.GetType());
            if (obj.UnionNoteSpecified && null != obj.UnionNote) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.UnionNote, writer); }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes field 1 into UnionNote and keeps everything else as extension data.
        /// </summary>
        private static C2GS_UnionInfo Read(C2GS_UnionInfo obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionInfo(); ProtoReader.NoteObject(obj, reader); }
                        string unionNote = reader.ReadString();
                        if (null != unionNote) obj.UnionNote = unionNote;
                        // The flag is set even when the read string is null and left unassigned,
                        // so a decoded object reports the field as present whenever its header was
                        // seen.
                        obj.UnionNoteSpecified = true;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionInfo(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionInfo(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Pid is written whenever it is non-null, while MailId and InviteUnionId also need their
        /// Specified flags, so fields 2 and 3 can each be absent independently of the others.
        /// </summary>
        private static void Write(C2GS_UnionInviteJoin obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionInviteJoin)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionInviteJoin), obj.GetType());
            if (null != obj.Pid) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.Pid, writer); }
            if (obj.MailIdSpecified && null != obj.MailId) { ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.MailId, writer); }
            if (obj.InviteUnionIdSpecified && null != obj.InviteUnionId) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.InviteUnionId, writer); }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the Write above: reading field 2 or 3 sets its Specified flag, so a non-null
        /// value that was read is sent again by a later Write.
        /// </summary>
        private static C2GS_UnionInviteJoin Read(C2GS_UnionInviteJoin obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionInviteJoin(); ProtoReader.NoteObject(obj, reader); }
                        string pid = reader.ReadString();
                        if (null != pid) obj.Pid = pid;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionInviteJoin(); ProtoReader.NoteObject(obj, reader); }
                        string mailId = reader.ReadString();
                        if (null != mailId) obj.MailId = mailId;
                        obj.MailIdSpecified = true;
                        break;
                    case 3:
                        if (null == obj) { obj = new C2GS_UnionInviteJoin(); ProtoReader.NoteObject(obj, reader); }
                        string inviteUnionId = reader.ReadString();
                        if (null != inviteUnionId) obj.InviteUnionId = inviteUnionId;
                        obj.InviteUnionIdSpecified = true;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionInviteJoin(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionInviteJoin(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// UnionId is gated only on null, AllowPid and RequestMailId on their flag plus null, and
        /// RemoveJoinData on its flag alone.
        /// </summary>
        private static void Write(C2GS_UnionJoin obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionJoin)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionJoin), obj.GetType());
            if (null != obj.UnionId) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.UnionId, writer); }
            if (obj.AllowPidSpecified && null != obj.AllowPid) { ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.AllowPid, writer); }
            if (obj.RequestMailIdSpecified && null != obj.RequestMailId) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.RequestMailId, writer); }
            // A bool has no null state, so the flag is the only condition; with the flag set, a
            // false value is still written as field 4.
            if (obj.RemoveJoinDataSpecified)
            {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(obj.RemoveJoinData, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Follows the same lazy-create pattern as the other readers. Fields 2, 3 and 4 each set
        /// their Specified flag, so a received false for field 4 is told apart from a field that
        /// never arrived.
        /// </summary>
        private static C2GS_UnionJoin Read(C2GS_UnionJoin obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionJoin(); ProtoReader.NoteObject(obj, reader); }
                        // Field 1 has no flag, so its presence can only be seen through a non-null
                        // UnionId.
                        string unionId = reader.ReadString();
                        if (null != unionId) obj.UnionId = unionId;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionJoin(); ProtoReader.NoteObject(obj, reader); }
                        string allowPid = reader.ReadString();
                        if (null != allowPid) obj.AllowPid = allowPid;
                        obj.AllowPidSpecified = true;
                        break;
                    case 3:
                        if (null == obj) { obj = new C2GS_UnionJoin(); ProtoReader.NoteObject(obj, reader); }
                        string requestMailId = reader.ReadString();
                        if (null != requestMailId) obj.RequestMailId = requestMailId;
                        obj.RequestMailIdSpecified = true;
                        break;
                    case 4:
                        if (null == obj) { obj = new C2GS_UnionJoin(); ProtoReader.NoteObject(obj, reader); }
                        bool removeJoinData = reader.ReadBoolean();
                        obj.RemoveJoinData = removeJoinData;
                        obj.RemoveJoinDataSpecified = true;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionJoin(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionJoin(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Both ints are written unconditionally as varints; for example, StartCreateTime 0 and
        /// RequestNum 20 still produce two fields on the wire.
        /// </summary>
        private static void Write(C2GS_UnionList obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionList)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionList), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.StartCreateTime, writer);
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.RequestNum, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields 1 and 2 are plain assignments with no flag, so a missing field leaves the
        /// property at the value the new or passed-in object already had.
        /// </summary>
        private static C2GS_UnionList Read(C2GS_UnionList obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionList(); ProtoReader.NoteObject(obj, reader); }
                        int startCreateTime = reader.ReadInt32();
                        obj.StartCreateTime = startCreateTime;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionList(); ProtoReader.NoteObject(obj, reader); }
                        int requestNum = reader.ReadInt32();
                        obj.RequestNum = requestNum;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionList(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionList(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes CopyCityId as field 1 even when it is zero, followed by any extension data.
        /// </summary>
        private static void Write(C2GS_UnionOccupationInfo obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionOccupationInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionOccupationInfo), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.CopyCityId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes field 1 into CopyCityId; any other field number is kept as extension data.
        /// </summary>
        private static C2GS_UnionOccupationInfo Read(C2GS_UnionOccupationInfo obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionOccupationInfo(); ProtoReader.NoteObject(obj, reader); }
                        int copyCityId = reader.ReadInt32();
                        obj.CopyCityId = copyCityId;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionOccupationInfo(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionOccupationInfo(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Fields 1 and 2 are always written; field 3 is written only when its flag is set and the
        /// string is non-null.
        /// </summary>
        private static void Write(C2GS_UnionOccupyCity obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionOccupyCity)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionOccupyCity), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.CopyCityId, writer);
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.FType, writer);
            if (obj.CurrOccupationUnionIdSpecified && null != obj.CurrOccupationUnionId) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.CurrOccupationUnionId, writer); }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 3 sets CurrOccupationUnionIdSpecified together with the value, so the flag
        /// reflects whether the field arrived.
        /// </summary>
        private static C2GS_UnionOccupyCity Read(C2GS_UnionOccupyCity obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionOccupyCity(); ProtoReader.NoteObject(obj, reader); }
                        int copyCityId = reader.ReadInt32();
                        obj.CopyCityId = copyCityId;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionOccupyCity(); ProtoReader.NoteObject(obj, reader); }
                        // FType is assigned directly from the varint, with no range check on the
                        // value.
                        int fType = reader.ReadInt32();
                        obj.FType = fType;
                        break;
                    case 3:
                        if (null == obj) { obj = new C2GS_UnionOccupyCity(); ProtoReader.NoteObject(obj, reader); }
                        string currOccupationUnionId = reader.ReadString();
                        if (null != currOccupationUnionId) obj.CurrOccupationUnionId = currOccupationUnionId;
                        obj.CurrOccupationUnionIdSpecified = true;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionOccupyCity(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionOccupyCity(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// RemainHeroes is written as one field-4 entry per item, each with its own header, rather
        /// than as a single packed block. A null list and an empty list both write nothing for
        /// field 4.
        /// </summary>
        private static void Write(C2GS_UnionPublishCopy obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionPublishCopy)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionPublishCopy), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.CopyId, writer);
            if (null != obj.OwnHeroId) { ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.OwnHeroId, writer); }
            if (null != obj.Note) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.Note, writer); }
            // The list is checked for null before it is enumerated, because foreach over a null
            // list would throw.
            if (null != obj.RemainHeroes)
            {
                List<string> remainHeroesList = obj.RemainHeroes;
                foreach (string item in remainHeroesList)
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the scalar and string fields like the other readers and collects field 4 entries
        /// as strings.
        /// </summary>
        private static C2GS_UnionPublishCopy Read(C2GS_UnionPublishCopy obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionPublishCopy(); ProtoReader.NoteObject(obj, reader); }
                        int copyId = reader.ReadInt32();
                        obj.CopyId = copyId;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionPublishCopy(); ProtoReader.NoteObject(obj, reader); }
                        string ownHeroId = reader.ReadString();
                        if (null != ownHeroId) obj.OwnHeroId = ownHeroId;
                        break;
                    case 3:
                        if (null == obj) { obj = new C2GS_UnionPublishCopy(); ProtoReader.NoteObject(obj, reader); }
                        string note = reader.ReadString();
                        if (null != note) obj.Note = note;
                        break;
                    case 4:
                        if (null == obj) { obj = new C2GS_UnionPublishCopy(); ProtoReader.NoteObject(obj, reader); }
                        // When obj already holds a list, entries are added after the ones already
                        // present rather than replacing them.
                        List<string> remainHeroesList = obj.RemainHeroes ?? new List<string>();
                        int repeatedField = fieldNumber;
                        // The outer loop has already consumed the first value's header, so the
                        // do-while reads that value before checking for another.
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same field number. For example, headers 4, 4, 4, 1 read three strings
                        // here, and field 1 is then handled by the switch.
                        do remainHeroesList.Add(reader.ReadString());
                        while (reader.TryReadFieldHeader(repeatedField));
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionPublishCopy(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionPublishCopy(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Both fields are optional and gated on their flags; an object with neither flag set
        /// writes only its extension data.
        /// </summary>
        private static void Write(C2GS_UnionQuit obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UnionQuit)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UnionQuit), obj.GetType());
            if (obj.KickOutPidSpecified && null != obj.KickOutPid) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.KickOutPid, writer); }
            // ResignTitle is written whenever its flag is set, including when the value is false.
            if (obj.ResignTitleSpecified)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(obj.ResignTitle, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reading either field sets its Specified flag, so a later Write re-sends exactly the
        /// fields that arrived.
        /// </summary>
        private static C2GS_UnionQuit Read(C2GS_UnionQuit obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UnionQuit(); ProtoReader.NoteObject(obj, reader); }
                        string kickOutPid = reader.ReadString();
                        if (null != kickOutPid) obj.KickOutPid = kickOutPid;
                        obj.KickOutPidSpecified = true;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UnionQuit(); ProtoReader.NoteObject(obj, reader); }
                        bool resignTitle = reader.ReadBoolean();
                        obj.ResignTitle = resignTitle;
                        obj.ResignTitleSpecified = true;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UnionQuit(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (null == obj) { obj = new C2GS_UnionQuit(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes HeroId when it is non-null, RemainSkillPoint always, each SkillLevel in
        /// UpgradeSkill as a nested message under field 3, and then MedalItemID when it is flagged
        /// and non-null.
        /// </summary>
        private static void Write(C2GS_UpgradeHeroSkill obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(C2GS_UpgradeHeroSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_UpgradeHeroSkill), obj.GetType());
            if (null != obj.HeroId) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.HeroId, writer); }
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.RemainSkillPoint, writer);
            if (null != obj.UpgradeSkill)
            {
                List<SkillLevel> upgradeSkillList = obj.UpgradeSkill;
                foreach (SkillLevel item in upgradeSkillList)
                {
                    // Nested messages use the length-delimited wire type, the same one used for
                    // strings, because the item body is sent as a length-prefixed block of bytes.
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the nested block and returns a token that EndSubItem
                    // needs to close it, so the SkillLevel overload of Write must run between
                    // these two calls.
                    var token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (obj.MedalItemIDSpecified && null != obj.MedalItemID) { ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer); ProtoWriter.WriteString(obj.MedalItemID, writer); }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the string and int fields directly and reads each field-3 entry as a nested
        /// SkillLevel bounded by its own length.
        /// </summary>
        private static C2GS_UpgradeHeroSkill Read(C2GS_UpgradeHeroSkill obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (null == obj) { obj = new C2GS_UpgradeHeroSkill(); ProtoReader.NoteObject(obj, reader); }
                        string heroId = reader.ReadString();
                        if (null != heroId) obj.HeroId = heroId;
                        break;
                    case 2:
                        if (null == obj) { obj = new C2GS_UpgradeHeroSkill(); ProtoReader.NoteObject(obj, reader); }
                        int remainSkillPoint = reader.ReadInt32();
                        obj.RemainSkillPoint = remainSkillPoint;
                        break;
                    case 3:
                        if (null == obj) { obj = new C2GS_UpgradeHeroSkill(); ProtoReader.NoteObject(obj, reader); }
                        // When obj already holds an UpgradeSkill list, new entries are appended
                        // after the existing ones.
                        List<SkillLevel> upgradeSkillList = obj.UpgradeSkill ?? new List<SkillLevel>();
                        int repeatedField = fieldNumber;
                        do
                        {
                            List<SkillLevel> targetList = upgradeSkillList;
                            // StartSubItem limits the reader to the current entry's length. That
                            // limit makes the SkillLevel read end at the entry's end instead of
                            // running into the next outer field, and EndSubItem restores the outer
                            // limit using the token.
                            var token = ProtoReader.StartSubItem(reader);
                            // The cast to SkillLevel selects that type's Read overload, and each
                            // entry is started from a null value rather than an existing object.
                            SkillLevel skillLevel = Read((SkillLevel)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            targetList.Add(skillLevel);
                        }
                        while (reader.TryReadFieldHeader(repeatedField));
                        break;
                    case 4:
                        if (null == obj) { obj = new C2GS_UpgradeHeroSkill(); ProtoReader.NoteObject(obj, reader); }
                        string medalItemID = reader.ReadString();
                        if (null != medalItemID) obj.MedalItemID = medalItemID;
                        // As with the other flagged strings, the flag is set even when the decoded
                        // value was null and not stored.
                        obj.MedalItemIDSpecified = true;
                        break;
                    default:
                        if (null == obj) { obj = new C2GS_UpgradeHeroSkill(); ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A message with no fields still yields a new, registered C2GS_UpgradeHeroSkill rather
            // than null.
            if (null == obj) { obj = new C2GS_UpgradeHeroSkill(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
    }
}
