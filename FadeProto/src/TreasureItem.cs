/*
 * Protobuf-net contract with three required ints, LogicId, Num and Price in fields 1 to 3, each
 * always written as a signed varint. There are no range checks, so a negative Num or Price passes
 * through unchanged.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreasureItem")]
  public class TreasureItem : global::ProtoBuf.IExtensible {
    public TreasureItem() {}

    private int _LogicId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LogicId {
      get { return _LogicId; }
      set { _LogicId = value; }
    }
    /// <summary>
    /// Num and Price are independent; nothing here multiplies them or checks one against the other.
    /// </summary>
    private int _Num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Num {
      get { return _Num; }
      set { _Num = value; }
    }
    private int _Price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _Price; }
      set { _Price = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
