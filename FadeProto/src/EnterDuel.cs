/*
 * Defines three protobuf-net contracts: a request listing hero strings, a reply holding a required
 * error code and an optional nested GS2C_ListDuel message, and a request with a required integer
 * and a required flag. The reply carries the listing message as its field 2, so one reply can
 * return both an outcome and the list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace proto
{
  [Serializable, ProtoContract(Name=@"C2GS_EnterDuel")]
  public class C2GS_EnterDuel : IExtensible {
    public C2GS_EnterDuel() {}
    
    /// <summary>
    /// The list is readonly and created up front, so it is never null; protobuf-net adds decoded
    /// entries to it, and an empty list writes nothing.
    /// </summary>
    private readonly List<string> _Heroes = new List<string>();
    [ProtoMember(1, Name=@"Heroes", DataFormat = DataFormat.Default)]
    public List<string> Heroes {
      get { return _Heroes; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GS2C_EnterDuel")]
  public class GS2C_EnterDuel : IExtensible {
    public GS2C_EnterDuel() {}
    
    private int _ErrorCode;
    /// <summary>
    /// Because it is required, the code is written even when it is 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _ErrorCode; }
      set { _ErrorCode = value; }
    }

    /// <summary>
    /// Null means the field is omitted from the wire; DefaultValue(null) matches that, so a null
    /// List is not serialized.
    /// </summary>
    private GS2C_ListDuel _List = null;
    [ProtoMember(2, IsRequired = false, Name=@"List", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GS2C_ListDuel List {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"C2GS_ListDuel")]
  public class C2GS_ListDuel : IExtensible {
    public C2GS_ListDuel() {}
    
    private int _PageTime;
    /// <summary>
    /// Encoded as a varint, so a negative value costs ten bytes under TwosComplement.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"PageTime", DataFormat = DataFormat.TwosComplement)]
    public int PageTime {
      get { return _PageTime; }
      set { _PageTime = value; }
    }
    private bool _AutoQuit;
    [ProtoMember(2, IsRequired = true, Name=@"AutoQuit", DataFormat = DataFormat.Default)]
    public bool AutoQuit {
      get { return _AutoQuit; }
      set { _AutoQuit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
