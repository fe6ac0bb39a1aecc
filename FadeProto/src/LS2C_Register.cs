/*
 * Describes a registration reply: a required error code, then optional username and pwd strings at
 * fields 2 and 3. Each optional string is null when absent and reads back as an empty string. It
 * is written only when its ShouldSerialize method reports it present. The pattern matches the same
 * fields in LS2C_Login, but the field numbers differ.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LS2C_Register")]
  public class LS2C_Register : global::ProtoBuf.IExtensible {
    public LS2C_Register() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Field 2 here, not 4 as in LS2C_Login, so the two messages cannot be decoded as each other.
    /// </summary>
    private string _username;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username {
      get { return _username ?? ""; }
      set { _username = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified {
      get { return _username != null; }
      set { if (value == (_username == null)) _username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }
    private string _pwd;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd {
      get { return _pwd ?? ""; }
      set { _pwd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pwdSpecified {
      get { return _pwd != null; }
      // Setting pwdSpecified true on an absent value stores an empty string. Setting it false
      // clears whatever was held.
      set { if (value == (_pwd == null)) _pwd = value ? this.pwd : (string)null; }
    }
    private bool ShouldSerializepwd() { return pwdSpecified; }
    private void Resetpwd() { pwdSpecified = false; }
    /// <summary>
    /// Unknown fields from a peer are kept here. The store is created only when protobuf-net asks
    /// with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
