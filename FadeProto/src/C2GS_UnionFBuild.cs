/*
 * Protobuf message with a repeated list of item strings as field 1 and a required int CurrBuildNum
 * as field 2. Items has no setter and starts empty, so callers Add to it.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionFBuild")]
  public class C2GS_UnionFBuild : global::ProtoBuf.IExtensible {
    public C2GS_UnionFBuild() {}

    private readonly global::System.Collections.Generic.List<string> _Items = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Items {
      get { return _Items; }
    }
    private int _CurrBuildNum;
    /// <summary>
    /// CurrBuildNum is written even when zero, while an empty Items list writes no field 1 at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurrBuildNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrBuildNum {
      get { return _CurrBuildNum; }
      set { _CurrBuildNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
