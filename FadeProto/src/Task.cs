/*
 * Protobuf-net contract with three required fields, two ints (Pre and Repeat) and a TaskType enum,
 * plus a repeated Reward list of SkillLevel entries; the required values are written even when
 * zero.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Task")]
  public class Task : global::ProtoBuf.IExtensible {
    public Task() {}

    /// <summary>
    /// Pre and Repeat are plain ints with no range check, so any int32, negative included,
    /// round-trips.
    /// </summary>
    private int _Pre;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Pre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pre {
      get { return _Pre; }
      set { _Pre = value; }
    }
    private int _Repeat;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Repeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Repeat {
      get { return _Repeat; }
      set { _Repeat = value; }
    }
    private TaskType _Type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TaskType Type {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Reward is created once and exposed only through a getter, so a decoded message with no field
    /// 4 leaves an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _Reward = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> Reward {
      get { return _Reward; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
