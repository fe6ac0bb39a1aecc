/*
 * Protobuf-net contract for a mail message. Fields 1 to 5, 8 and 11 are required and use plain
 * backing fields. The optional scalars and strings in fields 12 to 16 and 19 to 21 use nullable
 * backing fields with a Specified flag and ShouldSerialize and Reset helpers. Title and Message
 * are optional sub-messages that are absent when null, and the four repeated fields are read-only
 * lists created with the object. Field numbers, not member order, identify each value on the wire,
 * and fields with numbers not declared here go to the extension object.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail")]
  public class Mail : global::ProtoBuf.IExtensible {
    public Mail() {}

    private string _MailID;
    /// <summary>
    /// Required strings have no null guard in the getter, so MailID returns null until it is set,
    /// unlike the optional strings below, which read as empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MailID {
      get { return _MailID; }
      set { _MailID = value; }
    }
    private string _From;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"From", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string From {
      get { return _From; }
      set { _From = value; }
    }
    private string _FromName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FromName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FromName {
      get { return _FromName; }
      set { _FromName = value; }
    }
    private string _To;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"To", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string To {
      get { return _To; }
      set { _To = value; }
    }
    /// <summary>
    /// Date is a plain int written as a signed varint; IsRequired makes it go on the wire even when
    /// it is 0.
    /// </summary>
    private int _Date;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Date {
      get { return _Date; }
      set { _Date = value; }
    }
    /// <summary>
    /// Sub-message fields have no Specified flag: a null Title is simply not written, so null is
    /// the only absent state.
    /// </summary>
    private LocalText _Title = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalText Title {
      get { return _Title; }
      set { _Title = value; }
    }
    private LocalText _Message = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalText Message {
      get { return _Message; }
      set { _Message = value; }
    }
    /// <summary>
    /// Flag is required, so its enum value is always written, including the enum's zero value.
    /// </summary>
    private MailReadFlag _Flag;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MailReadFlag Flag {
      get { return _Flag; }
      set { _Flag = value; }
    }
    /// <summary>
    /// Repeated fields are readonly lists with no setter, so the reference never changes and is
    /// never null. Readers add decoded items into the existing list, and callers clear or fill it
    /// in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Hero> _GrabEnemies = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(9, Name=@"GrabEnemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> GrabEnemies {
      get { return _GrabEnemies; }
    }
    private readonly global::System.Collections.Generic.List<Hero> _GuardHeroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(10, Name=@"GuardHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> GuardHeroes {
      get { return _GuardHeroes; }
    }
    private EndCopyResult _Result;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EndCopyResult Result {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// bool? keeps three states: null means GrabFailed was never set, while false and true are both
    /// present values that get written.
    /// </summary>
    private bool? _GrabFailed;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"GrabFailed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GrabFailed {
      // An unset flag reads as false, so check GrabFailedSpecified to tell unset from an explicit
      // false.
      get { return _GrabFailed ?? default(bool); }
      set { _GrabFailed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool GrabFailedSpecified {
      get { return _GrabFailed != null; }
      set { if (value == (_GrabFailed == null)) _GrabFailed = value ? this.GrabFailed : (bool?)null; }
    }
    private bool ShouldSerializeGrabFailed() { return GrabFailedSpecified; }
    private void ResetGrabFailed() { GrabFailedSpecified = false; }
    /// <summary>
    /// Type is optional; when it is unset the getter returns default(MailType), the enum value 0.
    /// </summary>
    private MailType? _Type;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MailType Type {
      get { return _Type ?? default(MailType); }
      set { _Type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TypeSpecified {
      get { return _Type != null; }
      set { if (value == (_Type == null)) _Type = value ? this.Type : (MailType?)null; }
    }
    private bool ShouldSerializeType() { return TypeSpecified; }
    private void ResetType() { TypeSpecified = false; }
    private string _QuestionId;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"QuestionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string QuestionId {
      // Optional strings read as empty when unset, so an empty QuestionId does not prove the field
      // was absent; QuestionIdSpecified does.
      get { return _QuestionId ?? ""; }
      set { _QuestionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool QuestionIdSpecified {
      get { return _QuestionId != null; }
      // Setting QuestionIdSpecified to true while unset stores the getter's default, so the field
      // is then written as an empty string.
      set { if (value == (_QuestionId == null)) _QuestionId = value ? this.QuestionId : (string)null; }
    }
    /// <summary>
    /// Nothing in this class calls these private helpers. Their ShouldSerializeX and ResetX names
    /// follow the pattern that serializers and component designers find by reflection, so renaming
    /// the property without renaming them breaks that link.
    /// </summary>
    private bool ShouldSerializeQuestionId() { return QuestionIdSpecified; }
    private void ResetQuestionId() { QuestionIdSpecified = false; }
    private string _UnionJoinPid;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"UnionJoinPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UnionJoinPid {
      get { return _UnionJoinPid ?? ""; }
      set { _UnionJoinPid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionJoinPidSpecified {
      get { return _UnionJoinPid != null; }
      set { if (value == (_UnionJoinPid == null)) _UnionJoinPid = value ? this.UnionJoinPid : (string)null; }
    }
    private bool ShouldSerializeUnionJoinPid() { return UnionJoinPidSpecified; }
    private void ResetUnionJoinPid() { UnionJoinPidSpecified = false; }
    private string _UnionJoinId;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"UnionJoinId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UnionJoinId {
      get { return _UnionJoinId ?? ""; }
      set { _UnionJoinId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionJoinIdSpecified {
      get { return _UnionJoinId != null; }
      set { if (value == (_UnionJoinId == null)) _UnionJoinId = value ? this.UnionJoinId : (string)null; }
    }
    private bool ShouldSerializeUnionJoinId() { return UnionJoinIdSpecified; }
    private void ResetUnionJoinId() { UnionJoinIdSpecified = false; }
    private readonly global::System.Collections.Generic.List<Hero> _UnionCopyHeroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(17, Name=@"UnionCopyHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> UnionCopyHeroes {
      get { return _UnionCopyHeroes; }
    }
    /// <summary>
    /// Attachments holds SkillLevel entries, the same element type that Task.Reward uses.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _Attachments = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(18, Name=@"Attachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> Attachments {
      get { return _Attachments; }
    }
    /// <summary>
    /// RecvAttach follows the same three-state bool? pattern as GrabFailed.
    /// </summary>
    private bool? _RecvAttach;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"RecvAttach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool RecvAttach {
      get { return _RecvAttach ?? default(bool); }
      set { _RecvAttach = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RecvAttachSpecified {
      get { return _RecvAttach != null; }
      set { if (value == (_RecvAttach == null)) _RecvAttach = value ? this.RecvAttach : (bool?)null; }
    }
    private bool ShouldSerializeRecvAttach() { return RecvAttachSpecified; }
    private void ResetRecvAttach() { RecvAttachSpecified = false; }
    /// <summary>
    /// dDebuf is an optional int. An unset value reads as 0 and is left off the wire, while an
    /// explicit 0 with dDebufSpecified true is written.
    /// </summary>
    private int? _dDebuf;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"dDebuf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dDebuf {
      get { return _dDebuf ?? default(int); }
      set { _dDebuf = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dDebufSpecified {
      get { return _dDebuf != null; }
      set { if (value == (_dDebuf == null)) _dDebuf = value ? this.dDebuf : (int?)null; }
    }
    /// <summary>
    /// The helper names are built from the exact property name, lower-case d included, which is why
    /// they read ShouldSerializedDebuf and ResetdDebuf.
    /// </summary>
    private bool ShouldSerializedDebuf() { return dDebufSpecified; }
    private void ResetdDebuf() { dDebufSpecified = false; }
    /// <summary>
    /// UnionInviteId takes field 21, so numbers 1 to 21 are each used exactly once in this
    /// contract.
    /// </summary>
    private string _UnionInviteId;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"UnionInviteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UnionInviteId {
      get { return _UnionInviteId ?? ""; }
      set { _UnionInviteId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionInviteIdSpecified {
      get { return _UnionInviteId != null; }
      set { if (value == (_UnionInviteId == null)) _UnionInviteId = value ? this.UnionInviteId : (string)null; }
    }
    private bool ShouldSerializeUnionInviteId() { return UnionInviteIdSpecified; }
    private void ResetUnionInviteId() { UnionInviteIdSpecified = false; }
    /// <summary>
    /// Holds unknown fields kept from reading. GetExtensionObject creates the holder on demand when
    /// createIfMissing is true and may otherwise return null, which lets messages with unknown
    /// fields round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
