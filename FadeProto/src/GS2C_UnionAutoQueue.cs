/*
 * Returns a required error code and an optional AutoQueue integer as a protobuf-net message.
 * AutoQueue lives in a nullable field. An unsent value therefore reads as 0 through the getter,
 * yet AutoQueueSpecified reports it absent and it is left off the wire.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionAutoQueue")]
  public class GS2C_UnionAutoQueue : global::ProtoBuf.IExtensible {
    public GS2C_UnionAutoQueue() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private int? _AutoQueue;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AutoQueue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AutoQueue {
      get { return _AutoQueue ?? default(int); }
      set { _AutoQueue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool AutoQueueSpecified {
      get { return _AutoQueue != null; }
      // Only a real change has effect: true on null stores 0, and false clears the value. For
      // example, after a decode that carried AutoQueue = 5, setting the flag true keeps 5.
      set { if (value == (_AutoQueue == null)) _AutoQueue = value ? this.AutoQueue : (int?)null; }
    }
    private bool ShouldSerializeAutoQueue() { return AutoQueueSpecified; }
    private void ResetAutoQueue() { AutoQueueSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
