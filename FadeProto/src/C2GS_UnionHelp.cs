/*
 * Defines a protobuf-net message whose four fields are all required: a publisher pid string, an
 * int copy id, a help hero id string and a bool. None of the fields has a presence flag, so each
 * one is written on every send, with its default value if it was never set.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionHelp")]
  public class C2GS_UnionHelp : global::ProtoBuf.IExtensible {
    public C2GS_UnionHelp() {}
    
    private string _PublisherPid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PublisherPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PublisherPid {
      get { return _PublisherPid; }
      set { _PublisherPid = value; }
    }
    private int _CopyId;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative copy id takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private string _HelpHeroId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HelpHeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HelpHeroId {
      get { return _HelpHeroId; }
      set { _HelpHeroId = value; }
    }
    /// <summary>
    /// This is a plain bool, not a nullable one, so false is written just as true is.
    /// </summary>
    private bool _FreeHelp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FreeHelp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool FreeHelp {
      get { return _FreeHelp; }
      set { _FreeHelp = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here. The library creates the object only when it
    /// is asked with createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
