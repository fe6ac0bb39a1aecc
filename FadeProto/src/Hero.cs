/*
 * Describes one hero as a protobuf-net message. It mixes seven required scalar fields, an optional
 * HeroAttr sub-message, repeated SkillLevel and ItemAttr lists, and five optional tail fields
 * numbered 12 to 16. Required fields are written on every serialize whatever their value. Each
 * optional tail field is written only when its backing field is non-null, as checked by the
 * ShouldSerialize method protobuf-net finds by name. The required strings Id and Name have no
 * empty-string fallback and return null until assigned.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Hero")]
  public class Hero : global::ProtoBuf.IExtensible {
    public Hero() {}

    /// <summary>
    /// Field 1, required but with no fallback. The getter yields null on a fresh instance, unlike
    /// Pid below, which returns an empty string.
    /// </summary>
    private string _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Id {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Required varint: a value of 0 is still written, unlike the optional integers further down.
    /// </summary>
    private int _Exp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Exp {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private string _Name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Optional sub-message with no Specified pair. Null leaves field 4 out, so callers must check
    /// for null before reading attributes.
    /// </summary>
    private HeroAttr _Attrs = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Attrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public HeroAttr Attrs {
      get { return _Attrs; }
      set { _Attrs = value; }
    }
    /// <summary>
    /// Required, so IsRequired forces a zero onto the wire like any other value.
    /// </summary>
    private int _SkillPoint;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SkillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillPoint {
      get { return _SkillPoint; }
      set { _SkillPoint = value; }
    }
    /// <summary>
    /// Readonly and never null. protobuf-net fills it in place, appending one SkillLevel per
    /// received field 6 record. Merging into a reused instance therefore adds to existing entries
    /// instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _Skill = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> Skill {
      get { return _Skill; }
    }
    /// <summary>
    /// Same in-place list rule as Skill, holding ItemAttr entries under field 7.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemAttr> _ItemList = new global::System.Collections.Generic.List<ItemAttr>();
    [global::ProtoBuf.ProtoMember(7, Name=@"ItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemAttr> ItemList {
      get { return _ItemList; }
    }
    /// <summary>
    /// GuardTime, GrabTime, Step and Combat are required varints written every time. A negative
    /// value takes ten bytes.
    /// </summary>
    private int _GuardTime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"GuardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuardTime {
      get { return _GuardTime; }
      set { _GuardTime = value; }
    }
    private int _GrabTime;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"GrabTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabTime {
      get { return _GrabTime; }
      set { _GrabTime = value; }
    }
    private int _Step;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Step {
      get { return _Step; }
      set { _Step = value; }
    }
    private int _Combat;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Combat {
      get { return _Combat; }
      set { _Combat = value; }
    }
    /// <summary>
    /// First of the optional tail fields. It is nullable so that an unsent value and 0 stay
    /// distinct, though the getter returns 0 for both.
    /// </summary>
    private int? _UnionHelp;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"UnionHelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionHelp {
      get { return _UnionHelp ?? default(int); }
      set { _UnionHelp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionHelpSpecified {
      get { return _UnionHelp != null; }
      // Change-only setter. For example, with _UnionHelp null, setting the flag true stores 0, and
      // ShouldSerializeUnionHelp then returns true. Setting it false afterwards restores null.
      set { if (value == (_UnionHelp == null)) _UnionHelp = value ? this.UnionHelp : (int?)null; }
    }
    private bool ShouldSerializeUnionHelp() { return UnionHelpSpecified; }
    private void ResetUnionHelp() { UnionHelpSpecified = false; }
    /// <summary>
    /// Optional string: null means absent and reads as an empty string. Test PidSpecified to tell
    /// an unset Pid from an explicit empty one.
    /// </summary>
    private string _Pid;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid ?? ""; }
      set { _Pid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PidSpecified {
      get { return _Pid != null; }
      set { if (value == (_Pid == null)) _Pid = value ? this.Pid : (string)null; }
    }
    private bool ShouldSerializePid() { return PidSpecified; }
    private void ResetPid() { PidSpecified = false; }
    /// <summary>
    /// Same optional-string pattern at field 14. OwnerNameSpecified is the only way to see whether
    /// a name was sent.
    /// </summary>
    private string _OwnerName;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"OwnerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OwnerName {
      get { return _OwnerName ?? ""; }
      set { _OwnerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool OwnerNameSpecified {
      get { return _OwnerName != null; }
      set { if (value == (_OwnerName == null)) _OwnerName = value ? this.OwnerName : (string)null; }
    }
    private bool ShouldSerializeOwnerName() { return OwnerNameSpecified; }
    private void ResetOwnerName() { OwnerNameSpecified = false; }
    /// <summary>
    /// Nullable like UnionHelp. OwnerVipSpecified reports presence independently of OwnerName.
    /// </summary>
    private int? _OwnerVip;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"OwnerVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OwnerVip {
      get { return _OwnerVip ?? default(int); }
      set { _OwnerVip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool OwnerVipSpecified {
      get { return _OwnerVip != null; }
      set { if (value == (_OwnerVip == null)) _OwnerVip = value ? this.OwnerVip : (int?)null; }
    }
    private bool ShouldSerializeOwnerVip() { return OwnerVipSpecified; }
    private void ResetOwnerVip() { OwnerVipSpecified = false; }
    /// <summary>
    /// Optional varint at field 16. An absent MaxCombat reads 0, so check MaxCombatSpecified before
    /// treating 0 as a real value.
    /// </summary>
    private int? _MaxCombat;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"MaxCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxCombat {
      get { return _MaxCombat ?? default(int); }
      set { _MaxCombat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MaxCombatSpecified {
      get { return _MaxCombat != null; }
      set { if (value == (_MaxCombat == null)) _MaxCombat = value ? this.MaxCombat : (int?)null; }
    }
    private bool ShouldSerializeMaxCombat() { return MaxCombatSpecified; }
    private void ResetMaxCombat() { MaxCombatSpecified = false; }
    /// <summary>
    /// Holds unknown fields that protobuf-net keeps across a decode and re-encode. It is created
    /// only on request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
