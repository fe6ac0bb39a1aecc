/*
 * Defines a protobuf-net message whose only field is a required int error code, written on every
 * send even when it is 0, plus the usual extension object for unknown tags.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionPublishCopy")]
  public class GS2C_UnionPublishCopy : global::ProtoBuf.IExtensible {
    public GS2C_UnionPublishCopy() {}
    
    /// <summary>
    /// TwosComplement means a plain varint, so a negative code is written in ten bytes.
    /// </summary>
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
