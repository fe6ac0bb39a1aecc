/*
 * Converts a set of server-to-client messages to and from the protobuf wire format, using one
 * static Write and one static Read per message type on the FadeSerializer type model. Each Write
 * puts field 1 first, then the optional and repeated fields in field-number order, and ends with
 * any unknown fields the instance carries. Each Read loops over field headers until the reader
 * reports none left, building the instance on the first field it meets. Nested messages are framed
 * as length-delimited sub-items, and their bodies are handled by the matching Read or Write
 * overload for the element type. An unrecognised tag is kept as extension data on the instance, so
 * Write can emit it again unchanged.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021
namespace proto
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    using scg = global::System.Collections.Generic;

    public sealed partial class FadeSerializer : TypeModel
    {
        /// <summary>
        /// Builds or fills a GS2C_RecvPCode from the reader and always returns a non-null instance.
        /// A null instance means "create one", and the same lazy create-and-note step sits in every
        /// case. Whichever field arrives first, the object exists before any property is set on it.
        /// </summary>
        private static GS2C_RecvPCode Read(GS2C_RecvPCode instance, ProtoReader source)
        {
            int tag;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Fields may arrive in any order, and a repeated scalar tag overwrites the
            // earlier value, so the last one wins.
            while ((tag = source.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        // NoteObject registers the new object with the reader as soon as it
                        // exists, before any of its fields are read.
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)(object)new GS2C_RecvPCode(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)new GS2C_RecvPCode(), source);
                        // For this string field, the Specified flag is set even when ReadString
                        // yields null. In that case the property keeps whatever value it had
                        // before the field was read.
                        string Rpcode = source.ReadString();
                        if (Rpcode != null) instance.Rpcode = Rpcode;
                        instance.RpcodeSpecified = true;
                        continue;
                    case 3:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)new GS2C_RecvPCode(), source);
                        // Field 3 holds a repeated SkillLevel. Entries are gathered in a do/while
                        // loop that keeps going while the next header carries the same field
                        // number.
                        scg::List<SkillLevel> RewardItems = instance.RewardItems;
                        if (RewardItems == null) RewardItems = new scg::List<SkillLevel>();
                        // Captures the field number now, so that TryReadFieldHeader accepts only a
                        // following header with this same tag. For example, a run of three field-3
                        // headers followed by a field-4 header adds three entries, then leaves the
                        // field-4 header for the outer switch.
                        int Out8 = source.FieldNumber;
                        do
                        {
                            scg::List<SkillLevel> RewardItems2 = RewardItems;
                            // StartSubItem limits the reader to this entry's length-delimited
                            // block. As a result, the nested Read sees header 0 at the block's end
                            // and stops there instead of consuming the parent's remaining fields.
                            SubItemToken Out2 = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a fresh SkillLevel for
                            // each entry, rather than reusing an object.
                            SkillLevel SkillLevel = Read((SkillLevel)null, source);
                            // EndSubItem has to be paired with the token from StartSubItem. It
                            // restores the parent's read limit before the next header is examined.
                            ProtoReader.EndSubItem(Out2, source);
                            RewardItems2.Add(SkillLevel);
                        }

                        while (source.TryReadFieldHeader(Out8));
                        continue;
                    case 4:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)new GS2C_RecvPCode(), source);
                        string PromoPlayerName = source.ReadString();
                        if (PromoPlayerName != null) instance.PromoPlayerName = PromoPlayerName;
                        instance.PromoPlayerNameSpecified = true;
                        continue;
                    case 5:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)new GS2C_RecvPCode(), source);
                        instance.PromoPlayerVip = source.ReadInt32();
                        instance.PromoPlayerVipSpecified = true;
                        continue;
                    // An unknown field number is not skipped outright. It is appended to the
                    // instance's extension data through IExtensible, which lets a later Write
                    // re-emit it.
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)new GS2C_RecvPCode(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            // Covers an empty message with no fields at all. The caller still receives a new
            // default instance rather than null.
            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RecvPCode)new GS2C_RecvPCode(), source);
            return instance;
        }

        /// <summary>
        /// Serializes a GS2C_RefreshBuyNum in field order 1 to 5, then its extension data. Field 1
        /// is unconditional, fields 2, 3 and 5 depend on their Specified flags, and field 4 is
        /// repeated.
        /// </summary>
        private static void Write(GS2C_RefreshBuyNum instance, ProtoWriter dest)
        {
            // Accepts only the exact GS2C_RefreshBuyNum type. A derived instance throws here
            // instead of being written as its base type, because this method knows only the base
            // type's fields.
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_RefreshBuyNum)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_RefreshBuyNum), ((object)instance).GetType());
            var ErrorCode = instance.ErrorCode;
            // ErrorCode has no Specified guard, so it is written even when it is 0. Its header
            // byte is (1 << 3) | 0 = 0x08, for field 1 with the varint wire type.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(ErrorCode, dest);
            // This optional field is written only when its flag is set, so a flag left false
            // produces no bytes even if CommonOrTreasure is true.
            if (instance.CommonOrTreasureSpecified)
            {
                var CommonOrTreasure = instance.CommonOrTreasure;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(CommonOrTreasure, dest);
            }

            if (instance.RefreshIdxSpecified)
            {
                var RefreshIdx = instance.RefreshIdx;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(RefreshIdx, dest);
            }

            // A null list writes nothing, and so does an empty one. In both cases a reader sees no
            // field 4 at all.
            scg::List<TreasureItem> TrItems = instance.TrItems;
            if (TrItems != null)
            {
                scg::List<TreasureItem> TrItems4 = TrItems;
                foreach (var TrItems2 in TrItems4)
                {
                    // Every element gets its own field-4 header, with the repeated field written
                    // unpacked, one entry per element. The header byte is (4 << 3) | 2 = 0x22, for
                    // the length-delimited wire type.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    // StartSubItem and EndSubItem frame the element as a length-delimited block,
                    // with the element's own fields written in between by the TreasureItem
                    // overload of Write.
                    SubItemToken Out = ProtoWriter.StartSubItem(TrItems2, dest);
                    Write(TrItems2, dest);
                    ProtoWriter.EndSubItem(Out, dest);
                }
            }

            if (instance.NPCIdSpecified)
            {
                var NPCId = instance.NPCId;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(NPCId, dest);
            }

            // Emits the unknown fields captured by Read as the last part of the message, after
            // every known field.
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Builds or fills a GS2C_RefreshBuyNum. It mirrors Write: each optional field sets its
        /// Specified flag as it is read, so writing the result again reproduces the same fields.
        /// </summary>
        private static GS2C_RefreshBuyNum Read(GS2C_RefreshBuyNum instance, ProtoReader source)
        {
            int tag;
            // The loop stops when ReadFieldHeader returns 0, which happens at the end of the
            // message or the enclosing sub-item.
            while ((tag = source.ReadFieldHeader()) > 0) switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
                        bool Out2;
                        // When field 2 is present, its Specified flag becomes true even for a
                        // false value. A later Write then emits it again as an explicit false.
                        instance.CommonOrTreasure = Out2 = source.ReadBoolean();
                        instance.CommonOrTreasureSpecified = true;
                        continue;
                    case 3:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
                        int Out6;
                        instance.RefreshIdx = Out6 = source.ReadInt32();
                        instance.RefreshIdxSpecified = true;
                        continue;
                    // Field 4 collects TreasureItem entries. Consecutive field-4 headers are read
                    // in one pass by the inner do/while loop.
                    case 4:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
                        scg::List<TreasureItem> TrItems = instance.TrItems;
                        if (TrItems == null) TrItems = new scg::List<TreasureItem>();
                        // This tag is what TryReadFieldHeader compares against, so the inner loop
                        // ends at the first header with a different tag. That header is left for
                        // the outer switch to handle.
                        int Out8 = source.FieldNumber;
                        do
                        {
                            scg::List<TreasureItem> TrItems2 = TrItems;
                            // The sub-item token bounds the nested TreasureItem Read to this
                            // entry's bytes. It must be handed back to EndSubItem before the loop
                            // moves on.
                            SubItemToken Out4 = ProtoReader.StartSubItem(source);
                            TreasureItem TreasureItem = Read((TreasureItem)null, source);
                            ProtoReader.EndSubItem(Out4, source);
                            TrItems2.Add(TreasureItem);
                        }

                        while (source.TryReadFieldHeader(Out8));
                        continue;
                    case 5:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
                        int Out10;
                        instance.NPCId = Out10 = source.ReadInt32();
                        instance.NPCIdSpecified = true;
                        continue;
                    // Unknown tags are preserved on the instance as extension data rather than
                    // dropped.
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            // Guarantees a non-null result even when the stream holds no fields for this message.
            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RefreshBuyNum)new GS2C_RefreshBuyNum(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_RegenTiLi, which has two plain fields and no Specified flags. Both fields
        /// are therefore written on every call.
        /// </summary>
        private static void Write(GS2C_RegenTiLi instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_RegenTiLi)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_RegenTiLi), ((object)instance).GetType());
            var ErrorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(ErrorCode, dest);
            // BuyTiLi is written even when false, using a single varint byte of 0 after header
            // 0x10, which is (2 << 3) | 0.
            var BuyTiLi = instance.BuyTiLi;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(BuyTiLi, dest);
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads GS2C_RegenTiLi. Its two fields carry no Specified flags, so absent fields simply
        /// keep their default values.
        /// </summary>
        private static GS2C_RegenTiLi Read(GS2C_RegenTiLi instance, ProtoReader source)
        {
            int tag;
            while ((tag = source.ReadFieldHeader()) > 0) switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RegenTiLi)new GS2C_RegenTiLi(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RegenTiLi)new GS2C_RegenTiLi(), source);
                        bool Out2;
                        // No Specified flag is tracked here. A false read from the stream and a
                        // missing field therefore look the same afterwards.
                        instance.BuyTiLi = Out2 = source.ReadBoolean();
                        continue;
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RegenTiLi)new GS2C_RegenTiLi(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RegenTiLi)new GS2C_RegenTiLi(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_ReinforceItem. ErrorCode always goes first, the two level fields follow only
        /// when flagged, and field 4 holds nested GS2C_UpdateItemAttr messages.
        /// </summary>
        private static void Write(GS2C_ReinforceItem instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_ReinforceItem)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ReinforceItem), ((object)instance).GetType());
            // For a negative ErrorCode such as -1, WriteInt32 emits a ten-byte varint, because
            // protobuf sign-extends int32 values to 64 bits.
            int Out = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Out, dest);
            if (instance.FormerLevelSpecified)
            {
                int Out2 = instance.FormerLevel;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(Out2, dest);
            }

            if (instance.CurrLevelSpecified)
            {
                int Out4 = instance.CurrLevel;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(Out4, dest);
            }

            // Each element is framed on its own and serialized by the GS2C_UpdateItemAttr overload
            // of Write. A null list is skipped entirely.
            scg::List<GS2C_UpdateItemAttr> Items = instance.Items;
            if (Items != null)
            {
                scg::List<GS2C_UpdateItemAttr> Items6 = Items;
                foreach (var Items2 in Items6)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken Out6 = ProtoWriter.StartSubItem(Items2, dest);
                    Write(Items2, dest);
                    ProtoWriter.EndSubItem(Out6, dest);
                }
            }

            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads GS2C_ReinforceItem. Field 4 reuses the nested-message pattern, with one sub-item
        /// per GS2C_UpdateItemAttr entry.
        /// </summary>
        private static GS2C_ReinforceItem Read(GS2C_ReinforceItem instance, ProtoReader source)
        {
            int tag;
            while ((tag = source.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ReinforceItem)(object)new GS2C_ReinforceItem(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ReinforceItem)new GS2C_ReinforceItem(), source);
                        int Out2;
                        instance.FormerLevel = Out2 = source.ReadInt32();
                        instance.FormerLevelSpecified = true;
                        continue;
                    case 3:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ReinforceItem)new GS2C_ReinforceItem(), source);
                        int Out8;
                        instance.CurrLevel = Out8 = source.ReadInt32();
                        instance.CurrLevelSpecified = true;
                        continue;
                    // Entries with tag 4 are read back to back until a different tag appears. Each
                    // entry is parsed by the GS2C_UpdateItemAttr overload of Read, starting from a
                    // null instance.
                    case 4:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ReinforceItem)new GS2C_ReinforceItem(), source);
                        scg::List<GS2C_UpdateItemAttr> Items = instance.Items;
                        if (Items == null) Items = new scg::List<GS2C_UpdateItemAttr>();
                        int Out10 = source.FieldNumber;
                        do
                        {
                            scg::List<GS2C_UpdateItemAttr> Items2 = Items;
                            SubItemToken Out4 = ProtoReader.StartSubItem(source);
                            GS2C_UpdateItemAttr GS2C_UpdateItemAttr = Read((GS2C_UpdateItemAttr)null, source);
                            ProtoReader.EndSubItem(Out4, source);
                            Items2.Add(GS2C_UpdateItemAttr);
                        }

                        while (source.TryReadFieldHeader(Out10));
                        continue;
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ReinforceItem)new GS2C_ReinforceItem(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ReinforceItem)new GS2C_ReinforceItem(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_RequestMailPage as an ErrorCode followed by zero or more Mail sub-messages
        /// under field 2.
        /// </summary>
        private static void Write(GS2C_RequestMailPage instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_RequestMailPage)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_RequestMailPage), ((object)instance).GetType());
            int Out = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Out, dest);
            // Keeps the list's order on the wire, since each Mail is written as a separate field-2
            // entry in iteration order.
            scg::List<Mail> Mails = instance.Mails;
            if (Mails != null)
            {
                scg::List<Mail> Mails4 = Mails;
                foreach (var Mails2 in Mails4)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken Out2 = ProtoWriter.StartSubItem(Mails2, dest);
                    Write(Mails2, dest);
                    ProtoWriter.EndSubItem(Out2, dest);
                }
            }

            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads GS2C_RequestMailPage. The Mail entries are added in the order they appear in the
        /// stream.
        /// </summary>
        private static GS2C_RequestMailPage Read(GS2C_RequestMailPage instance, ProtoReader source)
        {
            int tag;
            while ((tag = source.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RequestMailPage)(object)new GS2C_RequestMailPage(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    // Field 2 entries are consumed in consecutive runs. If the same tag shows up
                    // again later, after some other field, this case runs a second time.
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RequestMailPage)new GS2C_RequestMailPage(), source);
                        scg::List<Mail> Mails = instance.Mails;
                        if (Mails == null) Mails = new scg::List<Mail>();
                        int Out6 = source.FieldNumber;
                        do
                        {
                            scg::List<Mail> Mails2 = Mails;
                            SubItemToken Out2 = ProtoReader.StartSubItem(source);
                            Mail Mail = Read((Mail)null, source);
                            ProtoReader.EndSubItem(Out2, source);
                            Mails2.Add(Mail);
                        }

                        while (source.TryReadFieldHeader(Out6));
                        continue;
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RequestMailPage)new GS2C_RequestMailPage(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_RequestMailPage)new GS2C_RequestMailPage(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_ResetCopyFightNum. RaidReset is included only when RaidResetSpecified is
        /// true.
        /// </summary>
        private static void Write(GS2C_ResetCopyFightNum instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_ResetCopyFightNum)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ResetCopyFightNum), ((object)instance).GetType());
            int Out = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Out, dest);
            // With the flag false, only field 1 and any extension data reach the stream.
            if (instance.RaidResetSpecified)
            {
                bool Out2 = instance.RaidReset;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(Out2, dest);
            }

            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads GS2C_ResetCopyFightNum. Seeing field 2 sets RaidResetSpecified, whatever boolean
        /// value it carries.
        /// </summary>
        private static GS2C_ResetCopyFightNum Read(GS2C_ResetCopyFightNum instance, ProtoReader source)
        {
            int tag;
            while ((tag = source.ReadFieldHeader()) > 0) switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetCopyFightNum)new GS2C_ResetCopyFightNum(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetCopyFightNum)new GS2C_ResetCopyFightNum(), source);
                        bool Out2;
                        instance.RaidReset = Out2 = source.ReadBoolean();
                        instance.RaidResetSpecified = true;
                        continue;
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetCopyFightNum)new GS2C_ResetCopyFightNum(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetCopyFightNum)new GS2C_ResetCopyFightNum(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_ResetSkillPoint. The optional string needs two guards, its Specified flag
        /// and a non-null value.
        /// </summary>
        private static void Write(GS2C_ResetSkillPoint instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_ResetSkillPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ResetSkillPoint), ((object)instance).GetType());
            int Out = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(Out, dest);
            if (instance.ResetHeroIdSpecified)
            {
                string Out2 = instance.ResetHeroId;
                // A flagged but null ResetHeroId writes no field 2. A reader of that output will
                // then leave ResetHeroIdSpecified false.
                if (Out2 != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(Out2, dest);
                }
            }

            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads GS2C_ResetSkillPoint, with the same lazy creation and extension-data handling as
        /// the other Read overloads.
        /// </summary>
        private static GS2C_ResetSkillPoint Read(GS2C_ResetSkillPoint instance, ProtoReader source)
        {
            int tag;
            while ((tag = source.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetSkillPoint)(object)new GS2C_ResetSkillPoint(), source);
                        int Out;
                        instance.ErrorCode = Out = source.ReadInt32();
                        continue;
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetSkillPoint)new GS2C_ResetSkillPoint(), source);
                        // Marks ResetHeroId as specified whenever field 2 appears, and assigns the
                        // value only when ReadString returns non-null.
                        string ResetHeroId = source.ReadString();
                        if (ResetHeroId != null) instance.ResetHeroId = ResetHeroId;
                        instance.ResetHeroIdSpecified = true;
                        continue;
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetSkillPoint)new GS2C_ResetSkillPoint(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }

            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_ResetSkillPoint)new GS2C_ResetSkillPoint(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_StartDuel in field order 1 to 8. It has two repeated Hero lists, two
        /// optional ints, two optional strings and two more optional ints.
        /// </summary>
        private static void Write(GS2C_StartDuel instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_StartDuel)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_StartDuel), ((object)instance).GetType());
            int ErrorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(ErrorCode, dest);

            // Field 2 carries the Heroes list and field 3 the DefenderHeroes list. Both lists are
            // written by the same Hero overload of Write.
            scg::List<Hero> Heroes = instance.Heroes;
            if (Heroes != null)
            {
                scg::List<Hero> Heroes4 = Heroes;
                foreach (var Heroes2 in Heroes4)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken Out2 = ProtoWriter.StartSubItem(Heroes2, dest);
                    Write(Heroes2, dest);
                    ProtoWriter.EndSubItem(Out2, dest);
                }
            }

            // A Hero that appears in both lists is serialized twice, once under each field number.
            scg::List<Hero> DefenderHeroes = instance.DefenderHeroes;
            if (DefenderHeroes != null)
            {
                scg::List<Hero> DefenderHeroes4 = DefenderHeroes;
                foreach (var DefenderHeroes2 in DefenderHeroes4)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken Out4 = ProtoWriter.StartSubItem(DefenderHeroes2, dest);
                    Write(DefenderHeroes2, dest);
                    ProtoWriter.EndSubItem(Out4, dest);
                }
            }

            // Each remaining optional int is written only when its own Specified flag is set.
            if (instance.dDebufSpecified)
            {
                int dDebuf = instance.dDebuf;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(dDebuf, dest);
            }

            // Each of the two optional strings needs both its flag and a non-null value before
            // anything is written.
            if (instance.DefenderNameSpecified)
            {
                string DefenderName = instance.DefenderName;
                if (DefenderName != null)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    ProtoWriter.WriteString(DefenderName, dest);
                }
            }

            if (instance.ChallengePidSpecified)
            {
                string ChallengePid = instance.ChallengePid;
                if (ChallengePid != null)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    ProtoWriter.WriteString(ChallengePid, dest);
                }
            }

            if (instance.FormationIdxSpecified)
            {
                int FormationIdx = instance.FormationIdx;
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(FormationIdx, dest);
            }

            if (instance.dBeenAttNumSpecified)
            {
                int dBeenAttNum = instance.dBeenAttNum;
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(dBeenAttNum, dest);
            }

            // Extension data comes after field 8, so known fields always precede unknown ones in
            // this method's output.
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads GS2C_StartDuel. Field numbers 2 and 3 both decode as Hero entries, and the tag
        /// alone decides which list an entry goes to.
        /// </summary>
        private static GS2C_StartDuel Read(GS2C_StartDuel instance, ProtoReader source)
        {
            int tag;
            while ((tag = source.ReadFieldHeader()) > 0)
                switch (tag)
                {
                    case 1:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)(object)new GS2C_StartDuel(), source);
                        int ErrorCode;
                        instance.ErrorCode = ErrorCode = source.ReadInt32();
                        continue;
                    // Each Hero is read with a null instance, which makes every entry a separate
                    // new object.
                    case 2:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        scg::List<Hero> Heroes = instance.Heroes;
                        if (Heroes == null) Heroes = new scg::List<Hero>();
                        int FieldNumber4 = source.FieldNumber;
                        do
                        {
                            scg::List<Hero> Heroes2 = Heroes;
                            SubItemToken SubItemToken = ProtoReader.StartSubItem(source);
                            Hero Hero = Read((Hero)null, source);
                            ProtoReader.EndSubItem(SubItemToken, source);
                            Heroes2.Add(Hero);
                        }
                        while (source.TryReadFieldHeader(FieldNumber4));
                        continue;
                    // This mirrors case 2 exactly but uses DefenderHeroes and tag 3, so the inner
                    // loop stops as soon as a tag-2 header appears.
                    case 3:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        scg::List<Hero> DefenderHeroes = instance.DefenderHeroes;
                        if (DefenderHeroes == null) DefenderHeroes = new scg::List<Hero>();
                        int FieldNumber6 = source.FieldNumber;
                        do
                        {
                            scg::List<Hero> DefenderHeroes2 = DefenderHeroes;
                            SubItemToken SubItemToken2 = ProtoReader.StartSubItem(source);
                            Hero Hero2 = Read((Hero)null, source);
                            ProtoReader.EndSubItem(SubItemToken2, source);
                            DefenderHeroes2.Add(Hero2);
                        }

                        while (source.TryReadFieldHeader(FieldNumber6));
                        continue;
                    case 4:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        int Out7;
                        instance.dDebuf = Out7 = source.ReadInt32();
                        instance.dDebufSpecified = true;
                        continue;
                    case 5:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        // As in the other string cases, the flag is set even when ReadString gives
                        // null.
                        string DefenderName = source.ReadString();
                        if (DefenderName != null) instance.DefenderName = DefenderName;
                        instance.DefenderNameSpecified = true;
                        continue;
                    case 6:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        string ChallengePid = source.ReadString();
                        if (ChallengePid != null) instance.ChallengePid = ChallengePid;
                        instance.ChallengePidSpecified = true;
                        continue;
                    case 7:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        int Out11;
                        instance.FormationIdx = Out11 = source.ReadInt32();
                        instance.FormationIdxSpecified = true;
                        continue;
                    case 8:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        int Out13;
                        instance.dBeenAttNum = Out13 = source.ReadInt32();
                        instance.dBeenAttNumSpecified = true;
                        continue;
                    // Keeps unrecognised fields in the instance's extension data, so a Write that
                    // follows passes them through.
                    default:
                        if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            // An empty stream still yields a new GS2C_StartDuel instead of null.
            if ((object)instance == null) ProtoReader.NoteObject(instance = (GS2C_StartDuel)new GS2C_StartDuel(), source);
            return instance;
        }

        /// <summary>
        /// Writes GS2C_SystemBroadcast. Unlike the other messages here it has no ErrorCode, and its
        /// only known field is the nested LocalText at field 1.
        /// </summary>
        private static void Write(GS2C_SystemBroadcast instance, ProtoWriter dest)
        {
            if ((object)((object)instance).GetType() != (object)typeof(GS2C_SystemBroadcast)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_SystemBroadcast), ((object)instance).GetType());
            // With a null Text, no field is written at all. The message can then be empty on the
            // wire apart from any extension data.
            LocalText Out = instance.Text;
            if (Out != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken Out2 = ProtoWriter.StartSubItem(Out, dest);
                // The LocalText body is produced by its own Write overload, inside the
                // length-delimited frame opened just above.
                Write(Out, dest);
                ProtoWriter.EndSubItem(Out2, dest);
            }

            // Re-emits any fields this model does not know, after the Text field.
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
        }
    }
}
#pragma warning restore CS0612, CS0618, CS1591, CS3021
