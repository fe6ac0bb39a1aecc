/*
 * Declares two extensible contracts. C2GS_GetHistoryChat has no fields, so it encodes to nothing
 * beyond any preserved extension data. GS2C_GetHistoryChat wraps a repeated list of GS2C_Chat
 * messages under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_GetHistoryChat")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class C2GS_GetHistoryChat : global::ProtoBuf.IExtensible {
    public C2GS_GetHistoryChat() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_GetHistoryChat")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class GS2C_GetHistoryChat : global::ProtoBuf.IExtensible {
    public GS2C_GetHistoryChat() {}
    /// <summary>
    /// Each element is written as a length-delimited embedded GS2C_Chat under tag 1. The get-only
    /// list is filled with Add, and deserialization appends to it. An empty list contributes no
    /// bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GS2C_Chat> _ChatHistory = new global::System.Collections.Generic.List<GS2C_Chat>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ChatHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GS2C_Chat> ChatHistory {
      get { return _ChatHistory; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
