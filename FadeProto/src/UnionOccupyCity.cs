/*
 * Defines a protobuf-net request with two required integers and an optional string, and a reply
 * with a required error code, an optional flag and an optional nested GS2C_UnionOccupationInfo
 * message. The optional string and the optional bool each keep a nullable backing field whose null
 * marks absence, and their getters substitute a default. The nested message, by contrast, is
 * simply null when absent. Names are fully qualified with global::, so the file needs no using
 * directives.
 */
namespace proto {
  #region MessageDefine
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionOccupyCity")]
  public class C2GS_UnionOccupyCity : global::ProtoBuf.IExtensible {
    public C2GS_UnionOccupyCity() {}

    private int _CopyCityId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyCityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyCityId {
      get { return _CopyCityId; }
      set { _CopyCityId = value; }
    }
    private int _FType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FType {
      get { return _FType; }
      set { _FType = value; }
    }
    private string _CurrOccupationUnionId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurrOccupationUnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CurrOccupationUnionId {
      // Returns an empty string when unset; only CurrOccupationUnionIdSpecified tells an absent id
      // from an explicitly empty one.
      get { return _CurrOccupationUnionId ?? ""; }
      set { _CurrOccupationUnionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CurrOccupationUnionIdSpecified {
      get { return (_CurrOccupationUnionId != null); }
      set {
        // Setting true on a null field stores an empty string so that it will be written, setting
        // false nulls it, and repeating the current state changes nothing.
        if(value == (_CurrOccupationUnionId == null))
          _CurrOccupationUnionId = value ? this.CurrOccupationUnionId : (string)null;
      }
    }
    /// <summary>
    /// protobuf-net consults this before writing field 3, so a null id is skipped.
    /// </summary>
    private bool ShouldSerializeCurrOccupationUnionId() { return CurrOccupationUnionIdSpecified; }
    private void ResetCurrOccupationUnionId() { CurrOccupationUnionIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionOccupyCity")]
  public class GS2C_UnionOccupyCity : global::ProtoBuf.IExtensible {
    public GS2C_UnionOccupyCity() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private bool? _OccupyOrWar;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OccupyOrWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool OccupyOrWar {
      // An unset flag reads as false, the same as an explicit false; OccupyOrWarSpecified
      // separates the two.
      get { return _OccupyOrWar ?? default(bool); }
      set { _OccupyOrWar = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool OccupyOrWarSpecified {
      get { return _OccupyOrWar != null; }
      set {
        if(value == (_OccupyOrWar == null))
          _OccupyOrWar = value ? this.OccupyOrWar : (bool?)null;
      }
    }
    private bool ShouldSerializeOccupyOrWar() { return OccupyOrWarSpecified; }
    private void ResetOccupyOrWar() { OccupyOrWarSpecified = false; }

    /// <summary>
    /// DefaultValue(null) marks null as the default, so an absent Info stays null after decoding
    /// and callers must check it.
    /// </summary>
    private GS2C_UnionOccupationInfo _Info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GS2C_UnionOccupationInfo Info {
      get { return _Info; }
      set { _Info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
