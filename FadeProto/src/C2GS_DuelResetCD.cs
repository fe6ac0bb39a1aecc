/*
 * Protobuf message with one required int, ResetCDNum, as field 1.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_DuelResetCD")]
  public class C2GS_DuelResetCD : global::ProtoBuf.IExtensible {
    public C2GS_DuelResetCD() {}

    private int _ResetCDNum;
    /// <summary>
    /// Because it is required, ResetCDNum is written even when zero instead of being skipped as a
    /// default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ResetCDNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ResetCDNum {
      get { return _ResetCDNum; }
      set { _ResetCDNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
