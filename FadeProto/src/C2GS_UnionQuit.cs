/*
 * Defines a protobuf-net message with two optional fields, a kicked-out pid string and a bool.
 * Both use a nullable backing store, so each can be left off the wire independently. A message
 * with neither field set serializes to no field data at all, and a reader then sees "" and false
 * through the getters. Each field's Specified flag is the only way to tell that the field was
 * absent rather than sent with its default value.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionQuit")]
  public class C2GS_UnionQuit : global::ProtoBuf.IExtensible {
    public C2GS_UnionQuit() {}
    
    private string _KickOutPid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"KickOutPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string KickOutPid {
      // An absent pid reads as "". Assigning "" through the setter, unlike leaving the field
      // alone, marks it present, so it is sent as an empty string.
      get { return _KickOutPid ?? ""; }
      set { _KickOutPid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickOutPidSpecified {
      get { return this._KickOutPid != null; }
      set {
        // The flag changes state only when presence would flip. Setting it to true stores the
        // current getter value "", and setting it to false nulls the field.
        if (value == (this._KickOutPid == null))
          _KickOutPid = value
             ? this.KickOutPid
             : (string) null;
      }
    }
    private bool ShouldSerializeKickOutPid() { return KickOutPidSpecified; }
    private void ResetKickOutPid() { KickOutPidSpecified = false; }
  
    /// <summary>
    /// Field 2 works the same way. Null means not sent, and the getter then reports false.
    /// </summary>
    private bool? _ResignTitle;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResignTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ResignTitle {
      get { return _ResignTitle ?? default(bool); }
      set { _ResignTitle = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ResignTitleSpecified {
      get { return this._ResignTitle != null; }
      set {
        if (value == (this._ResignTitle == null))
          _ResignTitle = value
             ? this.ResignTitle
             : (bool?) null;
      }
    }
    /// <summary>
    /// protobuf-net calls this before writing field 2, and it skips the field when this returns
    /// false.
    /// </summary>
    private bool ShouldSerializeResignTitle() { return ResignTitleSpecified; }
    private void ResetResignTitle() { ResignTitleSpecified = false; }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
