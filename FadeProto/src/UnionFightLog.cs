/*
 * Protobuf-net contract recording one fight: an AttackOrDefend bool, the attacker's and defender's
 * pid, name and vip with each side's Hero list, an EndCopyResult, Towers and Time counters, and an
 * optional TowerLev. The two sides use mirrored field numbers, 2 to 5 for the attacker and 6 to 9
 * for the defender, and every member except TowerLev and the lists is required.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionFightLog")]
  public class UnionFightLog : global::ProtoBuf.IExtensible {
    public UnionFightLog() {}

    /// <summary>
    /// A bool with DataFormat.Default is encoded as varint 0 or 1; because it is required, false is
    /// written as well as true.
    /// </summary>
    private bool _AttackOrDefend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AttackOrDefend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool AttackOrDefend {
      get { return _AttackOrDefend; }
      set { _AttackOrDefend = value; }
    }
    private string _AttackerPid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AttackerPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AttackerPid {
      get { return _AttackerPid; }
      set { _AttackerPid = value; }
    }
    private string _AttackerName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AttackerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AttackerName {
      get { return _AttackerName; }
      set { _AttackerName = value; }
    }
    private int _AttackerVip;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AttackerVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AttackerVip {
      get { return _AttackerVip; }
      set { _AttackerVip = value; }
    }
    /// <summary>
    /// Each side's heroes go into their own readonly list, kept in wire order, and an empty list
    /// writes nothing for its field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Hero> _AttackerHeroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(5, Name=@"AttackerHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> AttackerHeroes {
      get { return _AttackerHeroes; }
    }
    /// <summary>
    /// DefenderPid starts the defender block at field 6, mirroring AttackerPid at field 2.
    /// </summary>
    private string _DefenderPid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"DefenderPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DefenderPid {
      get { return _DefenderPid; }
      set { _DefenderPid = value; }
    }
    private string _DefenderName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"DefenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DefenderName {
      get { return _DefenderName; }
      set { _DefenderName = value; }
    }
    private int _DefenderVip;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"DefenderVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DefenderVip {
      get { return _DefenderVip; }
      set { _DefenderVip = value; }
    }
    private readonly global::System.Collections.Generic.List<Hero> _DefenderHeroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(9, Name=@"DefenderHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> DefenderHeroes {
      get { return _DefenderHeroes; }
    }
    /// <summary>
    /// Result uses the same EndCopyResult enum as Mail.Result and is required, so its zero value is
    /// written too.
    /// </summary>
    private EndCopyResult _Result;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EndCopyResult Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _Towers;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Towers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Towers {
      get { return _Towers; }
      set { _Towers = value; }
    }
    /// <summary>
    /// Time is a plain int with no unit fixed by this contract, and it is written as a signed
    /// varint like the other counters.
    /// </summary>
    private int _Time;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Time {
      get { return _Time; }
      set { _Time = value; }
    }
    /// <summary>
    /// TowerLev is the only optional scalar here: when TowerLevSpecified is false, nothing is
    /// written for field 13 and the getter reports 0.
    /// </summary>
    private int? _TowerLev;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"TowerLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TowerLev {
      get { return _TowerLev ?? default(int); }
      set { _TowerLev = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TowerLevSpecified {
      get { return _TowerLev != null; }
      // Turning the flag on with no value stores 0, and turning it off drops the stored level.
      set { if (value == (_TowerLev == null)) _TowerLev = value ? this.TowerLev : (int?)null; }
    }
    private bool ShouldSerializeTowerLev() { return TowerLevSpecified; }
    private void ResetTowerLev() { TowerLevSpecified = false; }
    /// <summary>
    /// Unknown fields read into a log entry are held here so they survive being written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
