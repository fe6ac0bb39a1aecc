/*
 * Serializes and deserializes a run of C2GS_ message types with protobuf-net, as static Write and
 * Read methods on the partial FadeSerializer type model. Each Write first checks the exact runtime
 * type. It then emits fields in ascending field-number order, skips absent optional values, and
 * ends by appending any stored unknown-field data. Each Read loops over field headers until the
 * reader reports the message has ended. It creates the target lazily, registers it with NoteObject
 * and assigns each recognized field. Unrecognized fields go to extension data, so a later Write
 * reproduces them. Enum fields are mapped case by case, with unlisted numbers rejected.
 */
namespace proto
{

using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel

{


    /// <summary>
    /// Decodes a C2GS_Rank, filling obj if the caller supplied one or creating it on the first
    /// field. Only field 1 is recognized; every other field number is kept as extension data.
    /// </summary>
    static proto.C2GS_Rank Read(proto.C2GS_Rank obj, global::ProtoBuf.ProtoReader source)

    {

        // Local holding the decoded enum. It starts at Combat but reaches obj only inside case 1,
        // so a message without field 1 leaves obj.Type untouched.
        proto.RankType Type = global::proto.RankType.Combat;

        int fieldNumber;

        // ReadFieldHeader returns a positive field number for each field and zero once the current
        // message ends, which stops the loop. Fields are handled in wire order, so a repeated
        // field 1 simply overwrites the earlier value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                // Created lazily and handed to NoteObject so the reader tracks the new instance
                // before its members are filled. A caller-supplied obj is reused, making the read
                // a merge into existing state.
                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Rank(), source); }

                // The enum arrives as a plain varint integer and is translated below case by case
                // rather than by casting.
                int typeValue = source.ReadInt32();

                // Example: typeValue 3 selects Arena, while typeValue 9 matches no case and goes
                // to ThrowEnumException, so an unknown number is never stored into obj.
                switch(typeValue)

                

                { 

                    case 0: Type = global::proto.RankType.Combat; break;

                    case 1: Type = global::proto.RankType.Grab; break;

                    case 2: Type = global::proto.RankType.Guard; break;

                    case 3: Type = global::proto.RankType.Arena; break;

                    case 4: Type = global::proto.RankType.Elite; break;

                    case 5: Type = global::proto.RankType.Union; break;

                    default: source.ThrowEnumException(typeof(global::proto.RankType), typeValue); break;

                }

                obj.Type = Type;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Rank(), source); }

                // Unrecognized fields are copied into obj's extension store, so a later Write of
                // the same object can carry them along unchanged.
                source.AppendExtensionData(obj);

                break;

        }

        // Covers an empty message, where the loop never ran: the caller still receives a
        // registered instance, not null.
        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Rank(), source); }

        return obj;

    }

    /// <summary>
    /// Encodes a C2GS_RechargeConfirm as fields 1 to 4 in ascending order, followed by any
    /// extension data picked up when it was read.
    /// </summary>
    static void Write(proto.C2GS_RechargeConfirm obj, global::ProtoBuf.ProtoWriter dest)

    {

        // Only the exact class is accepted; an instance of a derived type is passed to
        // ThrowUnexpectedSubtype instead of being encoded.
        if((object)obj.GetType() != typeof(proto.C2GS_RechargeConfirm)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_RechargeConfirm), obj.GetType());

        // Strings without a Specified flag are written whenever non-null. A null SKU produces no
        // bytes at all, and reading such a message leaves SKU as it was.
        if(obj.SKU != null)

        {

            // Header for field 1 with the length-delimited wire type; by the protobuf key rule
            // (field << 3) | type this is (1 << 3) | 2 = 10.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.SKU, dest);

        }

        if(obj.RequestId != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.RequestId, dest);

        }

        // Optional field: it needs both ReceiptSpecified and a non-null Receipt. With the flag set
        // but Receipt null, nothing is written.
        if(obj.ReceiptSpecified)

        {

            if(obj.Receipt != null)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);

                global::ProtoBuf.ProtoWriter.WriteString(obj.Receipt, dest);

            }

        }

        // The bool is written only when flagged. WriteBoolean emits varint 1 or 0 under key (4 <<
        // 3) | 0 = 32, so a flagged false still takes two bytes.
        if(obj.NewFirstRechargeFuncSpecified)

        {

            bool val = obj.NewFirstRechargeFunc;

            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);

            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

        }

        // Comes after all known fields, so unknown fields kept from an earlier read are re-emitted
        // at the end of the message.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Decodes fields 1 to 4 into obj, creating it on the first field seen. Each Specified flag is
    /// raised only when its field is actually present on the wire.
    /// </summary>
    static proto.C2GS_RechargeConfirm Read(proto.C2GS_RechargeConfirm obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RechargeConfirm(), source); }

                string SkU = source.ReadString();

                // The null check keeps an existing SKU if ReadString yields null. Otherwise the
                // last occurrence of field 1 wins.
                if(SkU != null) obj.SKU = SkU;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RechargeConfirm(), source); }

                string RequestId = source.ReadString();

                if(RequestId != null) obj.RequestId = RequestId;

                break;

            case 3:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RechargeConfirm(), source); }

                string Receipt = source.ReadString();

                if(Receipt != null) obj.Receipt = Receipt;

                // The flag is raised even when the null check above skips the assignment, so
                // presence is recorded from the field header alone.
                obj.ReceiptSpecified = true;

                break;

            case 4:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RechargeConfirm(), source); }

                bool newFirstRechargeFunc = source.ReadBoolean();

                obj.NewFirstRechargeFunc = newFirstRechargeFunc;

                // Marks the bool as present so Write re-emits it. This includes a false value,
                // which Write would drop if the flag stayed clear.
                obj.NewFirstRechargeFuncSpecified = true;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RechargeConfirm(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        // An input with none of the fields above still yields a new, registered
        // C2GS_RechargeConfirm.
        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RechargeConfirm(), source); }

        return obj;

    }

    /// <summary>
    /// Encodes fields 1 to 3 whenever they are non-null. Fields 4 and 5 are encoded only when their
    /// Specified flag is set and the value is non-null.
    /// </summary>
    static void Write(proto.C2GS_Reconnected obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_Reconnected)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_Reconnected), obj.GetType());

        if(obj.Platform != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.Platform, dest);

        }

        if(obj.Uid != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.Uid, dest);

        }

        if(obj.Session != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.Session, dest);

        }

        // Username and Pid follow the Specified-and-non-null rule; clearing the flag suppresses
        // them even while a value is held.
        if(obj.UsernameSpecified)

        {

            if(obj.Username != null)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);

                global::ProtoBuf.ProtoWriter.WriteString(obj.Username, dest);

            }

        }

        if(obj.PidSpecified)

        {

            if(obj.Pid != null)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);

                global::ProtoBuf.ProtoWriter.WriteString(obj.Pid, dest);

            }

        }

        // Extension data follows field 5, keeping unknown fields from a previous read in the
        // output.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Mirrors the Write above: fields 1 to 5 are read as strings. Fields 4 and 5 also raise their
    /// Specified flags, so a read followed by a write keeps them.
    /// </summary>
    static proto.C2GS_Reconnected Read(proto.C2GS_Reconnected obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

                string Platform = source.ReadString();

                if(Platform != null) obj.Platform = Platform;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

                string Uid = source.ReadString();

                if(Uid != null) obj.Uid = Uid;

                break;

            case 3:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

                string Session = source.ReadString();

                if(Session != null) obj.Session = Session;

                break;

            case 4:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

                string Username = source.ReadString();

                if(Username != null) obj.Username = Username;

                // Set regardless of the null check, so the presence of field 4 alone decides
                // whether Write emits Username again.
                obj.UsernameSpecified = true;

                break;

            case 5:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

                string Pid = source.ReadString();

                if(Pid != null) obj.Pid = Pid;

                obj.PidSpecified = true;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_Reconnected(), source); }

        return obj;

    }

    /// <summary>
    /// A single optional string field; an instance with a null Pcode and no extension data encodes
    /// to zero bytes.
    /// </summary>
    static void Write(proto.C2GS_RecvPCode obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_RecvPCode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_RecvPCode), obj.GetType());

        if(obj.Pcode != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.Pcode, dest);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// A zero-byte input never enters the loop, so the trailing null check is what supplies a fresh
    /// instance in that case.
    /// </summary>
    static proto.C2GS_RecvPCode Read(proto.C2GS_RecvPCode obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RecvPCode(), source); }

                string Pcode = source.ReadString();

                if(Pcode != null) obj.Pcode = Pcode;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RecvPCode(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RecvPCode(), source); }

        return obj;

    }

    /// <summary>
    /// Both fields are written unconditionally, even when they are false and zero, so every
    /// encoding carries fields 1 and 2.
    /// </summary>
    static void Write(proto.C2GS_RefreshBuyNum obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_RefreshBuyNum)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_RefreshBuyNum), obj.GetType());

        bool val = obj.CommonOrTreasure;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

        // Example: NPCId 150 becomes key 16 followed by varint bytes 0x96 0x01, because 150 = 22 +
        // 1 * 128 and the low byte carries the continuation bit.
        int val2 = obj.NPCId;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Fields absent from the input leave obj's current values in place, so a reused obj is merged,
    /// not reset.
    /// </summary>
    static proto.C2GS_RefreshBuyNum Read(proto.C2GS_RefreshBuyNum obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RefreshBuyNum(), source); }

                bool CommonOrTreasure = source.ReadBoolean();

                obj.CommonOrTreasure = CommonOrTreasure;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RefreshBuyNum(), source); }

                int NPCId = source.ReadInt32();

                obj.NPCId = NPCId;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RefreshBuyNum(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RefreshBuyNum(), source); }

        return obj;

    }

    /// <summary>
    /// BuyTiLi is always written as field 1; Echo is written as field 2 only when EchoSpecified is
    /// set.
    /// </summary>
    static void Write(proto.C2GS_RegenTiLi obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_RegenTiLi)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_RegenTiLi), obj.GetType());

        bool val = obj.BuyTiLi;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);

        if(obj.EchoSpecified)

        {

            bool val2 = obj.Echo;

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);

            global::ProtoBuf.ProtoWriter.WriteBoolean(val2, dest);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Reading field 2 raises EchoSpecified, so an Echo that arrived on the wire is written again
    /// by the matching Write.
    /// </summary>
    static proto.C2GS_RegenTiLi Read(proto.C2GS_RegenTiLi obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RegenTiLi(), source); }

                bool BuyTiLi = source.ReadBoolean();

                obj.BuyTiLi = BuyTiLi;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RegenTiLi(), source); }

                bool Echo = source.ReadBoolean();

                obj.Echo = Echo;

                obj.EchoSpecified = true;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RegenTiLi(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RegenTiLi(), source); }

        return obj;

    }

    /// <summary>
    /// Encodes ItemId when non-null, HeroId when flagged and non-null, and the SubItem list as a
    /// repeated field 3.
    /// </summary>
    static void Write(proto.C2GS_ReinforceItem obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_ReinforceItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ReinforceItem), obj.GetType());

        if(obj.ItemId != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.ItemId, dest);

        }

        if(obj.HeroIdSpecified)

        {

            if(obj.HeroId != null)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

                global::ProtoBuf.ProtoWriter.WriteString(obj.HeroId, dest);

            }

        }

        if(obj.SubItem != null)

        {

            {

                // Each element gets its own field-3 header in the non-packed form, and an empty
                // list writes nothing, like a null one. Example: ["a", "b"] yields two entries,
                // each with key (3 << 3) | 2 = 26, a length of 1, then the character byte.
                global::System.Collections.Generic.List<string> list = obj.SubItem;

                foreach(string item in list)

                {

                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);

                    global::ProtoBuf.ProtoWriter.WriteString(item, dest);

                }

            }

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Decodes ItemId, the flagged HeroId and the repeated SubItem strings; unrecognized fields
    /// become extension data.
    /// </summary>
    static proto.C2GS_ReinforceItem Read(proto.C2GS_ReinforceItem obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ReinforceItem(), source); }

                string ItemId = source.ReadString();

                if(ItemId != null) obj.ItemId = ItemId;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ReinforceItem(), source); }

                string HeroId = source.ReadString();

                if(HeroId != null) obj.HeroId = HeroId;

                obj.HeroIdSpecified = true;

                break;

            case 3:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ReinforceItem(), source); }

                // When obj already holds a list, values are appended to it, so reading into a
                // reused obj extends SubItem rather than replacing it.
                global::System.Collections.Generic.List<string> SubItem = obj.SubItem;

                if(SubItem == null) { SubItem = new global::System.Collections.Generic.List<string>(); }

                // Remembers the current field number, 3, so the loop below continues only while
                // the next header repeats it.
                int tryGetSubItem = source.FieldNumber;



                // A do-while is used because the outer loop has already consumed the first header,
                // and TryReadFieldHeader consumes the next header only if it matches. Example:
                // entries 3:"x", 3:"y", 1:"id" read "x" and "y" here, then stop and leave field 1
                // for the outer loop.
                do

                {

                    SubItem.Add(source.ReadString());

                }

                while (source.TryReadFieldHeader(tryGetSubItem));



                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ReinforceItem(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ReinforceItem(), source); }

        return obj;

    }

    /// <summary>
    /// Both ints are always written, so the encoding has fields 1 and 2 even when they are zero.
    /// </summary>
    static void Write(proto.C2GS_RequestMailPage obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_RequestMailPage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_RequestMailPage), obj.GetType());

        // Written by WriteInt32 as a varint; under the protobuf rules a negative 32-bit value
        // takes ten bytes this way.
        int val = obj.BeforeTime;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);

        int val2 = obj.LimitNum;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Decodes BeforeTime and LimitNum; a value missing from the input leaves obj's current value
    /// unchanged.
    /// </summary>
    static proto.C2GS_RequestMailPage Read(proto.C2GS_RequestMailPage obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RequestMailPage(), source); }

                int BeforeTime = source.ReadInt32();

                obj.BeforeTime = BeforeTime;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RequestMailPage(), source); }

                int LimitNum = source.ReadInt32();

                obj.LimitNum = LimitNum;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RequestMailPage(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_RequestMailPage(), source); }

        return obj;

    }

    /// <summary>
    /// CopyId is always written as field 1; RaidReset is written only when RaidResetSpecified is
    /// set.
    /// </summary>
    static void Write(proto.C2GS_ResetCopyFightNum obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_ResetCopyFightNum)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ResetCopyFightNum), obj.GetType());

        int val = obj.CopyId;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);

        if(obj.RaidResetSpecified)

        {

            bool val2 = obj.RaidReset;

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);

            global::ProtoBuf.ProtoWriter.WriteBoolean(val2, dest);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Field 2 raises RaidResetSpecified alongside the value, so a later Write keeps it, even if it
    /// is false.
    /// </summary>
    static proto.C2GS_ResetCopyFightNum Read(proto.C2GS_ResetCopyFightNum obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetCopyFightNum(), source); }

                int CopyId = source.ReadInt32();

                obj.CopyId = CopyId;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetCopyFightNum(), source); }

                bool RaidReset = source.ReadBoolean();

                obj.RaidReset = RaidReset;

                obj.RaidResetSpecified = true;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetCopyFightNum(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetCopyFightNum(), source); }

        return obj;

    }

    /// <summary>
    /// HeroId is skipped when null, but the two ints always follow, so fields 2 and 3 appear even
    /// when field 1 is missing.
    /// </summary>
    static void Write(proto.C2GS_ResetSkillPoint obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_ResetSkillPoint)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ResetSkillPoint), obj.GetType());

        if(obj.HeroId != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.HeroId, dest);

        }

        int val = obj.ResetLev;

        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);

        int val2 = obj.ResetNPCId;

        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Each recognized field simply overwrites obj's member. HeroId keeps its old value if
    /// ReadString yields null.
    /// </summary>
    static proto.C2GS_ResetSkillPoint Read(proto.C2GS_ResetSkillPoint obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetSkillPoint(), source); }

                string HeroId = source.ReadString();

                if(HeroId != null) obj.HeroId = HeroId;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetSkillPoint(), source); }

                int ResetLev = source.ReadInt32();

                obj.ResetLev = ResetLev;

                break;

            case 3:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetSkillPoint(), source); }

                int ResetNPCId = source.ReadInt32();

                obj.ResetNPCId = ResetNPCId;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetSkillPoint(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_ResetSkillPoint(), source); }

        return obj;

    }

    /// <summary>
    /// Encodes the Camp enum as field 1, always present, and Name as field 2 when non-null.
    /// </summary>
    static void Write(proto.C2GS_SelectCamp obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_SelectCamp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_SelectCamp), obj.GetType());

        // The enum is mapped explicitly to wire numbers: NoSelected 0, West 1, East 2. Example:
        // East writes key 8 and then varint 2, while a PlayerCamp cast from 5 reaches the default
        // case.
        proto.PlayerCamp val = obj.Camp;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        switch (val)

        {

            case global::proto.PlayerCamp.NoSelected: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;

            case global::proto.PlayerCamp.West: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;

            case global::proto.PlayerCamp.East: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;

            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, val); break;

        }

        if(obj.Name != null)

        {

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

            global::ProtoBuf.ProtoWriter.WriteString(obj.Name, dest);

        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Decodes Camp through an explicit number-to-enum switch, plus Name; other fields go to
    /// extension data.
    /// </summary>
    static proto.C2GS_SelectCamp Read(proto.C2GS_SelectCamp obj, global::ProtoBuf.ProtoReader source)

    {

        // Starts at NoSelected, the value for wire number 0, but like the Rank reader it is copied
        // to obj only inside case 1.
        proto.PlayerCamp Camp = global::proto.PlayerCamp.NoSelected;

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SelectCamp(), source); }

                int campValue = source.ReadInt32();

                // Example: campValue 1 gives West; any number other than 0, 1 or 2 goes to
                // ThrowEnumException and is not stored.
                switch(campValue)

                

                { 

                    case 0: Camp = global::proto.PlayerCamp.NoSelected; break;

                    case 1: Camp = global::proto.PlayerCamp.West; break;

                    case 2: Camp = global::proto.PlayerCamp.East; break;

                    default: source.ThrowEnumException(typeof(global::proto.PlayerCamp), campValue); break;

                }

                obj.Camp = Camp;

                break;

            case 2:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SelectCamp(), source); }

                string Name = source.ReadString();

                if(Name != null) obj.Name = Name;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SelectCamp(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SelectCamp(), source); }

        return obj;

    }

    /// <summary>
    /// ControlMode is a plain int on the wire, not an enum, so any value is written. Example:
    /// ControlMode 1 encodes as bytes 0x08 0x01, followed by any extension data.
    /// </summary>
    static void Write(proto.C2GS_SetControlMode obj, global::ProtoBuf.ProtoWriter dest)

    {

        if((object)obj.GetType() != typeof(proto.C2GS_SetControlMode)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_SetControlMode), obj.GetType());

        int val = obj.ControlMode;

        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);

    }


    /// <summary>
    /// Any int32 in field 1 is stored as-is with no range check; other field numbers go to
    /// extension data, and an empty input still yields a new instance.
    /// </summary>
    static proto.C2GS_SetControlMode Read(proto.C2GS_SetControlMode obj, global::ProtoBuf.ProtoReader source)

    {

        int fieldNumber;

        while ((fieldNumber = source.ReadFieldHeader()) > 0)

        switch (fieldNumber)

        {

            case 1:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SetControlMode(), source); }

                int ControlMode = source.ReadInt32();

                obj.ControlMode = ControlMode;

                break;

            default:

                if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SetControlMode(), source); }

                source.AppendExtensionData(obj);

                break;

        }

        if((object)obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new proto.C2GS_SetControlMode(), source); }

        return obj;

    }

}
}
