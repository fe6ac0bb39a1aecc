/*
 * Protobuf message with required strings Platform, Uid and Session as fields 1 to 3, and optional
 * Username and Pid as fields 4 and 5. Each optional string tracks presence through its null
 * backing field and a Specified flag.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_EnterGame")]
  public class C2GS_EnterGame : global::ProtoBuf.IExtensible {
    public C2GS_EnterGame() {}

    private string _Platform;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Platform {
      get { return _Platform; }
      set { _Platform = value; }
    }
    private string _Uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Uid {
      get { return _Uid; }
      set { _Uid = value; }
    }
    private string _Session;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Session {
      get { return _Session; }
      set { _Session = value; }
    }
    private string _Username;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Username {
      // Returns an empty string when unset, so the getter alone cannot tell unset from empty.
      // UsernameSpecified can, because it tests the backing field for null.
      get { return _Username ?? ""; }
      set { _Username = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UsernameSpecified {
      get { return _Username != null; }
      // Setting true on an unset Username stores the empty string from the getter, so field 4 goes
      // out empty. Setting false returns it to null and drops field 4.
      set { if (value == (_Username == null)) _Username = value ? this.Username : (string)null; }
    }
    private bool ShouldSerializeUsername() { return UsernameSpecified; }
    private void ResetUsername() { UsernameSpecified = false; }
    private string _Pid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      // Pid follows the same rule as Username: unset reads as empty, and only PidSpecified shows
      // whether field 5 will be written.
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
