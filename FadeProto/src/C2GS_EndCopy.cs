/*
 * Protobuf message carrying a record string, an EndCopyResult, three repeated lists, several ints
 * and a float; every field except PassedWaves is required. The lists have no setters and start
 * empty. Tag 9 is unused, so an incoming field 9 is kept in extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_EndCopy")]
  public class C2GS_EndCopy : global::ProtoBuf.IExtensible {
    public C2GS_EndCopy() {}

    private string _FightCopyRecord;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FightCopyRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FightCopyRecord {
      get { return _FightCopyRecord; }
      set { _FightCopyRecord = value; }
    }
    private EndCopyResult _Result;
    /// <summary>
    /// The enum goes on the wire as its integer value, so an unset Result sends the zero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EndCopyResult Result {
      get { return _Result; }
      set { _Result = value; }
    }
    private readonly global::System.Collections.Generic.List<EndCopyHero> _FightHeroes = new global::System.Collections.Generic.List<EndCopyHero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EndCopyHero> FightHeroes {
      get { return _FightHeroes; }
    }
    private readonly global::System.Collections.Generic.List<int> _FoundNewEnemies = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// The int lists carry no IsPacked, so each entry goes out as its own tag and value. For
    /// example, three found enemies make three separate field-4 entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"FoundNewEnemies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> FoundNewEnemies {
      get { return _FoundNewEnemies; }
    }
    private int _StartTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StartTime {
      get { return _StartTime; }
      set { _StartTime = value; }
    }
    private int _SpendTime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SpendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpendTime {
      get { return _SpendTime; }
      set { _SpendTime = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _PickItems = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"PickItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> PickItems {
      get { return _PickItems; }
    }
    private int _LostTowerNum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"LostTowerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LostTowerNum {
      get { return _LostTowerNum; }
      set { _LostTowerNum = value; }
    }
    private int _HeroDeadNum;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"HeroDeadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroDeadNum {
      get { return _HeroDeadNum; }
      set { _HeroDeadNum = value; }
    }
    /// <summary>
    /// _PassedWaves is nullable so that unset differs from zero. The getter returns 0 in both
    /// cases, and only PassedWavesSpecified tells them apart.
    /// </summary>
    private int? _PassedWaves;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"PassedWaves", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PassedWaves {
      get { return _PassedWaves ?? default(int); }
      set { _PassedWaves = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PassedWavesSpecified {
      get { return _PassedWaves != null; }
      // Acts only when the request differs from the current state. True on an unset field stores
      // the getter's 0, so field 11 goes out as 0. False on a set field clears it back to null.
      // Any other call changes nothing.
      set { if (value == (_PassedWaves == null)) _PassedWaves = value ? this.PassedWaves : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializePassedWaves and ResetPassedWaves by name; it uses them to
    /// skip field 11 when unset and to clear it.
    /// </summary>
    private bool ShouldSerializePassedWaves() { return PassedWavesSpecified; }
    private void ResetPassedWaves() { PassedWavesSpecified = false; }
    private float _CastleHPPercent;
    /// <summary>
    /// FixedSize writes the float as four bytes whatever its value, so 0.5 and 100 take the same
    /// space.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"CastleHPPercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float CastleHPPercent {
      get { return _CastleHPPercent; }
      set { _CastleHPPercent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
