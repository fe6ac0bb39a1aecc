/*
 * Defines the protobuf-net message CastleTower, which wraps one optional nested CharAttr message
 * as field 1.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CastleTower")]
  public class CastleTower : global::ProtoBuf.IExtensible {
    public CastleTower() {}

    /// <summary>
    /// Null means absent: field 1 is written only when a CharAttr is assigned, and TowerAttr reads
    /// back null if the sender left it out.
    /// </summary>
    private CharAttr _TowerAttr = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TowerAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CharAttr TowerAttr {
      get { return _TowerAttr; }
      set { _TowerAttr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
