/*
 * Protobuf message with two required ints, NPCId and MainMedalLogicId, and ExchangeId, a repeated
 * list of strings. The list has no setter and starts empty, so callers fill it with Add.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ExchangeMedal")]
  public class C2GS_ExchangeMedal : global::ProtoBuf.IExtensible {
    public C2GS_ExchangeMedal() {}

    private int _NPCId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NPCId {
      get { return _NPCId; }
      set { _NPCId = value; }
    }
    private int _MainMedalLogicId;
    /// <summary>
    /// Required ints go on the wire even when zero, so a MainMedalLogicId of 0 is still sent as
    /// field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MainMedalLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MainMedalLogicId {
      get { return _MainMedalLogicId; }
      set { _MainMedalLogicId = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _ExchangeId = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Each string in ExchangeId is written as its own field-3 entry in list order, and duplicates
    /// are sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"ExchangeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ExchangeId {
      get { return _ExchangeId; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
