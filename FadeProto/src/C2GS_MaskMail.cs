/*
 * A single-field protobuf-net message. Its required Flag is written as a plain varint even when it
 * is zero. Member number 1 is the wire key, so renumbering it breaks compatibility with the side
 * that reads it.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_MaskMail")]
  public class C2GS_MaskMail : global::ProtoBuf.IExtensible
  {
    public C2GS_MaskMail() {}
    
    private int _Flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flag
    {
      get { return _Flag; }
      set { _Flag = value; }
    }
    /// <summary>
    /// The extension object keeps unknown fields for a round trip and is created only on request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore CS1591, CS0612, CS3021
