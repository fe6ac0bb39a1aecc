/*
 * Protobuf message with a required int FType and a required bool Cancel, as fields 1 and 2.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionFQueue")]
  public class C2GS_UnionFQueue : global::ProtoBuf.IExtensible {
    public C2GS_UnionFQueue() {}

    private int _FType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FType {
      get { return _FType; }
      set { _FType = value; }
    }
    private bool _Cancel;
    /// <summary>
    /// Because it is required, Cancel goes on the wire even when false, as a one-byte varint 0, so
    /// the receiver always gets both fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Cancel {
      get { return _Cancel; }
      set { _Cancel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
