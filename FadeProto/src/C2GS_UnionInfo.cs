/*
 * Defines a protobuf-net message with a single optional string. Presence is tracked by whether the
 * backing string is null, and the Specified, ShouldSerialize and Reset members all work on that
 * one field.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionInfo")]
  public class C2GS_UnionInfo : global::ProtoBuf.IExtensible {
    public C2GS_UnionInfo() {}
    
    private string _UnionNote;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UnionNote", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UnionNote {
      // When the field is absent, the getter returns an empty string rather than null, so callers
      // cannot tell absent from empty through this property and must check UnionNoteSpecified
      // instead.
      get { return _UnionNote ?? ""; }
      set { _UnionNote = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionNoteSpecified {
      get { return this._UnionNote != null; }
      set {
        // Setting the flag to true on an absent note stores "" and marks it present. Setting it to
        // false clears the note to null.
        if (value == (this._UnionNote == null))
          _UnionNote = value
             ? this.UnionNote
             : (string) null;
      }
    }
    private bool ShouldSerializeUnionNote() { return UnionNoteSpecified; }
    private void ResetUnionNote() { UnionNoteSpecified = false; }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
