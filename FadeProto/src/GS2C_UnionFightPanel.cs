/*
 * Describes a panel as a protobuf-net message. It holds a required error code, an optional
 * UnionData sub-message, repeated QueueList and Chats entries, and an optional UnionTitleFlag
 * integer. QueueList holds the nested UnionQueueData type, whose seven fields are all required.
 * The outer lists are readonly and filled in place on decode. The same type also travels inside
 * GS2C_UnionFQueue as FightPanelInfo, so changing its field numbers affects both messages.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionFightPanel")]
  public class GS2C_UnionFightPanel : global::ProtoBuf.IExtensible {
    public GS2C_UnionFightPanel() {}

    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// Optional sub-message with no Specified pair. Null leaves field 2 out, so readers must test
    /// for null before using it.
    /// </summary>
    private UnionListData _UnionData = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UnionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UnionListData UnionData {
      get { return _UnionData; }
      set { _UnionData = value; }
    }
    /// <summary>
    /// Readonly and never null. Decoding appends each field 3 record in arrival order, so an empty
    /// list means no entries were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionQueueData> _QueueList = new global::System.Collections.Generic.List<UnionQueueData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"QueueList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionQueueData> QueueList {
      get { return _QueueList; }
    }
    /// <summary>
    /// Same append-in-place rule as QueueList. Each GS2C_Chat element is written as its own
    /// length-prefixed field 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GS2C_Chat> _Chats = new global::System.Collections.Generic.List<GS2C_Chat>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Chats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GS2C_Chat> Chats {
      get { return _Chats; }
    }
    /// <summary>
    /// Nullable so that a 0 sent by the peer and no value differ. Only UnionTitleFlagSpecified
    /// reveals which of the two occurred.
    /// </summary>
    private int? _UnionTitleFlag;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"UnionTitleFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionTitleFlag {
      get { return _UnionTitleFlag ?? default(int); }
      set { _UnionTitleFlag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionTitleFlagSpecified {
      get { return _UnionTitleFlag != null; }
      set { if (value == (_UnionTitleFlag == null)) _UnionTitleFlag = value ? this.UnionTitleFlag : (int?)null; }
    }
    private bool ShouldSerializeUnionTitleFlag() { return UnionTitleFlagSpecified; }
    private void ResetUnionTitleFlag() { UnionTitleFlagSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Nested record for one QueueList entry. Every field is required, so protobuf-net writes all
    /// seven each time, including zeros.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionQueueData")]
    public class UnionQueueData : global::ProtoBuf.IExtensible {
      public UnionQueueData() {}

      /// <summary>
      /// Required but with no null fallback, so the getter returns null until set. This differs
      /// from the outer optional strings, which yield an empty string.
      /// </summary>
      private string _UnionId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string UnionId {
        get { return _UnionId; }
        set { _UnionId = value; }
      }
      private string _UnionName;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UnionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string UnionName {
        get { return _UnionName; }
        set { _UnionName = value; }
      }
      private int _Combat;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Combat {
        get { return _Combat; }
        set { _Combat = value; }
      }
      /// <summary>
      /// The integer fields here are plain varints. A negative value encodes in ten bytes.
      /// </summary>
      private int _FType;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int FType {
        get { return _FType; }
        set { _FType = value; }
      }
      private int _FScore;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int FScore {
        get { return _FScore; }
        set { _FScore = value; }
      }
      private int _FWins;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"FWins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int FWins {
        get { return _FWins; }
        set { _FWins = value; }
      }
      private int _FFails;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"FFails", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int FFails {
        get { return _FFails; }
        set { _FFails = value; }
      }
      /// <summary>
      /// Per-record unknown-field store, separate from the enclosing panel's own store.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
