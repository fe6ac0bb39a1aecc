/*
 * Reads and writes protocol-buffer messages for item, localized-text and login/register reply
 * types, plus three enums, using protobuf-net's ProtoReader and ProtoWriter as part of a
 * TypeModel. Each message Read loops over field headers until the reader reports the end of the
 * current message, switches on the field number, and creates its instance lazily on the first
 * field it sees. Field numbers it does not handle are stored on the instance with
 * AppendExtensionData, and each message Write emits them again at the end. Nested messages are
 * framed by StartSubItem/EndSubItem token pairs, and the overload called for a nested value is
 * chosen by the static type of its first argument. Enum values are accepted only if they match a
 * listed member; any other number raises an enum exception.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;


namespace proto{
public sealed partial class FadeSerializer:ProtoBuf.Meta.TypeModel{
 /// <summary>
 /// Fills the given ItemAttr, or builds a new one when it is null, and always returns a non-null
 /// object. An input with no fields skips the loop and gets an empty ItemAttr from the check after
 /// it. A field that occurs more than once overwrites the earlier scalar value, so the last value
 /// wins.
 /// </summary>
 private static global::proto.ItemAttr Read(global::proto.ItemAttr instance, global::ProtoBuf.ProtoReader source)
        {
            // num holds the field number of the next header; ReadFieldHeader returns 0 at the end
            // of the message or of the enclosing sub-item, and that ends the loop.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The field number alone picks the case, so fields may arrive in any order.
                switch (num)
                {
                    // Unrecognized field numbers land here; the instance must exist first because
                    // the raw field data is stored on it.
                    default:
                        // Every case repeats this lazy creation, so whichever field arrives first
                        // creates the object and later fields reuse it.
                        if (instance == null)
                        {
                            // NoteObject registers the new object with the reader before any field
                            // value is stored on it.
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        source.AppendExtensionData(instance);      // preserve unknown fields
                        break;
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }
                        string Id;
                        // Only a non-null string replaces the current Id.
                        Id = source.ReadString();
                        if (Id != null) instance.Id = Id;
                        break;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        int LogicID;
                        // Read as a varint Int32; a repeated field 2 leaves the last value.
                        LogicID = source.ReadInt32();
                        instance.LogicID = LogicID;
                        break;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        int Level;
                        Level = source.ReadInt32();
                        instance.Level = Level;
                        break;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        int OverlayNum;
                        OverlayNum = source.ReadInt32();
                        instance.OverlayNum = OverlayNum;
                        break;
                    case 5:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        {
                            // Repeated field 5: the outer loop has already consumed the first
                            // header, so the do-while body runs at least once. TryReadFieldHeader
                            // then consumes further headers only if they carry this same number.
                            // For headers 5, 5, 5, 6, three SkillLevel elements are read here and
                            // field 6 is left for the next outer iteration.
                            var list = instance.SkillList;
                            if (list == null)
                                list = new List<global::proto.SkillLevel>();
                            // Captures the current field number (5 here) so the loop can test
                            // whether the next header repeats it.
                            int field = source.FieldNumber;
                            do
                            {
                                // StartSubItem limits the reader to the length-prefixed nested
                                // message, so the inner Read stops at its end; the same token must
                                // go back to EndSubItem before the next element.
                                SubItemToken token1 = ProtoReader.StartSubItem(source);
                                // The null cast picks the SkillLevel overload and makes it
                                // allocate a fresh element for every entry.
                                global::proto.SkillLevel ele = Read((global::proto.SkillLevel)null,source);
                                ProtoReader.EndSubItem(token1,source);
                                list.Add(ele);
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    case 6:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }
                        string Price;
                        Price = source.ReadString();
                        if (Price != null) instance.Price = Price;
                        break;
                    case 7:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }
                        string ProvidedExp;
                        ProvidedExp = source.ReadString();
                        if (ProvidedExp != null) instance.ProvidedExp = ProvidedExp;
                        break;
                    case 8:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }
                        string NeedExp;
                        NeedExp = source.ReadString();
                        if (NeedExp != null) instance.NeedExp = NeedExp;
                        break;
                    case 9:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        int HaveExp;
                        HaveExp = source.ReadInt32();
                        instance.HaveExp = HaveExp;
                        break;
                    case 10:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        {
                            // Repeated field 10 holds nested ItemAttr messages read by this same
                            // method, so the recursion goes as deep as the input nests them.
                            var list = instance.OverlayItems;
                            if (list == null)
                                list = new List<global::proto.ItemAttr>();
                            // Remembers field 10 so consecutive field 10 entries are read in one
                            // pass, as for field 5.
                            int field = source.FieldNumber;
                            do
                            {
                                SubItemToken token1 = ProtoReader.StartSubItem(source);
                                // Recursive call; each element gets its own sub-item bounds from
                                // the token opened just above.
                                global::proto.ItemAttr ele = Read((global::proto.ItemAttr)null,source);
                                ProtoReader.EndSubItem(token1,source);
                                list.Add(ele);
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                    case 11:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
                        }

                        int Stage;
						// Besides storing the value, field 11 sets StageSpecified, so a received 0
						// can be told apart from an absent field.
						Stage = source.ReadInt32();
						instance.Stage = Stage;
						instance.StageSpecified = true;
						
                        break;
                }
            }

            // Reached with no instance only when the message had no fields at all.
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject(instance = new ItemAttr(), source);
            }

            return instance;
        }

        /// <summary>
        /// Writes the enum as field 1 in varint form. The header is written before the switch
        /// checks the value.
        /// </summary>
        private static void Write(global::proto.ItemColorEnum value, global::ProtoBuf.ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Every listed case writes the same integer cast, so only membership in the five
            // members matters.
            switch(value)
            {
                    case 
      ItemColorEnum.PURPLE
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemColorEnum.White
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemColorEnum.Green
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemColorEnum.Blue
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemColorEnum.Orange
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    // A number that matches none of the five members, for example an arbitrary int
                    // cast to the enum, raises an enum exception instead of being written.
                    default:
                        ProtoWriter.ThrowEnumException(dest, value);
                        break;
            }

        }

        /// <summary>
        /// The result comes only from the varint read from the stream; the switch turns any number
        /// that is not a member into an exception.
        /// </summary>
        private static global::proto.ItemColorEnum Read(global::proto.ItemColorEnum value, global::ProtoBuf.ProtoReader source)
        {
            global::proto.ItemColorEnum val2;
            // The int is cast first and then checked. A number equal to a member's value, such as
            // Green's, returns that member; any other number goes to default.
            switch( val2 = (global::proto.ItemColorEnum)source.ReadInt32())
            {
                    case 
      ItemColorEnum.PURPLE
      : 
                        return val2;
                    case 
      ItemColorEnum.White
      : 
                        return val2;
                    case 
      ItemColorEnum.Green
      : 
                        return val2;
                    case 
      ItemColorEnum.Blue
      : 
                        return val2;
                    case 
      ItemColorEnum.Orange
      : 
                        return val2;
                default:
                    // ThrowEnumException raises, and the return after it only meets C#'s rule that
                    // every path returns a value.
                    source.ThrowEnumException(typeof(global::proto.ItemColorEnum), (int)val2);
                    return default(global::proto.ItemColorEnum);
            }
        }

        /// <summary>
        /// Same pattern as the color enum, with seven accepted members; the header for field 1 is
        /// written before validation.
        /// </summary>
        private static void Write(global::proto.ItemTypeEnum value, global::ProtoBuf.ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each of the seven members writes its integer value unchanged.
            switch(value)
            {
                    case 
      ItemTypeEnum.Weapon
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemTypeEnum.Embed
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemTypeEnum.Exp
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemTypeEnum.Medal
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemTypeEnum.Blueprint
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemTypeEnum.Special
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      ItemTypeEnum.All
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    // Any value outside the seven members raises an enum exception.
                    default:
                        ProtoWriter.ThrowEnumException(dest, value);
                        break;
            }

        }

        /// <summary>
        /// Reads a varint and returns it only if it equals one of the seven ItemTypeEnum members.
        /// </summary>
        private static global::proto.ItemTypeEnum Read(global::proto.ItemTypeEnum value, global::ProtoBuf.ProtoReader source)
        {
            global::proto.ItemTypeEnum val2;
            switch( val2 = (global::proto.ItemTypeEnum)source.ReadInt32())
            {
                    case 
      ItemTypeEnum.Weapon
      : 
                        return val2;
                    case 
      ItemTypeEnum.Embed
      : 
                        return val2;
                    case 
      ItemTypeEnum.Exp
      : 
                        return val2;
                    case 
      ItemTypeEnum.Medal
      : 
                        return val2;
                    case 
      ItemTypeEnum.Blueprint
      : 
                        return val2;
                    case 
      ItemTypeEnum.Special
      : 
                        return val2;
                    case 
      ItemTypeEnum.All
      : 
                        return val2;
                default:
                    // An unknown number raises an exception; the default return only satisfies the
                    // definite-return rule.
                    source.ThrowEnumException(typeof(global::proto.ItemTypeEnum), (int)val2);
                    return default(global::proto.ItemTypeEnum);
            }
        }

        /// <summary>
        /// Writes Text as nested field 1 when present, then each Param element as its own field 2
        /// entry, then any preserved unknown fields.
        /// </summary>
        private static void Write(global::proto.LocalText value, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an object whose runtime type is exactly LocalText is accepted; a derived type
            // raises through ThrowUnexpectedSubtype.
            if (value.GetType() != typeof(global::proto.LocalText))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.LocalText), value.GetType());
            global::proto.LocalTextParam tmp;
            tmp = value.Text;
            // A null Text writes nothing for field 1, so the reader leaves the property at
            // whatever it already holds.
            if(tmp != null)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // Field 1 uses the String wire type because a nested message is length-prefixed;
                // StartSubItem and EndSubItem frame that length around the nested Write.
                SubItemToken token1 = ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                ProtoWriter.EndSubItem(token1, dest);
            }
            {
                // A null or empty list writes nothing. A list of three writes three separate field
                // 2 entries, one per element, not a packed block.
                List<LocalTextParam> tmp2 = value.Param;
                if(tmp2 != null)
                {
                    var tmp3 = tmp2;
                    foreach (var tmp4 in tmp3)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token2 = ProtoWriter.StartSubItem(tmp4, dest);
                        Write(tmp4, dest);
                        ProtoWriter.EndSubItem(token2, dest);
                    }
                }
            }
            // Re-emits fields captured by the reader's default case, so unknown fields survive a
            // read-write round trip.
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Same loop as the other readers; returns the passed instance or a new LocalText, never
        /// null.
        /// </summary>
        private static global::proto.LocalText Read(global::proto.LocalText instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    default:
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalText(), source);
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalText(), source);
                        }
                        // The current Text is handed to the nested Read, so fields of a second
                        // field 1 merge into the existing object instead of replacing it.
                        global::proto.LocalTextParam tmp2;tmp2 = instance.Text;

                        {
                            // The token bounds the nested read to this entry's length and must be
                            // closed before the next header is read.
                            ProtoBuf.SubItemToken tmp3 = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::proto.LocalTextParam tmp = Read(tmp2, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmp3, source);
                            global::proto.LocalTextParam tmp4 = tmp;
                            // Only a non-null result is stored back.
                            if (tmp4 != null) instance.Text = tmp4;
                        }
                        break;
                    case 2:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalText(), source);
                        }
                        
                        {
                            // Repeated field 2 uses the same do-while pattern: consecutive field 2
                            // entries are consumed in one pass.
                            var tmp1 = instance.Param;
                            if (tmp1 == null)
                                tmp1 = new List<global::proto.LocalTextParam>();
                            int field = source.FieldNumber;
                            do
                            {
                                SubItemToken token1 = ProtoReader.StartSubItem(source);
                                // The null cast selects the LocalTextParam overload and makes
                                // every element a new object.
                                global::proto.LocalTextParam ele = Read((global::proto.LocalTextParam)null,source);
                                ProtoReader.EndSubItem(token1,source);
                                tmp1.Add(ele);
                            } while (source.TryReadFieldHeader(field));
                        }
                        break;
                }
            if(instance == null)
                ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalText(), source);
            return instance;
        }

        /// <summary>
        /// Writes LocalTextParam fields gated by their Specified flags, then any preserved unknown
        /// fields.
        /// </summary>
        private static void Write(global::proto.LocalTextParam value, global::ProtoBuf.ProtoWriter dest)
        {
            // Rejects any runtime type other than LocalTextParam itself.
            if (value.GetType() != typeof(global::proto.LocalTextParam))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.LocalTextParam), value.GetType());
            // Field 1 needs both the flag and a non-null string: TextSpecified true with a null
            // Text writes nothing.
            if(value.TextSpecified)
            {
                string tmp;tmp = value.Text;
                if(tmp != null)
                {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            // Field 2 depends only on the flag. With TextCodeSpecified true and TextCode 0 the
            // writer emits field 2 with value 0; with the flag false nothing is written.
            if(value.TextCodeSpecified)
            {
                int tmp = value.TextCode;
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Fills or creates a LocalTextParam; each field it sees also sets the matching Specified
        /// flag, so a write after this read emits the same fields.
        /// </summary>
        private static global::proto.LocalTextParam Read(global::proto.LocalTextParam instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    default:
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalTextParam(), source);
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalTextParam(), source);
                        }
                        // The flag is set after the read even if the string was not stored, so
                        // presence follows the field header.
                        string Text;Text = source.ReadString();if(Text != null) instance.Text = Text;
                        instance.TextSpecified = true;
                        break;
                    case 2:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalTextParam(), source);
                        }
                        int TextCode;
                        TextCode = source.ReadInt32();
                        instance.TextCode = TextCode;
                        // Setting the flag makes a received 0 distinct from an absent TextCode.
                        instance.TextCodeSpecified = true;
                        break;
                }
            if(instance == null)
                ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LocalTextParam(), source);
            return instance;
        }

        /// <summary>
        /// Writes LoginStatus as field 1 in varint form; eight members are accepted.
        /// </summary>
        private static void Write(global::proto.LoginStatus value, global::ProtoBuf.ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The header is already written when the value is checked here.
            switch(value)
            {
                    case 
      LoginStatus.Normal
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.Maintain
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.NewVersion_Force
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.NewVersion_Recommend
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.InternalError
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.UsernameError
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.PwdError
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    case 
      LoginStatus.Blocked
      :
                        ProtoWriter.WriteInt32((int)value, dest);
                        break;
                    default:
                        // Any value outside the eight members raises an enum exception.
                        ProtoWriter.ThrowEnumException(dest, value);
                        break;
            }

        }

        /// <summary>
        /// Reads a varint and returns it only if it equals one of the eight LoginStatus members.
        /// </summary>
        private static global::proto.LoginStatus Read(global::proto.LoginStatus value, global::ProtoBuf.ProtoReader source)
        {
            global::proto.LoginStatus val2;
            switch( val2 = (global::proto.LoginStatus)source.ReadInt32())
            {
                    case 
      LoginStatus.Normal
      : 
                        return val2;
                    case 
      LoginStatus.Maintain
      : 
                        return val2;
                    case 
      LoginStatus.NewVersion_Force
      : 
                        return val2;
                    case 
      LoginStatus.NewVersion_Recommend
      : 
                        return val2;
                    case 
      LoginStatus.InternalError
      : 
                        return val2;
                    case 
      LoginStatus.UsernameError
      : 
                        return val2;
                    case 
      LoginStatus.PwdError
      : 
                        return val2;
                    case 
      LoginStatus.Blocked
      : 
                        return val2;
                default:
                    // An unknown number raises; the default return only satisfies the
                    // definite-return rule.
                    source.ThrowEnumException(typeof(global::proto.LoginStatus), (int)val2);
                    return default(global::proto.LoginStatus);
            }
        }

        /// <summary>
        /// ErrorCode has no presence flag, so field 1 is always written, even when it is 0.
        /// </summary>
        private static void Write(global::proto.LS2C_FindPwd value, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an exact LS2C_FindPwd runtime type is accepted.
            if (value.GetType() != typeof(global::proto.LS2C_FindPwd))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.LS2C_FindPwd), value.GetType());
            int tmp;
            tmp = value.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
            // Unknown fields captured on read are written back after field 1.
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads the single known field; a message with no fields returns a new instance with
        /// ErrorCode at its default.
        /// </summary>
        private static global::proto.LS2C_FindPwd Read(global::proto.LS2C_FindPwd instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    default:
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_FindPwd(), source);
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_FindPwd(), source);
                        }
                        int ErrorCode;
                        ErrorCode = source.ReadInt32();
                        instance.ErrorCode = ErrorCode;
                        break;
                }
            if(instance == null)
                ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_FindPwd(), source);
            return instance;
        }

        /// <summary>
        /// Field 1 (status) is always written; note and ad are written when non-null; username, pwd
        /// and Pid each need both their flag and a non-null value.
        /// </summary>
        private static void Write(global::proto.LS2C_Login value, global::ProtoBuf.ProtoWriter dest)
        {
            // Any runtime type other than LS2C_Login raises.
            if (value.GetType() != typeof(global::proto.LS2C_Login))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.LS2C_Login), value.GetType());
            global::proto.LoginStatus _status;
            _status = value.status;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Validates status inline against the same eight members as Write(LoginStatus); an
            // unlisted value raises after the header is written.
            switch(_status)
            {
                    case 
      LoginStatus.Normal
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.Maintain
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.NewVersion_Force
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.NewVersion_Recommend
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.InternalError
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.UsernameError
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.PwdError
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    case 
      LoginStatus.Blocked
      :
                        ProtoWriter.WriteInt32((int)_status, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, _status);
                        break;
            }
            // note and ad have no Specified flag, so null is their only marker of absence.
            string tmp;
            tmp = value.note;
            if(tmp != null)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
            string tmp2;
            tmp2 = value.ad;
            if(tmp2 != null)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(tmp2, dest);
            }
            // For field 4, usernameSpecified true with a null username writes nothing.
            if(value.usernameSpecified)
            {
                string tmp3;tmp3 = value.username;
                if(tmp3 != null)
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp3, dest);
                }
            }
            if(value.pwdSpecified)
            {
                string tmp4 = value.pwd;
                if(tmp4 != null)
                {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp4, dest);
                }
            }
            if(value.PidSpecified)
            {
                string tmp5 = value.Pid;
                if(tmp5 != null)
                {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp5, dest);
                }
            }
            // Preserved unknown fields go out last, after field 6.
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads an LS2C_Login, checking status against the enum's members and setting the presence
        /// flags for fields 4 to 6.
        /// </summary>
        private static global::proto.LS2C_Login Read(global::proto.LS2C_Login instance, global::ProtoBuf.ProtoReader source)
        {
            // Starts at the enum's zero value; it changes only when field 1 carries a valid
            // member.
            global::proto.LoginStatus _status = default(LoginStatus);
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    default:
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        }
                        // The raw number is kept as an int so the default branch can report it;
                        // only a number equal to a member is copied into _status.
                        int statusValue = source.ReadInt32();
                        switch( (global::proto.LoginStatus)statusValue)
                        {
                                case 
      LoginStatus.Normal
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.Maintain
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.NewVersion_Force
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.NewVersion_Recommend
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.InternalError
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.UsernameError
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.PwdError
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                                case 
      LoginStatus.Blocked
      : 
                                    {                   _status = (global::proto.LoginStatus)statusValue; break;
                                    }
                            default:
                                // An unlisted status number raises here, so the assignment below
                                // only runs for a valid member.
                                source.ThrowEnumException(typeof(global::proto.LoginStatus), statusValue);
                                break;
                        }
                        // Stored after the switch, so a repeated field 1 leaves the last valid
                        // status.
                        instance.status = _status;
                        break;
                    case 2:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        }
                        // note and ad are stored only when non-null and set no flag.
                        string note;note = source.ReadString();if(note != null) instance.note = note;
                        break;
                    case 3:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        }
                        string ad;ad = source.ReadString();if(ad != null) instance.ad = ad;
                        break;
                    case 4:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        }
                        // Sets usernameSpecified so the writer emits field 4 again on the next
                        // write.
                        string username;username = source.ReadString();if(username != null) instance.username = username;
                        instance.usernameSpecified = true;
                        break;
                    case 5:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        }
                        // Field 5 follows the same rule, setting pwdSpecified.
                        string pwd;pwd = source.ReadString();if(pwd != null) instance.pwd = pwd;
                        instance.pwdSpecified = true;
                        break;
                    case 6:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
                        }
                        // Field 6 sets PidSpecified.
                        string Pid;Pid = source.ReadString();if(Pid != null) instance.Pid = Pid;
                        instance.PidSpecified = true;
                        break;
                }
            if(instance == null)
                ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Login(), source);
            return instance;
        }

        /// <summary>
        /// ErrorCode is always written as field 1; username and pwd each need their flag and a
        /// non-null string.
        /// </summary>
        private static void Write(global::proto.LS2C_Register value, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an exact LS2C_Register runtime type is accepted.
            if (value.GetType() != typeof(global::proto.LS2C_Register))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.LS2C_Register), value.GetType());
            int tmp;
            tmp = value.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp, dest);
            // A flag that is true with a null string writes nothing for that field.
            if(value.usernameSpecified)
            {
                string tmp2;tmp2 = value.username;
                if(tmp2 != null)
                {
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp2, dest);
                }
            }
            if(value.pwdSpecified)
            {
                string tmp3 = value.pwd;
                if(tmp3 != null)
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(tmp3, dest);
                }
            }
            // Re-emits fields the reader kept as extension data.
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads LS2C_Register; fields 2 and 3 also set their Specified flags, so a read followed
        /// by a write keeps the same fields present.
        /// </summary>
        private static global::proto.LS2C_Register Read(global::proto.LS2C_Register instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    default:
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Register(), source);
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Register(), source);
                        }
                        int ErrorCode;
                        ErrorCode = source.ReadInt32();
                        instance.ErrorCode = ErrorCode;
                        break;
                    case 2:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Register(), source);
                        }
                        string username;username = source.ReadString();if(username != null) instance.username = username;
                        // The flag is set even if the string was not stored.
                        instance.usernameSpecified = true;
                        break;
                    case 3:
                        if(instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Register(), source);
                        }
                        string pwd;pwd = source.ReadString();if(pwd != null) instance.pwd = pwd;
                        // Marks field 3 as present for the next write.
                        instance.pwdSpecified = true;
                        break;
                }
            // Only a message with no fields at all reaches here with no instance.
            if(instance == null)
                ProtoBuf.ProtoReader.NoteObject(instance = new global::proto.LS2C_Register(), source);
            return instance;
        }
}
 }
