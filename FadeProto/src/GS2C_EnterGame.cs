/*
 * Defines the protobuf-net message GS2C_EnterGame, with a required int ErrorCode, an optional
 * nested PlayerEntry and a repeated list of BuffConfigAttr messages.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_EnterGame")]
  public class GS2C_EnterGame : global::ProtoBuf.IExtensible {
    public GS2C_EnterGame() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Null until it is assigned or received. Field 2 is written only when Entry is non-null, so
    /// readers must test it for null before use.
    /// </summary>
    private PlayerEntry _Entry = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerEntry Entry {
      get { return _Entry; }
      set { _Entry = value; }
    }
    /// <summary>
    /// Readonly list appended to on deserialize; it is empty, never null, when no Buff fields
    /// arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuffConfigAttr> _Buff = new global::System.Collections.Generic.List<BuffConfigAttr>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffConfigAttr> Buff {
      get { return _Buff; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
