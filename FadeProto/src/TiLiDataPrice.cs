/*
 * Protobuf-net contract for one entry in TiLiData.Price: two required ints, Value in field 1 and
 * Price in field 2, always written as signed varints, zero included.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TiLiDataPrice")]
  public class TiLiDataPrice : global::ProtoBuf.IExtensible {
    public TiLiDataPrice() {}

    private int _Value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Value {
      get { return _Value; }
      set { _Value = value; }
    }
    /// <summary>
    /// This property shares its name with TiLiData.Price, but here it is a single int, not a list.
    /// </summary>
    private int _Price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _Price; }
      set { _Price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
