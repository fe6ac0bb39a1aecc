/*
 * Defines the protobuf-net message C2GS_RefreshBuyNum with two required fields, a bool
 * CommonOrTreasure and an int NPCId. It has no optional fields, so both are written on every
 * serialization, even when false or 0.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_RefreshBuyNum")]
    public class C2GS_RefreshBuyNum : global::ProtoBuf.IExtensible
    {
        public C2GS_RefreshBuyNum() {}
        
        private bool _CommonOrTreasure;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CommonOrTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool CommonOrTreasure
        {
            get { return _CommonOrTreasure; }
            set { _CommonOrTreasure = value; }
        }
        private int _NPCId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NPCId
        {
            get { return _NPCId; }
            set { _NPCId = value; }
        }
        /// <summary>
        /// Holds unknown fields read from the wire so they go out again on the next write. It is
        /// created lazily by Extensible.GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
