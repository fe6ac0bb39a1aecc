/*
 * Carries a reply with a required error code, optional Rpcode, PromoPlayerName and PromoPlayerVip
 * fields, and a repeated RewardItems list of SkillLevel entries. Each optional value sits in a
 * null-reference or nullable field whose getter substitutes an empty string or zero. Callers who
 * must tell an unset value from an empty or zero one check the matching Specified property.
 * protobuf-net finds the ShouldSerialize and Reset members by name, and uses them to decide what
 * to write and how to clear a field.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_RecvPCode")]
  public class GS2C_RecvPCode : global::ProtoBuf.IExtensible {
    public GS2C_RecvPCode() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private string _Rpcode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Rpcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Rpcode {
      get { return _Rpcode ?? ""; }
      set { _Rpcode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RpcodeSpecified {
      get { return _Rpcode != null; }
      set { if (value == (_Rpcode == null)) _Rpcode = value ? this.Rpcode : (string)null; }
    }
    private bool ShouldSerializeRpcode() { return RpcodeSpecified; }
    private void ResetRpcode() { RpcodeSpecified = false; }
    /// <summary>
    /// Created once and readonly, so the property never returns null. Decoding appends each
    /// received field 3 entry to this same list, and an empty list writes no field 3 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillLevel> _RewardItems = new global::System.Collections.Generic.List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(3, Name=@"RewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> RewardItems {
      get { return _RewardItems; }
    }
    private string _PromoPlayerName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PromoPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PromoPlayerName {
      get { return _PromoPlayerName ?? ""; }
      set { _PromoPlayerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PromoPlayerNameSpecified {
      get { return _PromoPlayerName != null; }
      set { if (value == (_PromoPlayerName == null)) _PromoPlayerName = value ? this.PromoPlayerName : (string)null; }
    }
    private bool ShouldSerializePromoPlayerName() { return PromoPlayerNameSpecified; }
    private void ResetPromoPlayerName() { PromoPlayerNameSpecified = false; }
    /// <summary>
    /// Nullable so that a sent zero and an absent value stay distinct. The public getter hides the
    /// difference by returning 0 for both.
    /// </summary>
    private int? _PromoPlayerVip;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PromoPlayerVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PromoPlayerVip {
      get { return _PromoPlayerVip ?? default(int); }
      set { _PromoPlayerVip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PromoPlayerVipSpecified {
      get { return _PromoPlayerVip != null; }
      // Only a change of state has effect. For example, PromoPlayerVipSpecified = true on an
      // absent value leaves PromoPlayerVip == 0, but the field is now written on the wire. Setting
      // it false drops any stored number.
      set { if (value == (_PromoPlayerVip == null)) _PromoPlayerVip = value ? this.PromoPlayerVip : (int?)null; }
    }
    private bool ShouldSerializePromoPlayerVip() { return PromoPlayerVipSpecified; }
    private void ResetPromoPlayerVip() { PromoPlayerVipSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
