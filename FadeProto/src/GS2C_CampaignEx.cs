/*
 * Defines the protobuf-net message GS2C_CampaignEx: a required int ErrorCode followed by a
 * repeated list of GS2C_UpdateItemAttr messages.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_CampaignEx")]
  public class GS2C_CampaignEx : global::ProtoBuf.IExtensible {
    public GS2C_CampaignEx() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Readonly list filled in place on deserialize; a reply with no items leaves it empty rather
    /// than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GS2C_UpdateItemAttr> _Items = new global::System.Collections.Generic.List<GS2C_UpdateItemAttr>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GS2C_UpdateItemAttr> Items {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
