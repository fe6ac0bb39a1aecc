/*
 * Defines the protobuf-net message C2LS_Register, with four required string fields, username, pwd,
 * platform and uid, numbered 1 to 4, and no optional fields or presence flags.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2LS_Register")]
  public class C2LS_Register : global::ProtoBuf.IExtensible {
    public C2LS_Register() {}

    private string _username;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    private string _pwd;
    /// <summary>
    /// Required and without a null fallback in the getter, so an unset pwd reads back as null,
    /// unlike the optional pwd in C2LS_Login, which returns "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd {
      get { return _pwd; }
      set { _pwd = value; }
    }
    private string _platform;
    /// <summary>
    /// Field numbers differ from C2LS_Login: platform and uid are 3 and 4 here but 1 and 2 there,
    /// so one message can't be read as the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform {
      get { return _platform; }
      set { _platform = value; }
    }
    private string _uid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
