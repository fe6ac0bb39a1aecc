/*
 * Defines the protobuf-net message GS2C_EnterCopy: a required int ErrorCode followed by ten
 * optional or repeated fields numbered 2 to 11. The ints CopyID, StartTime and RewardRatio are
 * nullable, and the strings FightCopyRecord and RevivePrice use null to mark absence. Each of
 * these has a Specified flag that tests the backing field and that fills in the type default or
 * clears it. HeroCastle and EnemyCastle are nested CastleAttr messages left null when not sent,
 * and Heroes, FightHeroes and Attackers are readonly lists filled in place. Only ErrorCode is
 * always written.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_EnterCopy")]
  public class GS2C_EnterCopy : global::ProtoBuf.IExtensible {
    public GS2C_EnterCopy() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private int? _CopyID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CopyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyID {
      // Returns 0 when absent; CopyIDSpecified shows whether a 0 was actually received.
      get { return _CopyID ?? default(int); }
      set { _CopyID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CopyIDSpecified {
      get { return _CopyID != null; }
      // Setting true on an absent CopyID stores 0 and makes field 2 present; setting false on a
      // present one clears it to null, and in every other case the setter does nothing.
      set { if (value == (_CopyID == null)) _CopyID = value ? this.CopyID : (int?)null; }
    }
    private bool ShouldSerializeCopyID() { return CopyIDSpecified; }
    private void ResetCopyID() { CopyIDSpecified = false; }
    private string _FightCopyRecord;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FightCopyRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FightCopyRecord {
      // Returns "" when absent, so callers never get null here; FightCopyRecordSpecified shows
      // whether the record was sent.
      get { return _FightCopyRecord ?? ""; }
      set { _FightCopyRecord = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FightCopyRecordSpecified {
      get { return _FightCopyRecord != null; }
      // Setting true on an absent record stores "", which makes field 3 present with length 0;
      // setting false on a present record removes it.
      set { if (value == (_FightCopyRecord == null)) _FightCopyRecord = value ? this.FightCopyRecord : (string)null; }
    }
    private bool ShouldSerializeFightCopyRecord() { return FightCopyRecordSpecified; }
    private void ResetFightCopyRecord() { FightCopyRecordSpecified = false; }
    /// <summary>
    /// No Specified flag here: for a nested message, presence is the reference itself, so field 4
    /// is written only when HeroCastle is non-null.
    /// </summary>
    private CastleAttr _HeroCastle = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"HeroCastle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CastleAttr HeroCastle {
      get { return _HeroCastle; }
      set { _HeroCastle = value; }
    }
    private CastleAttr _EnemyCastle = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"EnemyCastle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CastleAttr EnemyCastle {
      get { return _EnemyCastle; }
      set { _EnemyCastle = value; }
    }
    /// <summary>
    /// Heroes and FightHeroes are separate repeated string fields, 6 and 10; entries keep their
    /// wire order and duplicates stay in the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _Heroes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"Heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Heroes {
      get { return _Heroes; }
    }
    /// <summary>
    /// Each EnemyWave carries its own EnemyData list, so a single Attackers entry can hold many
    /// enemies.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EnemyWave> _Attackers = new global::System.Collections.Generic.List<EnemyWave>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Attackers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnemyWave> Attackers {
      get { return _Attackers; }
    }
    private int? _StartTime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StartTime {
      get { return _StartTime ?? default(int); }
      set { _StartTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StartTimeSpecified {
      get { return _StartTime != null; }
      set { if (value == (_StartTime == null)) _StartTime = value ? this.StartTime : (int?)null; }
    }
    /// <summary>
    /// Found by name; field 8 goes out only when StartTimeSpecified is true.
    /// </summary>
    private bool ShouldSerializeStartTime() { return StartTimeSpecified; }
    private void ResetStartTime() { StartTimeSpecified = false; }
    /// <summary>
    /// Declared as a string field, so RevivePrice travels as text and reads as "" when it was not
    /// sent.
    /// </summary>
    private string _RevivePrice;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"RevivePrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RevivePrice {
      get { return _RevivePrice ?? ""; }
      set { _RevivePrice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RevivePriceSpecified {
      get { return _RevivePrice != null; }
      set { if (value == (_RevivePrice == null)) _RevivePrice = value ? this.RevivePrice : (string)null; }
    }
    private bool ShouldSerializeRevivePrice() { return RevivePriceSpecified; }
    private void ResetRevivePrice() { RevivePriceSpecified = false; }
    private readonly global::System.Collections.Generic.List<string> _FightHeroes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(10, Name=@"FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> FightHeroes {
      get { return _FightHeroes; }
    }
    private int? _RewardRatio;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"RewardRatio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardRatio {
      // Returns 0 when absent. Example: a reply without field 11 gives RewardRatio 0 and
      // RewardRatioSpecified false, while one that carries 0 gives RewardRatio 0 and
      // RewardRatioSpecified true.
      get { return _RewardRatio ?? default(int); }
      set { _RewardRatio = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RewardRatioSpecified {
      get { return _RewardRatio != null; }
      set { if (value == (_RewardRatio == null)) _RewardRatio = value ? this.RewardRatio : (int?)null; }
    }
    private bool ShouldSerializeRewardRatio() { return RewardRatioSpecified; }
    private void ResetRewardRatio() { RewardRatioSpecified = false; }
    /// <summary>
    /// Holds any fields received beyond those declared here, so they survive a re-serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
