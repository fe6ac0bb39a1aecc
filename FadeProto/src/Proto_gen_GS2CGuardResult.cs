/*
 * Defines seven message contracts serialized through protobuf-net, which reads the field numbers,
 * encodings and required flags from the attributes. Two carry only a required ErrorCode.
 * GS2C_GuardGrab returns an ErrorCode, a list of Hero records and six optional scalars. The other
 * four each carry a CopyId, some alongside player ids, hero id lists, time lists or an
 * EndCopyResult. Optional members keep a nullable backing value that the property turns into a
 * default on read, plus a Specified flag the serializer checks before writing. The types do not
 * call one another; each owns its own lists and extension holder.
 */
namespace proto {
  
  /// <summary>
  /// Reply holding nothing but a result code; because it is required, ErrorCode is written even
  /// when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GS2C_GuardHero")]
  public class GS2C_GuardHero : global::ProtoBuf.IExtensible {
    public GS2C_GuardHero() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Request with a required CopyId and a repeated list of strings under field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_GuardGrab")]
  public class C2GS_GuardGrab : global::ProtoBuf.IExtensible {
    public C2GS_GuardGrab() {}
    
    private int _CopyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    /// <summary>
    /// Each string in ExceptPid is written with tag 2, in list order. The list starts empty and is
    /// never null; it cannot be replaced, only modified.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _ExceptPid = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"ExceptPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ExceptPid {
      get { return _ExceptPid; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GS2C_GuardGrab")]
  public class GS2C_GuardGrab : global::ProtoBuf.IExtensible {
    public GS2C_GuardGrab() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Repeated Hero messages, each encoded as a nested length-prefixed message under tag 2;
    /// incoming items are appended to this pre-built list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::proto.Hero> _FightHeroes = new global::System.Collections.Generic.List<global::proto.Hero>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto.Hero> FightHeroes {
      get { return _FightHeroes; }
    }
  
    private string _PlayerName;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"PlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerName {
      // Returns "" for an absent name; check PlayerNameSpecified before treating an empty name as
      // sent.
      get { return _PlayerName ?? ""; }
      set { _PlayerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PlayerNameSpecified {
      get { return _PlayerName != null; }
      // Setting true on an unset name stores "", so an empty string is then written; setting false
      // returns it to null and omits it.
      set { if (value == (_PlayerName == null)) _PlayerName = value ? PlayerName : (string)null; }
    }
    private bool ShouldSerializePlayerName() { return PlayerNameSpecified; }
    private void ResetPlayerName() { PlayerNameSpecified = false; }
    
    private string _PlayerId;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerId {
      get { return _PlayerId ?? ""; }
      set { _PlayerId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PlayerIdSpecified {
      get { return _PlayerId != null; }
      set { if (value == (_PlayerId == null)) _PlayerId = value ? PlayerId : (string)null; }
    }
    /// <summary>
    /// The serializer looks this method up by name and writes field 4 only when it returns true.
    /// </summary>
    private bool ShouldSerializePlayerId() { return PlayerIdSpecified; }
    private void ResetPlayerId() { PlayerIdSpecified = false; }
    
    private int? _GrabHonor;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"GrabHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabHonor {
      // Absent and zero both read as 0 here; GrabHonorSpecified is the only way to tell them
      // apart.
      get { return _GrabHonor ?? default(int); }
      set { _GrabHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool GrabHonorSpecified {
      get { return _GrabHonor != null; }
      set { if (value == (_GrabHonor == null)) _GrabHonor = value ? GrabHonor : (int?)null; }
    }
    private bool ShouldSerializeGrabHonor() { return GrabHonorSpecified; }
    private void ResetGrabHonor() { GrabHonorSpecified = false; }
    
    /// <summary>
    /// Three states: null leaves field 6 off the wire, while false and true are both written.
    /// </summary>
    private bool? _ClearExceptPid;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"ClearExceptPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ClearExceptPid {
      // Assigning false still makes the field specified, so an explicit false is sent rather than
      // omitted.
      get { return _ClearExceptPid ?? default(bool); }
      set { _ClearExceptPid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ClearExceptPidSpecified {
      get { return _ClearExceptPid != null; }
      // With a true value already stored, setting the flag to true is a no-op, because the
      // condition requires the new state to differ; setting it to false clears the value.
      set { if (value == (_ClearExceptPid == null)) _ClearExceptPid = value ? ClearExceptPid : (bool?)null; }
    }
    private bool ShouldSerializeClearExceptPid() { return ClearExceptPidSpecified; }
    private void ResetClearExceptPid() { ClearExceptPidSpecified = false; }
    
    private int? _GrabFeat;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"GrabFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabFeat {
      // Same absent-versus-zero rule as GrabHonor, under field 7.
      get { return _GrabFeat ?? default(int); }
      set { _GrabFeat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool GrabFeatSpecified {
      get { return _GrabFeat != null; }
      set { if (value == (_GrabFeat == null)) _GrabFeat = value ? GrabFeat : (int?)null; }
    }
    private bool ShouldSerializeGrabFeat() { return GrabFeatSpecified; }
    private void ResetGrabFeat() { GrabFeatSpecified = false; }
    
    private string _PlayerUnionName;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"PlayerUnionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerUnionName {
      // Optional like the other strings: null means not sent, and the getter hides that by
      // returning "".
      get { return _PlayerUnionName ?? ""; }
      set { _PlayerUnionName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PlayerUnionNameSpecified {
      get { return _PlayerUnionName != null; }
      set { if (value == (_PlayerUnionName == null)) _PlayerUnionName = value ? PlayerUnionName : (string)null; }
    }
    private bool ShouldSerializePlayerUnionName() { return PlayerUnionNameSpecified; }
    private void ResetPlayerUnionName() { PlayerUnionNameSpecified = false; }
    
    /// <summary>
    /// Unknown fields read into this instance are kept here, allocated on first request with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Request with one required field; a CopyId of 0 is still written because IsRequired is true.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_GuardCollect")]
  public class C2GS_GuardCollect : global::ProtoBuf.IExtensible {
    public C2GS_GuardCollect() {}
    
    private int _CopyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_GuardGrabStart")]
  public class C2GS_GuardGrabStart : global::ProtoBuf.IExtensible {
    public C2GS_GuardGrabStart() {}
    
    /// <summary>
    /// Required string with no empty-string fallback: the getter returns null until a value is
    /// assigned.
    /// </summary>
    private string _GrabPlayerId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"GrabPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GrabPlayerId {
      get { return _GrabPlayerId; }
      set { _GrabPlayerId = value; }
    }
    /// <summary>
    /// GrabHeroes and GrabTime are independent repeated fields; nothing here keeps their lengths
    /// equal or pairs their elements.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _GrabHeroes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"GrabHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> GrabHeroes {
      get { return _GrabHeroes; }
    }
    private readonly global::System.Collections.Generic.List<int> _GrabTime = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Integers are written one per tag in plain varint encoding, since the member is not marked
    /// packed; a negative time costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"GrabTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> GrabTime {
      get { return _GrabTime; }
    }
    
    /// <summary>
    /// Optional, unlike CopyId in the other requests here: CopyIdSpecified decides whether tag 4 is
    /// sent.
    /// </summary>
    private int? _CopyId;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId ?? default(int); }
      set { _CopyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CopyIdSpecified {
      get { return _CopyId != null; }
      // Turning the flag on while unset stores 0, so a CopyId of 0 is then sent explicitly.
      set { if (value == (_CopyId == null)) _CopyId = value ? CopyId : (int?)null; }
    }
    private bool ShouldSerializeCopyId() { return CopyIdSpecified; }
    private void ResetCopyId() { CopyIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Reply with only a required ErrorCode, written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GS2C_GuardGrabStart")]
  public class GS2C_GuardGrabStart : global::ProtoBuf.IExtensible {
    public GS2C_GuardGrabStart() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Request with three required fields and one repeated list; field numbers, not declaration
  /// order, identify members on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_GuardGrabEnd")]
  public class C2GS_GuardGrabEnd : global::ProtoBuf.IExtensible {
    public C2GS_GuardGrabEnd() {}
    
    private string _GrabPlayerId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"GrabPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string GrabPlayerId {
      get { return _GrabPlayerId; }
      set { _GrabPlayerId = value; }
    }
    private int _CopyId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    /// <summary>
    /// Tag 4, though declared before Result (tag 3). Readers match fields by number, so reordering
    /// these declarations changes nothing on the wire, while renumbering breaks compatibility.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _FightHeroId = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"FightHeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> FightHeroId {
      get { return _FightHeroId; }
    }
    
    private proto.EndCopyResult _Result;
    /// <summary>
    /// The enum is sent as the varint of its numeric value; because it is required, it is written
    /// even when that value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public proto.EndCopyResult Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so code reaches the holder only through an IExtensible reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
