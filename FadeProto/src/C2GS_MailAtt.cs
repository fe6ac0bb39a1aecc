/*
 * Protobuf message with one required string, MailId, as field 1. Fields unknown to it are kept in
 * extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_MailAtt")]
  public class C2GS_MailAtt : global::ProtoBuf.IExtensible {
    public C2GS_MailAtt() {}

    private string _MailId;
    /// <summary>
    /// The setter stores the id as given, with no check for null or empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MailId {
      get { return _MailId; }
      set { _MailId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
