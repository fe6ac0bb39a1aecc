/*
 * Defines a protobuf-net message with a required int error code and an optional int. The optional
 * int uses a nullable backing store and a Specified flag, so it is written only once it has been
 * set.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionHelp")]
  public class GS2C_UnionHelp : global::ProtoBuf.IExtensible {
    public GS2C_UnionHelp() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Null means tag 2 was not sent, and the getter then returns 0. Check RewardHonorSpecified to
    /// tell that case apart from a sent 0.
    /// </summary>
    private int? _RewardHonor;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RewardHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RewardHonor {
      get { return _RewardHonor ?? default(int); }
      set { _RewardHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RewardHonorSpecified {
      get { return this._RewardHonor != null; }
      set {
        // Setting the flag to true on an absent value stores 0. Setting it to false clears the
        // value.
        if (value == (this._RewardHonor == null))
          _RewardHonor = value
             ? this.RewardHonor
             : (int?) null;
      }
    }
    /// <summary>
    /// protobuf-net uses this to decide whether to write tag 2.
    /// </summary>
    private bool ShouldSerializeRewardHonor() { return RewardHonorSpecified; }
    private void ResetRewardHonor() { RewardHonorSpecified = false; }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
