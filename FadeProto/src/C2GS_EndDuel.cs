/*
 * A protobuf-net message contract with four fields. ChallengePid is written as a length-delimited
 * string, and Result, FormationIdx and dBeenAttNum are written as varints. All four are marked
 * required, so the integer fields go out even when they are zero. Fields with numbers this
 * contract does not know are kept in the extension object, so a read followed by a write keeps
 * them.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_EndDuel")]
  public class C2GS_EndDuel : global::ProtoBuf.IExtensible
  {
    public C2GS_EndDuel() {}
    
    /// <summary>
    /// Backing field for member 1. The getter returns a null as it is and does not swap it for an
    /// empty string, unlike the optional strings in the reply messages.
    /// </summary>
    private string _ChallengePid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChallengePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChallengePid
    {
      get { return _ChallengePid; }
      set { _ChallengePid = value; }
    }
    private EndCopyResult _Result;
    /// <summary>
    /// TwosComplement writes the enum's numeric value as a plain varint, so a negative value takes
    /// ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EndCopyResult Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private int _FormationIdx;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FormationIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FormationIdx
    {
      get { return _FormationIdx; }
      set { _FormationIdx = value; }
    }
    private int _dBeenAttNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"dBeenAttNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dBeenAttNum
    {
      get { return _dBeenAttNum; }
      set { _dBeenAttNum = value; }
    }
    /// <summary>
    /// Holds unrecognised fields. Extensible.GetExtensionObject creates it lazily, and only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore CS1591, CS0612, CS3021
