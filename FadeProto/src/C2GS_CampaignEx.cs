/*
 * Protobuf message with a required int cExIdx and a repeated list of ExItem values. The list has
 * no setter, so callers Add to the one created with the object before sending.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_CampaignEx")]
  public class C2GS_CampaignEx : global::ProtoBuf.IExtensible {
    public C2GS_CampaignEx() {}

    private int _cExIdx;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cExIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cExIdx {
      get { return _cExIdx; }
      set { _cExIdx = value; }
    }
    /// <summary>
    /// An empty Items list writes nothing for field 2, and the reader then sees an empty list, not
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ExItem> _Items = new global::System.Collections.Generic.List<ExItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ExItem> Items {
      get { return _Items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
