/*
 * Defines a protobuf-net message with an optional LocalTextParam in field 1 and a repeated
 * LocalTextParam list in field 2.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalText")]
  public class LocalText : global::ProtoBuf.IExtensible {
    public LocalText() {}

    private LocalTextParam _Text = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LocalTextParam Text {
      get { return _Text; }
      set { _Text = value; }
    }
    /// <summary>
    /// Param has no setter and starts empty, so it is never null and decoded entries are appended
    /// to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LocalTextParam> _Param = new global::System.Collections.Generic.List<LocalTextParam>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LocalTextParam> Param {
      get { return _Param; }
    }
    /// <summary>
    /// Holds unknown fields, created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
