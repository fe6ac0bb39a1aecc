/*
 * Protobuf-net contract bundling required counters (Init, Max, RegenTime, MaxGrab and RefreshNum),
 * repeated lists (Price of TiLiDataPrice entries, and CopyLimit and ExHonorFeat of ints), an
 * optional PriceData sub-message (MaxFreeChest) and three optional ints with Specified flags
 * (UnionHeroHelp, MaxRaids and maxFreeDuelResetCD). Required ints always go on the wire, optional
 * ones only when their flag is set, and the lists are never null.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TiLiData")]
  public class TiLiData : global::ProtoBuf.IExtensible {
    public TiLiData() {}

    /// <summary>
    /// Nothing ties Init to Max: the contract accepts an Init greater than Max, or negative values,
    /// so any such rule must be checked by the code that uses it.
    /// </summary>
    private int _Init;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Init", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Init {
      get { return _Init; }
      set { _Init = value; }
    }
    private int _Max;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Max {
      get { return _Max; }
      set { _Max = value; }
    }
    private int _RegenTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RegenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RegenTime {
      get { return _RegenTime; }
      set { _RegenTime = value; }
    }
    /// <summary>
    /// Price holds TiLiDataPrice entries, each a Value and Price pair, in wire order; the list
    /// keeps duplicates and is not sorted.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TiLiDataPrice> _Price = new global::System.Collections.Generic.List<TiLiDataPrice>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TiLiDataPrice> Price {
      get { return _Price; }
    }
    private int _MaxGrab;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MaxGrab", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxGrab {
      get { return _MaxGrab; }
      set { _MaxGrab = value; }
    }
    /// <summary>
    /// CopyLimit has no IsPacked setting, so each element is written as its own tagged varint: a
    /// list of 3 and 5 is sent as 0x30 0x03 0x30 0x05.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _CopyLimit = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"CopyLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> CopyLimit {
      get { return _CopyLimit; }
    }
    /// <summary>
    /// MaxFreeChest is optional with no flag; null leaves field 7 out, so a reader gets null rather
    /// than a PriceData of zeros.
    /// </summary>
    private PriceData _MaxFreeChest = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MaxFreeChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PriceData MaxFreeChest {
      get { return _MaxFreeChest; }
      set { _MaxFreeChest = value; }
    }
    private int _RefreshNum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"RefreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RefreshNum {
      get { return _RefreshNum; }
      set { _RefreshNum = value; }
    }
    /// <summary>
    /// UnionHeroHelp reads as 0 when unset; UnionHeroHelpSpecified separates that case from a real
    /// 0.
    /// </summary>
    private int? _UnionHeroHelp;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"UnionHeroHelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionHeroHelp {
      get { return _UnionHeroHelp ?? default(int); }
      set { _UnionHeroHelp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionHeroHelpSpecified {
      get { return _UnionHeroHelp != null; }
      // Setting the flag true on an unset value stores 0 and marks it present. Setting it false
      // discards the value entirely, so after UnionHeroHelp = 7, false then true leaves 0, not 7.
      set { if (value == (_UnionHeroHelp == null)) _UnionHeroHelp = value ? this.UnionHeroHelp : (int?)null; }
    }
    private bool ShouldSerializeUnionHeroHelp() { return UnionHeroHelpSpecified; }
    private void ResetUnionHeroHelp() { UnionHeroHelpSpecified = false; }
    private int? _MaxRaids;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"MaxRaids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxRaids {
      get { return _MaxRaids ?? default(int); }
      set { _MaxRaids = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MaxRaidsSpecified {
      get { return _MaxRaids != null; }
      set { if (value == (_MaxRaids == null)) _MaxRaids = value ? this.MaxRaids : (int?)null; }
    }
    private bool ShouldSerializeMaxRaids() { return MaxRaidsSpecified; }
    private void ResetMaxRaids() { MaxRaidsSpecified = false; }
    /// <summary>
    /// maxFreeDuelResetCD follows the same optional-int pattern, and its helper names keep the
    /// lower-case m.
    /// </summary>
    private int? _maxFreeDuelResetCD;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"maxFreeDuelResetCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxFreeDuelResetCD {
      get { return _maxFreeDuelResetCD ?? default(int); }
      set { _maxFreeDuelResetCD = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxFreeDuelResetCDSpecified {
      get { return _maxFreeDuelResetCD != null; }
      set { if (value == (_maxFreeDuelResetCD == null)) _maxFreeDuelResetCD = value ? this.maxFreeDuelResetCD : (int?)null; }
    }
    private bool ShouldSerializemaxFreeDuelResetCD() { return maxFreeDuelResetCDSpecified; }
    private void ResetmaxFreeDuelResetCD() { maxFreeDuelResetCDSpecified = false; }
    /// <summary>
    /// ExHonorFeat, field 12, is an unpacked repeated int list like CopyLimit.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ExHonorFeat = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(12, Name=@"ExHonorFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ExHonorFeat {
      get { return _ExHonorFeat; }
    }
    /// <summary>
    /// Holds unknown fields from reading so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
