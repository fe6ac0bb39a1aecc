/*
 * Defines the protobuf-net message GS2C_ChangeHeroName. It carries only a required int ErrorCode
 * as field 1, which is written even when it is 0.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_ChangeHeroName")]
  public class GS2C_ChangeHeroName : global::ProtoBuf.IExtensible {
    public GS2C_ChangeHeroName() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
