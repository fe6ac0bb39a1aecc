/*
 * Protobuf message with a required CopyID, a repeated list of hero id strings and an optional
 * Ratio. Heroes has no setter, so callers Add ids to the list made with the object.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_EnterCopy")]
  public class C2GS_EnterCopy : global::ProtoBuf.IExtensible {
    public C2GS_EnterCopy() {}

    private int _CopyID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyID {
      get { return _CopyID; }
      set { _CopyID = value; }
    }
    private readonly global::System.Collections.Generic.List<string> _Heroes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Heroes {
      get { return _Heroes; }
    }
    /// <summary>
    /// A Ratio of 0 set by a caller differs from one never set. Setting it marks RatioSpecified
    /// true and writes field 3 as 0, while an unset Ratio writes no field 3 yet still reads 0.
    /// </summary>
    private int? _Ratio;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ratio {
      get { return _Ratio ?? default(int); }
      set { _Ratio = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RatioSpecified {
      get { return _Ratio != null; }
      // Only a change of state acts: setting true when unset stores 0, and setting false clears
      // the value.
      set { if (value == (_Ratio == null)) _Ratio = value ? this.Ratio : (int?)null; }
    }
    private bool ShouldSerializeRatio() { return RatioSpecified; }
    private void ResetRatio() { RatioSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
