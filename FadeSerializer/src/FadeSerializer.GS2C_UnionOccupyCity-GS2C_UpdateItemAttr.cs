/*
 * Converts five server-to-client message types to protobuf wire bytes and back, as partial members
 * of a TypeModel subclass. Each type has a Write and a Read. Write emits the type's fields in
 * ascending field-number order, skipping optional ones whose Specified flag is false or whose
 * reference is null, then appends any unknown fields kept from an earlier read. Read loops over
 * field headers, creates the message lazily on the first header, and fills properties by field
 * number. Nested messages are framed with StartSubItem/EndSubItem and handed to the Write or Read
 * overload for their type. Read never returns null, because input with no fields still yields a
 * fresh instance.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
namespace proto
{
    public sealed partial class FadeSerializer : TypeModel
    {
        /// <summary>
        /// Emits ErrorCode as field 1 on every call, even when it is zero. OccupyOrWar follows as
        /// field 2 only when its Specified flag is set, and Info follows as a length-delimited
        /// field 3 only when it is non-null. With ErrorCode 0 and nothing else set, the output is
        /// the two bytes 0x08 0x00: the header (1&lt;&lt;3)|0 = 8, then the varint zero.
        /// </summary>
        private static void Write(GS2C_UnionOccupyCity message, ProtoBuf.ProtoWriter writer)
        {
            // The field list below covers only this exact type, so a derived instance would lose
            // its extra members. ThrowUnexpectedSubtype aborts the write instead, before any byte
            // is written for this message.
            if ((object)message.GetType() != typeof(GS2C_UnionOccupyCity)) ThrowUnexpectedSubtype(typeof(GS2C_UnionOccupyCity), message.GetType());
            int num = message.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 writes a negative value as a sign-extended varint, so an ErrorCode of -1
            // takes ten bytes where 1 takes one.
            ProtoWriter.WriteInt32(num, writer);
            if (message.OccupyOrWarSpecified)
            {
                bool flag = message.OccupyOrWar;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(flag, writer);
            }
            GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo = message.Info;
            if (gS2C_UnionOccupationInfo != null)
            {
                // The header for field 3 with wire type 2 is (3<<3)|2 = 26. StartSubItem reserves
                // room for the length prefix, and EndSubItem fills it in once the nested Write has
                // produced the body. The three calls must stay paired and in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(gS2C_UnionOccupationInfo, writer);
                Write(gS2C_UnionOccupationInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(value, writer);
            }
            // Re-emits raw fields that Read could not map and stored through AppendExtensionData,
            // so unknown fields survive a read-write round trip. It runs after every known field.
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Merges wire data into message, or into a new instance when message is null. It reads
        /// headers until ReadFieldHeader returns 0 at the end of the current message or sub-item.
        /// Fields may arrive in any order and may repeat, and each scalar occurrence overwrites the
        /// previous one: two field-1 entries carrying 3 and then 7 leave ErrorCode at 7.
        /// </summary>
        private static GS2C_UnionOccupyCity Read(GS2C_UnionOccupyCity message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // The instance is created only when the first field arrives, so a
                    // caller-supplied message is filled in place. NoteObject registers the new
                    // instance with the reader at once, before any of its fields are set.
                    if (message == null)
                    {
                        GS2C_UnionOccupyCity gS2C_UnionOccupyCity = message = new GS2C_UnionOccupyCity();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionOccupyCity, reader);
                    }
                    int num2 = reader.ReadInt32();
                    message.ErrorCode = num2;
                    continue;
                }
                if (num == 2)
                {
                    if (message == null)
                    {
                        GS2C_UnionOccupyCity gS2C_UnionOccupyCity2 = message = new GS2C_UnionOccupyCity();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionOccupyCity2, reader);
                    }
                    bool flag = reader.ReadBoolean();
                    message.OccupyOrWar = flag;
                    // Setting the flag is what makes Write emit field 2 again. A false value read
                    // from the wire still counts as present, unlike a field that never appeared.
                    message.OccupyOrWarSpecified = true;
                    continue;
                }
                if (num == 3)
                {
                    if (message == null)
                    {
                        GS2C_UnionOccupyCity gS2C_UnionOccupyCity3 = message = new GS2C_UnionOccupyCity();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionOccupyCity3, reader);
                    }
                    // Passing the current Info lets the nested Read merge into the existing
                    // object. Repeated field-3 entries therefore combine into one sub-message
                    // instead of the last one replacing the rest.
                    GS2C_UnionOccupationInfo info = message.Info;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested loop's ReadFieldHeader returns 0 at the sub-item's end.
                    // EndSubItem then checks that the limit was reached exactly and restores the
                    // outer limit.
                    SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo = Read(info, reader);
                    ProtoBuf.ProtoReader.EndSubItem(value, reader);
                    GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo2 = gS2C_UnionOccupationInfo;
                    if (gS2C_UnionOccupationInfo2 != null)
                    {
                        message.Info = gS2C_UnionOccupationInfo2;
                    }
                    continue;
                }
                // Any field number without a branch above lands here. AppendExtensionData copies
                // the raw field into the message's extension store instead of dropping it, and
                // Write later re-emits it from that store.
                if (message == null)
                {
                    GS2C_UnionOccupyCity gS2C_UnionOccupyCity4 = message = new GS2C_UnionOccupyCity();
                    ProtoBuf.ProtoReader.NoteObject(gS2C_UnionOccupyCity4, reader);
                }
                reader.AppendExtensionData(message);
            }
            // Empty input, whether a top-level message or a zero-length sub-item, never enters the
            // loop body. This fallback still hands back a new instance registered with NoteObject.
            if (message == null)
            {
                GS2C_UnionOccupyCity gS2C_UnionOccupyCity5 = new GS2C_UnionOccupyCity();
                ProtoBuf.ProtoReader.NoteObject(gS2C_UnionOccupyCity5, reader);
                message = gS2C_UnionOccupyCity5;
            }
            return message;
        }

        /// <summary>
        /// Carries only ErrorCode, which is always written as field 1, followed by any preserved
        /// unknown fields.
        /// </summary>
        private static void Write(GS2C_UnionPublishCopy message, ProtoBuf.ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(GS2C_UnionPublishCopy)) ThrowUnexpectedSubtype(typeof(GS2C_UnionPublishCopy), message.GetType());
            int num = message.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Uses the same header loop as the other Reads, with a single known field. Every other
        /// field number, including a repeated field 1 handled as a plain overwrite, goes through
        /// the shared creation step first.
        /// </summary>
        private static GS2C_UnionPublishCopy Read(GS2C_UnionPublishCopy message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                    {
                        GS2C_UnionPublishCopy gS2C_UnionPublishCopy = message = new GS2C_UnionPublishCopy();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionPublishCopy, reader);
                    }
                    int num2 = reader.ReadInt32();
                    message.ErrorCode = num2;
                    continue;
                }
                if (message == null)
                {
                    GS2C_UnionPublishCopy gS2C_UnionPublishCopy2 = message = new GS2C_UnionPublishCopy();
                    ProtoBuf.ProtoReader.NoteObject(gS2C_UnionPublishCopy2, reader);
                }
                reader.AppendExtensionData(message);
            }
            if (message == null)
            {
                GS2C_UnionPublishCopy gS2C_UnionPublishCopy3 = new GS2C_UnionPublishCopy();
                ProtoBuf.ProtoReader.NoteObject(gS2C_UnionPublishCopy3, reader);
                message = gS2C_UnionPublishCopy3;
            }
            return message;
        }

        /// <summary>
        /// KickOutPid is emitted only when its Specified flag is set and the string is non-null. A
        /// set flag with a null value writes nothing, so a later Read leaves both the value and its
        /// flag untouched. ResignTitle depends on its flag alone.
        /// </summary>
        private static void Write(GS2C_UnionQuit message, ProtoBuf.ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(GS2C_UnionQuit)) ThrowUnexpectedSubtype(typeof(GS2C_UnionQuit), message.GetType());
            int num = message.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
            if (message.KickOutPidSpecified)
            {
                string kickOutPid = message.KickOutPid;
                if (kickOutPid != null)
                {
                    // Writes field 2 as a length-delimited string: the header (2<<3)|2 = 18, then
                    // the UTF-8 byte count as a varint, then the bytes. An empty string therefore
                    // costs two bytes, 18 and 0.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(kickOutPid, writer);
                }
            }
            if (message.ResignTitleSpecified)
            {
                bool flag = message.ResignTitle;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(flag, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Reads ErrorCode, KickOutPid and ResignTitle by field number. Any other number is kept as
        /// extension data.
        /// </summary>
        private static GS2C_UnionQuit Read(GS2C_UnionQuit message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                    {
                        GS2C_UnionQuit gS2C_UnionQuit = message = new GS2C_UnionQuit();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionQuit, reader);
                    }
                    int num2 = reader.ReadInt32();
                    message.ErrorCode = num2;
                    continue;
                }
                if (num == 2)
                {
                    if (message == null)
                    {
                        GS2C_UnionQuit gS2C_UnionQuit2 = message = new GS2C_UnionQuit();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionQuit2, reader);
                    }
                    string text = reader.ReadString();
                    // The flag is set even when the null check fails, so presence on the wire, not
                    // the value, marks the field as specified.
                    if (text != null)
                        message.KickOutPid = text;
                    message.KickOutPidSpecified = true;
                    continue;
                }
                if (num == 3)
                {
                    if (message == null)
                    {
                        GS2C_UnionQuit gS2C_UnionQuit3 = message = new GS2C_UnionQuit();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UnionQuit3, reader);
                    }
                    bool flag = reader.ReadBoolean();
                    message.ResignTitle = flag;
                    message.ResignTitleSpecified = true;
                    continue;
                }
                if (message == null)
                {
                    GS2C_UnionQuit gS2C_UnionQuit4 = message = new GS2C_UnionQuit();
                    ProtoBuf.ProtoReader.NoteObject(gS2C_UnionQuit4, reader);
                }
                reader.AppendExtensionData(message);
            }
            if (message == null)
            {
                GS2C_UnionQuit gS2C_UnionQuit5 = new GS2C_UnionQuit();
                ProtoBuf.ProtoReader.NoteObject(gS2C_UnionQuit5, reader);
                message = gS2C_UnionQuit5;
            }
            return message;
        }

        /// <summary>
        /// Writes fields 1 through 10 in ascending order, each under its own condition. Id has no
        /// Specified flag and is sent whenever it is non-null. The int fields 2 and 6 through 9
        /// depend only on their flags. The strings in fields 4 and 10 need both the flag and a
        /// non-null value. The nested Hero in field 3 and ItemAttr in field 5 are written only when
        /// non-null.
        /// </summary>
        private static void Write(GS2C_UpdateHeroAttr message, ProtoBuf.ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(GS2C_UpdateHeroAttr)) ThrowUnexpectedSubtype(typeof(GS2C_UpdateHeroAttr), message.GetType());
            string id
                = message.Id;
            if (id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(id, writer);
            }
            if (message.ExpSpecified)
            {
                int num = message.Exp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
            Hero fullAttr = message.FullAttr;
            if (fullAttr != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // The Hero body is produced by its own Write overload inside the reserved length
                // frame. Its byte count goes into the prefix only once EndSubItem runs.
                SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(fullAttr, writer);
                Write(fullAttr, writer);
                ProtoBuf.ProtoWriter.EndSubItem(value, writer);
            }
            if (message.DeleteItemIdSpecified)
            {
                string deleteItemId = message.DeleteItemId;
                if (deleteItemId != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(deleteItemId, writer);
                }
            }
            ItemAttr equipItem = message.EquipItem;
            if (equipItem != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                SubItemToken value2 = ProtoBuf.ProtoWriter.StartSubItem(equipItem, writer);
                // EquipItem uses the same framing as field 3, but goes through the ItemAttr
                // overload.
                Write(equipItem, writer);
                ProtoBuf.ProtoWriter.EndSubItem(value2, writer);
            }
            if (message.GuardTimeSpecified)
            {
                int guardTime = message.GuardTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(guardTime, writer);
            }
            if (message.GrabTimeSpecified)
            {
                int grabTime = message.GrabTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(grabTime, writer);
            }
            if (message.CombatSpecified)
            {
                int combat = message.Combat;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(combat, writer);
            }
            if (message.UnionHelpSpecified)
            {
                int unionHelp = message.UnionHelp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(unionHelp, writer);
            }
            if (message.NameSpecified)
            {
                string name = message.Name;
                if (name != null)
                {
                    // Field 10 with wire type 2 gives the header (10<<3)|2 = 82, still a single
                    // byte because it is below 128. Field numbers up to 15 keep one-byte headers.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(name, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Has one branch per field number 1 to 10, and each branch begins with the same lazy
        /// creation step. A new field needs its own branch, including that step, placed before the
        /// fallback for unknown numbers.
        /// </summary>
        private static GS2C_UpdateHeroAttr Read(GS2C_UpdateHeroAttr message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr, reader);
                    }
                    // Id has no Specified flag, so only a non-null string changes it. A missing
                    // field 1 leaves whatever the caller's instance already held.
                    string text = reader.ReadString();
                    if (text != null)
                        message.Id = text;
                    continue;
                }
                if (num == 2)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr2 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr2, reader);
                    }
                    int exp = reader.ReadInt32();
                    message.Exp = exp;
                    message.ExpSpecified = true;
                    continue;
                }
                if (num == 3)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr3 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr3, reader);
                    }
                    // The existing FullAttr is handed to the Hero Read, so repeated field-3
                    // entries merge into one object.
                    Hero fullAttr = message.FullAttr;
                    SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Hero hero = Read(fullAttr, reader);
                    ProtoBuf.ProtoReader.EndSubItem(value, reader);
                    Hero hero2 = hero;
                    if (hero2 != null)
                    {
                        message.FullAttr = hero2;
                    }
                    continue;
                }
                if (num == 4)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr4 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr4, reader);
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                        message.DeleteItemId = text2;
                    message.DeleteItemIdSpecified = true;
                    continue;
                }
                if (num == 5)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr5 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr5, reader);
                    }
                    // Like FullAttr above, repeated field-5 entries merge into the existing
                    // EquipItem through the ItemAttr Read.
                    ItemAttr equipItem = message.EquipItem;
                    SubItemToken value2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ItemAttr itemAttr = Read(equipItem, reader);
                    ProtoBuf.ProtoReader.EndSubItem(value2, reader);
                    ItemAttr itemAttr2 = itemAttr;
                    if (itemAttr2 != null)
                    {
                        message.EquipItem = itemAttr2;
                    }
                    continue;
                }
                if (num == 6)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr6 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr6, reader);
                    }
                    int guardTime = reader.ReadInt32();
                    message.GuardTime = guardTime;
                    message.GuardTimeSpecified = true;
                    continue;
                }
                if (num == 7)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr7 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr7, reader);
                    }
                    int grabTime = reader.ReadInt32();
                    message.GrabTime = grabTime;
                    message.GrabTimeSpecified = true;
                    continue;
                }
                if (num == 8)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr8 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr8, reader);
                    }
                    int combat = reader.ReadInt32();
                    message.Combat = combat;
                    message.CombatSpecified = true;
                    continue;
                }
                if (num == 9)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr9 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr9, reader);
                    }
                    int unionHelp = reader.ReadInt32();
                    message.UnionHelp = unionHelp;
                    message.UnionHelpSpecified = true;
                    continue;
                }
                if (num == 10)
                {
                    if (message == null)
                    {
                        GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr10 = message = new GS2C_UpdateHeroAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr10, reader);
                    }
                    string text3 = reader.ReadString();
                    if (text3 != null)
                        message.Name = text3;
                    message.NameSpecified = true;
                    continue;
                }
                if (message == null)
                {
                    GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr11 = message = new GS2C_UpdateHeroAttr();
                    ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr11, reader);
                }
                reader.AppendExtensionData(message);
            }
            if (message == null)
            {
                GS2C_UpdateHeroAttr gS2C_UpdateHeroAttr12 = new GS2C_UpdateHeroAttr();
                ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateHeroAttr12, reader);
                message = gS2C_UpdateHeroAttr12;
            }
            return message;
        }

        /// <summary>
        /// Follows the same pattern as the hero update. OverlayNum is written as field 2, a nested
        /// ItemAttr as field 3, and DelItemsIds as repeated field 4.
        /// </summary>
        private static void Write(GS2C_UpdateItemAttr message, ProtoBuf.ProtoWriter writer)
        {
            if ((object)message.GetType() != typeof(GS2C_UpdateItemAttr)) ThrowUnexpectedSubtype(typeof(GS2C_UpdateItemAttr), message.GetType());
            string id = message.Id;
            if (id != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(id, writer);
            }
            if (message.OverlayNumSpecified)
            {
                int num = message.OverlayNum;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
            ItemAttr fullAttr = message.FullAttr;
            if (fullAttr != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                SubItemToken value = ProtoBuf.ProtoWriter.StartSubItem(fullAttr, writer);
                Write(fullAttr, writer);
                ProtoBuf.ProtoWriter.EndSubItem(value, writer);
            }
            List<string> delItemsIds = message.DelItemsIds;
            if (delItemsIds != null)
            {
                // Each entry gets its own header and length prefix rather than a packed block, so
                // a list of three ids produces three field-4 entries. An empty list and a null
                // list both write nothing, so the wire cannot tell the two apart.
                foreach (string current in delItemsIds)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(current, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
        }

        /// <summary>
        /// Id, OverlayNum and FullAttr follow the same merge rules as the hero update. Field 4 is
        /// collected as a run of strings.
        /// </summary>
        private static GS2C_UpdateItemAttr Read(GS2C_UpdateItemAttr message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (message == null)
                    {
                        GS2C_UpdateItemAttr gS2C_UpdateItemAttr = message = new GS2C_UpdateItemAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateItemAttr, reader);
                    }
                    string text = reader.ReadString();
                    if (text != null)
                        message.Id = text;
                    continue;
                }
                if (num == 2)
                {
                    if (message == null)
                    {
                        GS2C_UpdateItemAttr gS2C_UpdateItemAttr2 = message = new GS2C_UpdateItemAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateItemAttr2, reader);
                    }
                    int overlayNum = reader.ReadInt32();
                    message.OverlayNum = overlayNum;
                    message.OverlayNumSpecified = true;
                    continue;
                }
                if (num == 3)
                {
                    if (message == null)
                    {
                        GS2C_UpdateItemAttr gS2C_UpdateItemAttr3 = message = new GS2C_UpdateItemAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateItemAttr3, reader);
                    }
                    // The current FullAttr goes to the ItemAttr Read, so repeated field-3 entries
                    // merge into it and do not replace it.
                    ItemAttr fullAttr = message.FullAttr;
                    SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ItemAttr itemAttr = Read(fullAttr, reader);
                    ProtoBuf.ProtoReader.EndSubItem(value, reader);
                    ItemAttr itemAttr2 = itemAttr;
                    if (itemAttr2 != null)
                    {
                        message.FullAttr = itemAttr2;
                    }
                    continue;
                }
                if (num == 4)
                {
                    if (message == null)
                    {
                        GS2C_UpdateItemAttr gS2C_UpdateItemAttr4 = message = new GS2C_UpdateItemAttr();
                        ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateItemAttr4, reader);
                    }
                    List<string> list = message.DelItemsIds;
                    if (list == null)
                    {
                        list = new List<string>();
                    }
                    // FieldNumber still holds 4 from the header just consumed. TryReadFieldHeader
                    // takes the next header only when it carries the same number, so one visit to
                    // this branch collects a whole run of consecutive field-4 strings. Entries
                    // separated by other fields are picked up on later visits.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Field numbers with no branch are stored as extension data so that Write can
                // re-emit them.
                if (message == null)
                {
                    GS2C_UpdateItemAttr gS2C_UpdateItemAttr5 = message = new GS2C_UpdateItemAttr();
                    ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateItemAttr5, reader);
                }
                reader.AppendExtensionData(message);
            }
            // With no fields at all, the method still returns an empty, registered instance,
            // matching every other Read here.
            if (message == null)
            {
                GS2C_UpdateItemAttr gS2C_UpdateItemAttr6 = new GS2C_UpdateItemAttr();
                ProtoBuf.ProtoReader.NoteObject(gS2C_UpdateItemAttr6, reader);
                message = gS2C_UpdateItemAttr6;
            }
            return message;
        }
    }
}
