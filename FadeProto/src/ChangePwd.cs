/*
 * Defines two protobuf-net message contracts: a request carrying two required password strings,
 * and a reply with a required error code plus an optional password string whose presence is
 * tracked apart from its value. Each class also keeps an extension store, so fields it does not
 * declare survive a read and a rewrite.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace proto
{
    [Serializable, ProtoContract(Name = @"C2GS_ChangePwd")]
    public class C2GS_ChangePwd : IExtensible
    {
        public C2GS_ChangePwd()
        {
        }

        private string _CurrPwd;
        /// <summary>
        /// Tag numbers 1 and 2 identify these fields on the wire, so changing them breaks exchange
        /// with any peer built from the same schema.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"CurrPwd", DataFormat = DataFormat.Default)]
        public string CurrPwd
        {
            get { return _CurrPwd; }
            set { _CurrPwd = value; }
        }

        private string _NewPwd;
        [ProtoMember(2, IsRequired = true, Name = @"NewPwd", DataFormat = DataFormat.Default)]
        public string NewPwd
        {
            get { return _NewPwd; }
            set { _NewPwd = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created lazily, only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  [Serializable, ProtoContract(Name=@"GS2C_ChangePwd")]
  public class GS2C_ChangePwd : IExtensible {
    public GS2C_ChangePwd() {}
    
    private int _ErrorCode;
    [ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = DataFormat.TwosComplement)]
    public int ErrorCode
    {
        get { return _ErrorCode; }
        set { _ErrorCode = value; }
    }

    private string _NewPwd;
    [ProtoMember(2, IsRequired = false, Name=@"NewPwd", DataFormat = DataFormat.Default)]
    public string NewPwd
    {
        // An unset value reads as an empty string, so callers must use NewPwdSpecified to tell
        // absent from empty.
        get { return _NewPwd ?? ""; }
        set { _NewPwd = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool NewPwdSpecified
    {
        get { return _NewPwd != null; }
        set
        {
            // Acts only when the requested state differs: true on a null field stores the getter's
            // empty string, and false clears it to null.
            if (value == (_NewPwd == null))
                _NewPwd = value ? this.NewPwd : (string)null;
        }
    }

    /// <summary>
    /// protobuf-net consults this before writing field 2, so a null password is left off the wire.
    /// </summary>
    private bool ShouldSerializeNewPwd() { return NewPwdSpecified; }
    private void ResetNewPwd() { NewPwdSpecified = false; }
        
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
