/*
 * Reports the outcome of a queue request: a required error code, two optional booleans
 * QueueOrPaired and Cancel, and an optional nested GS2C_UnionFightPanel. The booleans are
 * nullable, so a sent false differs from no value, though both getters return false in either
 * case. The nested message is simply null when absent, and protobuf-net then omits field 4.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionFQueue")]
  public class GS2C_UnionFQueue : global::ProtoBuf.IExtensible {
    public GS2C_UnionFQueue() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Check QueueOrPairedSpecified before trusting a false from QueueOrPaired, since an absent
    /// field also reads false.
    /// </summary>
    private bool? _QueueOrPaired;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"QueueOrPaired", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool QueueOrPaired {
      get { return _QueueOrPaired ?? default(bool); }
      set { _QueueOrPaired = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool QueueOrPairedSpecified {
      get { return _QueueOrPaired != null; }
      set { if (value == (_QueueOrPaired == null)) _QueueOrPaired = value ? this.QueueOrPaired : (bool?)null; }
    }
    private bool ShouldSerializeQueueOrPaired() { return QueueOrPairedSpecified; }
    private void ResetQueueOrPaired() { QueueOrPairedSpecified = false; }
    private bool? _Cancel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Cancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Cancel {
      get { return _Cancel ?? default(bool); }
      set { _Cancel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CancelSpecified {
      get { return _Cancel != null; }
      // Same change-only rule as the other flags: true on an absent Cancel stores false and makes
      // it present.
      set { if (value == (_Cancel == null)) _Cancel = value ? this.Cancel : (bool?)null; }
    }
    private bool ShouldSerializeCancel() { return CancelSpecified; }
    private void ResetCancel() { CancelSpecified = false; }
    /// <summary>
    /// A reference-typed optional with no Specified pair, so presence is just non-null. Assigning
    /// an instance embeds the whole panel, length-prefixed, as field 4.
    /// </summary>
    private GS2C_UnionFightPanel _FightPanelInfo = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FightPanelInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GS2C_UnionFightPanel FightPanelInfo {
      get { return _FightPanelInfo; }
      set { _FightPanelInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
