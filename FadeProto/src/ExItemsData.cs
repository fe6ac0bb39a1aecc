/*
 * Defines the protobuf-net message ExItemsData, with a repeated SkillLevel list ExItemList and a
 * required int Gold.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExItemsData")]
  public class ExItemsData : global::ProtoBuf.IExtensible {
    public ExItemsData() {}

    private readonly global::System.Collections.Generic.List<SkillLevel> _ExItemList = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ExItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> ExItemList {
      get { return _ExItemList; }
    }
    private int _Gold;
    /// <summary>
    /// Required, so Gold is written as field 2 even when it is 0; a negative amount costs ten bytes
    /// as a TwosComplement varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold {
      get { return _Gold; }
      set { _Gold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
