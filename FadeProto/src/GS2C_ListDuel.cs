/*
 * A protobuf-net reply that lists duel players. It has a required ErrorCode, a repeated list of
 * nested DuelPlayer entries, a repeated Hero list in GuardHeroes and eight optional scalars. Each
 * optional scalar uses a nullable backing field: the getter returns a default, the Specified
 * property reports presence, and a private ShouldSerialize method tells protobuf-net whether to
 * emit the member. The two lists are created with the object and have no setter. Deserialization
 * therefore appends into them, and callers fill them with Add instead of replacing them.
 * DuelPlayer is its own contract, and all of its members are required.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_ListDuel")]
  public class GS2C_ListDuel : global::ProtoBuf.IExtensible
  {
    public GS2C_ListDuel() {}
    
    /// <summary>
    /// Required, so it is written even when it is zero, and a reader always gets a value.
    /// </summary>
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Readonly and created with the object, so Players is never null. An empty list writes nothing
    /// for member 2, and the reader then ends up with an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GS2C_ListDuel.DuelPlayer> _Players = new global::System.Collections.Generic.List<GS2C_ListDuel.DuelPlayer>();
    /// <summary>
    /// No IsRequired is given because a repeated member has no presence of its own. Each DuelPlayer
    /// is written as a length-delimited sub-message under key 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GS2C_ListDuel.DuelPlayer> Players
    {
      get { return _Players; }
    }
  
    /// <summary>
    /// Nullable, so PageTimeSpecified can tell an absent PageTime apart from a zero.
    /// </summary>
    private int? _PageTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PageTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PageTime
    {
      get { return _PageTime ?? default(int); }
      set { _PageTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PageTimeSpecified
    {
      get { return _PageTime != null; }
      // Flips state only when asked to change it. True on an unset field stores 0 from the getter,
      // and false on a set field stores null.
      set { if (value == (_PageTime == null)) _PageTime = value ? this.PageTime : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize prefix plus the member name, and it
    /// leaves member 3 off the wire when the method returns false.
    /// </summary>
    private bool ShouldSerializePageTime() { return PageTimeSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, so the field goes back to null rather than to
    /// zero.
    /// </summary>
    private void ResetPageTime() { PageTimeSpecified = false; }

    /// <summary>
    /// Follows the same eager, setter-less rule as Players and holds Hero messages under key 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Hero> _GuardHeroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(4, Name=@"GuardHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> GuardHeroes
    {
      get { return _GuardHeroes; }
    }
  
    /// <summary>
    /// A nullable bool, so dEntered has three wire states: absent, false or true. The getter folds
    /// absent into false.
    /// </summary>
    private bool? _dEntered;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dEntered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool dEntered
    {
      get { return _dEntered ?? default(bool); }
      set { _dEntered = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dEnteredSpecified
    {
      get { return _dEntered != null; }
      // Example: with _dEntered null, setting dEnteredSpecified to true stores false from the
      // getter, so an explicit false is then sent.
      set { if (value == (_dEntered == null)) _dEntered = value ? this.dEntered : (bool?)null; }
    }
    /// <summary>
    /// The name joins ShouldSerialize with the property name dEntered, which is how the match is
    /// made. It has to be kept in step if the property is renamed.
    /// </summary>
    private bool ShouldSerializedEntered() { return dEnteredSpecified; }
    private void ResetdEntered() { dEnteredSpecified = false; }

    /// <summary>
    /// Uses the same optional pattern on member 6. A 0 from the getter may mean unset, so check
    /// dEnterTimeSpecified.
    /// </summary>
    private int? _dEnterTime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dEnterTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dEnterTime
    {
      get { return _dEnterTime ?? default(int); }
      set { _dEnterTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dEnterTimeSpecified
    {
      get { return _dEnterTime != null; }
      set { if (value == (_dEnterTime == null)) _dEnterTime = value ? this.dEnterTime : (int?)null; }
    }
    private bool ShouldSerializedEnterTime() { return dEnterTimeSpecified; }
    private void ResetdEnterTime() { dEnterTimeSpecified = false; }

    private int? _dGuard;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dGuard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dGuard
    {
      get { return _dGuard ?? default(int); }
      set { _dGuard = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dGuardSpecified
    {
      get { return _dGuard != null; }
      set { if (value == (_dGuard == null)) _dGuard = value ? this.dGuard : (int?)null; }
    }
    private bool ShouldSerializedGuard() { return dGuardSpecified; }
    private void ResetdGuard() { dGuardSpecified = false; }

    /// <summary>
    /// A sender that never assigns EarnDuelCoins leaves it null, so ShouldSerializeEarnDuelCoins
    /// returns false and member 8 is not written.
    /// </summary>
    private int? _EarnDuelCoins;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"EarnDuelCoins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EarnDuelCoins
    {
      get { return _EarnDuelCoins ?? default(int); }
      set { _EarnDuelCoins = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EarnDuelCoinsSpecified
    {
      get { return _EarnDuelCoins != null; }
      set { if (value == (_EarnDuelCoins == null)) _EarnDuelCoins = value ? this.EarnDuelCoins : (int?)null; }
    }
    private bool ShouldSerializeEarnDuelCoins() { return EarnDuelCoinsSpecified; }
    private void ResetEarnDuelCoins() { EarnDuelCoinsSpecified = false; }

    /// <summary>
    /// dChallengeNum is optional and nullable here but required in C2GS_StartDuel. A zero read here
    /// can still mean the member was absent.
    /// </summary>
    private int? _dChallengeNum;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"dChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dChallengeNum
    {
      get { return _dChallengeNum ?? default(int); }
      set { _dChallengeNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dChallengeNumSpecified
    {
      get { return _dChallengeNum != null; }
      set { if (value == (_dChallengeNum == null)) _dChallengeNum = value ? this.dChallengeNum : (int?)null; }
    }
    private bool ShouldSerializedChallengeNum() { return dChallengeNumSpecified; }
    private void ResetdChallengeNum() { dChallengeNumSpecified = false; }

    private int? _dCDTime;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dCDTime
    {
      get { return _dCDTime ?? default(int); }
      set { _dCDTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dCDTimeSpecified
    {
      get { return _dCDTime != null; }
      set { if (value == (_dCDTime == null)) _dCDTime = value ? this.dCDTime : (int?)null; }
    }
    private bool ShouldSerializedCDTime() { return dCDTimeSpecified; }
    private void ResetdCDTime() { dCDTimeSpecified = false; }

    /// <summary>
    /// dBeenAttNum is optional here as member 11 but required as member 4 in C2GS_EndDuel. Field
    /// numbers belong to each message and are not shared.
    /// </summary>
    private int? _dBeenAttNum;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dBeenAttNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dBeenAttNum
    {
      get { return _dBeenAttNum ?? default(int); }
      set { _dBeenAttNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dBeenAttNumSpecified
    {
      get { return _dBeenAttNum != null; }
      set { if (value == (_dBeenAttNum == null)) _dBeenAttNum = value ? this.dBeenAttNum : (int?)null; }
    }
    private bool ShouldSerializedBeenAttNum() { return dBeenAttNumSpecified; }
    private void ResetdBeenAttNum() { dBeenAttNumSpecified = false; }

    /// <summary>
    /// Keeps fields whose numbers this contract lacks, so they survive a read and a rewrite. It is
    /// created lazily on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Nested contract for one list entry. Every member is marked IsRequired = true, and there are
    /// no Specified properties, so each scalar is written even when zero and is read back as
    /// stored.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DuelPlayer")]
    public class DuelPlayer : global::ProtoBuf.IExtensible
    {
      public DuelPlayer() {}
      
      private int _Vip;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Vip
      {
        get { return _Vip; }
        set { _Vip = value; }
      }
      private string _Name;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Name
      {
        get { return _Name; }
        set { _Name = value; }
      }
      /// <summary>
      /// Pid is a length-delimited string. Unlike the optional strings in the outer reply, a null
      /// is not turned into an empty string here.
      /// </summary>
      private string _Pid;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Pid
      {
        get { return _Pid; }
        set { _Pid = value; }
      }
      private string _Union;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Union", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Union
      {
        get { return _Union; }
        set { _Union = value; }
      }
      private int _Combat;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Combat
      {
        get { return _Combat; }
        set { _Combat = value; }
      }
      /// <summary>
      /// Readonly and created eagerly, like the outer lists, so Formation is never null and
      /// deserialization appends SkillLevel entries into it.
      /// </summary>
      private readonly global::System.Collections.Generic.List<SkillLevel> _Formation = new global::System.Collections.Generic.List<SkillLevel>();
      [global::ProtoBuf.ProtoMember(6, Name=@"Formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<SkillLevel> Formation
      {
        get { return _Formation; }
      }
    
      /// <summary>
      /// Guard, Debuff, DuelCoin, EnterTime and BeenAttNum are all TwosComplement varints, so each
      /// negative value takes ten bytes.
      /// </summary>
      private int _Guard;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Guard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Guard
      {
        get { return _Guard; }
        set { _Guard = value; }
      }
      private int _Debuff;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Debuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Debuff
      {
        get { return _Debuff; }
        set { _Debuff = value; }
      }
      private int _DuelCoin;
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"DuelCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int DuelCoin
      {
        get { return _DuelCoin; }
        set { _DuelCoin = value; }
      }
      private int _EnterTime;
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"EnterTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int EnterTime
      {
        get { return _EnterTime; }
        set { _EnterTime = value; }
      }
      /// <summary>
      /// UnionId (member 11) is a separate string from Union (member 4). Both are required and
      /// written independently.
      /// </summary>
      private string _UnionId;
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string UnionId
      {
        get { return _UnionId; }
        set { _UnionId = value; }
      }
      private int _BeenAttNum;
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"BeenAttNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int BeenAttNum
      {
        get { return _BeenAttNum; }
        set { _BeenAttNum = value; }
      }
      /// <summary>
      /// Each DuelPlayer keeps its own extension object, separate from the outer message's.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}
#pragma warning restore CS1591, CS0612, CS3021
