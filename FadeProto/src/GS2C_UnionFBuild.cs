/*
 * Holds a reply with a required error code and three optional integers: RewardContr, TowerExp and
 * TowerLev. Each has its own nullable backing field, Specified flag, and ShouldSerialize/Reset
 * pair that protobuf-net finds by name. The three are independent, so any subset may be present,
 * and an absent one reads as 0 through its getter.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionFBuild")]
  public class GS2C_UnionFBuild : global::ProtoBuf.IExtensible {
    public GS2C_UnionFBuild() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private int? _RewardContr;
    /// <summary>
    /// TwosComplement encodes the value as a plain varint. Small positive numbers take one byte,
    /// while any negative number costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RewardContr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardContr {
      get { return _RewardContr ?? default(int); }
      set { _RewardContr = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RewardContrSpecified {
      get { return _RewardContr != null; }
      set { if (value == (_RewardContr == null)) _RewardContr = value ? this.RewardContr : (int?)null; }
    }
    private bool ShouldSerializeRewardContr() { return RewardContrSpecified; }
    private void ResetRewardContr() { RewardContrSpecified = false; }
    private int? _TowerExp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TowerExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TowerExp {
      get { return _TowerExp ?? default(int); }
      set { _TowerExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TowerExpSpecified {
      get { return _TowerExp != null; }
      // Flipping an absent TowerExp to specified writes 0 from then on. Flipping a present one to
      // unspecified discards its number.
      set { if (value == (_TowerExp == null)) _TowerExp = value ? this.TowerExp : (int?)null; }
    }
    private bool ShouldSerializeTowerExp() { return TowerExpSpecified; }
    private void ResetTowerExp() { TowerExpSpecified = false; }
    private int? _TowerLev;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TowerLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TowerLev {
      get { return _TowerLev ?? default(int); }
      set { _TowerLev = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TowerLevSpecified {
      get { return _TowerLev != null; }
      set { if (value == (_TowerLev == null)) _TowerLev = value ? this.TowerLev : (int?)null; }
    }
    private bool ShouldSerializeTowerLev() { return TowerLevSpecified; }
    private void ResetTowerLev() { TowerLevSpecified = false; }
    /// <summary>
    /// Unknown-field storage, created by the static helper only when createIfMissing is true. A
    /// false request on a message without extras returns null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
