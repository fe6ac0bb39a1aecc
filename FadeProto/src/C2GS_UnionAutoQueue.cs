/*
 * Protobuf message with one required int, AutoQueue, as field 1.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionAutoQueue")]
  public class C2GS_UnionAutoQueue : global::ProtoBuf.IExtensible {
    public C2GS_UnionAutoQueue() {}

    private int _AutoQueue;
    /// <summary>
    /// Because it is required, a value of 0 still appears on the wire as field 1 instead of leaving
    /// the message empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AutoQueue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AutoQueue {
      get { return _AutoQueue; }
      set { _AutoQueue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
