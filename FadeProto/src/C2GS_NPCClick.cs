/*
 * Defines a protobuf-net message holding two required ints, both written on every serialization.
 * Unknown fields from the wire are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name = @"C2GS_NPCClick")]
    [global::System.Serializable]
    public class C2GS_NPCClick : global::ProtoBuf.IExtensible
    {
        private int _NPCId;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so a negative NPCId takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NPCId
        {
            get => _NPCId;
            set => _NPCId = value;
        }
        private int _CopyId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopyId
        {
            get => _CopyId;
            set => _CopyId = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
