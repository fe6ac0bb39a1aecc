/*
 * Protobuf message with a required MemberPid string and a required int AssignTitle, as fields 1
 * and 2.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionAssignTitle")]
  public class C2GS_UnionAssignTitle : global::ProtoBuf.IExtensible {
    public C2GS_UnionAssignTitle() {}

    private string _MemberPid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MemberPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MemberPid {
      get { return _MemberPid; }
      set { _MemberPid = value; }
    }
    private int _AssignTitle;
    /// <summary>
    /// AssignTitle is a bare int, not an enum, so any value can be sent, including 0 and negatives.
    /// Under TwosComplement a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AssignTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AssignTitle {
      get { return _AssignTitle; }
      set { _AssignTitle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
