/*
 * Holds two protobuf-net contracts named RechargeConfirm. C2GS_RechargeConfirm has required SKU
 * and RequestId strings, an optional Receipt and an optional bool. GS2C_RechargeConfirm has a
 * required ErrorCode, optional SKU, RequestId and int fields, and a repeated SkillLevel list.
 * Optional strings keep null as "absent" while their getters return an empty string; optional ints
 * and bools use nullable backing fields. In both cases the Specified property and ShouldSerialize
 * method report presence, so protobuf-net writes only the fields that were set.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_RechargeConfirm")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class C2GS_RechargeConfirm : global::ProtoBuf.IExtensible {
    /// <summary>
    /// SKU and RequestId are required here, so their getters have no fallback and return the
    /// assigned value as is.
    /// </summary>
    private string _SKU;
    private string _RequestId;
    private string _Receipt;
    
    public C2GS_RechargeConfirm() {}    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SKU", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SKU {
      get { return _SKU; }
      set { _SKU = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RequestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RequestId {
      get { return _RequestId; }
      set { _RequestId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Receipt {
      // An absent Receipt reads as an empty string, the same as an explicitly empty one; use
      // ReceiptSpecified to tell them apart.
      get { return _Receipt ?? ""; }
      set { _Receipt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ReceiptSpecified {
      get { return _Receipt != null; }
      set {
        // With Receipt absent, setting this to true stores the getter's empty string, which is
        // then written as a zero-length tag-3 field. Setting it to false drops any receipt back to
        // null. The two no-change cases leave the value alone.
        if (value == (_Receipt == null)) _Receipt = value ? Receipt : (string)null;
      }
    }
    private bool ShouldSerializeReceipt() { return ReceiptSpecified; }
    private void ResetReceipt() { ReceiptSpecified = false; }
    /// <summary>
    /// This uses the same nullable presence pattern for a bool on tag 4; an absent field reads as
    /// false.
    /// </summary>
    private bool? _NewFirstRechargeFunc;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"NewFirstRechargeFunc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool NewFirstRechargeFunc {
      get { return _NewFirstRechargeFunc ?? default(bool); }
      set { _NewFirstRechargeFunc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool NewFirstRechargeFuncSpecified {
      get { return _NewFirstRechargeFunc != null; }
      set {
        if (value == (_NewFirstRechargeFunc == null)) _NewFirstRechargeFunc = value ? NewFirstRechargeFunc : (bool?)null;
      }
    }
    private bool ShouldSerializeNewFirstRechargeFunc() { return NewFirstRechargeFuncSpecified; }
    private void ResetNewFirstRechargeFunc() { NewFirstRechargeFuncSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_RechargeConfirm")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class GS2C_RechargeConfirm : global::ProtoBuf.IExtensible {
    /// <summary>
    /// ErrorCode is the reply's only required field. SKU and RequestId, required in the other
    /// class, are optional here.
    /// </summary>
    private int _ErrorCode;
    private string _SKU;
    private string _RequestId;
    private int? _RechargeIdx;
    private readonly global::System.Collections.Generic.List<SkillLevel> _Items = new global::System.Collections.Generic.List<SkillLevel>();
    private int? _Vip;
    private int? _RechargeGold;
    
    
    public GS2C_RechargeConfirm() {
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SKU", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SKU {
      // An absent SKU reads as an empty string and is left off the wire; SKUSpecified separates
      // absence from an explicit empty value.
      get { return _SKU ?? ""; }
      set { _SKU = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SKUSpecified {
      get { return _SKU != null; }
      set {
        if (value == (_SKU == null)) _SKU = value ? SKU : (string)null;
      }
    }
    private bool ShouldSerializeSKU() { return SKUSpecified; }
    private void ResetSKU() { SKUSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RequestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RequestId {
      // RequestId follows the same rule as SKU, on tag 3.
      get { return _RequestId ?? ""; }
      set { _RequestId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RequestIdSpecified {
      get { return _RequestId != null; }
      set {
        if (value == (_RequestId == null)) _RequestId = value ? RequestId : (string)null;
      }
    }
    private bool ShouldSerializeRequestId() { return RequestIdSpecified; }
    private void ResetRequestId() { RequestIdSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RechargeIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RechargeIdx {
      // An absent field reads as 0, the same as an explicit 0, so check RechargeIdxSpecified
      // first.
      get { return _RechargeIdx ?? default(int); }
      set { _RechargeIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RechargeIdxSpecified {
      get { return _RechargeIdx != null; }
      set {
        if (value == (_RechargeIdx == null)) _RechargeIdx = value ? RechargeIdx : (int?)null;
      }
    }
    private bool ShouldSerializeRechargeIdx() { return RechargeIdxSpecified; }
    private void ResetRechargeIdx() { RechargeIdxSpecified = false; }
    
    /// <summary>
    /// This is declared between tags 4 and 5 but carried on tag 7. protobuf-net matches by tag, so
    /// declaration order has no effect on the encoding. Deserialization appends each SkillLevel to
    /// this list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevel> Items {
      get { return _Items; }
    }
    
    /// <summary>
    /// Vip and RechargeGold (tags 5 and 6) are plain varints under TwosComplement, so a negative
    /// value takes ten bytes. An absent field reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip {
      get { return _Vip ?? default(int); }
      set { _Vip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool VipSpecified {
      get { return _Vip != null; }
      set {
        // Setting VipSpecified to true on an absent field stores 0. Setting it to false clears the
        // value. Other calls change nothing.
        if (value == (_Vip == null)) _Vip = value ? Vip : (int?)null;
      }
    }
    private bool ShouldSerializeVip() { return VipSpecified; }
    private void ResetVip() { VipSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"RechargeGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RechargeGold {
      get { return _RechargeGold ?? default(int); }
      set { _RechargeGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RechargeGoldSpecified {
      get { return _RechargeGold != null; }
      set {
        if (value == (_RechargeGold == null)) _RechargeGold = value ? RechargeGold : (int?)null;
      }
    }
    private bool ShouldSerializeRechargeGold() { return RechargeGoldSpecified; }
    private void ResetRechargeGold() { RechargeGoldSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
