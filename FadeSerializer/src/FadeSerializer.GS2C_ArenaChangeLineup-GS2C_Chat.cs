/*
 * Serializes and deserializes seven server-to-client message types to and from the protobuf wire
 * format, as one part of a partial TypeModel that pairs a static Write and Read overload for each
 * type. Each Write emits fields in ascending field-number order. Some fields are written
 * unconditionally, optional ones only when their *Specified flag is set, and any retained unknown
 * fields come last. Nested messages are framed by StartSubItem/EndSubItem around the matching
 * Write overload. Each Read loops over field headers until the reader reports none left, creates
 * the target object lazily, sets a *Specified flag for fields that have one, and routes
 * unrecognised field numbers into the object's extension data so a later Write can replay them.
 */
using System;
using System.Collections.Generic;
namespace proto
{
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes an arena lineup-change reply. ErrorCode is field 1 and is written even when
        /// zero, so a decoder always sees it. For example, ErrorCode 0 becomes the two bytes 0x08
        /// 0x00: header (1&lt;&lt;3)|0, then varint 0.
        /// </summary>
        static void Write(GS2C_ArenaChangeLineup a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact runtime type is accepted, because this overload knows only the fields
            // declared on this type. A subclass instance makes ThrowUnexpectedSubtype raise before
            // anything is written.
            if (((object)a).GetType() != typeof(GS2C_ArenaChangeLineup)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ArenaChangeLineup), ((object)a).GetType());
            int z = a.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
            // Each string in NewHeroList is written as its own field-2 entry (header 0x12, then a
            // length and the bytes), not as one combined block. A null list and an empty list both
            // emit no field-2 entry, so a reader cannot tell them apart.
            System.Collections.Generic.List<string> u = a.NewHeroList;
            if (u != null)
            for (var zz = 0; zz < u.Count; ++zz)
            {
                string f = u[zz];
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(f, b);
                }
            }
            // ChangeNum and LockHeroes go out only when their *Specified flag is set. An unset
            // flag omits the field even if the property holds a non-default value; the reader sets
            // the flag again when it sees the field.
            if (a.ChangeNumSpecified)
            {
                int s = a.ChangeNum;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            if (a.LockHeroesSpecified)
            {
                bool y = a.LockHeroes;
                // Header 0x20 is field 4 with varint wire type; WriteBoolean then emits varint 1
                // for true and 0 for false.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteBoolean(y, b);
            }
            // Replays unknown fields that Read stored in the object's extension data, after all
            // known fields, so field numbers this code does not handle survive a read-then-write
            // round trip. The cast requires the message type to implement IExtensible.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes fields into a, or into a new instance when a is null, and returns the instance
        /// used. ReadFieldHeader returns 0 at the end of the current message or sub-item, which
        /// ends the loop. Fields may arrive in any order, and a scalar seen twice keeps the last
        /// value.
        /// </summary>
        static GS2C_ArenaChangeLineup Read(GS2C_ArenaChangeLineup a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // Every case starts with this lazy creation because any field number may
                        // be the first one read. NoteObject hands the fresh instance to the reader
                        // before any field is set on it.
                        if (a == null)
                        {
                            GS2C_ArenaChangeLineup gS2C_ArenaChangeLineup = new GS2C_ArenaChangeLineup();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaChangeLineup, b);
                            a = gS2C_ArenaChangeLineup;
                        }
                        int num5 = b.ReadInt32();
                        a.ErrorCode = num5;
                        continue;
                    case 2:
                        if (a == null)
                        {
                            GS2C_ArenaChangeLineup gS2C_ArenaChangeLineup2 = new GS2C_ArenaChangeLineup();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaChangeLineup2, b);
                            a = gS2C_ArenaChangeLineup2;
                        }
                        List<string> newHeroList = a.NewHeroList;
                        if (newHeroList == null)
                        {
                            newHeroList = new List<string>();
                        }
                        // Consecutive field-2 entries are read in one pass. TryReadFieldHeader
                        // consumes the next header only when it has the same field number (held in
                        // num5); otherwise it leaves that header for the outer while loop. For
                        // example, headers 2, 2, 3 add two strings here, and then case 3 handles
                        // the third.
                        num5 = b.FieldNumber;
                        do
                        {
                            newHeroList.Add(b.ReadString());
                        }
                        while (b.TryReadFieldHeader(num5));
                        continue;
                    case 3:
                        if (a == null)
                        {
                            GS2C_ArenaChangeLineup gS2C_ArenaChangeLineup3 = new GS2C_ArenaChangeLineup();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaChangeLineup3, b);
                            a = gS2C_ArenaChangeLineup3;
                        }
                        // Reading field 3 also sets ChangeNumSpecified, so a following Write emits
                        // ChangeNum again. Without the flag, the value would be read but left out
                        // on re-encode.
                        num5 = b.ReadInt32();
                        a.ChangeNum = num5;
                        a.ChangeNumSpecified = true;
                        continue;
                    case 4:
                        if (a == null)
                        {
                            GS2C_ArenaChangeLineup gS2C_ArenaChangeLineup4 = new GS2C_ArenaChangeLineup();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaChangeLineup4, b);
                            a = gS2C_ArenaChangeLineup4;
                        }
                        bool lockHeroes = b.ReadBoolean();
                        a.LockHeroes = lockHeroes;
                        a.LockHeroesSpecified = true;
                        continue;
                    // Field numbers not listed above (5 and higher here) are not skipped. They are
                    // copied into the object's extension data, which the Write overload appends
                    // back after the known fields.
                    default:
                        if (a == null)
                        {
                            GS2C_ArenaChangeLineup gS2C_ArenaChangeLineup5 = new GS2C_ArenaChangeLineup();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaChangeLineup5, b);
                            a = gS2C_ArenaChangeLineup5;
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            // This runs only when the input had no field at all and a was null. A new, noted
            // instance with default property values is returned, so the method never returns null.
            if (a == null)
            {
                GS2C_ArenaChangeLineup gS2C_ArenaChangeLineup6 = new GS2C_ArenaChangeLineup();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaChangeLineup6, b);
                a = gS2C_ArenaChangeLineup6;
            }
            return a;
        }
        /// <summary>
        /// Encodes an arena-check reply. Field 1 is always written, fields 2–4, 6 and 7 only under
        /// their *Specified flags, and field 5 as a repeated nested Hero message.
        /// </summary>
        static void Write(GS2C_ArenaCheck a, ProtoBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != typeof(GS2C_ArenaCheck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ArenaCheck), ((object)a).GetType());
            int z = a.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
            // Optional strings need both conditions: PidSpecified set and Pid non-null. A set flag
            // with a null Pid writes nothing, so a reader leaves its own flag false.
            if (a.PidSpecified)
            {
                string y = (a.Pid);
                if(y!=null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(y, b);
                }
            }
            if (a.VipSpecified)
            {
                int s = a.Vip;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            if (a.ChallengeNameSpecified)
            {
                string w = (a.ChallengeName);
                if(w!=null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(w, b);
                }
            }
            // Each Hero becomes a length-delimited field-5 entry with header 0x2A. StartSubItem
            // opens the block, the Hero overload of Write fills it, and EndSubItem closes it with
            // the same token, so the Hero's fields sit nested inside field 5.
            System.Collections.Generic.List<proto.Hero> n = a.ChallengeHeroes;
            if (n != null)
            for (var zz = 0; zz < n.Count; ++zz)
            {
                proto.Hero h = n[zz];
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(h, b);
                    Write(h, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            // ChallengeOrLearn and GainScore use the same flag gating as above. An unset flag
            // means the field is absent on the wire, not that it is zero or false.
            if (a.ChallengeOrLearnSpecified)
            {
                bool t = a.ChallengeOrLearn;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteBoolean(t, b);
            }
            if (a.GainScoreSpecified)
            {
                int s = a.GainScore;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            // Unknown fields captured by Read are written last, after field 7.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Mirrors the Write overload above. Each known field sets its property and, where one
        /// exists, its *Specified flag. Field 1 has no flag because Write always emits it.
        /// </summary>
        static GS2C_ArenaCheck Read(GS2C_ArenaCheck a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck, b);
                            a = gS2C_ArenaCheck;
                        }
                        int num2 = b.ReadInt32();
                        a.ErrorCode = num2;
                        continue;
                    case 2:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck2 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck2, b);
                            a = gS2C_ArenaCheck2;
                        }
                        // When ReadString returns null, Pid keeps its previous value, yet
                        // PidSpecified is still set. The flag therefore records that field 2 was
                        // present on the wire, not that Pid holds a value.
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.Pid = text;
                        }
                        a.PidSpecified = true;
                        continue;
                    case 3:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck3 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck3, b);
                            a = gS2C_ArenaCheck3;
                        }
                        num2 = b.ReadInt32();
                        a.Vip = num2;
                        a.VipSpecified = true;
                        continue;
                    case 4:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck4 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck4, b);
                            a = gS2C_ArenaCheck4;
                        }
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.ChallengeName = text2;
                        }
                        a.ChallengeNameSpecified = true;
                        continue;
                    case 5:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck5 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck5, b);
                            a = gS2C_ArenaCheck5;
                        }
                        List<Hero> challengeHeroes = a.ChallengeHeroes;
                        if (challengeHeroes == null)
                        {
                            challengeHeroes = new List<Hero>();
                        }
                        // Consecutive field-5 entries are read in one pass. Each entry is a
                        // length-delimited sub-message, and StartSubItem limits the reader to that
                        // block, so the nested Read stops at its end instead of consuming the
                        // outer message's remaining fields.
                        num2 = b.FieldNumber;
                        do
                        {
                            List<Hero> list = challengeHeroes;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each entry is read with a null target rather than an existing list
                            // element, so no element already in the list is reused as the target.
                            Hero item = Read(((Hero) null), b);
                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        }
                        while (b.TryReadFieldHeader(num2));
                        continue;
                    case 6:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck6 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck6, b);
                            a = gS2C_ArenaCheck6;
                        }
                        bool challengeOrLearn = b.ReadBoolean();
                        a.ChallengeOrLearn = challengeOrLearn;
                        a.ChallengeOrLearnSpecified = true;
                        continue;
                    case 7:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck7 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck7, b);
                            a = gS2C_ArenaCheck7;
                        }
                        // GainScore is decoded as a plain int32 varint; per the protobuf encoding
                        // of int32, a negative value arrives as a ten-byte varint.
                        num2 = b.ReadInt32();
                        a.GainScore = num2;
                        a.GainScoreSpecified = true;
                        continue;
                    default:
                        if (a == null)
                        {
                            GS2C_ArenaCheck gS2C_ArenaCheck8 = new GS2C_ArenaCheck();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck8, b);
                            a = gS2C_ArenaCheck8;
                        }
                        // Field numbers 8 and above land in extension data and are re-emitted by
                        // Write after GainScore.
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            // This is reached with a still null only when the body was empty and no target was
            // passed in.
            if (a == null)
            {
                GS2C_ArenaCheck gS2C_ArenaCheck9 = new GS2C_ArenaCheck();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_ArenaCheck9, b);
                a = gS2C_ArenaCheck9;
            }
            return a;
        }
        /// <summary>
        /// Encodes a buy/sell reply. Fields 1 (ErrorCode) and 5 (NPCId) are written unconditionally
        /// and the other four depend on their flags. The wire order is therefore 1, then any of
        /// 2–4, then 5, then 6 if set.
        /// </summary>
        static void Write(GS2C_BuySellItem a, ProtoBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != typeof(GS2C_BuySellItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_BuySellItem), ((object)a).GetType());
            int z = a.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
            // BuyOrSell is a flag-gated boolean: with BuyOrSellSpecified false, neither true nor
            // false is sent, and a reader sees the field as absent.
            if (a.BuyOrSellSpecified)
            {
                bool y = a.BuyOrSell;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteBoolean(y, b);
            }
            if (a.LogicIdSpecified)
            {
                int s = a.LogicId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            if (a.TrItemIdxSpecified)
            {
                int s = a.TrItemIdx;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            // NPCId has no Specified flag, so it is always sent, even as 0. The header is 0x28,
            // then the varint; for example, NPCId 300 becomes 0x28 0xAC 0x02.
            int x = a.NPCId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(x, b);
            if (a.NumSpecified)
            {
                int s = a.Num;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes the buy/sell reply. NPCId, like ErrorCode, is assigned without a flag, while the
        /// other four fields also set their *Specified flags so a later Write re-emits them.
        /// </summary>
        static GS2C_BuySellItem Read(GS2C_BuySellItem a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem, b);
                            a = gS2C_BuySellItem;
                        }
                        int num2 = b.ReadInt32();
                        a.ErrorCode = num2;
                        continue;
                    case 2:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem2 = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem2, b);
                            a = gS2C_BuySellItem2;
                        }
                        bool buyOrSell = b.ReadBoolean();
                        a.BuyOrSell = buyOrSell;
                        a.BuyOrSellSpecified = true;
                        continue;
                    case 3:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem3 = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem3, b);
                            a = gS2C_BuySellItem3;
                        }
                        num2 = b.ReadInt32();
                        a.LogicId = num2;
                        a.LogicIdSpecified = true;
                        continue;
                    case 4:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem4 = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem4, b);
                            a = gS2C_BuySellItem4;
                        }
                        num2 = b.ReadInt32();
                        a.TrItemIdx = num2;
                        a.TrItemIdxSpecified = true;
                        continue;
                    case 5:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem5 = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem5, b);
                            a = gS2C_BuySellItem5;
                        }
                        num2 = b.ReadInt32();
                        a.NPCId = num2;
                        continue;
                    case 6:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem6 = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem6, b);
                            a = gS2C_BuySellItem6;
                        }
                        num2 = b.ReadInt32();
                        a.Num = num2;
                        a.NumSpecified = true;
                        continue;
                    default:
                        if (a == null)
                        {
                            GS2C_BuySellItem gS2C_BuySellItem7 = new GS2C_BuySellItem();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem7, b);
                            a = gS2C_BuySellItem7;
                        }
                        // Field numbers 7 and above are retained in extension data rather than
                        // dropped.
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            // Only an empty body with a null a gets here. The new instance carries whatever
            // defaults its constructor gives, including for NPCId.
            if (a == null)
            {
                GS2C_BuySellItem gS2C_BuySellItem8 = new GS2C_BuySellItem();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_BuySellItem8, b);
                a = gS2C_BuySellItem8;
            }
            return a;
        }

        /// <summary>
        /// Encodes a campaign reply: ErrorCode, then each Items element as a nested
        /// GS2C_UpdateItemAttr in its own field-2 length-delimited block.
        /// </summary>
        static void Write(GS2C_CampaignEx a, ProtoBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != typeof(GS2C_CampaignEx)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_CampaignEx), ((object)a).GetType());
            int z = a.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
            // A null Items list and an empty one produce identical output, since neither emits any
            // field-2 entry.
            System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> u = a.Items;
            if (u != null)
            for (var zz = 0; zz < u.Count; ++zz)
            {
                proto.GS2C_UpdateItemAttr h = u[zz];
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    // Each element gets its own header and sub-item token. The body is written by
                    // the GS2C_UpdateItemAttr overload of Write, so that message's own field rules
                    // apply inside the block.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(h, b);
                    Write(h, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes the campaign reply. Field 2 is read as a run of nested GS2C_UpdateItemAttr
        /// messages, one nested Read per entry.
        /// </summary>
        static GS2C_CampaignEx Read(GS2C_CampaignEx a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            GS2C_CampaignEx gS2C_CampaignEx = new GS2C_CampaignEx();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_CampaignEx, b);
                            a = gS2C_CampaignEx;
                        }
                        int num2 = b.ReadInt32();
                        a.ErrorCode = num2;
                        continue;
                    case 2:
                        if (a == null)
                        {
                            GS2C_CampaignEx gS2C_CampaignEx2 = new GS2C_CampaignEx();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_CampaignEx2, b);
                            a = gS2C_CampaignEx2;
                        }
                        List<GS2C_UpdateItemAttr> items = a.Items;
                        if (items == null)
                        {
                            items = new List<GS2C_UpdateItemAttr>();
                        }
                        // num2 is reused to hold the current field number (2) for
                        // TryReadFieldHeader, which continues the do-while only while the next
                        // header is also field 2.
                        num2 = b.FieldNumber;
                        do
                        {
                            List<GS2C_UpdateItemAttr> list = items;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each sub-message is read with a null target inside its own
                            // StartSubItem/EndSubItem pair. Closing with the same token returns
                            // the reader to the outer message right after this entry.
                            GS2C_UpdateItemAttr item = Read(((GS2C_UpdateItemAttr) null), b);
                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        }
                        while (b.TryReadFieldHeader(num2));
                        continue;
                    default:
                        if (a == null)
                        {
                            GS2C_CampaignEx gS2C_CampaignEx3 = new GS2C_CampaignEx();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_CampaignEx3, b);
                            a = gS2C_CampaignEx3;
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            // An empty body with a null a still yields a new, noted instance instead of null.
            if (a == null)
            {
                GS2C_CampaignEx gS2C_CampaignEx4 = new GS2C_CampaignEx();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_CampaignEx4, b);
                a = gS2C_CampaignEx4;
            }
            return a;
        }
        /// <summary>
        /// Encodes a reply that carries only ErrorCode plus any retained unknown fields. An
        /// instance with ErrorCode 0 and no extension data encodes to 0x08 0x00.
        /// </summary>
        static void Write(GS2C_ChangeHeroName a, ProtoBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != typeof(GS2C_ChangeHeroName)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ChangeHeroName), ((object)a).GetType());
            int z = a.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes field 1 into ErrorCode. Every other field number is kept as extension data, so
        /// this type can round-trip fields it does not declare.
        /// </summary>
        static GS2C_ChangeHeroName Read(GS2C_ChangeHeroName a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            GS2C_ChangeHeroName gS2C_ChangeHeroName = new GS2C_ChangeHeroName();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangeHeroName, b);
                            a = gS2C_ChangeHeroName;
                        }
                        int num2 = b.ReadInt32();
                        a.ErrorCode = num2;
                        continue;
                    // Any field other than 1 reaches this branch, which may also be the first
                    // field read, hence the lazy creation here too.
                    default:
                        if (a == null)
                        {
                            GS2C_ChangeHeroName gS2C_ChangeHeroName2 = new GS2C_ChangeHeroName();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangeHeroName2, b);
                            a = gS2C_ChangeHeroName2;
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            // With no fields read and no target given, a fresh instance is still returned.
            if (a == null)
            {
                GS2C_ChangeHeroName gS2C_ChangeHeroName3 = new GS2C_ChangeHeroName();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangeHeroName3, b);
                a = gS2C_ChangeHeroName3;
            }
            return a;
        }
        /// <summary>
        /// Encodes the password-change reply: ErrorCode always, and NewPwd as field 2 only when
        /// NewPwdSpecified is set and the string is non-null.
        /// </summary>
        static void Write(GS2C_ChangePwd a, ProtoBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != typeof(GS2C_ChangePwd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ChangePwd), ((object)a).GetType());
            int z = a.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(z, b);
            if (a.NewPwdSpecified)
            {
                string y = (a.NewPwd);
                if(y!=null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(y, b);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes the password-change reply; unknown field numbers go to extension data.
        /// </summary>
        static GS2C_ChangePwd Read(GS2C_ChangePwd a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            GS2C_ChangePwd gS2C_ChangePwd = new GS2C_ChangePwd();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangePwd, b);
                            a = gS2C_ChangePwd;
                        }
                        int num2 = b.ReadInt32();
                        a.ErrorCode = num2;
                        continue;
                    case 2:
                        if (a == null)
                        {
                            GS2C_ChangePwd gS2C_ChangePwd2 = new GS2C_ChangePwd();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangePwd2, b);
                            a = gS2C_ChangePwd2;
                        }
                        // As with the other optional strings, a null result keeps the previous
                        // NewPwd, but NewPwdSpecified still becomes true because field 2 was
                        // present.
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.NewPwd = text;
                        }
                        a.NewPwdSpecified = true;
                        continue;
                    default:
                        if (a == null)
                        {
                            GS2C_ChangePwd gS2C_ChangePwd3 = new GS2C_ChangePwd();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangePwd3, b);
                            a = gS2C_ChangePwd3;
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            if (a == null)
            {
                GS2C_ChangePwd gS2C_ChangePwd4 = new GS2C_ChangePwd();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_ChangePwd4, b);
                a = gS2C_ChangePwd4;
            }
            return a;
        }

        /// <summary>
        /// Encodes a chat message. Channel is always written. Message, Name and Pid have no flags
        /// and are written whenever non-null. Date, Vip, Lang and UnionName depend on their flags,
        /// and Logs is a nested LocalText sent when non-null.
        /// </summary>
        static void Write(GS2C_Chat a, ProtoBuf.ProtoWriter b)
        {
            if (((object)a).GetType() != typeof(GS2C_Chat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_Chat), ((object)a).GetType());
            // Enum values are mapped to fixed wire numbers by an explicit switch rather than a
            // cast, so the wire value stays 0, 1 or 2 whatever numeric values the C# enum members
            // have. For example, ChatChannel.Private is written as header 0x08, then 0x02.
            proto.ChatChannel z = a.Channel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            switch (z)
            {
                case ChatChannel.World:
                    ProtoBuf.ProtoWriter.WriteInt32(0, b);
                    break;
                case ChatChannel.Union:
                    ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    break;
                case ChatChannel.Private:
                    ProtoBuf.ProtoWriter.WriteInt32(2, b);
                    break;
                // Any other Channel value, such as an undefined integer cast to the enum, makes
                // ThrowEnumException raise. By then the field-1 header has already been written.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, z);
                    break;
            }
            // Message, Name and Pid carry no Specified flag: null means the field is omitted, and
            // any non-null string is written.
            string y = (a.Message);
            if(y!=null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(y, b);
            }
            string x = (a.Name);
            if(x!=null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(x, b);
            }
            string w = (a.Pid);
            if(w!=null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(w, b);
            }
            // Date, like Vip below, goes out only when its flag is set, as a raw int32 varint
            // under field 5.
            if (a.DateSpecified)
            {
                int s = a.Date;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(s, b);
            }
            // Logs is nested as a field-6 length-delimited block (header 0x32), framed by
            // StartSubItem/EndSubItem around the LocalText overload of Write. A null Logs sends
            // nothing.
            proto.LocalText v = (a.Logs);
            if(v!=null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(v, b);
                Write(v, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            if (a.VipSpecified)
            {
                int u = a.Vip;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(u, b);
            }
            // Lang is both flag-gated and mapped by a switch: Chinese 0, English 1, Japanese 2,
            // Korean 3. For example, Korean becomes header 0x40 (field 8, varint), then 0x03. An
            // unmapped value raises after the header is written.
            if (a.LangSpecified)
            {
                proto.ChatLanguage w2 = a.Lang;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
                switch (w2)
                {
                    case ChatLanguage.Chinese:
                        ProtoBuf.ProtoWriter.WriteInt32(0, b);
                        break;
                    case ChatLanguage.English:
                        ProtoBuf.ProtoWriter.WriteInt32(1, b);
                        break;
                    case ChatLanguage.Japanese:
                        ProtoBuf.ProtoWriter.WriteInt32(2, b);
                        break;
                    case ChatLanguage.Korean:
                        ProtoBuf.ProtoWriter.WriteInt32(3, b);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(b, w2);
                        break;
                }
            }
            // UnionName needs both its flag and a non-null value. Header 0x4A marks field 9 as
            // length-delimited.
            if (a.UnionNameSpecified)
            {
                string y2 = (a.UnionName);
                if(y2!=null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(y2, b);
                }
            }
            // Extension data goes last, after field 9, the same as in the other Write overloads.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes a chat message. Enum fields are validated on read, so an unknown channel or
        /// language number raises instead of producing an out-of-range enum value.
        /// </summary>
        static GS2C_Chat Read(GS2C_Chat a, ProtoBuf.ProtoReader b)
        {
            // These locals carry the mapped enum value from the inner switch to the property
            // assignment. Each valid case overwrites them before the assignment.
            ChatChannel chatChannel = default(ChatChannel);
            ChatLanguage chatLanguage = default(ChatLanguage);
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat, b);
                            a = gS2C_Chat;
                        }
                        int num2 = b.ReadInt32();
                        // Maps wire numbers to the enum: 0 World, 1 Union, 2 Private. This must
                        // stay the inverse of the switch in Write, or a round trip would change
                        // the channel.
                        switch (num2)
                        {
                            case 0:
                                chatChannel = ChatChannel.World;
                                break;
                            case 1:
                                chatChannel = ChatChannel.Union;
                                break;
                            case 2:
                                chatChannel = ChatChannel.Private;
                                break;
                            default:
                                b.ThrowEnumException(typeof(ChatChannel), num2);
                                break;
                        }
                        // Channel has no Specified flag, so it is simply overwritten; a second
                        // field-1 entry replaces the first.
                        ChatChannel channel = chatChannel;
                        a.Channel = channel;
                        continue;
                    case 2:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat2 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat2, b);
                            a = gS2C_Chat2;
                        }
                        // Message, Name and Pid are assigned only when ReadString returns
                        // non-null. Because these fields have no flags, nothing records whether
                        // they were present.
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.Message = text;
                        }
                        continue;
                    case 3:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat3 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat3, b);
                            a = gS2C_Chat3;
                        }
                        string text2 = b.ReadString();
                        if (text2 != null)
                        {
                            a.Name = text2;
                        }
                        continue;
                    case 4:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat4 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat4, b);
                            a = gS2C_Chat4;
                        }
                        string text3 = b.ReadString();
                        if (text3 != null)
                        {
                            a.Pid = text3;
                        }
                        continue;
                    case 5:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat5 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat5, b);
                            a = gS2C_Chat5;
                        }
                        num2 = b.ReadInt32();
                        a.Date = num2;
                        a.DateSpecified = true;
                        continue;
                    case 6:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat6 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat6, b);
                            a = gS2C_Chat6;
                        }
                        // The current a.Logs, possibly null, is passed as the target to the
                        // LocalText overload of Read. That read happens inside its own sub-item,
                        // so it stops at the end of the field-6 block.
                        LocalText logs = a.Logs;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        proto.LocalText b2 = Read(logs, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        LocalText localText = b2;
                        // The result is stored only when non-null, so a null from the nested read
                        // keeps whatever Logs already held.
                        if (localText != null)
                        {
                            a.Logs = localText;
                        }
                        continue;
                    case 7:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat7 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat7, b);
                            a = gS2C_Chat7;
                        }
                        num2 = b.ReadInt32();
                        a.Vip = num2;
                        a.VipSpecified = true;
                        continue;
                    case 8:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat8 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat8, b);
                            a = gS2C_Chat8;
                        }
                        // Maps wire numbers to languages: 0 Chinese, 1 English, 2 Japanese, 3
                        // Korean, the inverse of the Write mapping. Any other number raises
                        // through ThrowEnumException.
                        num2 = b.ReadInt32();
                        switch (num2)
                        {
                            case 0:
                                chatLanguage = ChatLanguage.Chinese;
                                break;
                            case 1:
                                chatLanguage = ChatLanguage.English;
                                break;
                            case 2:
                                chatLanguage = ChatLanguage.Japanese;
                                break;
                            case 3:
                                chatLanguage = ChatLanguage.Korean;
                                break;
                            default:
                                b.ThrowEnumException(typeof(ChatLanguage), num2);
                                break;
                        }
                        // LangSpecified is set only after a successful mapping, so a rejected
                        // value raises before the flag is touched.
                        ChatLanguage lang = chatLanguage;
                        a.Lang = lang;
                        a.LangSpecified = true;
                        continue;
                    case 9:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat9 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat9, b);
                            a = gS2C_Chat9;
                        }
                        // UnionNameSpecified becomes true whenever field 9 appears, even when
                        // ReadString returned null and UnionName kept its old value.
                        string text4 = b.ReadString();
                        if (text4 != null)
                        {
                            a.UnionName = text4;
                        }
                        a.UnionNameSpecified = true;
                        continue;
                    // Field numbers 10 and above are kept in extension data for Write to append
                    // after UnionName.
                    default:
                        if (a == null)
                        {
                            GS2C_Chat gS2C_Chat10 = new GS2C_Chat();
                            ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat10, b);
                            a = gS2C_Chat10;
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        continue;
                }
            // With an empty body and a null a, a fresh GS2C_Chat is returned with its constructor
            // defaults and no flags set.
            if (a == null)
            {
                GS2C_Chat gS2C_Chat11 = new GS2C_Chat();
                ProtoBuf.ProtoReader.NoteObject((object)gS2C_Chat11, b);
                a = gS2C_Chat11;
            }
            return a;
        }
    }
}
