/*
 * Defines the protobuf-net contract for the GS2C_EndCopy message: a required ErrorCode at tag 1,
 * twenty optional single-value fields, three repeated lists, and a nested HeroUpdateInfo record.
 * Each optional value type keeps a nullable backing field, so "never set" and "set to zero" stay
 * distinct, and the getters hide that by returning the type's default. When serializing,
 * protobuf-net calls the private ShouldSerializeX methods, which read the matching XSpecified
 * flag, so only optional fields that were assigned are written. Lists are created with the object
 * and only read, so deserialization fills them in place, and unknown tags are kept in the
 * extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace proto
{
  /// <summary>
  /// The contract name does not identify fields on the wire; the tag numbers do. Renaming a
  /// property keeps the encoding the same, but changing a tag number breaks compatibility with any
  /// peer using the old numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_EndCopy")]
  public class GS2C_EndCopy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Gives protobuf-net and other callers a public way to build an empty message, with every
    /// optional field unset and every list empty.
    /// </summary>
    public GS2C_EndCopy() {}

    /// <summary>
    /// ErrorCode is a plain int, not nullable, so it has no Specified flag. Being required, it is
    /// written on every serialization, as 0 if never assigned.
    /// </summary>
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// The backing field is declared as EndCopyResult?, so EndCopyResult must be a value type. An
    /// unset read returns its zero value, which looks the same as an explicitly assigned zero
    /// unless ResultSpecified is checked.
    /// </summary>
    private EndCopyResult? _Result = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EndCopyResult Result
    {
      get { return _Result ?? default(EndCopyResult); }
      set { _Result = value; }
    }
    /// <summary>
    /// Browsable(false) and XmlIgnore keep the flag out of property grids and XmlSerializer output,
    /// so only the value property appears there.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ResultSpecified
    {
      get { return _Result != null; }
      set
      {
        // The setter acts only when the flag would change. If the field is unset and the flag is
        // set to true, it stores the getter's default(EndCopyResult), so a zero value will now be
        // serialized. If the field is set and the flag is set to false, it clears back to null.
        // The other two cases change nothing. Every XSpecified setter below uses this same
        // pattern.
        if (value == (_Result == null)) _Result = value ? Result : (EndCopyResult?) null;
      }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by naming convention even though they are
    /// private. Renaming or removing one changes whether the field is written.
    /// </summary>
    private bool ShouldSerializeResult() { return ResultSpecified; }
    private void ResetResult() { ResultSpecified = false; }

    private int? _Gold = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _Gold ?? default(int); }
      // Assigning any value, 0 included, marks Gold as set, and it will be written. The only ways
      // back to unset are GoldSpecified = false or ResetGold.
      set { _Gold = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool GoldSpecified
    {
      get { return _Gold != null; }
      set
      {
        // Example: on a new message, GoldSpecified = true stores 0 and tag 3 is written as 0. If
        // Gold = 50 is then followed by GoldSpecified = false, the value is cleared and tag 3 is
        // omitted.
        if (value == (_Gold == null)) _Gold = value ? Gold : (int?) null;
      }
    }
    private bool ShouldSerializeGold() { return GoldSpecified; }
    private void ResetGold() { GoldSpecified = false; }
    
    /// <summary>
    /// Readonly and exposed without a setter, so callers can add or clear entries but cannot
    /// replace the list. protobuf-net appends decoded items to it, so deserializing into an
    /// instance that already holds entries merges rather than replaces. Repeated fields have no
    /// Specified flag, and an empty list writes nothing.
    /// </summary>
    private readonly List<HeroUpdateInfo> _HeroesInfo = new List<HeroUpdateInfo>();
    /// <summary>
    /// Tag 4 holds elements of the nested HeroUpdateInfo type declared at the end of this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"HeroesInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<HeroUpdateInfo> HeroesInfo
    {
      get { return _HeroesInfo; }
    }
  

    /// <summary>
    /// A string is a reference type, so null itself marks "unset" and no nullable wrapper is
    /// needed.
    /// </summary>
    private string _FightCopyRecord;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FightCopyRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FightCopyRecord
    {
      // Reads never return null: an unset field reads as an empty string, so check
      // FightCopyRecordSpecified to tell unset from empty. Assigning null returns the field to
      // unset.
      get { return _FightCopyRecord ?? ""; }
      set { _FightCopyRecord = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FightCopyRecordSpecified
    {
      get { return _FightCopyRecord != null; }
      set
      {
        // Turning the flag on while unset stores the getter's empty-string result, so an empty
        // string will then be serialized at tag 5.
        if (value == (_FightCopyRecord == null)) _FightCopyRecord = value ? FightCopyRecord : null;
      }
    }
    private bool ShouldSerializeFightCopyRecord() { return FightCopyRecordSpecified; }
    private void ResetFightCopyRecord() { FightCopyRecordSpecified = false; }

    private int? _MinSpendTime = null;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. Small non-negative values take one or two
    /// bytes, but any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"MinSpendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MinSpendTime
    {
      get { return _MinSpendTime ?? default(int); }
      set { _MinSpendTime = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool MinSpendTimeSpecified
    {
      get { return _MinSpendTime != null; }
      set
      {
        if (value == (_MinSpendTime == null)) _MinSpendTime = value ? MinSpendTime : (int?) null;
      }
    }
    private bool ShouldSerializeMinSpendTime() { return MinSpendTimeSpecified; }
    private void ResetMinSpendTime() { MinSpendTimeSpecified = false; }

    private int? _SpendTimeRank = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"SpendTimeRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpendTimeRank
    {
      get { return _SpendTimeRank ?? default(int); }
      set { _SpendTimeRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SpendTimeRankSpecified
    {
      get { return _SpendTimeRank != null; }
      set
      {
        if (value == (_SpendTimeRank == null)) _SpendTimeRank = value ? SpendTimeRank : (int?) null;
      }
    }
    private bool ShouldSerializeSpendTimeRank() { return SpendTimeRankSpecified; }
    private void ResetSpendTimeRank() { SpendTimeRankSpecified = false; }

    private int? _Honor = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Honor
    {
      get { return _Honor ?? default(int); }
      set { _Honor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool HonorSpecified
    {
      get { return _Honor != null; }
      set
      {
        if (value == (_Honor == null)) _Honor = value ? Honor : (int?) null;
      }
    }
    private bool ShouldSerializeHonor() { return HonorSpecified; }
    private void ResetHonor() { HonorSpecified = false; }

    private int? _HonorRank = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"HonorRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HonorRank
    {
      get { return _HonorRank ?? default(int); }
      set { _HonorRank = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool HonorRankSpecified
    {
      get { return _HonorRank != null; }
      set
      {
        if (value == (_HonorRank == null)) _HonorRank = value ? HonorRank : (int?) null;
      }
    }
    private bool ShouldSerializeHonorRank() { return HonorRankSpecified; }
    private void ResetHonorRank() { HonorRankSpecified = false; }

    /// <summary>
    /// An unset FirstEndCopy reads as false. DataFormat.Default encodes the bool as a varint 0 or
    /// 1.
    /// </summary>
    private bool? _FirstEndCopy = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"FirstEndCopy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool FirstEndCopy
    {
      get { return _FirstEndCopy ?? default(bool); }
      set { _FirstEndCopy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FirstEndCopySpecified
    {
      get { return _FirstEndCopy != null; }
      set
      {
        if (value == (_FirstEndCopy == null)) _FirstEndCopy = value ? FirstEndCopy : (bool?) null;
      }
    }
    private bool ShouldSerializeFirstEndCopy() { return FirstEndCopySpecified; }
    private void ResetFirstEndCopy() { FirstEndCopySpecified = false; }

    private int? _LostTowerNum = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"LostTowerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LostTowerNum
    {
      get { return _LostTowerNum ?? default(int); }
      set { _LostTowerNum = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool LostTowerNumSpecified
    {
      get { return _LostTowerNum != null; }
      set
      {
        if (value == (_LostTowerNum == null)) _LostTowerNum = value ? LostTowerNum : (int?) null;
      }
    }
    private bool ShouldSerializeLostTowerNum() { return LostTowerNumSpecified; }
    private void ResetLostTowerNum() { LostTowerNumSpecified = false; }

    private float? _CastleHPPercent = null;
    /// <summary>
    /// FixedSize writes the float as four raw bytes whatever its value, unlike the varint ints
    /// around it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"CastleHPPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float CastleHPPercent
    {
      // An unset field reads as 0f, so the default reading cannot show whether a real 0 was sent.
      get { return _CastleHPPercent ?? default(float); }
      set { _CastleHPPercent = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool CastleHPPercentSpecified
    {
      get { return _CastleHPPercent != null; }
      set
      {
        if (value == (_CastleHPPercent == null)) _CastleHPPercent = value ? CastleHPPercent : (float?) null;
      }
    }
    private bool ShouldSerializeCastleHPPercent() { return CastleHPPercentSpecified; }
    private void ResetCastleHPPercent() { CastleHPPercentSpecified = false; }

    private int? _HeroDeadNum = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"HeroDeadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroDeadNum
    {
      get { return _HeroDeadNum ?? default(int); }
      set { _HeroDeadNum = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool HeroDeadNumSpecified
    {
      get { return _HeroDeadNum != null; }
      set
      {
        if (value == (_HeroDeadNum == null)) _HeroDeadNum = value ? HeroDeadNum : (int?) null;
      }
    }
    private bool ShouldSerializeHeroDeadNum() { return HeroDeadNumSpecified; }
    private void ResetHeroDeadNum() { HeroDeadNumSpecified = false; }

    private int? _FinalScore = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"FinalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FinalScore
    {
      get { return _FinalScore ?? default(int); }
      set { _FinalScore = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool FinalScoreSpecified
    {
      get { return _FinalScore != null; }
      set
      {
        if (value == (_FinalScore == null)) _FinalScore = value ? FinalScore : (int?) null;
      }
    }
    private bool ShouldSerializeFinalScore() { return FinalScoreSpecified; }
    private void ResetFinalScore() { FinalScoreSpecified = false; }

    /// <summary>
    /// Tag 15 follows the same ownership rules as HeroesInfo: one list per instance, filled in
    /// place on deserialization.
    /// </summary>
    private readonly List<SkillLevel> _ComeoutItems = new List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(15, Name=@"ComeoutItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SkillLevel> ComeoutItems
    {
      get { return _ComeoutItems; }
    }

    private int? _CopyId = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId
    {
      get { return _CopyId ?? default(int); }
      set { _CopyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CopyIdSpecified
    {
      get { return _CopyId != null; }
      set
      {
        if (value == (_CopyId == null)) _CopyId = value ? CopyId : (int?) null;
      }
    }
    private bool ShouldSerializeCopyId() { return CopyIdSpecified; }
    private void ResetCopyId() { CopyIdSpecified = false; }

    private int? _SpendTime = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"SpendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpendTime
    {
      get { return _SpendTime ?? default(int); }
      set { _SpendTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SpendTimeSpecified
    {
      get { return _SpendTime != null; }
      set
      {
        if (value == (_SpendTime == null)) _SpendTime = value ? SpendTime : (int?) null;
      }
    }
    private bool ShouldSerializeSpendTime() { return SpendTimeSpecified; }
    private void ResetSpendTime() { SpendTimeSpecified = false; }

    private int? _ExtraGold = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"ExtraGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExtraGold
    {
      get { return _ExtraGold ?? default(int); }
      set { _ExtraGold = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool ExtraGoldSpecified
    {
      get { return _ExtraGold != null; }
      set
      {
        if (value == (_ExtraGold == null)) _ExtraGold = value ? ExtraGold : (int?) null;
      }
    }
    private bool ShouldSerializeExtraGold() { return ExtraGoldSpecified; }
    private void ResetExtraGold() { ExtraGoldSpecified = false; }

    private int? _ExtraHonor = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ExtraHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExtraHonor
    {
      get { return _ExtraHonor ?? default(int); }
      set { _ExtraHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ExtraHonorSpecified
    {
      get { return _ExtraHonor != null; }
      set
      {
        if (value == (_ExtraHonor == null)) _ExtraHonor = value ? ExtraHonor : (int?) null;
      }
    }
    private bool ShouldSerializeExtraHonor() { return ExtraHonorSpecified; }
    private void ResetExtraHonor() { ExtraHonorSpecified = false; }

    private int? _NewHeroLogicId = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"NewHeroLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NewHeroLogicId
    {
      get { return _NewHeroLogicId ?? default(int); }
      set { _NewHeroLogicId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool NewHeroLogicIdSpecified
    {
      get { return _NewHeroLogicId != null; }
      set
      {
        if (value == (_NewHeroLogicId == null)) _NewHeroLogicId = value ? NewHeroLogicId : (int?) null;
      }
    }
    private bool ShouldSerializeNewHeroLogicId() { return NewHeroLogicIdSpecified; }
    private void ResetNewHeroLogicId() { NewHeroLogicIdSpecified = false; }

    private int? _UnionContribution = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"UnionContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionContribution
    {
      get { return _UnionContribution ?? default(int); }
      set { _UnionContribution = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool UnionContributionSpecified
    {
      get { return _UnionContribution != null; }
      set
      {
        if (value == (_UnionContribution == null)) _UnionContribution = value ? UnionContribution : (int?) null;
      }
    }
    private bool ShouldSerializeUnionContribution() { return UnionContributionSpecified; }
    private void ResetUnionContribution() { UnionContributionSpecified = false; }

    private int? _ExtraUnionContribution = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ExtraUnionContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExtraUnionContribution
    {
      get { return _ExtraUnionContribution ?? default(int); }
      set { _ExtraUnionContribution = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ExtraUnionContributionSpecified
    {
      get { return _ExtraUnionContribution != null; }
      set
      {
        if (value == (_ExtraUnionContribution == null)) _ExtraUnionContribution = value ? ExtraUnionContribution : (int?) null;
      }
    }
    private bool ShouldSerializeExtraUnionContribution() { return ExtraUnionContributionSpecified; }
    private void ResetExtraUnionContribution() { ExtraUnionContributionSpecified = false; }

    /// <summary>
    /// Tag 23 holds GS2C_UpdateItemAttr elements, with the same in-place list rules as the other
    /// repeated fields.
    /// </summary>
    private readonly List<GS2C_UpdateItemAttr> _Items = new List<GS2C_UpdateItemAttr>();
    [global::ProtoBuf.ProtoMember(23, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GS2C_UpdateItemAttr> Items
    {
      get { return _Items; }
    }

    /// <summary>
    /// Tags 1 to 24 are each used exactly once in this contract, so any added member needs a number
    /// outside that range.
    /// </summary>
    private int? _Ratio = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"Ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ratio
    {
      get { return _Ratio ?? default(int); }
      set { _Ratio = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool RatioSpecified
    {
      get { return _Ratio != null; }
      set
      {
        if (value == (_Ratio == null)) _Ratio = value ? Ratio : (int?) null;
      }
    }
    private bool ShouldSerializeRatio() { return RatioSpecified; }
    private void ResetRatio() { RatioSpecified = false; }

    /// <summary>
    /// Holds fields whose tags this contract does not declare, so a message carrying extra fields
    /// can be read and written again without losing them. It stays null until first requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the class's public surface.
    /// Extensible.GetExtensionObject creates the store only when createIfMissing is true; otherwise
    /// it returns whatever is already there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// A nested contract with three required fields and no optional ones, so none of the Specified
    /// or ShouldSerialize members appear here. Each instance keeps its own extension store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroUpdateInfo")]
    public class HeroUpdateInfo : global::ProtoBuf.IExtensible
    {
      public HeroUpdateInfo() {}
    
      /// <summary>
      /// Unlike FightCopyRecord, this getter has no empty-string fallback, so an unassigned HeroId
      /// reads as null.
      /// </summary>
      private string _HeroId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string HeroId
      {
        get { return _HeroId; }
        set { _HeroId = value; }
      }
      /// <summary>
      /// Exp and FormerLevel are plain ints, so an unassigned one reads and serializes as 0.
      /// </summary>
      private int _Exp;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Exp
      {
        get { return _Exp; }
        set { _Exp = value; }
      }
      private int _FormerLevel;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FormerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int FormerLevel
      {
        get { return _FormerLevel; }
        set { _FormerLevel = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
}
