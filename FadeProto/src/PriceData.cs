/*
 * Protobuf-net contract pairing two required ints, Honor in field 1 and Gold in field 2, both
 * written as signed varints even when zero; TiLiData.MaxFreeChest holds one as an optional
 * sub-message.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PriceData")]
  public class PriceData : global::ProtoBuf.IExtensible {
    public PriceData() {}

    private int _Honor;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Honor {
      get { return _Honor; }
      set { _Honor = value; }
    }
    private int _Gold;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold {
      get { return _Gold; }
      set { _Gold = value; }
    }
    /// <summary>
    /// Unknown fields read into a PriceData are held here, so writing it out again keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
