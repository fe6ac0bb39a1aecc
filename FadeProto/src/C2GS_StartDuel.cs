/*
 * A protobuf-net message with three required members: ChallengePid as a length-delimited string,
 * then ChallengeFormationIdx and dChallengeNum as varints. ChallengePid uses the same name and
 * number 1 as in C2GS_EndDuel. The numbers 1 to 3 are the wire keys and must stay stable.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_StartDuel")]
  public class C2GS_StartDuel : global::ProtoBuf.IExtensible
  {
    public C2GS_StartDuel() {}
    
    private string _ChallengePid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChallengePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ChallengePid
    {
      get { return _ChallengePid; }
      set { _ChallengePid = value; }
    }
    private int _ChallengeFormationIdx;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ChallengeFormationIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChallengeFormationIdx
    {
      get { return _ChallengeFormationIdx; }
      set { _ChallengeFormationIdx = value; }
    }
    private int _dChallengeNum;
    /// <summary>
    /// dChallengeNum is required, so it is always emitted, and a zero still reaches the reader
    /// instead of being left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dChallengeNum
    {
      get { return _dChallengeNum; }
      set { _dChallengeNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore CS1591, CS0612, CS3021
