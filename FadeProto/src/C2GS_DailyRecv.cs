/*
 * Declares one message contract for Protocol Buffers serialization through protobuf-net. It
 * carries a single required integer, DailyIdx, as field 1 in plain varint encoding, plus an
 * extension holder that keeps unknown fields across round trips.
 */
namespace proto {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_DailyRecv")]
  public class C2GS_DailyRecv : global::ProtoBuf.IExtensible {
    public C2GS_DailyRecv() {}
    
    private int _DailyIdx;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DailyIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DailyIdx {
      get { return _DailyIdx; }
      set { _DailyIdx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
