/*
 * Declares a reply and a request. The reply's ErrorCode is always written, while its CopyId and
 * ReviveIdx are optional, each using the nullable field and Specified flag pattern. The request's
 * three fields are all required: a boolean, an integer CopyId and a string HeroId.
 */
namespace proto {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GS2C_CopyRevive")]
  public class GS2C_CopyRevive : global::ProtoBuf.IExtensible {
    public GS2C_CopyRevive() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private int? _CopyId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      // Returns 0 when the field was absent, so a reply without a CopyId and one carrying 0 look
      // alike here; check CopyIdSpecified to tell them apart.
      get { return _CopyId ?? default(int); }
      set { _CopyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CopyIdSpecified {
      get { return _CopyId != null; }
      set { if (value == (_CopyId == null)) _CopyId = value ? CopyId : (int?)null; }
    }
    /// <summary>
    /// Named after the property so the serializer finds it by convention and skips the field while
    /// it is null; ResetCopyId clears it the same way.
    /// </summary>
    private bool ShouldSerializeCopyId() { return CopyIdSpecified; }
    private void ResetCopyId() { CopyIdSpecified = false; }
    
    private int? _ReviveIdx;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ReviveIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReviveIdx {
      get { return _ReviveIdx ?? default(int); }
      set { _ReviveIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ReviveIdxSpecified {
      get { return _ReviveIdx != null; }
      set { if (value == (_ReviveIdx == null)) _ReviveIdx = value ? ReviveIdx : (int?)null; }
    }
    private bool ShouldSerializeReviveIdx() { return ReviveIdxSpecified; }
    private void ResetReviveIdx() { ReviveIdxSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_GuardHero")]
  public class C2GS_GuardHero : global::ProtoBuf.IExtensible {
    public C2GS_GuardHero() {}
    
    private bool _GuardOrUnguard;
    /// <summary>
    /// Written as a varint of 0 or 1; because it is required, it is sent even when false, unlike an
    /// optional flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GuardOrUnguard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool GuardOrUnguard {
      get { return _GuardOrUnguard; }
      set { _GuardOrUnguard = value; }
    }
    private int _CopyId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private string _HeroId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId {
      // Unlike the optional strings elsewhere, this getter has no empty-string fallback, so it
      // returns null until a value is assigned.
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing the field by ref lets the helper store a new holder in it, so later calls on the
    /// same instance get that same holder.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
