/*
 * Defines the protobuf-net message GS2C_DuelResetCD, with a required int ErrorCode and two
 * optional ints, dResetCDNum and dCDTime. Each optional int keeps a nullable backing field and
 * reads 0 when absent. Each also has a Specified flag and private ShouldSerialize and Reset hooks,
 * so the serializer writes it only when it is set.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_DuelResetCD")]
  public class GS2C_DuelResetCD : global::ProtoBuf.IExtensible {
    public GS2C_DuelResetCD() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    private int? _dResetCDNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dResetCDNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dResetCDNum {
      // Returns 0 when absent; dResetCDNumSpecified tells a sent 0 apart from a field that never
      // arrived.
      get { return _dResetCDNum ?? default(int); }
      set { _dResetCDNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dResetCDNumSpecified {
      get { return _dResetCDNum != null; }
      set { if (value == (_dResetCDNum == null)) _dResetCDNum = value ? this.dResetCDNum : (int?)null; }
    }
    private bool ShouldSerializedResetCDNum() { return dResetCDNumSpecified; }
    private void ResetdResetCDNum() { dResetCDNumSpecified = false; }
    private int? _dCDTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dCDTime {
      get { return _dCDTime ?? default(int); }
      set { _dCDTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dCDTimeSpecified {
      get { return _dCDTime != null; }
      // Turning the flag on for an absent dCDTime stores 0, so field 3 is then written as 0;
      // turning it off clears the value back to null.
      set { if (value == (_dCDTime == null)) _dCDTime = value ? this.dCDTime : (int?)null; }
    }
    /// <summary>
    /// Found by name through the ShouldSerialize convention; false keeps field 3 out of the output.
    /// </summary>
    private bool ShouldSerializedCDTime() { return dCDTimeSpecified; }
    private void ResetdCDTime() { dCDTimeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
