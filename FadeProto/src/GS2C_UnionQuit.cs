/*
 * Defines a protobuf-net message with a required int error code and two optional fields, a
 * kicked-out pid string and a bool. Each optional field stores null while absent, returns "" or
 * false through its getter, and exposes a Specified flag that ShouldSerialize returns. So a
 * message with only the error code set writes just tag 1. Receivers need the flags to tell absent
 * from "" or false.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionQuit")]
  public class GS2C_UnionQuit : global::ProtoBuf.IExtensible {
    public GS2C_UnionQuit() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Unlike the request form, the pid here sits at tag 2, because tag 1 is taken by the error
    /// code.
    /// </summary>
    private string _KickOutPid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"KickOutPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string KickOutPid {
      get { return _KickOutPid ?? ""; }
      set { _KickOutPid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickOutPidSpecified {
      get { return this._KickOutPid != null; }
      set {
        // The flag changes state only on a real flip. Setting it to true on a null pid stores "",
        // and setting it to false nulls the pid.
        if (value == (this._KickOutPid == null))
          _KickOutPid = value
             ? this.KickOutPid
             : (string) null;
      }
    }
    private bool ShouldSerializeKickOutPid() { return KickOutPidSpecified; }
    private void ResetKickOutPid() { KickOutPidSpecified = false; }
  
    /// <summary>
    /// Tag 3 is a nullable bool. Absent reads as false, and assigning false through the setter
    /// still marks the field present.
    /// </summary>
    private bool? _ResignTitle;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ResignTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// protobuf-net calls this before writing tag 3 and leaves the field out while the backing
    /// value is null.
    /// </summary>
    private bool ShouldSerializeResignTitle() { return ResignTitleSpecified; }
    private void ResetResignTitle() { ResignTitleSpecified = false; }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
