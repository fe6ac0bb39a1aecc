/*
 * Protobuf message with required ints RefreshIdx as field 1 and NPCId as field 3, and BuyItems as
 * repeated field 2. BuyItems has no setter, so the reader and callers fill the one list made with
 * the object. Fields this class does not know are kept in extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyItemsData")]
  public class BuyItemsData : global::ProtoBuf.IExtensible {
    public BuyItemsData() {}

    private int _RefreshIdx;
    /// <summary>
    /// IsRequired makes the int go on the wire even when it is zero, and TwosComplement writes a
    /// negative value as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RefreshIdx {
      get { return _RefreshIdx; }
      set { _RefreshIdx = value; }
    }
    private readonly global::System.Collections.Generic.List<SkillLevel> _BuyItems = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(2, Name=@"BuyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> BuyItems {
      get { return _BuyItems; }
    }
    private int _NPCId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NPCId {
      get { return _NPCId; }
      set { _NPCId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
