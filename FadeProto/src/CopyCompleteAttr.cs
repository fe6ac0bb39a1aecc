/*
 * Defines the protobuf-net message CopyCompleteAttr. It has required ints Id, Score, GuardTime and
 * GrabETime, a required CopyComplete enum, a repeated string list GuardHeroes and one optional
 * int, GuardTimeFeat. The optional int keeps a nullable backing field so that absence can be told
 * apart from zero. Like the optional strings elsewhere, it has a Specified flag and a
 * ShouldSerialize/Reset pair.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CopyCompleteAttr")]
  public class CopyCompleteAttr : global::ProtoBuf.IExtensible {
    public CopyCompleteAttr() {}

    private int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private CopyComplete _CompleteStyle;
    /// <summary>
    /// The enum goes on the wire as its ProtoEnum number in a varint, so result_failure is sent as
    /// 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CompleteStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CopyComplete CompleteStyle {
      get { return _CompleteStyle; }
      set { _CompleteStyle = value; }
    }
    private int _Score;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score {
      get { return _Score; }
      set { _Score = value; }
    }
    /// <summary>
    /// Readonly with no setter: deserializing appends each received string to this list, and an
    /// empty list writes no field 4 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _GuardHeroes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"GuardHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> GuardHeroes {
      get { return _GuardHeroes; }
    }
    private int _GuardTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"GuardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuardTime {
      get { return _GuardTime; }
      set { _GuardTime = value; }
    }
    private int _GrabETime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"GrabETime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabETime {
      get { return _GrabETime; }
      set { _GrabETime = value; }
    }
    private int? _GuardTimeFeat;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GuardTimeFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuardTimeFeat {
      // Returns 0 when the field is absent, so a received 0 and a missing value look the same
      // through this getter.
      get { return _GuardTimeFeat ?? default(int); }
      set { _GuardTimeFeat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool GuardTimeFeatSpecified {
      get { return _GuardTimeFeat != null; }
      // Setting the flag true on an absent value stores 0 and makes field 7 present; setting it
      // false on a present value drops it to null. Assigning GuardTimeFeat = 0 also makes it
      // present, because the setter stores a non-null 0.
      set { if (value == (_GuardTimeFeat == null)) _GuardTimeFeat = value ? this.GuardTimeFeat : (int?)null; }
    }
    private bool ShouldSerializeGuardTimeFeat() { return GuardTimeFeatSpecified; }
    private void ResetGuardTimeFeat() { GuardTimeFeatSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
