/*
 * Defines the protobuf-net message EnemyWave, with required floats HoldTime and DelayTime and a
 * repeated list of EnemyData messages. Each float is written as 4 fixed bytes. The data nests two
 * levels deep: EnemyWave holds EnemyData, which holds EnemyAttr.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyWave")]
  public class EnemyWave : global::ProtoBuf.IExtensible {
    public EnemyWave() {}

    private float _HoldTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HoldTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float HoldTime {
      get { return _HoldTime; }
      set { _HoldTime = value; }
    }
    private float _DelayTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DelayTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float DelayTime {
      get { return _DelayTime; }
      set { _DelayTime = value; }
    }
    /// <summary>
    /// The list is created with the object and has no setter, so readers always get a list, empty
    /// when no field 3 was received.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EnemyData> _Enemies = new global::System.Collections.Generic.List<EnemyData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnemyData> Enemies {
      get { return _Enemies; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
