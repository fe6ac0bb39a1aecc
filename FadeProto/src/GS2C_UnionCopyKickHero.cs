/*
 * Defines a protobuf-net message with a required int error code and six optional fields describing
 * a kicked hero and its player, plus an optional bool. Every optional field follows the same
 * pattern: a nullable backing field, a getter that falls back to 0, "" or false, and a Specified
 * flag. The ShouldSerialize methods return that flag, so only fields whose flag is set are
 * written. A receiver must check each flag, because a missing int reads as 0 exactly as a sent 0
 * does.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionCopyKickHero")]
  public class GS2C_UnionCopyKickHero : global::ProtoBuf.IExtensible {
    public GS2C_UnionCopyKickHero() {}
    
    /// <summary>
    /// This field is required, so it is always written, even when it is 0.
    /// </summary>
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// A null backing value means tag 2 is absent, and the getter below then reports 0.
    /// </summary>
    private int? _KickedHeroLogicId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"KickedHeroLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int KickedHeroLogicId {
      get { return _KickedHeroLogicId ?? default(int); }
      set { _KickedHeroLogicId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedHeroLogicIdSpecified {
      get { return this._KickedHeroLogicId != null; }
      set {
        // For example, with the field null, setting the flag to true stores 0 and the id is then
        // sent as 0. With the field holding 7, setting the flag to false drops it back to null.
        if (value == (this._KickedHeroLogicId == null))
          _KickedHeroLogicId = value
             ? this.KickedHeroLogicId
             : (int?) null;
      }
    }
    private bool ShouldSerializeKickedHeroLogicId() { return KickedHeroLogicIdSpecified; }
    private void ResetKickedHeroLogicId() { KickedHeroLogicIdSpecified = false; }
  
    private string _KickedHeroName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"KickedHeroName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string KickedHeroName {
      // An absent name reads as "". Only KickedHeroNameSpecified separates absent from empty.
      get { return _KickedHeroName ?? ""; }
      set { _KickedHeroName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedHeroNameSpecified {
      get { return this._KickedHeroName != null; }
      set {
        if (value == (this._KickedHeroName == null))
          _KickedHeroName = value
             ? this.KickedHeroName
             : (string) null;
      }
    }
    private bool ShouldSerializeKickedHeroName() { return KickedHeroNameSpecified; }
    private void ResetKickedHeroName() { KickedHeroNameSpecified = false; }
  
    /// <summary>
    /// Tag 4 has the same presence rules as tag 2. Negative values are written as ten-byte varints.
    /// </summary>
    private int? _KickedHeroStep;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"KickedHeroStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int KickedHeroStep {
      get { return _KickedHeroStep ?? default(int); }
      set { _KickedHeroStep = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedHeroStepSpecified {
      get { return this._KickedHeroStep != null; }
      set {
        if (value == (this._KickedHeroStep == null))
          _KickedHeroStep = value
             ? this.KickedHeroStep
             : (int?) null;
      }
    }
    private bool ShouldSerializeKickedHeroStep() { return KickedHeroStepSpecified; }
    private void ResetKickedHeroStep() { KickedHeroStepSpecified = false; }
  
    private string _KickedPlayerName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"KickedPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string KickedPlayerName {
      get { return _KickedPlayerName ?? ""; }
      set { _KickedPlayerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedPlayerNameSpecified {
      get { return this._KickedPlayerName != null; }
      set {
        if (value == (this._KickedPlayerName == null))
          _KickedPlayerName = value
             ? this.KickedPlayerName
             : (string) null;
      }
    }
    private bool ShouldSerializeKickedPlayerName() { return KickedPlayerNameSpecified; }
    private void ResetKickedPlayerName() { KickedPlayerNameSpecified = false; }
  
    /// <summary>
    /// An absent value reads as 0. Assigning any value, 0 included, marks the field present.
    /// </summary>
    private int? _KickedPlayerVip;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"KickedPlayerVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int KickedPlayerVip {
      get { return _KickedPlayerVip ?? default(int); }
      set { _KickedPlayerVip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedPlayerVipSpecified {
      get { return this._KickedPlayerVip != null; }
      set {
        if (value == (this._KickedPlayerVip == null))
          _KickedPlayerVip = value
             ? this.KickedPlayerVip
             : (int?) null;
      }
    }
    private bool ShouldSerializeKickedPlayerVip() { return KickedPlayerVipSpecified; }
    private void ResetKickedPlayerVip() { KickedPlayerVipSpecified = false; }
  
    /// <summary>
    /// Tag 7 is a nullable bool. Absent reads as false, and only the Specified flag below separates
    /// absent from a sent false.
    /// </summary>
    private bool? _CancellCopy;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"CancellCopy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool CancellCopy {
      get { return _CancellCopy ?? default(bool); }
      set { _CancellCopy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CancellCopySpecified {
      get { return this._CancellCopy != null; }
      set {
        if (value == (this._CancellCopy == null))
          _CancellCopy = value
             ? this.CancellCopy
             : (bool?) null;
      }
    }
    /// <summary>
    /// protobuf-net checks this before writing tag 7 and omits the field while the backing value is
    /// null.
    /// </summary>
    private bool ShouldSerializeCancellCopy() { return CancellCopySpecified; }
    private void ResetCancellCopy() { CancellCopySpecified = false; }
  
    /// <summary>
    /// This holds tags the reader does not recognise, so they survive a read-then-write round trip.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
