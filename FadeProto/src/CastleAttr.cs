/*
 * Defines a protobuf-net message with two required floats, an optional nested WizardAttr and a
 * repeated CastleTower list, and keeps unknown fields so they survive a read and rewrite.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CastleAttr")]
  public class CastleAttr : global::ProtoBuf.IExtensible {
    public CastleAttr() {}

    private float _HP;
    /// <summary>
    /// FixedSize sends the float as four fixed bytes rather than a varint, and IsRequired expects
    /// field 1 in every message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float HP {
      get { return _HP; }
      set { _HP = value; }
    }
    private float _Defence;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Defence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Defence {
      get { return _Defence; }
      set { _Defence = value; }
    }
    private WizardAttr _Wizard = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Wizard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public WizardAttr Wizard {
      get { return _Wizard; }
      set { _Wizard = value; }
    }
    /// <summary>
    /// The list is created once and has no setter, so decoding adds towers to this instance rather
    /// than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CastleTower> _Towers = new global::System.Collections.Generic.List<CastleTower>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Towers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CastleTower> Towers {
      get { return _Towers; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
