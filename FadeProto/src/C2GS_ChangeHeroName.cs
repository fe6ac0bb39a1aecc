/*
 * Protobuf message pairing a hero id with a new name, as required strings in fields 1 and 2. Any
 * unknown fields received with it are kept in extensionObject.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ChangeHeroName")]
  public class C2GS_ChangeHeroName : global::ProtoBuf.IExtensible {
    public C2GS_ChangeHeroName() {}

    private string _HeroId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId {
      get { return _HeroId; }
      set { _HeroId = value; }
    }
    /// <summary>
    /// Both strings are plain get/set with no trimming or length check, so whatever the caller sets
    /// is what goes on the wire.
    /// </summary>
    private string _HeroChangeName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HeroChangeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroChangeName {
      get { return _HeroChangeName; }
      set { _HeroChangeName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
