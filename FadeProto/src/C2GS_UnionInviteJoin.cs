/*
 * Protobuf message with a required Pid and two optional strings, MailId and InviteUnionId, as
 * fields 2 and 3. Each optional field is present only when its backing field is non-null.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionInviteJoin")]
  public class C2GS_UnionInviteJoin : global::ProtoBuf.IExtensible {
    public C2GS_UnionInviteJoin() {}

    private string _Pid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid; }
      set { _Pid = value; }
    }
    private string _MailId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MailId {
      // Reads as an empty string when unset. MailIdSpecified tests the backing field and is the
      // only way to tell unset from an empty id.
      get { return _MailId ?? ""; }
      set { _MailId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MailIdSpecified {
      get { return _MailId != null; }
      // Setting true on an unset MailId stores the getter's empty string, so field 2 is sent
      // empty. Setting false clears it to null and drops the field.
      set { if (value == (_MailId == null)) _MailId = value ? this.MailId : (string)null; }
    }
    private bool ShouldSerializeMailId() { return MailIdSpecified; }
    private void ResetMailId() { MailIdSpecified = false; }
    private string _InviteUnionId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"InviteUnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string InviteUnionId {
      // InviteUnionId follows the same rules for field 3: unset reads empty, and only
      // InviteUnionIdSpecified shows whether it will be written.
      get { return _InviteUnionId ?? ""; }
      set { _InviteUnionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool InviteUnionIdSpecified {
      get { return _InviteUnionId != null; }
      set { if (value == (_InviteUnionId == null)) _InviteUnionId = value ? this.InviteUnionId : (string)null; }
    }
    private bool ShouldSerializeInviteUnionId() { return InviteUnionIdSpecified; }
    private void ResetInviteUnionId() { InviteUnionIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
