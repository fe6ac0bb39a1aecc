/*
 * Defines the protobuf-net message CopyFightData, with three required ints, CopyId, FightNum and
 * ResetNum, numbered 1 to 3.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CopyFightData")]
  public class CopyFightData : global::ProtoBuf.IExtensible {
    public CopyFightData() {}

    private int _CopyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private int _FightNum;
    /// <summary>
    /// Being required, FightNum is written even when it is 0. With TwosComplement, a 0 costs one
    /// byte after the tag and a negative value costs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightNum {
      get { return _FightNum; }
      set { _FightNum = value; }
    }
    private int _ResetNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ResetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ResetNum {
      get { return _ResetNum; }
      set { _ResetNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
