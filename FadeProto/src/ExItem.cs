/*
 * Defines the protobuf-net message ExItem, made of two repeated fields: the string list ItemId in
 * field 1 and the int list ExchnageNum in field 2. Both lists are getter-only and are filled in
 * place during deserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExItem")]
    public class ExItem : global::ProtoBuf.IExtensible
    {
        public ExItem() {}
        
        private readonly global::System.Collections.Generic.List<string> _ItemId = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> ItemId
        {
            get { return _ItemId; }
        }
      
        /// <summary>
        /// The field is not marked packed, so each int is written with its own tag. Negative values
        /// take ten bytes each under TwosComplement.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ExchnageNum = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ExchnageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ExchnageNum
        {
            get { return _ExchnageNum; }
        }
      
        /// <summary>
        /// Left null until an extension is requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
