/*
 * A protobuf-net reply in which only ErrorCode is required; Result, GrabDuelCoin, KickedPlayerVip
 * and KickedPlayerName are optional. Each optional member keeps a nullable backing field, so
 * absence stays distinct from a zero or empty value. The public getter hides the null behind a
 * default, and the Specified property exposes presence. The private ShouldSerialize and Reset
 * methods let protobuf-net skip unset members and clear them. A reader should check the Specified
 * flag before trusting a zero.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_EndDuel")]
  public class GS2C_EndDuel : global::ProtoBuf.IExtensible
  {
    public GS2C_EndDuel() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// A null here means the member was not received or never set. The getter then returns
    /// default(EndCopyResult), which cannot be told apart from an explicit default without checking
    /// ResultSpecified.
    /// </summary>
    private EndCopyResult? _Result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EndCopyResult Result
    {
      get { return _Result ?? default(EndCopyResult); }
      set { _Result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ResultSpecified
    {
      get { return _Result != null; }
      // Acts only when the request changes state. Setting true on an unset field stores the
      // getter's current value, default(EndCopyResult), and setting false on a set field stores
      // null. Repeating the current state does nothing.
      set { if (value == (_Result == null)) _Result = value ? this.Result : (EndCopyResult?)null; }
    }
    private bool ShouldSerializeResult() { return ResultSpecified; }
    private void ResetResult() { ResultSpecified = false; }

    private int? _GrabDuelCoin;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GrabDuelCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabDuelCoin
    {
      get { return _GrabDuelCoin ?? default(int); }
      set { _GrabDuelCoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool GrabDuelCoinSpecified
    {
      get { return _GrabDuelCoin != null; }
      // Example: with _GrabDuelCoin null, setting GrabDuelCoinSpecified = true stores 0, so a zero
      // is then sent. With it at 25, setting false drops it, and the getter then returns 0.
      set { if (value == (_GrabDuelCoin == null)) _GrabDuelCoin = value ? this.GrabDuelCoin : (int?)null; }
    }
    private bool ShouldSerializeGrabDuelCoin() { return GrabDuelCoinSpecified; }
    private void ResetGrabDuelCoin() { GrabDuelCoinSpecified = false; }

    private int? _KickedPlayerVip;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"KickedPlayerVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int KickedPlayerVip
    {
      get { return _KickedPlayerVip ?? default(int); }
      set { _KickedPlayerVip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedPlayerVipSpecified
    {
      get { return _KickedPlayerVip != null; }
      set { if (value == (_KickedPlayerVip == null)) _KickedPlayerVip = value ? this.KickedPlayerVip : (int?)null; }
    }
    private bool ShouldSerializeKickedPlayerVip() { return KickedPlayerVipSpecified; }
    private void ResetKickedPlayerVip() { KickedPlayerVipSpecified = false; }

    private string _KickedPlayerName;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"KickedPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string KickedPlayerName
    {
      // An unset name reads as an empty string, so a missing name and an empty one differ only
      // through KickedPlayerNameSpecified.
      get { return _KickedPlayerName ?? ""; }
      set { _KickedPlayerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool KickedPlayerNameSpecified
    {
      get { return _KickedPlayerName != null; }
      set { if (value == (_KickedPlayerName == null)) _KickedPlayerName = value ? this.KickedPlayerName : (string)null; }
    }
    private bool ShouldSerializeKickedPlayerName() { return KickedPlayerNameSpecified; }
    private void ResetKickedPlayerName() { KickedPlayerNameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore CS1591, CS0612, CS3021
