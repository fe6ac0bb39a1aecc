/*
 * Defines a protobuf-net message with no fields of its own, so sending it carries only its type;
 * its only state is the extension object, which keeps any unknown fields met while reading.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionHelpList")]
  public class C2GS_UnionHelpList : global::ProtoBuf.IExtensible {
    public C2GS_UnionHelpList() {}
    
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
