/*
 * Defines the protobuf-net message C2LS_Login, with required fields platform, uid, clientVersion
 * and localization numbered 1 to 4 and optional strings nickname, email, username, pwd and pid
 * numbered 5 to 9. Each optional string uses null to mean absent, and its getter hides that by
 * returning "". A companion ...Specified flag and a private ShouldSerialize/Reset pair report or
 * change that presence, so the serializer writes the field only when it is set. The extension
 * object keeps any fields this class does not declare.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2LS_Login")]
  public class C2LS_Login : global::ProtoBuf.IExtensible {
    public C2LS_Login() {}

    private string _platform;
    /// <summary>
    /// Required, so protobuf-net writes field 1 on every serialize, not only when the value differs
    /// from a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform {
      get { return _platform; }
      set { _platform = value; }
    }
    private string _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uid {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _clientVersion;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientVersion {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }
    private int _localization;
    /// <summary>
    /// TwosComplement sends localization as a plain varint: 0 to 127 take one byte, and any
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"localization", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int localization {
      get { return _localization; }
      set { _localization = value; }
    }
    private string _nickname;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname {
      // Returns "" rather than null, so an unset nickname and an empty one look the same here;
      // nicknameSpecified tells them apart.
      get { return _nickname ?? ""; }
      set { _nickname = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nicknameSpecified {
      get { return _nickname != null; }
      // Acts only when the flag would change. Setting it true on a null field stores
      // this.nickname, which is "", so field 5 is then written with length 0. Setting it false on
      // a present field puts it back to null. Example: a fresh object given nicknameSpecified =
      // true serializes an empty field 5.
      set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; }
    }
    /// <summary>
    /// The serializer finds this by its ShouldSerialize name; returning false keeps field 5 out of
    /// the output.
    /// </summary>
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    /// <summary>
    /// Reset hook found by name; it clears nickname to null through the flag setter.
    /// </summary>
    private void Resetnickname() { nicknameSpecified = false; }
    private string _email;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email {
      get { return _email ?? ""; }
      set { _email = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool emailSpecified {
      get { return _email != null; }
      set { if (value == (_email == null)) _email = value ? this.email : (string)null; }
    }
    private bool ShouldSerializeemail() { return emailSpecified; }
    private void Resetemail() { emailSpecified = false; }
    private string _username;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd {
      get { return _pwd ?? ""; }
      set { _pwd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pwdSpecified {
      get { return _pwd != null; }
      // Uses the same presence rule as nickname: assigning any string to pwd, even "", makes field
      // 8 present, and only null or pwdSpecified = false removes it.
      set { if (value == (_pwd == null)) _pwd = value ? this.pwd : (string)null; }
    }
    private bool ShouldSerializepwd() { return pwdSpecified; }
    private void Resetpwd() { pwdSpecified = false; }
    private string _pid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pid {
      get { return _pid ?? ""; }
      set { _pid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pidSpecified {
      get { return _pid != null; }
      set { if (value == (_pid == null)) _pid = value ? this.pid : (string)null; }
    }
    private bool ShouldSerializepid() { return pidSpecified; }
    private void Resetpid() { pidSpecified = false; }
    /// <summary>
    /// Holds fields read from the wire that this class does not declare, so they are kept and
    /// written back if the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store in extensionObject only
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
