/*
 * Declares three protobuf-net contracts. GS2C_RefreshBuyNum has a required ErrorCode, optional
 * bool and int fields, and a repeated TreasureItem list. C2GS_FinishTask requires a TaskType, and
 * GS2C_FinishTask pairs a required ErrorCode with an optional TaskType. Optional scalars use
 * nullable backing fields whose getters fall back to the type default, and the Specified and
 * ShouldSerialize members report presence so protobuf-net writes only fields that were set.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_RefreshBuyNum")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class GS2C_RefreshBuyNum : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Only ErrorCode is stored non-nullable. The nullable fields are left off the wire while
    /// unset, and TrItems writes nothing while empty.
    /// </summary>
    private int _ErrorCode;
    private bool? _CommonOrTreasure;
    private int? _RefreshIdx;
    private readonly global::System.Collections.Generic.List<TreasureItem> _TrItems = new global::System.Collections.Generic.List<TreasureItem>();
    private int? _NPCId;
    
    
    public GS2C_RefreshBuyNum() {
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CommonOrTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool CommonOrTreasure {
      // An absent field reads as false, the same as an explicit false; CommonOrTreasureSpecified
      // distinguishes the two.
      get { return _CommonOrTreasure ?? default(bool); }
      set { _CommonOrTreasure = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool CommonOrTreasureSpecified {
      get { return _CommonOrTreasure != null; }
      set {
        // This changes state only on a flip. True on an absent field stores false, and false on a
        // present field clears it. For example, after CommonOrTreasure = true, setting
        // CommonOrTreasureSpecified = true leaves the true in place.
        if (value == (_CommonOrTreasure == null)) _CommonOrTreasure = value ? CommonOrTreasure : (bool?)null;
      }
    }
    private bool ShouldSerializeCommonOrTreasure() { return CommonOrTreasureSpecified; }
    private void ResetCommonOrTreasure() { CommonOrTreasureSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RefreshIdx {
      // An absent RefreshIdx reads as 0, and so does an explicit 0; check RefreshIdxSpecified when
      // the difference matters.
      get { return _RefreshIdx ?? default(int); }
      set { _RefreshIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RefreshIdxSpecified {
      get { return _RefreshIdx != null; }
      set {
        if (value == (_RefreshIdx == null)) _RefreshIdx = value ? RefreshIdx : (int?)null;
      }
    }
    private bool ShouldSerializeRefreshIdx() { return RefreshIdxSpecified; }
    private void ResetRefreshIdx() { RefreshIdxSpecified = false; }
    
    /// <summary>
    /// The list is get-only, so fill it with Add. Deserialization appends each tag-4 TreasureItem
    /// to this instance rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"TrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TreasureItem> TrItems {
      get { return _TrItems; }
    }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NPCId {
      // An absent NPCId reads as 0. With TwosComplement, a negative value is written as a ten-byte
      // varint.
      get { return _NPCId ?? default(int); }
      set { _NPCId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool NPCIdSpecified {
      get { return _NPCId != null; }
      set {
        if (value == (_NPCId == null)) _NPCId = value ? NPCId : (int?)null;
      }
    }
    private bool ShouldSerializeNPCId() { return NPCIdSpecified; }
    private void ResetNPCId() { NPCIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_FinishTask")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class C2GS_FinishTask : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This is a plain enum because the field is required. Until it is assigned, it holds
    /// TaskType's zero value, and that value is still written on tag 1.
    /// </summary>
    private TaskType _Type;
    
    public C2GS_FinishTask() {}    
    /// <summary>
    /// The enum is written on tag 1 as its numeric value, as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TaskType Type {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_FinishTask")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class GS2C_FinishTask : global::ProtoBuf.IExtensible {
    private int _ErrorCode;
    /// <summary>
    /// Type is optional in this class, so its backing field is nullable. An absent field reads as
    /// default(TaskType), the same as an explicit zero value; TypeSpecified tells them apart.
    /// </summary>
    private TaskType? _Type;
    
    public GS2C_FinishTask() {}    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TaskType Type {
      get { return _Type ?? default(TaskType); }
      set { _Type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TypeSpecified {
      get { return _Type != null; }
      set {
        // Turning presence on for an absent field stores default(TaskType). Turning it off clears
        // the field to null.
        if (value == (_Type == null)) _Type = value ? Type : (TaskType?)null;
      }
    }
    private bool ShouldSerializeType() { return TypeSpecified; }
    private void ResetType() { TypeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
