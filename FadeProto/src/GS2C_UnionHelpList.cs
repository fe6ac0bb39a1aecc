/*
 * Defines a protobuf-net message holding a required int error code, a repeated list of
 * UnionCopyData sub-messages, and an optional int. The list is created once and filled in place.
 * When the message is read, each embedded UnionCopyData found under tag 2 is appended to that
 * list. The optional int follows the nullable-with-Specified pattern.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionHelpList")]
  public class GS2C_UnionHelpList : global::ProtoBuf.IExtensible {
    public GS2C_UnionHelpList() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// The list is never null and has no setter. When it is empty, tag 2 is left off the wire
    /// entirely, so an empty list and a missing field look the same to the reader.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionCopyData> _Copies = new global::System.Collections.Generic.List<UnionCopyData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Copies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionCopyData> Copies {
      get { return _Copies; }
    }
  
    /// <summary>
    /// Absent reads as 0, so a receiver that needs to tell 0 apart from not sent must check
    /// HelpListTypeSpecified.
    /// </summary>
    private int? _HelpListType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HelpListType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HelpListType {
      get { return _HelpListType ?? default(int); }
      set { _HelpListType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool HelpListTypeSpecified {
      get { return this._HelpListType != null; }
      set {
        // Setting the flag to true on a null field stores 0 and marks it present. Setting it to
        // false clears the field.
        if (value == (this._HelpListType == null))
          _HelpListType = value
             ? this.HelpListType
             : (int?) null;
      }
    }
    private bool ShouldSerializeHelpListType() { return HelpListTypeSpecified; }
    private void ResetHelpListType() { HelpListTypeSpecified = false; }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
