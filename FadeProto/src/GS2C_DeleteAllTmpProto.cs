/*
 * Defines the protobuf-net message GS2C_DeleteAllTmpProto, which declares no fields; it serializes
 * to zero bytes unless its extension object holds unknown fields.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_DeleteAllTmpProto")]
  public class GS2C_DeleteAllTmpProto : global::ProtoBuf.IExtensible {
    public GS2C_DeleteAllTmpProto() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
