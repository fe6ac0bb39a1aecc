/*
 * Defines the protobuf-net message DailyRecv, with required int Idx and RecvTime, a required bool
 * Repeat and a repeated list of SkillLevel messages as field 4.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyRecv")]
  public class DailyRecv : global::ProtoBuf.IExtensible {
    public DailyRecv() {}

    private int _Idx;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Idx {
      get { return _Idx; }
      set { _Idx = value; }
    }
    private int _RecvTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RecvTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RecvTime {
      get { return _RecvTime; }
      set { _RecvTime = value; }
    }
    private bool _Repeat;
    /// <summary>
    /// A required bool in Default format is written as a varint 0 or 1, even when it is false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Repeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Repeat {
      get { return _Repeat; }
      set { _Repeat = value; }
    }
    /// <summary>
    /// Each SkillLevel is a nested message. Deserializing appends one entry per field 4 it meets to
    /// this list, which is never replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _Items = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> Items {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
