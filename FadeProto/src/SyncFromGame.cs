/*
 * Defines protobuf-net message contracts: plain data classes whose properties map to wire fields
 * by the number in each ProtoMember attribute, covering skill upgrades, mail, pulses,
 * reconnection, chat, control mode, account deletion, broadcasts and ranks. Only field numbers and
 * value formats reach the wire, so renaming a property keeps compatibility while renumbering a
 * field breaks it. Required members are plain backing-field properties. Optional ones pair a
 * nullable backing field with a Specified flag and ShouldSerialize/Reset methods, which
 * protobuf-net checks to decide whether to write the field. Every class implements IExtensible and
 * keeps unrecognised fields in its own extensionObject.
 */
namespace proto {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UpgradeHeroSkill")]
  public partial class C2GS_UpgradeHeroSkill : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates the instance through this parameterless constructor and then assigns
    /// fields as it reads them; list members are already allocated by their field initializers, so
    /// nothing else has to run first.
    /// </summary>
    public C2GS_UpgradeHeroSkill() {}
    
    /// <summary>
    /// Unlike the optional strings further down, this getter has no null-coalescing, so a HeroId
    /// that was never assigned reads back as null rather than "".
    /// </summary>
    private string _HeroId;
    /// <summary>
    /// IsRequired = true makes protobuf-net write field 1 even when it holds a default value,
    /// instead of skipping it as it does for default-valued non-required members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    private int _RemainSkillPoint;
    /// <summary>
    /// TwosComplement stores the int as a plain varint. Protobuf sign-extends a negative int32 to
    /// 64 bits, so a value such as -1 costs ten bytes on the wire, while 0 to 127 cost one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RemainSkillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RemainSkillPoint {
      get { return _RemainSkillPoint; }
      set { _RemainSkillPoint = value; }
    }
    /// <summary>
    /// Readonly with a getter-only property: deserialization adds elements to this existing list,
    /// so callers change contents with Add or Clear and can never swap in another list. An empty
    /// list writes nothing for field 3, and the reader ends up with an empty list as well.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _UpgradeSkill = new global::System.Collections.Generic.List<SkillLevel>();
    /// <summary>
    /// Repeated message field: each SkillLevel is written as its own length-delimited field-3
    /// entry, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"UpgradeSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> UpgradeSkill {
      get { return _UpgradeSkill; }
    }
  
    /// <summary>
    /// Null here means "field 4 absent". The getter turns that into "", so only
    /// MedalItemIDSpecified can tell an absent value from an empty one.
    /// </summary>
    private string _MedalItemID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MedalItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MedalItemID {
      get { return _MedalItemID ?? ""; }
      set { _MedalItemID = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids; it is
    /// bookkeeping only and has no wire field of its own.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MedalItemIDSpecified {
      get { return _MedalItemID != null; }
      // Acts only when the requested state differs from the current one. With _MedalItemID null,
      // setting true stores the getter's "" so an empty string is then sent. With "abc" stored,
      // setting false clears it to null, and setting true leaves "abc" unchanged.
      set { if (value == (_MedalItemID == null)) _MedalItemID = value ? MedalItemID : (string)null; }
    }
    /// <summary>
    /// Follows the ShouldSerialize naming pattern that protobuf-net and XmlSerializer look for.
    /// Field 4 is written only when the backing field is non-null, and that includes a value of ""
    /// assigned through the setter.
    /// </summary>
    private bool ShouldSerializeMedalItemID() { return MedalItemIDSpecified; }
    /// <summary>
    /// Reset pattern used by System.ComponentModel to return the property to its unset state; it
    /// goes through the Specified setter, so the backing field becomes null.
    /// </summary>
    private void ResetMedalItemID() { MedalItemIDSpecified = false; }
  
    /// <summary>
    /// Lazily holds fields read from a stream whose numbers this contract does not declare, so they
    /// are written back out when the same instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation. With createIfMissing false it can return null when no
    /// unknown fields were captured; with true it allocates the store in extensionObject and keeps
    /// it there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UpgradeHeroSkill")]
  public partial class GS2C_UpgradeHeroSkill : global::ProtoBuf.IExtensible {
    public GS2C_UpgradeHeroSkill() {}
    
    /// <summary>
    /// Required, so a value of 0 is still written as field 1; a reader cannot treat the absence of
    /// the field as meaning zero.
    /// </summary>
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_NewMailRecv")]
  public partial class GS2C_NewMailRecv : global::ProtoBuf.IExtensible {
    public GS2C_NewMailRecv() {}
    
    /// <summary>
    /// Embedded as a length-delimited sub-message. Assigning the property stores the given Mail
    /// reference, so later changes to that object show up here too.
    /// </summary>
    private Mail _RecvMail;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RecvMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Mail RecvMail {
      get { return _RecvMail; }
      set { _RecvMail = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_MarkMailRead")]
  public partial class C2GS_MarkMailRead : global::ProtoBuf.IExtensible {
    public C2GS_MarkMailRead() {}
    
    /// <summary>
    /// Single required string at field 1; the same null-versus-"" caveat as HeroId applies because
    /// the getter does not coalesce.
    /// </summary>
    private string _MailID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MailID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MailID {
      get { return _MailID; }
      set { _MailID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_RequestMailPage")]
  public partial class C2GS_RequestMailPage : global::ProtoBuf.IExtensible {
    public C2GS_RequestMailPage() {}
    
    /// <summary>
    /// Both members of this contract are required ints in TwosComplement, so each is written even
    /// when it is 0, and negatives take ten bytes.
    /// </summary>
    private int _BeforeTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BeforeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BeforeTime {
      get { return _BeforeTime; }
      set { _BeforeTime = value; }
    }
    private int _LimitNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LimitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LimitNum {
      get { return _LimitNum; }
      set { _LimitNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_RequestMailPage")]
  public partial class GS2C_RequestMailPage : global::ProtoBuf.IExtensible {
    public GS2C_RequestMailPage() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Same readonly list pattern as UpgradeSkill: a message with no mails carries only field 1,
    /// and a reader sees an empty Mails list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Mail> _Mails = new global::System.Collections.Generic.List<Mail>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Mail> Mails {
      get { return _Mails; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_Pulse")]
  public partial class C2GS_Pulse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No declared fields, so serializing a fresh instance produces zero bytes. Output is non-empty
    /// only when extensionObject holds unknown fields captured from an earlier read.
    /// </summary>
    public C2GS_Pulse() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_Pulse")]
  public partial class GS2C_Pulse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same empty contract as C2GS_Pulse; an instance round-trips only the unknown fields it may
    /// have captured.
    /// </summary>
    public GS2C_Pulse() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_Reconnected")]
  public partial class C2GS_Reconnected : global::ProtoBuf.IExtensible {
    public C2GS_Reconnected() {}
    
    private string _Platform;
    /// <summary>
    /// Platform, Uid and Session occupy fields 1 to 3, are all required and have non-coalescing
    /// getters, so each reads as null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Platform {
      get { return _Platform; }
      set { _Platform = value; }
    }
    private string _Uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Uid {
      get { return _Uid; }
      set { _Uid = value; }
    }
    private string _Session;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Session {
      get { return _Session; }
      set { _Session = value; }
    }
  
    private string _Username;
    /// <summary>
    /// Optional field 4, using the same null-backed Specified pattern as MedalItemID: Username
    /// reads "" when absent and is written only if UsernameSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Username {
      get { return _Username ?? ""; }
      set { _Username = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UsernameSpecified {
      get { return _Username != null; }
      set { if (value == (_Username == null)) _Username = value ? Username : (string)null; }
    }
    private bool ShouldSerializeUsername() { return UsernameSpecified; }
    private void ResetUsername() { UsernameSpecified = false; }
  
    private string _Pid;
    /// <summary>
    /// Pid is optional field 5 here, but required field 4 in GS2C_Chat. Field numbers and
    /// requiredness belong to each contract separately and need not line up across classes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid ?? ""; }
      set { _Pid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PidSpecified {
      get { return _Pid != null; }
      set { if (value == (_Pid == null)) _Pid = value ? Pid : (string)null; }
    }
    private bool ShouldSerializePid() { return PidSpecified; }
    private void ResetPid() { PidSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_Reconnected")]
  public partial class GS2C_Reconnected : global::ProtoBuf.IExtensible {
    public GS2C_Reconnected() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_Chat")]
  public partial class C2GS_Chat : global::ProtoBuf.IExtensible {
    public C2GS_Chat() {}
    
    private ChatChannel _Channel;
    /// <summary>
    /// The enum is written as a varint of its underlying integer value, the same encoding as a
    /// TwosComplement int.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChatChannel Channel {
      get { return _Channel; }
      set { _Channel = value; }
    }
    private string _Message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Message {
      get { return _Message; }
      set { _Message = value; }
    }
  
    /// <summary>
    /// Nullable backing store for an enum. When field 3 is absent the getter returns
    /// default(ChatLanguage), the enum's zero value, which looks the same as an explicitly sent
    /// zero unless LangSpecified is checked.
    /// </summary>
    private ChatLanguage? _Lang;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Lang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChatLanguage Lang {
      get { return _Lang ?? default(ChatLanguage); }
      set { _Lang = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool LangSpecified {
      get { return _Lang != null; }
      // Setting LangSpecified true on an unset value stores default(ChatLanguage) explicitly, so
      // the zero value is then written as field 3 instead of being omitted.
      set { if (value == (_Lang == null)) _Lang = value ? Lang : (ChatLanguage?)null; }
    }
    private bool ShouldSerializeLang() { return LangSpecified; }
    private void ResetLang() { LangSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_Chat")]
  public partial class GS2C_Chat : global::ProtoBuf.IExtensible {
    public GS2C_Chat() {}
    
    private ChatChannel _Channel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChatChannel Channel {
      get { return _Channel; }
      set { _Channel = value; }
    }
    private string _Message;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Message {
      get { return _Message; }
      set { _Message = value; }
    }
    private string _Name;
    /// <summary>
    /// Name and Pid are required strings at fields 3 and 4; together with Channel and Message they
    /// make up the members always written for this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private string _Pid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid; }
      set { _Pid = value; }
    }
  
    /// <summary>
    /// Example: a message without field 5 leaves Date == 0 and DateSpecified false, while one
    /// carrying 0 gives Date == 0 and DateSpecified true; only the flag tells them apart.
    /// </summary>
    private int? _Date;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Date {
      get { return _Date ?? default(int); }
      set { _Date = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DateSpecified {
      get { return _Date != null; }
      set { if (value == (_Date == null)) _Date = value ? Date : (int?)null; }
    }
    private bool ShouldSerializeDate() { return DateSpecified; }
    private void ResetDate() { DateSpecified = false; }
  
    /// <summary>
    /// A reference-typed optional member with no Specified flag: null itself is the absent state.
    /// protobuf-net cannot write a null sub-message, so field 6 is emitted only when Logs is
    /// non-null. DefaultValue(null) records that null is the default.
    /// </summary>
    private LocalText _Logs = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LocalText Logs {
      get { return _Logs; }
      set { _Logs = value; }
    }
  
    private int? _Vip;
    /// <summary>
    /// Optional int at field 7, following the same nullable pattern as Date: Vip reads 0 when
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip {
      get { return _Vip ?? default(int); }
      set { _Vip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool VipSpecified {
      get { return _Vip != null; }
      set { if (value == (_Vip == null)) _Vip = value ? Vip : (int?)null; }
    }
    private bool ShouldSerializeVip() { return VipSpecified; }
    private void ResetVip() { VipSpecified = false; }
  
    private ChatLanguage? _Lang;
    /// <summary>
    /// Lang here is field 8, not field 3 as in C2GS_Chat; copying a value between the two classes
    /// is a property assignment, and the field numbers do not have to match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Lang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChatLanguage Lang {
      get { return _Lang ?? default(ChatLanguage); }
      set { _Lang = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool LangSpecified {
      get { return _Lang != null; }
      set { if (value == (_Lang == null)) _Lang = value ? Lang : (ChatLanguage?)null; }
    }
    private bool ShouldSerializeLang() { return LangSpecified; }
    private void ResetLang() { LangSpecified = false; }
  
    private string _UnionName;
    /// <summary>
    /// Optional string at field 9, last in this contract; absent reads as "" through the getter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"UnionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UnionName {
      get { return _UnionName ?? ""; }
      set { _UnionName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionNameSpecified {
      get { return _UnionName != null; }
      set { if (value == (_UnionName == null)) _UnionName = value ? UnionName : (string)null; }
    }
    private bool ShouldSerializeUnionName() { return UnionNameSpecified; }
    private void ResetUnionName() { UnionNameSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_SetControlMode")]
  public partial class C2GS_SetControlMode : global::ProtoBuf.IExtensible {
    public C2GS_SetControlMode() {}
    
    private int _ControlMode;
    /// <summary>
    /// Carried as a bare int rather than an enum, so nothing in this contract limits which values
    /// can be sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ControlMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ControlMode {
      get { return _ControlMode; }
      set { _ControlMode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_DeleteAccountInfo")]
  public partial class C2GS_DeleteAccountInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No declared fields, so an instance serializes to zero bytes apart from any captured
    /// extension data.
    /// </summary>
    public C2GS_DeleteAccountInfo() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_DeleteAccountInfo")]
  public partial class GS2C_DeleteAccountInfo : global::ProtoBuf.IExtensible {
    public GS2C_DeleteAccountInfo() {}
    
    /// <summary>
    /// Unlike the other ErrorCode members, this one is optional. When field 1 is missing ErrorCode
    /// reads 0, so ErrorCodeSpecified is the only way to tell "not sent" from a sent 0.
    /// </summary>
    private int? _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode ?? default(int); }
      set { _ErrorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ErrorCodeSpecified {
      get { return _ErrorCode != null; }
      set { if (value == (_ErrorCode == null)) _ErrorCode = value ? ErrorCode : (int?)null; }
    }
    private bool ShouldSerializeErrorCode() { return ErrorCodeSpecified; }
    private void ResetErrorCode() { ErrorCodeSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_SystemBroadcast")]
  public partial class GS2C_SystemBroadcast : global::ProtoBuf.IExtensible {
    public GS2C_SystemBroadcast() {}
    
    private LocalText _Text;
    /// <summary>
    /// Required sub-message at field 1; the getter returns whatever reference was assigned,
    /// including null if none was.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalText Text {
      get { return _Text; }
      set { _Text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_Rank")]
  public partial class C2GS_Rank : global::ProtoBuf.IExtensible {
    public C2GS_Rank() {}
    
    private RankType _Type;
    /// <summary>
    /// Required enum at field 1, written as a varint of its underlying value even when that value
    /// is the enum's zero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RankType Type {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore 1591, 0612
