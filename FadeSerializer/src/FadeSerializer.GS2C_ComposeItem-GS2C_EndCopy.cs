/*
 * Encodes and decodes server-to-client messages with protobuf-net's ProtoWriter and ProtoReader,
 * as private static overloads on the FadeSerializer type model: seven Write/Read pairs plus the
 * encoder for GS2C_EndCopy. Each Write emits fields in ascending field-number order. It skips
 * optional fields whose Specified flag is false, then replays unknown fields kept from an earlier
 * read. Each Read loops over field headers until the reader reports 0, creates the message lazily,
 * assigns known fields and sets their Specified flags, and keeps unrecognised fields as extension
 * data. Nested and repeated messages are bracketed by paired StartSubItem/EndSubItem calls and
 * handed to the overload for their element type.
 */
namespace proto {
    using System;
    
    
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// ErrorCode always goes out as field 1; fields 2–4 go out only when their Specified flags
        /// are set. With ErrorCode 0 and nothing else flagged, the output is the header byte 0x08
        /// (1 &lt;&lt; 3 | varint 0) and the value byte 0x00, followed by any extension bytes.
        /// </summary>
        private static void Write(GS2C_ComposeItem obj, ProtoBuf.ProtoWriter dest) {
            // Compares exact runtime types, so an instance of a derived class is rejected by the
            // throwing ThrowUnexpectedSubtype instead of being encoded without its extra members.
            if ((object)obj.GetType() != (object)typeof(GS2C_ComposeItem)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_ComposeItem), obj.GetType());
            }
            int cur;
            // ErrorCode is written even when it is zero, so a reader always sees field 1. Protobuf
            // varint-encodes a negative int32 sign-extended to 64 bits, so a negative code takes
            // ten bytes.
            cur = obj.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            // The flag, not the value, decides presence: a specified 0 is still written as header
            // 0x10 and byte 0x00, while an unflagged nonzero value is omitted.
            if (obj.ComposeItemLogicIdSpecified) {
                cur = obj.ComposeItemLogicId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            if (obj.UpgradeStageItemIdSpecified) {
                string curStr;
                curStr = obj.UpgradeStageItemId;
                // A string that is flagged as specified but is null is dropped entirely, so the
                // flag alone does not put field 3 on the wire. A non-null value is written under
                // header 0x1A (3 << 3 | 2), followed by its UTF-8 length and bytes.
                if ((curStr != null)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(curStr, dest);
                }
            }
            if (obj.UpgradeStageHeroIdSpecified) {
                string curStr;
                curStr = obj.UpgradeStageHeroId;
                if ((curStr != null)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(curStr, dest);
                }
            }
            // Replays fields that an earlier Read stored as extension data, so unknown fields
            // survive a decode/encode round trip. This call comes last, so those fields follow all
            // the known ones.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Decodes into obj when it is non-null, which makes this a merge: fields absent from the
        /// input keep their current values. When obj is null, an instance is created on the first
        /// header, or after the loop for an empty body, so the result is never null.
        /// </summary>
        private static GS2C_ComposeItem Read(GS2C_ComposeItem obj, ProtoBuf.ProtoReader source) {
            int cur;
            // ReadFieldHeader returns the number of the next field and 0 at the end of the current
            // message or sub-item, which ends the loop.
            while ((0 < (cur = source.ReadFieldHeader()))) {
                switch (cur) {
                    case 1:
                        // Lazy creation: NoteObject registers the new instance with the reader
                        // before any field is assigned. The same block repeats in every case, so
                        // whichever field arrives first creates the object.
                        if ((obj == null)) {
                            GS2C_ComposeItem tmp = new GS2C_ComposeItem();
                            GS2C_ComposeItem tmp2;
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            tmp2 = tmp;
                            obj = tmp2;
                        }
                        cur = source.ReadInt32();
                        obj.ErrorCode = cur;
                        // continue skips the extension-data step after the switch; only field
                        // numbers without a case fall through to that step.
                        continue;
                    case 2:
                        if ((obj == null)) {
                            GS2C_ComposeItem tmp3 = new GS2C_ComposeItem();
                            GS2C_ComposeItem tmp4;
                            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                            tmp4 = tmp3;
                            obj = tmp4;
                        }
                        cur = source.ReadInt32();
                        obj.ComposeItemLogicId = cur;
                        // Reading an optional field sets its Specified flag, so Write later emits
                        // the same optional fields that were received.
                        obj.ComposeItemLogicIdSpecified = true;
                        continue;
                    case 3:
                        if ((obj == null)) {
                            GS2C_ComposeItem tmp5 = new GS2C_ComposeItem();
                            GS2C_ComposeItem tmp6;
                            ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                            tmp6 = tmp5;
                            obj = tmp6;
                        }
                        string tmpStr;
                        tmpStr = source.ReadString();
                        // A null result leaves any earlier value in place, while the Specified
                        // flag below is set either way.
                        if ((tmpStr != null)) {
                            obj.UpgradeStageItemId = tmpStr;
                        }
                        obj.UpgradeStageItemIdSpecified = true;
                        continue;
                    case 4:
                        if ((obj == null)) {
                            GS2C_ComposeItem tmp7 = new GS2C_ComposeItem();
                            GS2C_ComposeItem tmp8;
                            ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                            tmp8 = tmp7;
                            obj = tmp8;
                        }
                        string tmpStr2;
                        tmpStr2 = source.ReadString();
                        if ((tmpStr2 != null)) {
                            obj.UpgradeStageHeroId = tmpStr2;
                        }
                        obj.UpgradeStageHeroIdSpecified = true;
                        continue;
                }
                // Reached only for field numbers other than 1–4. The raw field is copied into
                // obj's extension data rather than discarded, and the writer's AppendExtensionData
                // replays it later.
                if ((obj == null)) {
                    GS2C_ComposeItem tmp9 = new GS2C_ComposeItem();
                    GS2C_ComposeItem tmp10;
                    ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                    tmp10 = tmp9;
                    obj = tmp10;
                }
                source.AppendExtensionData(obj);
            }
            // Covers a zero-length body: no header was read, so the instance is created here,
            // which keeps the non-null return.
            if ((obj == null)) {
                GS2C_ComposeItem tmp11 = new GS2C_ComposeItem();
                GS2C_ComposeItem tmp12;
                ProtoBuf.ProtoReader.NoteObject(tmp11, source);
                tmp12 = tmp11;
                obj = tmp12;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes field 1 unconditionally, then CopyId as field 2 and ReviveIdx as field 3 when
        /// each is flagged. Example: ErrorCode 0 with only ReviveIdx = 2 flagged gives the bytes 08
        /// 00 18 02.
        /// </summary>
        private static void Write(GS2C_CopyRevive obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_CopyRevive)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_CopyRevive), obj.GetType());
            }
            // A single int local is reused for every int field; each value is written at once, so
            // no state carries over between fields.
            int cur;
            cur = obj.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            if (obj.CopyIdSpecified) {
                cur = obj.CopyId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            if (obj.ReviveIdxSpecified) {
                cur = obj.ReviveIdx;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Mirrors the writer: cases 1–3 fill ErrorCode, CopyId and ReviveIdx. Only the last two
        /// have Specified flags to set, because ErrorCode is always present on the wire.
        /// </summary>
        private static GS2C_CopyRevive Read(GS2C_CopyRevive obj, ProtoBuf.ProtoReader source) {
            int cur;
            while ((0 < (cur = source.ReadFieldHeader()))) {
                switch (cur) {
                    case 1:
                        if ((obj == null)) {
                            GS2C_CopyRevive tmp = new GS2C_CopyRevive();
                            GS2C_CopyRevive tmp2;
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            tmp2 = tmp;
                            obj = tmp2;
                        }
                        cur = source.ReadInt32();
                        obj.ErrorCode = cur;
                        continue;
                    case 2:
                        if ((obj == null)) {
                            GS2C_CopyRevive tmp3 = new GS2C_CopyRevive();
                            GS2C_CopyRevive tmp4;
                            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                            tmp4 = tmp3;
                            obj = tmp4;
                        }
                        cur = source.ReadInt32();
                        obj.CopyId = cur;
                        obj.CopyIdSpecified = true;
                        continue;
                    case 3:
                        if ((obj == null)) {
                            GS2C_CopyRevive tmp5 = new GS2C_CopyRevive();
                            GS2C_CopyRevive tmp6;
                            ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                            tmp6 = tmp5;
                            obj = tmp6;
                        }
                        cur = source.ReadInt32();
                        obj.ReviveIdx = cur;
                        obj.ReviveIdxSpecified = true;
                        continue;
                }
                // Unknown field numbers become extension data once the instance exists.
                if ((obj == null)) {
                    GS2C_CopyRevive tmp7 = new GS2C_CopyRevive();
                    GS2C_CopyRevive tmp8;
                    ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                    tmp8 = tmp7;
                    obj = tmp8;
                }
                source.AppendExtensionData(obj);
            }
            // Empty body: create the instance so a message is still returned.
            if ((obj == null)) {
                GS2C_CopyRevive tmp9 = new GS2C_CopyRevive();
                GS2C_CopyRevive tmp10;
                ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                tmp10 = tmp9;
                obj = tmp10;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes ErrorCode, then each NewDailyRecv entry as its own length-delimited field 2, then
        /// the optional ShareIdx. The list has no Specified flag, so a null list and an empty list
        /// both write nothing and look the same to a reader.
        /// </summary>
        private static void Write(GS2C_DailyRecv obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_DailyRecv)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_DailyRecv), obj.GetType());
            }
            int cur;
            cur = obj.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            System.Collections.Generic.List<DailyRecv> newDailyRecv;
            newDailyRecv = obj.NewDailyRecv;
            if ((newDailyRecv != null)) {
                DailyRecv tmp;
                ProtoBuf.SubItemToken token;
                System.Collections.Generic.List<DailyRecv>.Enumerator e;
                // Uses List<T>'s struct enumerator directly; modifying the list while it is being
                // written makes MoveNext throw.
                e = newDailyRecv.GetEnumerator();
                for (
                ; e.MoveNext();
                ) {
                    tmp = e.Current;
                    // Repeated messages are not packed: every element repeats header 0x12 (2 << 3
                    // | 2). StartSubItem opens the length-delimited section, the element's own
                    // Write fills it, and EndSubItem completes the length. The three calls must
                    // stay paired and in this order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    // The element's static type selects the DailyRecv encoder overload.
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // ShareIdx follows the list, so its header 0x18 comes after all field-2 entries.
            if (obj.ShareIdxSpecified) {
                cur = obj.ShareIdx;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Decodes ErrorCode, the repeated field 2 and ShareIdx. When obj already holds a
        /// NewDailyRecv list, decoded entries are appended to it rather than replacing it.
        /// </summary>
        private static GS2C_DailyRecv Read(GS2C_DailyRecv obj, ProtoBuf.ProtoReader source) {
            int cur;
            while ((0 < (cur = source.ReadFieldHeader()))) {
                switch (cur) {
                    case 1:
                        if ((obj == null)) {
                            GS2C_DailyRecv tmp = new GS2C_DailyRecv();
                            GS2C_DailyRecv tmp2;
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            tmp2 = tmp;
                            obj = tmp2;
                        }
                        cur = source.ReadInt32();
                        obj.ErrorCode = cur;
                        continue;
                    case 2:
                        if ((obj == null)) {
                            GS2C_DailyRecv tmp3 = new GS2C_DailyRecv();
                            GS2C_DailyRecv tmp4;
                            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                            tmp4 = tmp3;
                            obj = tmp4;
                        }
                        System.Collections.Generic.List<DailyRecv> list;
                        // Reuses the list already on obj when there is one, which is what makes
                        // repeated decoding cumulative.
                        list = obj.NewDailyRecv;
                        if ((list == null)) {
                            list = new System.Collections.Generic.List<DailyRecv>();
                        }
                        int cur2;
                        // Records the current field number (2) so that the do/while keeps
                        // consuming consecutive entries with that number. An entry that arrives
                        // after some other field is handled by a later pass through case 2.
                        cur2 = source.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // entry, so the nested Read's header loop sees 0 at the entry's end.
                            // EndSubItem must follow to restore the outer limit.
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            DailyRecv tmp5;
                            // Passing a typed null selects the DailyRecv overload and makes it
                            // build a fresh element for each entry instead of merging into a
                            // shared one.
                            tmp5 = Read((DailyRecv)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(tmp5);
                        } while (source.TryReadFieldHeader(cur2));
                        continue;
                    case 3:
                        if ((obj == null)) {
                            GS2C_DailyRecv tmp6 = new GS2C_DailyRecv();
                            GS2C_DailyRecv tmp7;
                            ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                            tmp7 = tmp6;
                            obj = tmp7;
                        }
                        cur = source.ReadInt32();
                        obj.ShareIdx = cur;
                        obj.ShareIdxSpecified = true;
                        continue;
                }
                // Unrecognised numbers are stored as extension data rather than skipped.
                if ((obj == null)) {
                    GS2C_DailyRecv tmp8 = new GS2C_DailyRecv();
                    GS2C_DailyRecv tmp9;
                    ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                    tmp9 = tmp8;
                    obj = tmp9;
                }
                source.AppendExtensionData(obj);
            }
            // Empty body still produces an instance.
            if ((obj == null)) {
                GS2C_DailyRecv tmp10 = new GS2C_DailyRecv();
                GS2C_DailyRecv tmp11;
                ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                tmp11 = tmp10;
                obj = tmp11;
            }
            return obj;
        }
        
        /// <summary>
        /// Unlike the other messages here, ErrorCode is optional: field 1 is written only when
        /// ErrorCodeSpecified is set. An unflagged message with no extension data therefore encodes
        /// to zero bytes.
        /// </summary>
        private static void Write(GS2C_DeleteAccountInfo obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_DeleteAccountInfo)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_DeleteAccountInfo), obj.GetType());
            }
            if (obj.ErrorCodeSpecified) {
                int cur;
                cur = obj.ErrorCode;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Sets ErrorCodeSpecified together with ErrorCode, so a decoded message re-encodes field 1
        /// only if field 1 was received.
        /// </summary>
        private static GS2C_DeleteAccountInfo Read(GS2C_DeleteAccountInfo obj, ProtoBuf.ProtoReader source) {
            int cur;
            while ((0 < (cur = source.ReadFieldHeader()))) {
                switch (cur) {
                    case 1:
                        if ((obj == null)) {
                            GS2C_DeleteAccountInfo tmp = new GS2C_DeleteAccountInfo();
                            GS2C_DeleteAccountInfo tmp2;
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            tmp2 = tmp;
                            obj = tmp2;
                        }
                        cur = source.ReadInt32();
                        obj.ErrorCode = cur;
                        obj.ErrorCodeSpecified = true;
                        continue;
                }
                // Any field number other than 1 is kept as extension data.
                if ((obj == null)) {
                    GS2C_DeleteAccountInfo tmp3 = new GS2C_DeleteAccountInfo();
                    GS2C_DeleteAccountInfo tmp4;
                    ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                    tmp4 = tmp3;
                    obj = tmp4;
                }
                source.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                GS2C_DeleteAccountInfo tmp5 = new GS2C_DeleteAccountInfo();
                GS2C_DeleteAccountInfo tmp6;
                ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                tmp6 = tmp5;
                obj = tmp6;
            }
            return obj;
        }
        
        /// <summary>
        /// The message has no known fields. Only extension data kept from an earlier read is
        /// written, so a newly constructed instance encodes to nothing.
        /// </summary>
        private static void Write(GS2C_DeleteAllTmpProto obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_DeleteAllTmpProto)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_DeleteAllTmpProto), obj.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// There is no switch, so every header read here goes to extension data. An empty body
        /// still yields a new instance after the loop.
        /// </summary>
        private static GS2C_DeleteAllTmpProto Read(GS2C_DeleteAllTmpProto obj, ProtoBuf.ProtoReader source) {
            int cur;
            while ((0 < (cur = source.ReadFieldHeader()))) {
                if ((obj == null)) {
                    GS2C_DeleteAllTmpProto tmp = new GS2C_DeleteAllTmpProto();
                    GS2C_DeleteAllTmpProto tmp2;
                    ProtoBuf.ProtoReader.NoteObject(tmp, source);
                    tmp2 = tmp;
                    obj = tmp2;
                }
                source.AppendExtensionData(obj);
            }
            // Zero-length input creates the instance here.
            if ((obj == null)) {
                GS2C_DeleteAllTmpProto tmp3 = new GS2C_DeleteAllTmpProto();
                GS2C_DeleteAllTmpProto tmp4;
                ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                tmp4 = tmp3;
                obj = tmp4;
            }
            return obj;
        }
        
        /// <summary>
        /// Field 1 is always written, then dResetCDNum as field 2 and dCDTime as field 3 when
        /// flagged. Both are int32 varints: values 0–127 take one byte, and 128 takes two (0x80
        /// 0x01).
        /// </summary>
        private static void Write(GS2C_DuelResetCD obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_DuelResetCD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_DuelResetCD), obj.GetType());
            }
            int cur;
            cur = obj.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            if (obj.dResetCDNumSpecified) {
                cur = obj.dResetCDNum;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            if (obj.dCDTimeSpecified) {
                cur = obj.dCDTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Mirrors the writer. Cases 2 and 3 also set their Specified flags, so re-encoding
        /// reproduces the same optional fields.
        /// </summary>
        private static GS2C_DuelResetCD Read(GS2C_DuelResetCD obj, ProtoBuf.ProtoReader source) {
            int cur;
            while ((0 < (cur = source.ReadFieldHeader()))) {
                switch (cur) {
                    case 1:
                        if ((obj == null)) {
                            GS2C_DuelResetCD tmp = new GS2C_DuelResetCD();
                            GS2C_DuelResetCD tmp2;
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            tmp2 = tmp;
                            obj = tmp2;
                        }
                        cur = source.ReadInt32();
                        obj.ErrorCode = cur;
                        continue;
                    case 2:
                        if ((obj == null)) {
                            GS2C_DuelResetCD tmp3 = new GS2C_DuelResetCD();
                            GS2C_DuelResetCD tmp4;
                            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                            tmp4 = tmp3;
                            obj = tmp4;
                        }
                        cur = source.ReadInt32();
                        obj.dResetCDNum = cur;
                        obj.dResetCDNumSpecified = true;
                        continue;
                    case 3:
                        if ((obj == null)) {
                            GS2C_DuelResetCD tmp5 = new GS2C_DuelResetCD();
                            GS2C_DuelResetCD tmp6;
                            ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                            tmp6 = tmp5;
                            obj = tmp6;
                        }
                        cur = source.ReadInt32();
                        obj.dCDTime = cur;
                        obj.dCDTimeSpecified = true;
                        continue;
                }
                // Field numbers other than 1–3 are kept as extension data.
                if ((obj == null)) {
                    GS2C_DuelResetCD tmp7 = new GS2C_DuelResetCD();
                    GS2C_DuelResetCD tmp8;
                    ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                    tmp8 = tmp7;
                    obj = tmp8;
                }
                source.AppendExtensionData(obj);
            }
            if ((obj == null)) {
                GS2C_DuelResetCD tmp9 = new GS2C_DuelResetCD();
                GS2C_DuelResetCD tmp10;
                ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                tmp10 = tmp9;
                obj = tmp10;
            }
            return obj;
        }
        
        /// <summary>
        /// Field types alternate: the string EmbedItemId is field 2, the int EmbedCount is field 3,
        /// and the string HeroId is field 4. As in GS2C_ComposeItem, a specified but null string is
        /// omitted.
        /// </summary>
        private static void Write(GS2C_EmbedItem obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_EmbedItem)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_EmbedItem), obj.GetType());
            }
            int cur;
            cur = obj.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            if (obj.EmbedItemIdSpecified) {
                string curStr;
                curStr = obj.EmbedItemId;
                if ((curStr != null)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(curStr, dest);
                }
            }
            if (obj.EmbedCountSpecified) {
                cur = obj.EmbedCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(cur, dest);
            }
            if (obj.HeroIdSpecified) {
                string curStr;
                curStr = obj.HeroId;
                if ((curStr != null)) {
                    // Field 4 uses header 0x22 (4 << 3 | 2) before the UTF-8 length and bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(curStr, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Strings come back through ReadString. Each Specified flag is set even when the returned
        /// string is null, the same pattern used for GS2C_ComposeItem.
        /// </summary>
        private static GS2C_EmbedItem Read(GS2C_EmbedItem obj, ProtoBuf.ProtoReader source) {
            int cur;
            while ((0 < (cur = source.ReadFieldHeader()))) {
                switch (cur) {
                    case 1:
                        if ((obj == null)) {
                            GS2C_EmbedItem tmp = new GS2C_EmbedItem();
                            GS2C_EmbedItem tmp2;
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            tmp2 = tmp;
                            obj = tmp2;
                        }
                        cur = source.ReadInt32();
                        obj.ErrorCode = cur;
                        continue;
                    case 2:
                        if ((obj == null)) {
                            GS2C_EmbedItem tmp3 = new GS2C_EmbedItem();
                            GS2C_EmbedItem tmp4;
                            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                            tmp4 = tmp3;
                            obj = tmp4;
                        }
                        string tmpStr;
                        tmpStr = source.ReadString();
                        if ((tmpStr != null)) {
                            obj.EmbedItemId = tmpStr;
                        }
                        obj.EmbedItemIdSpecified = true;
                        continue;
                    case 3:
                        if ((obj == null)) {
                            GS2C_EmbedItem tmp5 = new GS2C_EmbedItem();
                            GS2C_EmbedItem tmp6;
                            ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                            tmp6 = tmp5;
                            obj = tmp6;
                        }
                        cur = source.ReadInt32();
                        obj.EmbedCount = cur;
                        obj.EmbedCountSpecified = true;
                        continue;
                    case 4:
                        if ((obj == null)) {
                            GS2C_EmbedItem tmp7 = new GS2C_EmbedItem();
                            GS2C_EmbedItem tmp8;
                            ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                            tmp8 = tmp7;
                            obj = tmp8;
                        }
                        string tmpStr2;
                        tmpStr2 = source.ReadString();
                        if ((tmpStr2 != null)) {
                            obj.HeroId = tmpStr2;
                        }
                        obj.HeroIdSpecified = true;
                        continue;
                }
                // Unmatched field numbers are stored as extension data.
                if ((obj == null)) {
                    GS2C_EmbedItem tmp9 = new GS2C_EmbedItem();
                    GS2C_EmbedItem tmp10;
                    ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                    tmp10 = tmp9;
                    obj = tmp10;
                }
                source.AppendExtensionData(obj);
            }
            // Empty body: the instance is created here so the return is non-null.
            if ((obj == null)) {
                GS2C_EmbedItem tmp11 = new GS2C_EmbedItem();
                GS2C_EmbedItem tmp12;
                ProtoBuf.ProtoReader.NoteObject(tmp11, source);
                tmp12 = tmp11;
                obj = tmp12;
            }
            return obj;
        }
        
        /// <summary>
        /// Encodes ErrorCode as field 1, then fields 2–24 in ascending order. Optional scalars are
        /// gated by Specified flags, and the three repeated message lists (fields 4, 15 and 23) are
        /// written whenever they are non-null. Tags from field 16 upward exceed 127 and need two
        /// bytes, for example field 16 as a varint gives tag 128, encoded 0x80 0x01.
        /// </summary>
        private static void Write(GS2C_EndCopy obj, ProtoBuf.ProtoWriter dest) {
            if ((object)obj.GetType() != (object)typeof(GS2C_EndCopy)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_EndCopy), obj.GetType());
            }
            // This int local holds plain field values, not a SubItemToken; the sub-item tokens are
            // token2 through token4.
            int token;
            token = obj.ErrorCode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            // Result is compared against the two known EndCopyResult members and written as its
            // int value.
            if (obj.ResultSpecified) {
                EndCopyResult tmp;
                tmp = obj.Result;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                EndCopyResult tmp2;
                tmp2 = tmp;
                if ((tmp2 == EndCopyResult.ECOPY_RESULT_VICTORY)) {
                    ProtoBuf.ProtoWriter.WriteInt32(((int)((EndCopyResult.ECOPY_RESULT_VICTORY))), dest);
                }
                else if ((tmp2 == EndCopyResult.EndCopyResultLose)) {
                    ProtoBuf.ProtoWriter.WriteInt32(((int)((EndCopyResult.EndCopyResultLose))), dest);
                }
                else {
                    // Any other enum value, such as one cast from an unlisted integer, reaches
                    // ThrowEnumException, which throws after field 2's header has already gone to
                    // dest.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp2);
                }
            }
            if (obj.GoldSpecified) {
                token = obj.Gold;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            System.Collections.Generic.List<GS2C_EndCopy.HeroUpdateInfo> tmp3;
            tmp3 = obj.HeroesInfo;
            // Each HeroesInfo entry is a nested GS2C_EndCopy.HeroUpdateInfo message under its own
            // field-4 header (0x22), encoded by that type's Write overload.
            if ((tmp3 != null)) {
                GS2C_EndCopy.HeroUpdateInfo tmp4;
                ProtoBuf.SubItemToken token2;
                System.Collections.Generic.List<GS2C_EndCopy.HeroUpdateInfo>.Enumerator e;
                e = tmp3.GetEnumerator();
                for (
                ; e.MoveNext();
                ) {
                    tmp4 = e.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    token2 = ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                    Write(tmp4, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
                }
            }
            if (obj.FightCopyRecordSpecified) {
                string tmp5;
                tmp5 = obj.FightCopyRecord;
                // A flagged but null FightCopyRecord is omitted, like the other optional strings
                // in this file.
                if ((tmp5 != null)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
                }
            }
            if (obj.MinSpendTimeSpecified) {
                token = obj.MinSpendTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.SpendTimeRankSpecified) {
                token = obj.SpendTimeRank;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.HonorSpecified) {
                token = obj.Honor;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.HonorRankSpecified) {
                token = obj.HonorRank;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            // Booleans are varints holding 0 or 1, so this field takes one header byte and one
            // value byte.
            if (obj.FirstEndCopySpecified) {
                bool curBool;
                curBool = obj.FirstEndCopy;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(curBool, dest);
            }
            if (obj.LostTowerNumSpecified) {
                token = obj.LostTowerNum;
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            // Fixed32 writes the float's four IEEE 754 bytes in little-endian order. With the
            // one-byte tag 101 (12 << 3 | 5), the field always takes five bytes.
            if (obj.CastleHPPercentSpecified) {
                float curSingle;
                curSingle = obj.CastleHPPercent;
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(curSingle, dest);
            }
            if (obj.HeroDeadNumSpecified) {
                token = obj.HeroDeadNum;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.FinalScoreSpecified) {
                token = obj.FinalScore;
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            System.Collections.Generic.List<SkillLevel> tmp6;
            // ComeoutItems holds SkillLevel messages under field 15, tag 122, each bracketed and
            // encoded by the SkillLevel overload.
            tmp6 = obj.ComeoutItems;
            if ((tmp6 != null)) {
                SkillLevel tmp7;
                ProtoBuf.SubItemToken token3;
                System.Collections.Generic.List<SkillLevel>.Enumerator e2;
                e2 = tmp6.GetEnumerator();
                for (
                ; e2.MoveNext();
                ) {
                    tmp7 = e2.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                    token3 = ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
                    Write(tmp7, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
                }
            }
            // From here on every header takes two bytes because the tag exceeds 127.
            if (obj.CopyIdSpecified) {
                token = obj.CopyId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.SpendTimeSpecified) {
                token = obj.SpendTime;
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.ExtraGoldSpecified) {
                token = obj.ExtraGold;
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.ExtraHonorSpecified) {
                token = obj.ExtraHonor;
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.NewHeroLogicIdSpecified) {
                token = obj.NewHeroLogicId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.UnionContributionSpecified) {
                token = obj.UnionContribution;
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            if (obj.ExtraUnionContributionSpecified) {
                token = obj.ExtraUnionContribution;
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            System.Collections.Generic.List<GS2C_UpdateItemAttr> tmp8;
            tmp8 = obj.Items;
            // Items nests GS2C_UpdateItemAttr messages as field 23 (tag 186, bytes 0xBA 0x01),
            // using that message's own encoder inside each sub-item.
            if ((tmp8 != null)) {
                GS2C_UpdateItemAttr tmp9;
                ProtoBuf.SubItemToken token4;
                System.Collections.Generic.List<GS2C_UpdateItemAttr>.Enumerator e3;
                e3 = tmp8.GetEnumerator();
                for (
                ; e3.MoveNext();
                ) {
                    tmp9 = e3.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
                    token4 = ProtoBuf.ProtoWriter.StartSubItem(tmp9, dest);
                    Write(tmp9, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
                }
            }
            // Ratio is the highest known field, 24, with tag 192, encoded 0xC0 0x01.
            if (obj.RatioSpecified) {
                token = obj.Ratio;
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(token, dest);
            }
            // Extension data from an earlier read is appended after field 24, so unknown fields
            // keep their contents but always follow the known ones.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
