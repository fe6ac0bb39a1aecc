/*
 * Protobuf message with one required string, username, as field 1. Fields unknown to it are kept
 * in extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2LS_FindPwd")]
  public class C2LS_FindPwd : global::ProtoBuf.IExtensible {
    public C2LS_FindPwd() {}

    private string _username;
    /// <summary>
    /// username is stored as given, with no trimming or empty check here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
