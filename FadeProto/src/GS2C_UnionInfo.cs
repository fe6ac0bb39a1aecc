/*
 * Defines a protobuf-net message that bundles several nested messages: a required error code, an
 * optional UnionListData, a repeated list of the nested MemberData type, a repeated list of
 * GS2C_Chat messages, an optional embedded GS2C_UnionHelpList, and an optional int. Each
 * sub-message is written length-delimited under its own tag, so reading one builds the whole tree.
 * The two lists are readonly and never null, and are filled by appending. The single embedded
 * messages stay null when absent, while the int falls back to 0 and uses a Specified flag.
 */
namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UnionInfo")]
  public class GS2C_UnionInfo : global::ProtoBuf.IExtensible {
    public GS2C_UnionInfo() {}
    
    private int _ErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    /// <summary>
    /// A null value is left off the wire. After reading, this stays null when tag 2 was not
    /// present, so callers must check it for null before using it.
    /// </summary>
    private UnionListData _UnionData = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UnionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UnionListData UnionData {
      get { return _UnionData; }
      set { _UnionData = value; }
    }
    /// <summary>
    /// Each entry is a MemberData message encoded under tag 3. Reading appends entries to this
    /// list, so entries already present are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<proto.GS2C_UnionInfo.MemberData> _Member = new global::System.Collections.Generic.List<proto.GS2C_UnionInfo.MemberData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<proto.GS2C_UnionInfo.MemberData> Member {
      get { return _Member; }
    }
  
    /// <summary>
    /// This reuses the GS2C_Chat message type as a repeated field. An empty list writes nothing for
    /// tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GS2C_Chat> _Chats = new global::System.Collections.Generic.List<GS2C_Chat>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Chats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GS2C_Chat> Chats {
      get { return _Chats; }
    }
  
    /// <summary>
    /// This embeds a whole GS2C_UnionHelpList, including its own required error code, which is
    /// separate from this message's ErrorCode. It stays null when tag 5 is missing.
    /// </summary>
    private GS2C_UnionHelpList _HelpList = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"HelpList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GS2C_UnionHelpList HelpList {
      get { return _HelpList; }
      set { _HelpList = value; }
    }
    /// <summary>
    /// A null backing value means tag 6 is absent, and the getter then reports 0.
    /// </summary>
    private int? _UnionTitleFlag;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"UnionTitleFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionTitleFlag {
      get { return _UnionTitleFlag ?? default(int); }
      set { _UnionTitleFlag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionTitleFlagSpecified {
      get { return this._UnionTitleFlag != null; }
      set {
        // The flag changes state only when presence would flip. For example, setting it to true on
        // a null field stores 0.
        if (value == (this._UnionTitleFlag == null))
          _UnionTitleFlag = value
             ? this.UnionTitleFlag
             : (int?) null;
      }
    }
    /// <summary>
    /// protobuf-net checks this before writing tag 6.
    /// </summary>
    private bool ShouldSerializeUnionTitleFlag() { return UnionTitleFlagSpecified; }
    private void ResetUnionTitleFlag() { UnionTitleFlagSpecified = false; }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
      /// <summary>
      /// A nested protobuf-net message for one list entry. Its five scalar fields, a pid string,
      /// three ints and a name string, are all required and always written. It also carries a
      /// repeated int list, and its own extension object keeps unknown tags. Because it is nested,
      /// other code names it as proto.GS2C_UnionInfo.MemberData.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberData")]
      public class MemberData : global::ProtoBuf.IExtensible {
        public MemberData() {}
        
        private string _Pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Pid {
          get { return _Pid; }
          set { _Pid = value; }
        }
        private int _Vip;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Vip {
          get { return _Vip; }
          set { _Vip = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name {
          get { return _Name; }
          set { _Name = value; }
        }
        /// <summary>
        /// This is a required int written as a plain varint, so a negative value would take ten
        /// bytes.
        /// </summary>
        private int _JoinTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"JoinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JoinTime {
          get { return _JoinTime; }
          set { _JoinTime = value; }
        }
        private int _Combat;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Combat {
          get { return _Combat; }
          set { _Combat = value; }
        }
        /// <summary>
        /// The list is not marked packed, so each int is written as its own tagged varint under tag
        /// 6. The list is never null, and reading appends to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _UnionAct = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"UnionAct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> UnionAct {
          get { return _UnionAct; }
        }
      
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
              
  }
  
}
