/*
 * Converts a set of protobuf message classes to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader directly. Each Write overload first rejects
 * subclasses, then emits the known fields in ascending field-number order, then appends any
 * preserved unknown fields. Each Read overload loops over field headers until the reader reports
 * the end of the current message or sub-item, and dispatches on the field number. It creates the
 * target object only when it first needs it, and it registers that object with the reader. Unknown
 * field numbers are kept as extension data, which the Write overloads emit again. Nested messages
 * are handled by calling the overload for the nested type inside a StartSubItem/EndSubItem pair.
 */
namespace proto
{
    using System;
    using System.Collections.Generic;

    public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills the C2GS_GuardGrabStart passed in, in place, or builds a new one when the argument
        /// is null, from the message currently under source, and returns it. A caller reusing an
        /// instance therefore gets the same object back, with received fields overwritten or, for
        /// the lists, appended to.
        /// </summary>
        private static C2GS_GuardGrabStart Read(C2GS_GuardGrabStart instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // enclosing sub-item, which ends the loop. Fields may arrive in any order. When a
            // scalar field occurs twice, the later value overwrites the earlier one.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        // The object is created just before the first field is stored, whichever
                        // field that is, so this block is repeated in every branch. NoteObject
                        // registers the new object with the reader so that the reader's object
                        // tracking refers to this same instance.
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardGrabStart();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // When ReadString yields null, GrabPlayerId is left untouched rather than
                        // cleared, so a value already on a reused instance survives.
                        string x0 = (source).ReadString();
                        if((object)(x0) != null)
                        {
                            (instance).GrabPlayerId = x0;
                        }
                        
                        break;
                    }
                    case 2:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardGrabStart();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // Repeated string field 2: each value is added to the list the instance
                        // already exposes through GrabHeroes, so reading into a reused instance
                        // adds entries after the existing ones instead of replacing them.
                        System.Collections.Generic.List<string> list0 = (instance).GrabHeroes;
                        if(list0 == null)
                            list0 = (new System.Collections.Generic.List<string>());
                        // The current field number is saved so that TryReadFieldHeader consumes
                        // only a run of consecutive headers with that same number. For example,
                        // back-to-back field-2 entries "a", "b", "c" are read in one pass of this
                        // do/while. A field 2 that reappears after some other field enters this
                        // case again and appends after them.
                        int field1 = source.FieldNumber;
                        do
                        {
                            list0.Add((source).ReadString());
                        }
                        while((source).TryReadFieldHeader(field1));
                        
                        break;
                    }
                    case 3:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardGrabStart();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // Repeated int32 field 3 is collected the same way as field 2, into the
                        // list the instance exposes through GrabTime.
                        System.Collections.Generic.List<int> list1 = (instance).GrabTime;
                        if(list1 == null)
                            list1 = (new System.Collections.Generic.List<int>());
                        // A repeated int32 can arrive unpacked, where each value has its own
                        // Variant header, or packed, as one length-delimited block with
                        // WireType.String. Checking the wire type here lets both encodings decode
                        // into the same list.
                        if (((source).WireType) != (ProtoBuf.WireType.String))
                        {
                            int field2 = source.FieldNumber;
                            do
                            {
                                // Unpacked form: one varint per header, repeated while the next
                                // header carries the same field number, just like the string list
                                // above.
                                list1.Add((source).ReadInt32());
                            }
                            while((source).TryReadFieldHeader(field2));
                        }
                        else
                        {
                            // Packed form: StartSubItem reads the block length and confines the
                            // reader to it. HasSubValue reports whether bytes remain, so a 3-byte
                            // block holding the varints 5, 7 and 9 adds three values. EndSubItem
                            // then restores the outer message boundary. The doubled negation in
                            // the loop condition amounts to "while HasSubValue".
                            ProtoBuf.SubItemToken readPacked0 = ProtoBuf.ProtoReader.StartSubItem((source));
                            while (!((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, (source)) == (false))))
                            {
                                list1.Add((source).ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(readPacked0, (source));
                        }
                        
                        break;
                    }
                    case 4:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardGrabStart();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // Reading CopyId also sets CopyIdSpecified, so code holding the result can
                        // tell a transmitted 0 from a field that never arrived.
                        int x1 = (source).ReadInt32();
                        (instance).CopyId = x1;(instance).@CopyIdSpecified = true;
                        break;
                    }
                    // A field number not handled above is kept, not dropped: AppendExtensionData
                    // stores the raw field on the instance through IExtensible. The Write
                    // overloads in this class emit such data again through
                    // ProtoWriter.AppendExtensionData, so unknown fields survive a read-then-write
                    // round trip.
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardGrabStart();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            // A message with no field headers at all still produces a new, noted instance. So
            // whenever the caller passes null, the result is a default-constructed object rather
            // than null.
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_GuardGrabStart();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes a C2GS_GuardHero into dest. GuardOrUnguard goes to field 1, CopyId to field 2
        /// and HeroId to field 3, in that order, followed by any extension data captured by an
        /// earlier Read.
        /// </summary>
        private static void Write(C2GS_GuardHero instance, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. An instance of a subclass throws through
            // ThrowUnexpectedSubtype, because the fields written below are those of C2GS_GuardHero
            // alone.
            if(((object)(instance).GetType()) != typeof(C2GS_GuardHero))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_GuardHero), (instance).GetType());
            
            // The bool and the int are written unconditionally, so false and 0 still cost one
            // header byte and one value byte each, and a reader always receives fields 1 and 2.
            bool x0 = (instance).GuardOrUnguard;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteBoolean(x0, (dest));
            int x1 = (instance).CopyId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x1, (dest));
            string x2 = (instance).HeroId;
            // A null HeroId writes no header at all. The Read overload then sees no field 3 and
            // leaves HeroId at whatever value the target object already had.
            if((object)(x2) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, (dest));
                ProtoBuf.ProtoWriter.WriteString(x2, (dest));
            }
            
            // Preserved unknown fields go last, after every known field, so the known fields keep
            // ascending order on the wire.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Mirrors the Write overload above: fields 1 to 3 fill GuardOrUnguard, CopyId and HeroId.
        /// There are no Specified flags here, so an absent field simply leaves the property at the
        /// value the object already had.
        /// </summary>
        private static C2GS_GuardHero Read(C2GS_GuardHero instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardHero();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // ReadBoolean decodes the varint, so 0 gives false and a nonzero value
                        // gives true.
                        bool x0 = (source).ReadBoolean();
                        (instance).GuardOrUnguard = x0;
                        break;
                    }
                    case 2:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardHero();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x1 = (source).ReadInt32();
                        (instance).CopyId = x1;
                        break;
                    }
                    case 3:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardHero();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // As in the other string fields, a null result from the reader keeps the
                        // existing HeroId.
                        string x2 = (source).ReadString();
                        if((object)(x2) != null)
                        {
                            (instance).HeroId = x2;
                        }
                        
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_GuardHero();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_GuardHero();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_HireHero as the single int32 field 1, always present even when the value is
        /// 0. For example, HeroLogicId 300 becomes the header byte 0x08 followed by the varint
        /// bytes 0xAC 0x02.
        /// </summary>
        private static void Write(C2GS_HireHero instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_HireHero))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_HireHero), (instance).GetType());
            
            int x0 = (instance).HeroLogicId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Restores HeroLogicId from field 1. If field 1 occurs more than once, the last value
        /// wins, and everything else becomes extension data.
        /// </summary>
        private static C2GS_HireHero Read(C2GS_HireHero instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_HireHero();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).HeroLogicId = x0;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_HireHero();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_HireHero();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_ListDuel as PageTime in field 1 and AutoQuit in field 2. Both are written
        /// unconditionally, whatever their values.
        /// </summary>
        private static void Write(C2GS_ListDuel instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_ListDuel))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_ListDuel), (instance).GetType());
            
            int x0 = (instance).PageTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            // An AutoQuit of false is still sent, as the header 0x10 followed by the byte 0x00, so
            // the receiver never has to infer a missing bool.
            bool x1 = (instance).AutoQuit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteBoolean(x1, (dest));
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes PageTime from field 1 and AutoQuit from field 2. An absent field leaves that
        /// property as it was, because neither has a Specified flag.
        /// </summary>
        private static C2GS_ListDuel Read(C2GS_ListDuel instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_ListDuel();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).PageTime = x0;
                        break;
                    }
                    case 2:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_ListDuel();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        bool x1 = (source).ReadBoolean();
                        (instance).AutoQuit = x1;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_ListDuel();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_ListDuel();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_MailAtt with MailId as string field 1. A null MailId produces a message
        /// that contains only extension data.
        /// </summary>
        private static void Write(C2GS_MailAtt instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_MailAtt))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_MailAtt), (instance).GetType());
            
            string x0 = (instance).MailId;
            if((object)(x0) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, (dest));
                ProtoBuf.ProtoWriter.WriteString(x0, (dest));
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Restores MailId from field 1. A null string from the reader keeps the previous MailId.
        /// </summary>
        private static C2GS_MailAtt Read(C2GS_MailAtt instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MailAtt();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        string x0 = (source).ReadString();
                        if((object)(x0) != null)
                        {
                            (instance).MailId = x0;
                        }
                        
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MailAtt();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_MailAtt();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_MailClear, whose only known field, DeleteMailId, is optional and guarded by
        /// a Specified flag.
        /// </summary>
        private static void Write(C2GS_MailClear instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_MailClear))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_MailClear), (instance).GetType());
            
            // Field 1 is written only when DeleteMailIdSpecified is true and the id is non-null.
            // If either condition fails, no bytes are emitted for it.
            if ((instance).DeleteMailIdSpecified)
            {
                string x0 = (instance).DeleteMailId;
                if((object)(x0) != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, (dest));
                    ProtoBuf.ProtoWriter.WriteString(x0, (dest));
                }
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes C2GS_MailClear, restoring DeleteMailId and its Specified flag from field 1.
        /// </summary>
        private static C2GS_MailClear Read(C2GS_MailClear instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MailClear();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // Whenever field 1 is seen, DeleteMailIdSpecified becomes true, even when
                        // the reader returned null and the id was left unchanged. A message
                        // without field 1 leaves the flag as the object already had it.
                        string x0 = (source).ReadString();
                        if((object)(x0) != null)
                        {
                            (instance).DeleteMailId = x0;
                        }
                        
                        (instance).@DeleteMailIdSpecified = true;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MailClear();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_MailClear();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_MarkMailRead with its MailID property as string field 1, omitted when null.
        /// </summary>
        private static void Write(C2GS_MarkMailRead instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_MarkMailRead))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_MarkMailRead), (instance).GetType());
            
            string x0 = (instance).MailID;
            if((object)(x0) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, (dest));
                ProtoBuf.ProtoWriter.WriteString(x0, (dest));
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Restores MailID from field 1, keeping the old value when the reader yields null.
        /// </summary>
        private static C2GS_MarkMailRead Read(C2GS_MarkMailRead instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MarkMailRead();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        string x0 = (source).ReadString();
                        if((object)(x0) != null)
                        {
                            (instance).MailID = x0;
                        }
                        
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MarkMailRead();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_MarkMailRead();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_MaskMail with Flag as int32 field 1, always written.
        /// </summary>
        private static void Write(C2GS_MaskMail instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_MaskMail))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_MaskMail), (instance).GetType());
            
            // Flag uses plain int32 varint encoding. Values from 0 to 127 take one byte, and a
            // negative value is sign-extended to ten bytes.
            int x0 = (instance).Flag;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes Flag from field 1. Every other field number becomes extension data.
        /// </summary>
        private static C2GS_MaskMail Read(C2GS_MaskMail instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MaskMail();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).Flag = x0;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MaskMail();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_MaskMail();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// C2GS_MobilityEx has no known fields, so writing it means only the exact-type check and
        /// the extension data. An instance with no extension data encodes to zero bytes.
        /// </summary>
        private static void Write(C2GS_MobilityEx instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_MobilityEx))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_MobilityEx), (instance).GetType());
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// With no numbered cases, every field received lands in the default branch and is kept as
        /// extension data. An empty message still yields a new instance.
        /// </summary>
        private static C2GS_MobilityEx Read(C2GS_MobilityEx instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_MobilityEx();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_MobilityEx();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_Newbie with NewbieIdx as int32 field 1, written even when it is 0.
        /// </summary>
        private static void Write(C2GS_Newbie instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_Newbie))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_Newbie), (instance).GetType());
            
            int x0 = (instance).NewbieIdx;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes NewbieIdx from field 1. The last occurrence wins if the field repeats.
        /// </summary>
        private static C2GS_Newbie Read(C2GS_Newbie instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_Newbie();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).NewbieIdx = x0;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_Newbie();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_Newbie();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_NPCClick with NPCId in field 1 and CopyId in field 2, both unconditionally.
        /// </summary>
        private static void Write(C2GS_NPCClick instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_NPCClick))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_NPCClick), (instance).GetType());
            
            int x0 = (instance).NPCId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            int x1 = (instance).CopyId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x1, (dest));
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes NPCId and CopyId from fields 1 and 2. These carry no Specified flags, so an
        /// absent field keeps the object's current value.
        /// </summary>
        private static C2GS_NPCClick Read(C2GS_NPCClick instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_NPCClick();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).NPCId = x0;
                        break;
                    }
                    case 2:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_NPCClick();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x1 = (source).ReadInt32();
                        (instance).CopyId = x1;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_NPCClick();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_NPCClick();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_OpenChest: ChestType is always written as field 1, and FreeOrPay as field 2
        /// only when it is flagged as specified.
        /// </summary>
        private static void Write(C2GS_OpenChest instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_OpenChest))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_OpenChest), (instance).GetType());
            
            int x0 = (instance).ChestType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            // FreeOrPaySpecified controls whether field 2 exists on the wire. With the flag set,
            // false is sent explicitly as the byte 0x00. With it cleared, the field is omitted
            // whatever the bool holds.
            if ((instance).FreeOrPaySpecified)
            {
                bool x1 = (instance).FreeOrPay;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, (dest));
                ProtoBuf.ProtoWriter.WriteBoolean(x1, (dest));
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes ChestType from field 1, and FreeOrPay from field 2 together with its Specified
        /// flag.
        /// </summary>
        private static C2GS_OpenChest Read(C2GS_OpenChest instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_OpenChest();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).ChestType = x0;
                        break;
                    }
                    case 2:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_OpenChest();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // The flag is set together with the value, so a received false is told
                        // apart from an absent field, and a later Write sends field 2 again.
                        bool x1 = (source).ReadBoolean();
                        (instance).FreeOrPay = x1;(instance).FreeOrPaySpecified = true;
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_OpenChest();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_OpenChest();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// C2GS_Pulse has no known fields. It encodes as its extension data only, which can be
        /// nothing, giving an empty message.
        /// </summary>
        private static void Write(C2GS_Pulse instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_Pulse))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_Pulse), (instance).GetType());
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Every incoming field becomes extension data, and the result is always non-null when the
        /// caller passes null.
        /// </summary>
        private static C2GS_Pulse Read(C2GS_Pulse instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_Pulse();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_Pulse();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_RaidCopy: three int32 fields 1 to 3, then each FightHeroes entry as its own
        /// length-delimited field-4 message, then the extension data.
        /// </summary>
        private static void Write(C2GS_RaidCopy instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_RaidCopy))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_RaidCopy), (instance).GetType());
            
            int x0 = (instance).CopyId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x0, (dest));
            // FightNumDelta and RaidsNumDelta are plain int32 varints. A negative delta such as -1
            // therefore takes ten bytes on the wire, while small positive deltas take one.
            int x1 = (instance).FightNumDelta;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x1, (dest));
            int x2 = (instance).RaidsNumDelta;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, (dest));
            ProtoBuf.ProtoWriter.WriteInt32(x2, (dest));
            System.Collections.Generic.List<EndCopyHero> x3 = (instance).FightHeroes;
            // A null FightHeroes list writes no field 4 at all, which looks on the wire the same
            // as an empty list.
            if((x3) != null)
            foreach (EndCopyHero x4 in x3)
            {
                // Every element gets its own field-4 header, so the list is written unpacked. Two
                // heroes produce two separate field-4 entries, not one block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, (dest));
                // StartSubItem begins a length-delimited body, the EndCopyHero overload of Write
                // fills it, and EndSubItem completes the length. The Start, Write, End order must
                // be kept, or the length prefix would not match the body.
                ProtoBuf.SubItemToken writeToken0 = ProtoBuf.ProtoWriter.StartSubItem((x4), (dest));
                Write((x4), (dest));
                ProtoBuf.ProtoWriter.EndSubItem(writeToken0, (dest));
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }
        /// <summary>
        /// Decodes C2GS_RaidCopy: CopyId, FightNumDelta and RaidsNumDelta from fields 1 to 3, and
        /// the nested FightHeroes entries from field 4.
        /// </summary>
        private static C2GS_RaidCopy Read(C2GS_RaidCopy instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_RaidCopy();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x0 = (source).ReadInt32();
                        (instance).CopyId = x0;
                        break;
                    }
                    case 2:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_RaidCopy();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x1 = (source).ReadInt32();
                        (instance).FightNumDelta = x1;
                        break;
                    }
                    case 3:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_RaidCopy();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        int x2 = (source).ReadInt32();
                        (instance).RaidsNumDelta = x2;
                        break;
                    }
                    case 4:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_RaidCopy();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        // Decoded heroes are added to the list the instance already exposes
                        // through FightHeroes, after any entries it already holds.
                        System.Collections.Generic.List<EndCopyHero> list0 = (instance).FightHeroes;
                        if(list0 == null)
                            list0 = (new System.Collections.Generic.List<EndCopyHero>());
                        int field0 = source.FieldNumber;
                        do
                        {
                            // StartSubItem confines the reader to one element's length, so the
                            // nested Read stops at that element's end. Passing null asks that Read
                            // for a fresh EndCopyHero for each element. EndSubItem then returns to
                            // the outer message before the next header is checked.
                            ProtoBuf.SubItemToken readToken0 = ProtoBuf.ProtoReader.StartSubItem((source));
                            EndCopyHero item0 = Read((EndCopyHero)(null), (source));
                            ProtoBuf.ProtoReader.EndSubItem(readToken0, (source));
                            list0.Add(item0);
                        }
                        while((source).TryReadFieldHeader(field0));
                        
                        break;
                    }
                    default:
                    {
                        if (((object)instance) == (null))
                        {
                            instance = new proto.C2GS_RaidCopy();
                            ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
                        }
                        
                        (source).AppendExtensionData((ProtoBuf.IExtensible)instance);break;
                    }
                }
            }
            
            if (((object)instance) == (null))
            {
                instance = new proto.C2GS_RaidCopy();
                ProtoBuf.ProtoReader.NoteObject(((object)instance), (source));
            }
            
            return instance;
        }
        /// <summary>
        /// Encodes C2GS_Rank: its Type enum becomes the int32 value of field 1, followed by any
        /// extension data.
        /// </summary>
        private static void Write(C2GS_Rank instance, ProtoBuf.ProtoWriter dest)
        {
            if(((object)(instance).GetType()) != typeof(C2GS_Rank))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(C2GS_Rank), (instance).GetType());
            
            RankType x0 = (instance).Type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, (dest));
            // Each RankType member is pinned to a fixed wire number, from Combat = 0 through Grab,
            // Guard, Arena and Elite to Union = 5. The constants are written literally rather than
            // cast from the enum, so the wire values do not depend on the members' numeric values
            // in C#.
            switch (x0)
            {
                case RankType.Combat:
                    ProtoBuf.ProtoWriter.WriteInt32(0, (dest));
                    break;
                case RankType.Grab:
                    ProtoBuf.ProtoWriter.WriteInt32(1, (dest));
                    break;
                case RankType.Guard:
                    ProtoBuf.ProtoWriter.WriteInt32(2, (dest));
                    break;
                case RankType.Arena:
                    ProtoBuf.ProtoWriter.WriteInt32(3, (dest));
                    break;
                case RankType.Elite:
                    ProtoBuf.ProtoWriter.WriteInt32(4, (dest));
                    break;
                case RankType.Union:
                    ProtoBuf.ProtoWriter.WriteInt32(5, (dest));
                    break;
                // Any value outside these six members, for example an int cast to RankType, makes
                // ThrowEnumException abort the write.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException((dest), (object)(x0));
                    break;
            }
            // Extension data from an earlier read is appended after field 1, as in the other Write
            // overloads.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, (dest));
        }

    }

}
