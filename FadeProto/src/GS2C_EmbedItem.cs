/*
 * Defines a message contract whose ErrorCode is always written and whose three other fields are
 * optional, written only when set. Each optional field keeps a nullable backing value, a property
 * that substitutes a default on read, and a Specified flag that the serializer consults through
 * ShouldSerialize. This keeps an unset field distinct from one set to zero or empty.
 */
namespace proto {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_EmbedItem")]
  public class GS2C_EmbedItem : global::ProtoBuf.IExtensible {
    public GS2C_EmbedItem() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private string _EmbedItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"EmbedItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string EmbedItemId {
      // Reads as an empty string when unset, so callers cannot tell absent from empty without
      // EmbedItemIdSpecified.
      get { return _EmbedItemId ?? ""; }
      set { _EmbedItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EmbedItemIdSpecified {
      get { return _EmbedItemId != null; }
      // Acts only when the requested state differs from the current one. Turning it on while the
      // field is null stores the current getter value (""); turning it off nulls the field so it
      // is left off the wire.
      set { if (value == (_EmbedItemId == null)) _EmbedItemId = value ? EmbedItemId : (string)null; }
    }
    private bool ShouldSerializeEmbedItemId() { return EmbedItemIdSpecified; }
    private void ResetEmbedItemId() { EmbedItemIdSpecified = false; }
    
    private int? _EmbedCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"EmbedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EmbedCount {
      // Any assignment, even EmbedCount = 0, makes the value non-null and so marks the field as
      // specified and written.
      get { return _EmbedCount ?? default(int); }
      set { _EmbedCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EmbedCountSpecified {
      get { return _EmbedCount != null; }
      set { if (value == (_EmbedCount == null)) _EmbedCount = value ? EmbedCount : (int?)null; }
    }
    private bool ShouldSerializeEmbedCount() { return EmbedCountSpecified; }
    private void ResetEmbedCount() { EmbedCountSpecified = false; }
    
    private string _HeroId;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId {
      get { return _HeroId ?? ""; }
      set { _HeroId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool HeroIdSpecified {
      get { return _HeroId != null; }
      set { if (value == (_HeroId == null)) _HeroId = value ? HeroId : (string)null; }
    }
    private bool ShouldSerializeHeroId() { return HeroIdSpecified; }
    private void ResetHeroId() { HeroIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
