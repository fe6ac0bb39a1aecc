/*
 * Protobuf message with a required PlayerCamp as field 1 and a required Name string as field 2.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_SelectCamp")]
  public class C2GS_SelectCamp : global::ProtoBuf.IExtensible {
    public C2GS_SelectCamp() {}

    private PlayerCamp _Camp;
    /// <summary>
    /// The camp goes on the wire as the enum's integer value, so an unset Camp sends its zero
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerCamp Camp {
      get { return _Camp; }
      set { _Camp = value; }
    }
    private string _Name;
    /// <summary>
    /// Name is stored as given, with no length or content check here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
