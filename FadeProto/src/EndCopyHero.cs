/*
 * Defines the protobuf-net message EndCopyHero, with a required string Id and required ints
 * FightExp and FightGold.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndCopyHero")]
  public class EndCopyHero : global::ProtoBuf.IExtensible {
    public EndCopyHero() {}

    private string _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _FightExp;
    /// <summary>
    /// Field numbers jump from 1 to 3. A field 2 that arrives on the wire has no member here, so
    /// the extension object holds it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FightExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightExp {
      get { return _FightExp; }
      set { _FightExp = value; }
    }
    private int _FightGold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FightGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FightGold {
      get { return _FightGold; }
      set { _FightGold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
