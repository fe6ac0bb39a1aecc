/*
 * Holds two message contracts that do not reference each other. One is a reply carrying an
 * always-written ErrorCode, a repeated list of DailyRecv items and an optional ShareIdx. The other
 * is a request carrying two required integers, CopyId and ReviveIdx.
 */
namespace proto {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GS2C_DailyRecv")]
  public class GS2C_DailyRecv : global::ProtoBuf.IExtensible {
    public GS2C_DailyRecv() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// The list is readonly and created with the object, so it is never null. Deserialization adds
    /// incoming items to it, and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::proto.DailyRecv> _NewDailyRecv = new global::System.Collections.Generic.List<global::proto.DailyRecv>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"NewDailyRecv", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::proto.DailyRecv> NewDailyRecv {
      get { return _NewDailyRecv; }
    }
  
    private int? _ShareIdx;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ShareIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ShareIdx {
      get { return _ShareIdx ?? default(int); }
      set { _ShareIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ShareIdxSpecified {
      get { return _ShareIdx != null; }
      // Example: with _ShareIdx null, setting this to true stores ShareIdx's default 0, so a 0 is
      // then sent; setting it to false afterwards returns the field to null and unsent.
      set { if (value == (_ShareIdx == null)) _ShareIdx = value ? ShareIdx : (int?)null; }
    }
    private bool ShouldSerializeShareIdx() { return ShareIdxSpecified; }
    private void ResetShareIdx() { ShareIdxSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields the contract does not declare; the holder is created lazily, only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C2GS_CopyRevive")]
  public class C2GS_CopyRevive : global::ProtoBuf.IExtensible {
    public C2GS_CopyRevive() {}
    
    private int _CopyId;
    /// <summary>
    /// Required, so it is written even when 0; as TwosComplement it uses plain varint encoding,
    /// where a negative id takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private int _ReviveIdx;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ReviveIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ReviveIdx {
      get { return _ReviveIdx; }
      set { _ReviveIdx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
