/*
 * Defines a protobuf-net message with two required fields, an int copy id and a string hero id,
 * plus one optional bool. The optional field keeps a nullable backing store, so a reader can tell
 * a false that was sent from a field that was never sent. The Specified, ShouldSerialize and Reset
 * members all read or clear that one store. Fields the reader does not know are held in the
 * extension object.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionCopyKickHero")]
  public class C2GS_UnionCopyKickHero : global::ProtoBuf.IExtensible {
    public C2GS_UnionCopyKickHero() {}
    
    private int _CopyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private string _HeroId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    /// <summary>
    /// Null here means field 3 is absent, and the getter below then reports false. Setting the
    /// property through its setter always marks the field present, even when the value set is
    /// false.
    /// </summary>
    private bool? _CancellCopy;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CancellCopy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool CancellCopy {
      get { return _CancellCopy ?? default(bool); }
      set { _CancellCopy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CancellCopySpecified {
      get { return this._CancellCopy != null; }
      set {
        // The setter only changes anything when presence would flip. Example: if the field is null
        // and this is set to true, then true == true, so the field becomes this.CancellCopy, which
        // is false. Setting true again leaves it unchanged.
        if (value == (this._CancellCopy == null))
          _CancellCopy = value
             ? this.CancellCopy
             : (bool?) null;
      }
    }
    private bool ShouldSerializeCancellCopy() { return CancellCopySpecified; }
    private void ResetCancellCopy() { CancellCopySpecified = false; }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
