/*
 * Defines the protobuf-net message C2GS_ExItems, whose only field is a repeated list of ExItem
 * messages in field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ExItems")]
    public class C2GS_ExItems : global::ProtoBuf.IExtensible
    {
        public C2GS_ExItems() {}
        
        /// <summary>
        /// The list is created once and never replaced. Each ExItem is written as its own
        /// length-delimited entry, and an empty list leaves field 1 out.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ExItem> _Items = new global::System.Collections.Generic.List<ExItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ExItem> Items
        {
            get { return _Items; }
        }
      
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true. It then holds wire
        /// fields that have no member here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
