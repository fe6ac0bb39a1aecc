/*
 * Protobuf-net contract for a fighter entry. It has the same Pid, Name, Vip and Combat fields as
 * UnionCandidate (numbers 1, 2, 3 and 5), plus required Towers and Attacks counters, a SkillLevel
 * list in Heroes and three required reward ints. Every scalar is required and so always written.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionFighter")]
  public class UnionFighter : global::ProtoBuf.IExtensible {
    public UnionFighter() {}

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
    /// Field 4 is not assigned, so anything arriving under it lands in the extension object.
    /// </summary>
    private int _Combat;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Combat {
      get { return _Combat; }
      set { _Combat = value; }
    }
    private int _Towers;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Towers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Towers {
      get { return _Towers; }
      set { _Towers = value; }
    }
    /// <summary>
    /// Attacks is a plain required int, and nothing here relates it to Towers.
    /// </summary>
    private int _Attacks;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Attacks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Attacks {
      get { return _Attacks; }
      set { _Attacks = value; }
    }
    /// <summary>
    /// Heroes holds SkillLevel entries, not the Hero objects UnionFightLog uses; the list is
    /// readonly and never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _Heroes = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> Heroes {
      get { return _Heroes; }
    }
    /// <summary>
    /// RewardContri, RewardFeat and RewardHonor (fields 9 to 11) are independent ints with no range
    /// check, so negative amounts pass through as they are and cost ten bytes each on the wire.
    /// </summary>
    private int _RewardContri;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"RewardContri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardContri {
      get { return _RewardContri; }
      set { _RewardContri = value; }
    }
    private int _RewardFeat;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"RewardFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardFeat {
      get { return _RewardFeat; }
      set { _RewardFeat = value; }
    }
    private int _RewardHonor;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"RewardHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardHonor {
      get { return _RewardHonor; }
      set { _RewardHonor = value; }
    }
    /// <summary>
    /// Keeps unknown fields from a read, so a fighter that is written back still carries them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
