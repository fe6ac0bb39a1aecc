/*
 * Defines a protobuf-net message with one required int, NewbieIdx, written as a plain varint even
 * when it is 0. The extension object keeps any unknown fields read from the wire, so they survive
 * a round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name = @"C2GS_Newbie")]
    [global::System.Serializable]
    public class C2GS_Newbie : global::ProtoBuf.IExtensible
    {
        private int _NewbieIdx;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"NewbieIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NewbieIdx
        {
            get => _NewbieIdx;
            set => _NewbieIdx = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
