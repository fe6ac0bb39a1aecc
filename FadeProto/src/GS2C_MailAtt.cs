/*
 * Defines a protobuf-net reply holding a required integer error code and an optional MailId
 * string. A null backing field marks MailId as absent. The getter then returns an empty string,
 * MailIdSpecified reads false, and protobuf-net, which finds ShouldSerializeMailId by name, leaves
 * field 2 off the wire.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_MailAtt")]
  public class GS2C_MailAtt : global::ProtoBuf.IExtensible {
    public GS2C_MailAtt() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private string _MailId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MailId {
      get { return _MailId ?? ""; }
      set { _MailId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MailIdSpecified {
      get { return _MailId != null; }
      // Acts only when the flag would change. Setting true on an absent id stores the getter's
      // empty string, so the field becomes present and is written. Setting false clears it to
      // null. Repeating the current state does nothing.
      set { if (value == (_MailId == null)) _MailId = value ? this.MailId : (string)null; }
    }
    private bool ShouldSerializeMailId() { return MailIdSpecified; }
    private void ResetMailId() { MailIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
