/*
 * Protobuf-net contract for one candidate entry with required Pid and Name strings and required
 * Vip and Combat ints. These are the same members, with the same field numbers, as the first four
 * of UnionFighter.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionCandidate")]
  public class UnionCandidate : global::ProtoBuf.IExtensible {
    public UnionCandidate() {}

    /// <summary>
    /// Required strings are returned as stored, so Pid and Name are null until assigned.
    /// </summary>
    private string _Pid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid; }
      set { _Pid = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private int _Vip;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip {
      get { return _Vip; }
      set { _Vip = value; }
    }
    /// <summary>
    /// Combat is field 5 and number 4 is unused, so a field 4 arriving on the wire goes to the
    /// extension object instead of a property.
    /// </summary>
    private int _Combat;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Combat {
      get { return _Combat; }
      set { _Combat = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
