/*
 * Defines protobuf-net message contracts: a pair named ArenaChangeLineup that both carry a string
 * list of heroes plus optional fields, and C2GS_ArenaCheck with a required Pid and one optional
 * bool. Each optional scalar keeps a nullable backing field, which lets the class tell "never set"
 * apart from "set to false or zero". protobuf-net reads that presence through the ShouldSerialize
 * methods when writing, and fills the field when its tag appears on reading. Unknown tags are kept
 * in a per-instance extension object, so they survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace proto {
  #region Messages
  /// <summary>
  /// protobuf-net matches fields on the wire by the ProtoMember tag numbers, not by property names.
  /// Renaming a property is harmless, but changing a tag breaks compatibility with existing encoded
  /// data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ArenaChangeLineup")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class C2GS_ArenaChangeLineup : global::ProtoBuf.IExtensible {
    public C2GS_ArenaChangeLineup() {}
    /// <summary>
    /// The list has no setter, so callers fill it with Add. Deserialization appends each tag-1
    /// string to this same instance, so reading into a reused object keeps its old entries. An
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _NewHeroList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"NewHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> NewHeroList {
      get { return _NewHeroList; }
    }
    
    /// <summary>
    /// Null means absent, and the getter then reports false, so absent and an explicit false read
    /// the same. Only FreeOrPaidSpecified tells them apart.
    /// </summary>
    private bool? _FreeOrPaid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FreeOrPaid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool FreeOrPaid {
      get { return _FreeOrPaid ?? default(bool); }
      // Any assignment, false included, makes the field present, so tag 2 will be written.
      set { _FreeOrPaid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FreeOrPaidSpecified {
      get { return _FreeOrPaid != null; }
      set {
        // This acts only when the request flips the current state. If the field is absent, true
        // stores the getter's false. If it is present, false clears it to null. True on a present
        // field does nothing, so an existing true is kept; for example, with _FreeOrPaid set to
        // true, value (true) differs from (_FreeOrPaid == null) (false), and nothing changes.
        if (value == (_FreeOrPaid == null)) _FreeOrPaid = value ? FreeOrPaid : (bool?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this method by name and writes tag 2 only when the backing field is
    /// non-null. ResetFreeOrPaid clears the field through the same Specified setter.
    /// </summary>
    private bool ShouldSerializeFreeOrPaid() { return FreeOrPaidSpecified; }
    private void ResetFreeOrPaid() { FreeOrPaidSpecified = false; }
    
    /// <summary>
    /// This uses the same presence scheme as FreeOrPaid, on tag 3.
    /// </summary>
    private bool? _LockHeroes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LockHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool LockHeroes {
      get { return _LockHeroes ?? default(bool); }
      set { _LockHeroes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool LockHeroesSpecified {
      get { return _LockHeroes != null; }
      set {
        if (value == (_LockHeroes == null)) _LockHeroes = value ? LockHeroes : (bool?)null;
      }
    }
    private bool ShouldSerializeLockHeroes() { return LockHeroesSpecified; }
    private void ResetLockHeroes() { LockHeroesSpecified = false; }
    /// <summary>
    /// This holds data for undeclared tags. Extensible.GetExtensionObject creates the store only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class has the same hero list and LockHeroes as C2GS_ArenaChangeLineup, but a required
  /// ErrorCode takes tag 1, so the tags shift: NewHeroList is tag 2 and LockHeroes tag 4, with
  /// ChangeNum at tag 3. FreeOrPaid has no counterpart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_ArenaChangeLineup")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class GS2C_ArenaChangeLineup : global::ProtoBuf.IExtensible {
    private int _ErrorCode;
    private readonly global::System.Collections.Generic.List<string> _NewHeroList = new global::System.Collections.Generic.List<string>();
    private int? _ChangeNum;
    private bool? _LockHeroes;
    
    public GS2C_ArenaChangeLineup() {
    }
    
    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when the value is 0. TwosComplement encodes
    /// the int as a plain varint, so any negative code costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"NewHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> NewHeroList {
      get { return _NewHeroList; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ChangeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChangeNum {
      // An absent field reads as 0, the same as an explicit 0. Check ChangeNumSpecified before
      // trusting a zero.
      get { return _ChangeNum ?? default(int); }
      set { _ChangeNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ChangeNumSpecified {
      get { return _ChangeNum != null; }
      set {
        if (value == (_ChangeNum == null)) _ChangeNum = value ? ChangeNum : (int?)null;
      }
    }
    private bool ShouldSerializeChangeNum() { return ChangeNumSpecified; }
    private void ResetChangeNum() { ChangeNumSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"LockHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool LockHeroes {
      // The property name is shared with the other lineup class, but the wire number is not: tag 4
      // here, tag 3 there.
      get { return _LockHeroes ?? default(bool); }
      set { _LockHeroes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool LockHeroesSpecified {
      get { return _LockHeroes != null; }
      set {
        if (value == (_LockHeroes == null)) _LockHeroes = value ? LockHeroes : (bool?)null;
      }
    }
    private bool ShouldSerializeLockHeroes() { return LockHeroesSpecified; }
    private void ResetLockHeroes() { LockHeroesSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ArenaCheck")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]  
  public class C2GS_ArenaCheck : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A required string has no null fallback, so the getter returns whatever was assigned.
    /// </summary>
    private string _Pid;
    
    public C2GS_ArenaCheck() {}    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid; }
      set { _Pid = value; }
    }
    
    /// <summary>
    /// An absent field reads as false; only ChallengeOrLearnSpecified separates that from an
    /// explicit false.
    /// </summary>
    private bool? _ChallengeOrLearn;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ChallengeOrLearn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ChallengeOrLearn {
      get { return _ChallengeOrLearn ?? default(bool); }
      set { _ChallengeOrLearn = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ChallengeOrLearnSpecified {
      get { return _ChallengeOrLearn != null; }
      set {
        if (value == (_ChallengeOrLearn == null)) _ChallengeOrLearn = value ? ChallengeOrLearn : (bool?)null;
      }
    }
    private bool ShouldSerializeChallengeOrLearn() { return ChallengeOrLearnSpecified; }
    private void ResetChallengeOrLearn() { ChallengeOrLearnSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
