/*
 * A protobuf-net reply with a required ErrorCode and two repeated Hero lists, Heroes and
 * DefenderHeroes. It also has five optional members: dDebuf, DefenderName, ChallengePid,
 * FormationIdx and dBeenAttNum. The optional members keep nullable backing fields, and their
 * getters return 0 or an empty string when unset. The Specified properties report presence, and
 * the private ShouldSerialize methods let protobuf-net leave unset members off the wire. Both Hero
 * lists are readonly and created with the object, so they are never null and are filled in place.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_StartDuel")]
  public class GS2C_StartDuel : global::ProtoBuf.IExtensible
  {
    public GS2C_StartDuel() {}
    
    /// <summary>
    /// Required, so it always goes out, zero included.
    /// </summary>
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Heroes and DefenderHeroes share the Hero type but use keys 2 and 3. Swapping the numbers
    /// would move each list's entries into the other one on the reading side.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Hero> _Heroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> Heroes
    {
      get { return _Heroes; }
    }
  
    private readonly global::System.Collections.Generic.List<Hero> _DefenderHeroes = new global::System.Collections.Generic.List<Hero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"DefenderHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Hero> DefenderHeroes
    {
      get { return _DefenderHeroes; }
    }
  
    /// <summary>
    /// Example: if dDebuf is never assigned, it stays null, ShouldSerializedDebuf returns false and
    /// member 4 is omitted. dDebuf then reads 0 on both sides.
    /// </summary>
    private int? _dDebuf;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dDebuf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dDebuf
    {
      get { return _dDebuf ?? default(int); }
      set { _dDebuf = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dDebufSpecified
    {
      get { return _dDebuf != null; }
      // Acts only on a change of state. True on a null field stores the getter's 0, and false on a
      // set field stores null.
      set { if (value == (_dDebuf == null)) _dDebuf = value ? this.dDebuf : (int?)null; }
    }
    private bool ShouldSerializedDebuf() { return dDebufSpecified; }
    private void ResetdDebuf() { dDebufSpecified = false; }

    private string _DefenderName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"DefenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string DefenderName
    {
      // An unset name reads as an empty string, so DefenderNameSpecified is the only way to tell a
      // missing name from an empty one.
      get { return _DefenderName ?? ""; }
      set { _DefenderName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DefenderNameSpecified
    {
      get { return _DefenderName != null; }
      set { if (value == (_DefenderName == null)) _DefenderName = value ? this.DefenderName : (string)null; }
    }
    private bool ShouldSerializeDefenderName() { return DefenderNameSpecified; }
    private void ResetDefenderName() { DefenderNameSpecified = false; }

    /// <summary>
    /// Optional here, though ChallengePid is required in both C2GS messages. An empty string from
    /// the getter may mean the member was not sent.
    /// </summary>
    private string _ChallengePid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ChallengePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChallengePid
    {
      get { return _ChallengePid ?? ""; }
      set { _ChallengePid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ChallengePidSpecified
    {
      get { return _ChallengePid != null; }
      // With _ChallengePid null, setting ChallengePidSpecified to true stores the getter's empty
      // string, which is then written. Setting false on a set value returns it to null.
      set { if (value == (_ChallengePid == null)) _ChallengePid = value ? this.ChallengePid : (string)null; }
    }
    private bool ShouldSerializeChallengePid() { return ChallengePidSpecified; }
    private void ResetChallengePid() { ChallengePidSpecified = false; }

    /// <summary>
    /// FormationIdx is member 7 here and member 3 in C2GS_EndDuel. Each message numbers its own
    /// fields.
    /// </summary>
    private int? _FormationIdx;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FormationIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FormationIdx
    {
      get { return _FormationIdx ?? default(int); }
      set { _FormationIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FormationIdxSpecified
    {
      get { return _FormationIdx != null; }
      set { if (value == (_FormationIdx == null)) _FormationIdx = value ? this.FormationIdx : (int?)null; }
    }
    /// <summary>
    /// Matched to FormationIdx by name, so renaming one without the other breaks the pairing.
    /// </summary>
    private bool ShouldSerializeFormationIdx() { return FormationIdxSpecified; }
    private void ResetFormationIdx() { FormationIdxSpecified = false; }

    private int? _dBeenAttNum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dBeenAttNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Extension storage for unknown fields. It is created only when a caller or the serializer
    /// asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore CS1591, CS0612, CS3021
