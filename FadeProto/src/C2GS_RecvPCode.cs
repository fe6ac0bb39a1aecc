/*
 * Protobuf message with one required string, Pcode, as field 1. Fields unknown to it are kept in
 * extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_RecvPCode")]
  public class C2GS_RecvPCode : global::ProtoBuf.IExtensible {
    public C2GS_RecvPCode() {}

    private string _Pcode;
    /// <summary>
    /// Pcode is stored and sent exactly as the caller gives it, with no trimming or case change.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Pcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pcode {
      get { return _Pcode; }
      set { _Pcode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
