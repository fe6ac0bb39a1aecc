/*
 * Serializes and deserializes a group of server-to-client protobuf messages by hand, using
 * protobuf-net's ProtoReader and ProtoWriter inside the FadeSerializer type model. Each Write
 * method rejects subclasses, emits fields in ascending field-number order, recurses into the
 * matching Write overload for nested messages, and finishes by appending any extension data
 * captured during an earlier read. Each Read method loops over field headers until the reader
 * reports zero. It creates the target object lazily on the first field, registers it with
 * NoteObject, routes unknown field numbers into extension data, and returns a fresh empty object
 * when the stream held no fields. Nested messages sit between StartSubItem and EndSubItem token
 * pairs, which must stay balanced and in order on both sides.
 */
namespace proto
{
    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a GS2C_EnterDuel from source, either into the caller's instance or into a new
        /// one. Field 1 is the int32 ErrorCode and field 2 is a nested GS2C_ListDuel. Any other
        /// field number is kept as extension data rather than dropped. The result is never null: an
        /// empty message still yields a new, noted object.
        /// </summary>
        private static proto.GS2C_EnterDuel Read(proto.GS2C_EnterDuel instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Inside a sub-item, that end is the length limit set by StartSubItem.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The object is created only when the first field arrives, and NoteObject
                        // registers it with the reader right away. A caller that passes an
                        // existing instance skips both steps, and the fields overwrite or merge
                        // into that instance.
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterDuel(), source);
                        // ErrorCode is a plain varint int32. If the field repeats, the last value
                        // read wins.
                        instance.ErrorCode = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterDuel(), source);
                        {
                            // The current List is passed down, so the fields of a second field-2
                            // occurrence merge into the same GS2C_ListDuel instead of replacing
                            // it.
                            proto.GS2C_ListDuel val = instance.List;
                            // StartSubItem consumes the length prefix and limits the reader to
                            // that many bytes. The nested Read therefore stops at the end of the
                            // embedded message, not at the end of the stream.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Overload resolution on the GS2C_ListDuel argument selects that
                            // type's Read method, which follows the same lazy-create loop.
                            proto.GS2C_ListDuel val2 = Read(val, source);
                            // EndSubItem must receive the token from the matching StartSubItem. It
                            // restores the outer limit, so the outer loop carries on after the
                            // embedded message.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            proto.GS2C_ListDuel val3 = val2;
                            // A null result leaves the existing List in place. The Read pattern
                            // shown here always returns an object, so in practice the nested
                            // result is assigned.
                            if (val3 != null) instance.List = val3;
                        }
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterDuel(), source);
                        // Unknown fields are stored on the instance as raw extension data. The
                        // Write side re-emits them through AppendExtensionData, so a decode
                        // followed by an encode keeps fields this model does not know.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // The instance is non-null whenever at least one field was read or the caller supplied
            // one.
            if (instance != null) return instance;
            // This is the zero-field case, such as a sub-item of length 0. The result is a default
            // object that is still registered with NoteObject, so callers never receive null.
            proto.GS2C_EnterDuel val4 = new proto.GS2C_EnterDuel();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        /// <summary>
        /// Encodes a GS2C_EnterGame as field 1 ErrorCode, field 2 an optional PlayerEntry and field
        /// 3 repeated BuffConfigAttr entries. The instance must not be null, because the type check
        /// calls GetType on it before anything is written.
        /// </summary>
        private static void Write(proto.GS2C_EnterGame instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype
            // raise an error before any bytes reach dest.
            if (((object)instance).GetType() != typeof(proto.GS2C_EnterGame)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_EnterGame), ((object)instance).GetType());
            // ErrorCode has no Specified flag and no default check, so it is written on every
            // call. A value of 0 still costs a one-byte header plus a one-byte varint.
            int val = instance.ErrorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            {
                proto.PlayerEntry val2 = instance.Entry;
                // A null Entry writes nothing for field 2. A reader then keeps whatever Entry its
                // target object already had.
                if (val2 != null)
                {
                    // WireType.String is the length-delimited wire type that embedded messages
                    // use, as well as strings.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem sets up the length prefix for the nested message, and
                    // EndSubItem fills it in once the nested Write has finished. The three calls
                    // must stay in this order.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
                    Write(val2, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // A null list and an empty list both produce no field-3 bytes.
                global::System.Collections.Generic.List<proto.BuffConfigAttr> val3 = instance.Buff;
                if (val3 != null)
                {
                    global::System.Collections.Generic.List<proto.BuffConfigAttr> enumerator = val3;
                    // Every element gets its own field-3 header and length-delimited body; the
                    // elements are not packed together. Two buffs therefore produce two separate
                    // header-plus-body records in list order.
                    foreach (proto.BuffConfigAttr item in enumerator)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken val4 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(val4, dest);
                    }
                }
            }
            // Extension data goes last, after every known field, so unknown fields captured on
            // read come back after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a GS2C_EnterGame. The scalar, nested and repeated cases follow the same
        /// lazy-create pattern as the EnterDuel reader. The local val holds an int32 value in case
        /// 1 and a field number in case 3.
        /// </summary>
        private static proto.GS2C_EnterGame Read(proto.GS2C_EnterGame instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                switch (num)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterGame(), source);
                        val = source.ReadInt32();
                        instance.ErrorCode = val;
                        continue;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterGame(), source);
                        // The existing Entry is handed to the nested Read, so a repeated field 2
                        // merges its contents into one PlayerEntry.
                        proto.PlayerEntry val2 = instance.Entry;
                        global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::ProtoBuf.SubItemToken val4 = val3;
                        proto.PlayerEntry val5 = Read(val2, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(val4, source);
                        proto.PlayerEntry val6 = val5;
                        if (val6 != null) instance.Entry = val6;
                        continue;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterGame(), source);
                        {
                            // When Buff already holds items, the newly read elements are added
                            // after them.
                            global::System.Collections.Generic.List<proto.BuffConfigAttr> val7 = instance.Buff;
                            if (val7 == null) val7 = new global::System.Collections.Generic.List<proto.BuffConfigAttr>();
                            // The current field number is remembered so that TryReadFieldHeader
                            // consumes the next header only when it is again field 3.
                            val = source.FieldNumber;
                            // Reads a run of adjacent field-3 records in a single pass. For
                            // example, three Buff records in a row cause three Add calls before
                            // the outer loop resumes. A field-3 record that appears after some
                            // other field re-enters this case later.
                            do
                            {
                                global::System.Collections.Generic.List<proto.BuffConfigAttr> val8 = val7;
                                global::ProtoBuf.SubItemToken val9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::ProtoBuf.SubItemToken val10 = val9;
                                // Passing default makes each element a newly created
                                // BuffConfigAttr instead of merging into an earlier one. Each
                                // element is framed by its own StartSubItem and EndSubItem pair.
                                proto.BuffConfigAttr val11 = Read(default(proto.BuffConfigAttr), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(val10, source);
                                val8.Add(val11);
                            } while (source.TryReadFieldHeader(val));
                        }
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_EnterGame(), source);
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance != null) return instance;
            proto.GS2C_EnterGame val12 = new proto.GS2C_EnterGame();
            global::ProtoBuf.ProtoReader.NoteObject(val12, source);
            return val12;
        }
        /// <summary>
        /// Encodes a GS2C_Equipment. ErrorCode is always written, fields 2 to 6 only when their
        /// Specified flag is true, and field 7 as repeated GS2C_UpdateItemAttr messages. The
        /// Specified flags let a zero, false or empty value be sent on purpose while an unset value
        /// is left out.
        /// </summary>
        private static void Write(proto.GS2C_Equipment instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)instance).GetType() != typeof(proto.GS2C_Equipment)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_Equipment), ((object)instance).GetType());
            int val = instance.ErrorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            // When ItemLogicIdSpecified is false, ItemLogicId is skipped even if it is non-zero.
            bool val2 = instance.ItemLogicIdSpecified;
            if (val2)
            {
                int val3 = instance.ItemLogicId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
            }
            bool val4 = instance.HeroIdSpecified;
            if (val4)
            {
                string val5 = instance.HeroId;
                // HeroId needs both a true HeroIdSpecified and a non-null string. A specified null
                // is left out silently.
                if (val5 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val5, dest);
                }
            }
            bool val6 = instance.EquipOrUnloadSpecified;
            if (val6)
            {
                // A bool travels as a varint, 1 for true and 0 for false. With
                // EquipOrUnloadSpecified set, false is still written explicitly.
                bool val7 = instance.EquipOrUnload;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val7, dest);
            }
            bool val8 = instance.NumSpecified;
            if (val8)
            {
                int val9 = instance.Num;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
            }
            bool val10 = instance.RemoveAllEquSpecified;
            if (val10)
            {
                bool val11 = instance.RemoveAllEqu;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val11, dest);
            }
            {
                // Each RemoveAllEquItems element is written as its own field-7 record through the
                // GS2C_UpdateItemAttr Write overload.
                global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val12 = instance.RemoveAllEquItems;
                if (val12 != null)
                {
                    global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> enumerator = val12;
                    foreach (proto.GS2C_UpdateItemAttr item in enumerator)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken val13 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(val13, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a GS2C_Equipment. Each optional scalar sets both its value and its Specified
        /// flag, so a later Write emits exactly the fields that were present on the wire, including
        /// zero or false values.
        /// </summary>
        private static proto.GS2C_Equipment Read(proto.GS2C_Equipment instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val;
                switch (num)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        val = source.ReadInt32();
                        instance.ErrorCode = val;
                        continue;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        val = source.ReadInt32();
                        proto.GS2C_Equipment val2 = instance;
                        // The value is assigned before the flag is raised. Together they mark
                        // ItemLogicId as explicitly present, even when its value is 0.
                        val2.ItemLogicId = val;
                        val2.ItemLogicIdSpecified = true;
                        continue;
                    case 3:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        {
                            string val3 = source.ReadString();
                            // A null string leaves HeroId unchanged. The following line still sets
                            // HeroIdSpecified to true either way.
                            if (val3 != null) instance.HeroId = val3;
                        }
                        instance.HeroIdSpecified = true;
                        continue;
                    case 4:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        // ReadBoolean turns the varint into true or false. The Specified flag then
                        // records that the field arrived, so false is not confused with absent.
                        bool val4 = source.ReadBoolean();
                        instance.EquipOrUnload = val4;
                        instance.EquipOrUnloadSpecified = true;
                        continue;
                    case 5:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        // Num follows the same pattern as ItemLogicId: an int32 varint plus a
                        // Specified flag.
                        val = source.ReadInt32();
                        proto.GS2C_Equipment val5 = instance;
                        val5.Num = val;
                        val5.NumSpecified = true;
                        continue;
                    case 6:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        // RemoveAllEqu is set together with RemoveAllEquSpecified, in the same way
                        // as EquipOrUnload.
                        bool val6 = source.ReadBoolean();
                        instance.RemoveAllEqu = val6;
                        instance.RemoveAllEquSpecified = true;
                        continue;
                    case 7:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        {
                            // When RemoveAllEquItems already has items, the decoded field-7
                            // elements are added after them.
                            global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val7 = instance.RemoveAllEquItems;
                            if (val7 == null) val7 = new global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr>();
                            // The field number is kept so the loop below gathers adjacent field-7
                            // records only.
                            val = source.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val8 = val7;
                                global::ProtoBuf.SubItemToken val9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::ProtoBuf.SubItemToken val10 = val9;
                                // Each element is decoded into a new GS2C_UpdateItemAttr between a
                                // balanced StartSubItem and EndSubItem pair, then added in wire
                                // order.
                                proto.GS2C_UpdateItemAttr val11 = Read(default(proto.GS2C_UpdateItemAttr), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(val10, source);
                                val8.Add(val11);
                            } while (source.TryReadFieldHeader(val));
                        }
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_Equipment(), source);
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance != null) return instance;
            proto.GS2C_Equipment val12 = new proto.GS2C_Equipment();
            global::ProtoBuf.ProtoReader.NoteObject(val12, source);
            return val12;
        }
        /// <summary>
        /// Encodes a GS2C_ExchangeMedal as an ErrorCode that is always written, followed by one
        /// field-2 record for each GS2C_UpdateItemAttr in Items, in list order.
        /// </summary>
        private static void Write(proto.GS2C_ExchangeMedal instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)instance).GetType() != typeof(proto.GS2C_ExchangeMedal)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_ExchangeMedal), ((object)instance).GetType());
            int val = instance.ErrorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            {
                global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val2 = instance.Items;
                if (val2 != null)
                {
                    global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> enumerator = val2;
                    foreach (proto.GS2C_UpdateItemAttr item in enumerator)
                    {
                        // Items are length-delimited sub-messages with one header each. A null or
                        // empty Items list produces no field-2 bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(val3, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a GS2C_ExchangeMedal. Field 1 sets ErrorCode, adjacent field-2 records are read
        /// as a batch of GS2C_UpdateItemAttr elements, and anything else becomes extension data.
        /// </summary>
        private static proto.GS2C_ExchangeMedal Read(proto.GS2C_ExchangeMedal instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_ExchangeMedal(), source);
                        instance.ErrorCode = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_ExchangeMedal(), source);
                        {
                            // When Items already has entries, the newly read elements are added
                            // after them rather than replacing them.
                            global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val = instance.Items;
                            if (val == null) val = new global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr>();
                            int val2 = source.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val3 = val;
                                global::ProtoBuf.SubItemToken val4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::ProtoBuf.SubItemToken val5 = val4;
                                // A fresh element is decoded for every record, and its sub-item
                                // token is closed before Add runs.
                                proto.GS2C_UpdateItemAttr val6 = Read(default(proto.GS2C_UpdateItemAttr), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(val5, source);
                                val3.Add(val6);
                            } while (source.TryReadFieldHeader(val2));
                        }
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_ExchangeMedal(), source);
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance != null) return instance;
            proto.GS2C_ExchangeMedal val7 = new proto.GS2C_ExchangeMedal();
            global::ProtoBuf.ProtoReader.NoteObject(val7, source);
            return val7;
        }
        /// <summary>
        /// Encodes a GS2C_ExItems with the same layout as GS2C_ExchangeMedal: ErrorCode as field 1,
        /// then one length-delimited field-2 record for each Items element.
        /// </summary>
        private static void Write(proto.GS2C_ExItems instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)instance).GetType() != typeof(proto.GS2C_ExItems)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_ExItems), ((object)instance).GetType());
            int val = instance.ErrorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            {
                global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val2 = instance.Items;
                if (val2 != null)
                {
                    global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> enumerator = val2;
                    foreach (proto.GS2C_UpdateItemAttr item in enumerator)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(val3, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a GS2C_ExItems in the same way as the ExchangeMedal reader. ErrorCode comes from
        /// field 1 and adjacent field-2 records become GS2C_UpdateItemAttr elements.
        /// </summary>
        private static proto.GS2C_ExItems Read(proto.GS2C_ExItems instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_ExItems(), source);
                        instance.ErrorCode = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_ExItems(), source);
                        {
                            global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val = instance.Items;
                            if (val == null) val = new global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr>();
                            // TryReadFieldHeader compares the next header with this number. It
                            // consumes that header only on a match and otherwise leaves it for the
                            // outer ReadFieldHeader.
                            int val2 = source.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<proto.GS2C_UpdateItemAttr> val3 = val;
                                global::ProtoBuf.SubItemToken val4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::ProtoBuf.SubItemToken val5 = val4;
                                proto.GS2C_UpdateItemAttr val6 = Read(default(proto.GS2C_UpdateItemAttr), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(val5, source);
                                val3.Add(val6);
                            } while (source.TryReadFieldHeader(val2));
                        }
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_ExItems(), source);
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance != null) return instance;
            proto.GS2C_ExItems val7 = new proto.GS2C_ExItems();
            global::ProtoBuf.ProtoReader.NoteObject(val7, source);
            return val7;
        }
        /// <summary>
        /// Encodes a GS2C_FinishTask as ErrorCode, then an optional TaskType that goes on the wire
        /// as a fixed integer code.
        /// </summary>
        private static void Write(proto.GS2C_FinishTask instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)instance).GetType() != typeof(proto.GS2C_FinishTask)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_FinishTask), ((object)instance).GetType());
            int val = instance.ErrorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            // Type is written only when TypeSpecified is true, so even CopyTask, which encodes as
            // 0, can be sent on purpose.
            bool val2 = instance.TypeSpecified;
            if (val2)
            {
                proto.TaskType val3 = instance.Type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                proto.TaskType val4 = val3;
                // Each TaskType member is mapped by name to a fixed wire integer rather than cast,
                // from CopyTask at 0 to ArenaTask at 5. For example, ReinforceTask goes out as
                // varint 4. Any other value reaches ThrowEnumException after the field-2 header
                // has already been written.
                if (val4 == proto.TaskType.CopyTask) global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                else if (val4 == proto.TaskType.ShortCopyTask) global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                else if (val4 == proto.TaskType.GrabTask) global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                else if (val4 == proto.TaskType.ExItemTask) global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                else if (val4 == proto.TaskType.ReinforceTask) global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                else if (val4 == proto.TaskType.ArenaTask) global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val4);
            }
            // Extension data captured on read is appended after the optional Type field.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a GS2C_FinishTask and maps the wire integer in field 2 back to a TaskType. An
        /// unmapped integer raises an enum exception through the reader.
        /// </summary>
        private static proto.GS2C_FinishTask Read(proto.GS2C_FinishTask instance, global::ProtoBuf.ProtoReader source)
        {
            // The decoded enum is held outside the loop and starts at default(proto.TaskType).
            // Each field-2 record assigns it before it is copied onto the instance.
            proto.TaskType val3 = default(proto.TaskType);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_FinishTask(), source);
                        instance.ErrorCode = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_FinishTask(), source);
                        // This is the inverse of the Write mapping, from 0 for CopyTask to 5 for
                        // ArenaTask. For example, 2 becomes GrabTask, while 7 or -1 goes to
                        // ThrowEnumException.
                        int val = source.ReadInt32();
                        if (val == 0) val3 = proto.TaskType.CopyTask;
                        else if (val == 1) val3 = proto.TaskType.ShortCopyTask;
                        else if (val == 2) val3 = proto.TaskType.GrabTask;
                        else if (val == 3) val3 = proto.TaskType.ExItemTask;
                        else if (val == 4) val3 = proto.TaskType.ReinforceTask;
                        else if (val == 5) val3 = proto.TaskType.ArenaTask;
                        else source.ThrowEnumException(typeof(proto.TaskType), val);
                        // The decoded Type is stored, and TypeSpecified is raised so that a later
                        // Write sends the field again.
                        proto.GS2C_FinishTask val2 = instance;
                        val2.Type = val3;
                        val2.TypeSpecified = true;
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_FinishTask(), source);
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance != null) return instance;
            proto.GS2C_FinishTask val4 = new proto.GS2C_FinishTask();
            global::ProtoBuf.ProtoReader.NoteObject(val4, source);
            return val4;
        }
        /// <summary>
        /// Encodes a GS2C_GetHistoryChat. Unlike the other messages here it has no ErrorCode; its
        /// only known content is repeated field 1, with one GS2C_Chat sub-message for each
        /// ChatHistory entry.
        /// </summary>
        private static void Write(proto.GS2C_GetHistoryChat instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)instance).GetType() != typeof(proto.GS2C_GetHistoryChat)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_GetHistoryChat), ((object)instance).GetType());
            {
                global::System.Collections.Generic.List<proto.GS2C_Chat> val = instance.ChatHistory;
                if (val != null)
                {
                    global::System.Collections.Generic.List<proto.GS2C_Chat> enumerator = val;
                    foreach (proto.GS2C_Chat item in enumerator)
                    {
                        // Each chat entry gets its own length-delimited field-1 record, and the
                        // nested GS2C_Chat Write fills it between the token calls.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken val2 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Decodes a GS2C_GetHistoryChat. Runs of adjacent field-1 records become GS2C_Chat
        /// elements, and every other field number is kept as extension data.
        /// </summary>
        private static proto.GS2C_GetHistoryChat Read(proto.GS2C_GetHistoryChat instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_GetHistoryChat(), source);
                        {
                            // When ChatHistory already holds entries, the decoded chats are added
                            // after them in wire order.
                            global::System.Collections.Generic.List<proto.GS2C_Chat> val = instance.ChatHistory;
                            if (val == null) val = new global::System.Collections.Generic.List<proto.GS2C_Chat>();
                            // The field number, which is 1 here, is kept so the loop below takes
                            // adjacent chat records only.
                            int val2 = source.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<proto.GS2C_Chat> val3 = val;
                                global::ProtoBuf.SubItemToken val4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::ProtoBuf.SubItemToken val5 = val4;
                                // Each chat is decoded from default into a new GS2C_Chat through
                                // that type's Read overload, inside its own sub-item bounds.
                                proto.GS2C_Chat val6 = Read(default(proto.GS2C_Chat), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(val5, source);
                                val3.Add(val6);
                            } while (source.TryReadFieldHeader(val2));
                        }
                        continue;
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new proto.GS2C_GetHistoryChat(), source);
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance != null) return instance;
            proto.GS2C_GetHistoryChat val7 = new proto.GS2C_GetHistoryChat();
            global::ProtoBuf.ProtoReader.NoteObject(val7, source);
            return val7;
        }
        /// <summary>
        /// Encodes a GS2C_GuardGrab in ascending field order. ErrorCode (1) is always written and
        /// FightHeroes (2) repeats. Fields 3 to 8 are each gated by their Specified flag, and
        /// string fields additionally need a non-null value.
        /// </summary>
        private static void Write(proto.GS2C_GuardGrab instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)instance).GetType() != typeof(proto.GS2C_GuardGrab)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_GuardGrab), ((object)instance).GetType());
            int val = instance.ErrorCode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            {
                // Every Hero in FightHeroes is written as its own field-2 sub-message through the
                // Hero Write overload. A null or empty list writes nothing.
                global::System.Collections.Generic.List<proto.Hero> val2 = instance.FightHeroes;
                if (val2 != null)
                {
                    global::System.Collections.Generic.List<proto.Hero> enumerator = val2;
                    foreach (proto.Hero item in enumerator)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken val3 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(val3, dest);
                    }
                }
            }
            // PlayerName is sent only when PlayerNameSpecified is true and the string is not null.
            // An empty string still counts and is written with length 0.
            bool val4 = instance.PlayerNameSpecified;
            if (val4)
            {
                string val5 = instance.PlayerName;
                if (val5 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val5, dest);
                }
            }
            // PlayerId uses the same two checks as PlayerName, written as field 4.
            bool val6 = instance.PlayerIdSpecified;
            if (val6)
            {
                string val7 = instance.PlayerId;
                if (val7 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
                }
            }
            // GrabHonor is an int32 varint. Once specified, it is written even when it is 0.
            bool val8 = instance.GrabHonorSpecified;
            if (val8)
            {
                int val9 = instance.GrabHonor;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
            }
            // ClearExceptPid is a specified bool written as varint 0 or 1 on field 6.
            bool val10 = instance.ClearExceptPidSpecified;
            if (val10)
            {
                bool val11 = instance.ClearExceptPid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val11, dest);
            }
            // GrabFeat follows the GrabHonor pattern on field 7.
            bool val12 = instance.GrabFeatSpecified;
            if (val12)
            {
                int val13 = instance.GrabFeat;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val13, dest);
            }
            // PlayerUnionName is the last known field, 8, and needs both its flag and a non-null
            // value.
            bool val14 = instance.PlayerUnionNameSpecified;
            if (val14)
            {
                string val15 = instance.PlayerUnionName;
                if (val15 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val15, dest);
                }
            }
            // Unknown fields captured when this message was decoded are appended after field 8.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
