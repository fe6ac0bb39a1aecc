/*
 * Protobuf message with no fields of its own: sending it carries only its type, and any fields
 * that arrive are kept in extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_DeleteAllTmpProto")]
  public class C2GS_DeleteAllTmpProto : global::ProtoBuf.IExtensible {
    public C2GS_DeleteAllTmpProto() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
