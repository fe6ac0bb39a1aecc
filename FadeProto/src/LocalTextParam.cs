/*
 * Protobuf-net contract for a text parameter with two optional members: Text, a string in field 1,
 * and TextCode, a varint int in field 2. Each has a nullable backing field, so null means unset
 * while the public getter returns a default. The paired Specified flag reports and toggles
 * presence, and unknown fields are kept in an extension object.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalTextParam")]
  public class LocalTextParam : global::ProtoBuf.IExtensible {
    public LocalTextParam() {}

    private string _Text;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Text {
      get { return _Text ?? ""; }
      set { _Text = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TextSpecified {
      get { return _Text != null; }
      // Setting true on an unset Text stores the getter's default, so the field becomes present
      // and empty. Setting true on a set value, or false on an unset one, changes nothing. Setting
      // false on a set value clears it back to null.
      set { if (value == (_Text == null)) _Text = value ? this.Text : (string)null; }
    }
    private bool ShouldSerializeText() { return TextSpecified; }
    private void ResetText() { TextSpecified = false; }
    private int? _TextCode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TextCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TextCode {
      get { return _TextCode ?? default(int); }
      set { _TextCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TextCodeSpecified {
      get { return _TextCode != null; }
      set { if (value == (_TextCode == null)) _TextCode = value ? this.TextCode : (int?)null; }
    }
    private bool ShouldSerializeTextCode() { return TextCodeSpecified; }
    private void ResetTextCode() { TextCodeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
