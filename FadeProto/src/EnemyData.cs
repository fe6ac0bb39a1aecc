/*
 * Defines the protobuf-net message EnemyData, with a repeated list of EnemyAttr messages and a
 * required float ComeOutTime.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyData")]
  public class EnemyData : global::ProtoBuf.IExtensible {
    public EnemyData() {}

    private readonly global::System.Collections.Generic.List<EnemyAttr> _List = new global::System.Collections.Generic.List<EnemyAttr>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnemyAttr> List {
      get { return _List; }
    }
    private float _ComeOutTime;
    /// <summary>
    /// FixedSize always writes the float as 4 bytes, with no varint encoding; because the field is
    /// required, 0.0 is written too.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ComeOutTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float ComeOutTime {
      get { return _ComeOutTime; }
      set { _ComeOutTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
