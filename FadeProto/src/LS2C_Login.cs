/*
 * Carries a login reply: a required LoginStatus, required note and ad strings, then optional
 * username, pwd and Pid strings. The required strings return null until set. The optional ones
 * return an empty string when absent and expose a Specified flag and a ShouldSerialize/Reset pair
 * that protobuf-net finds by name. Only assigned optional strings reach the wire.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LS2C_Login")]
  public class LS2C_Login : global::ProtoBuf.IExtensible {
    public LS2C_Login() {}

    /// <summary>
    /// The enum is sent as a plain varint of its numeric value, as TwosComplement directs.
    /// </summary>
    private LoginStatus _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginStatus status {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Required strings have no empty fallback, so a fresh instance reports null for note and ad.
    /// </summary>
    private string _note;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"note", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string note {
      get { return _note; }
      set { _note = value; }
    }
    private string _ad;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ad", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ad {
      get { return _ad; }
      set { _ad = value; }
    }
    private string _username;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username {
      get { return _username ?? ""; }
      set { _username = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified {
      get { return _username != null; }
      // Acts only on a change. True on a null username stores an empty string, marking it present;
      // false drops any name back to null.
      set { if (value == (_username == null)) _username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }
    private string _pwd;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pwd {
      get { return _pwd ?? ""; }
      set { _pwd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pwdSpecified {
      get { return _pwd != null; }
      set { if (value == (_pwd == null)) _pwd = value ? this.pwd : (string)null; }
    }
    private bool ShouldSerializepwd() { return pwdSpecified; }
    private void Resetpwd() { pwdSpecified = false; }
    /// <summary>
    /// Same optional pattern at field 6. PidSpecified distinguishes an absent Pid from an empty
    /// one.
    /// </summary>
    private string _Pid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid ?? ""; }
      set { _Pid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PidSpecified {
      get { return _Pid != null; }
      set { if (value == (_Pid == null)) _Pid = value ? this.Pid : (string)null; }
    }
    private bool ShouldSerializePid() { return PidSpecified; }
    private void ResetPid() { PidSpecified = false; }
    /// <summary>
    /// Unknown-field store, created only when protobuf-net calls with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
