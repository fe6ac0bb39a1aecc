/*
 * Defines a protobuf-net message carrying a required int copy id, a required own hero id string, a
 * required note string, and a repeated list of hero id strings. Callers fill the list in place,
 * because it has no setter. On reading, each repeated element found under tag 4 is added to that
 * same list.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_UnionPublishCopy")]
  public class C2GS_UnionPublishCopy : global::ProtoBuf.IExtensible {
    public C2GS_UnionPublishCopy() {}
    
    private int _CopyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CopyId {
      get { return _CopyId; }
      set { _CopyId = value; }
    }
    private string _OwnHeroId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OwnHeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OwnHeroId {
      get { return _OwnHeroId; }
      set { _OwnHeroId = value; }
    }
    private string _Note;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Note", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Note {
      get { return _Note; }
      set { _Note = value; }
    }
    /// <summary>
    /// The list is created once and is readonly, so it is never null. An empty list writes nothing
    /// for tag 4. Because deserializing into an existing instance adds to the list, entries already
    /// in it are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _RemainHeroes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"RemainHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> RemainHeroes {
      get { return _RemainHeroes; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
