/*
 * Defines the protobuf-net message C2GS_RegenTiLi, with a required bool BuyTiLi and an optional
 * bool Echo. Echo's presence lives in a nullable backing field, which EchoSpecified,
 * ShouldSerializeEcho and ResetEcho read or clear.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_RegenTiLi")]
    public class C2GS_RegenTiLi : global::ProtoBuf.IExtensible
    {
        public C2GS_RegenTiLi() {}
        
        private bool _BuyTiLi;
        /// <summary>
        /// Because the field is required, false is still written rather than skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BuyTiLi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BuyTiLi
        {
            get { return _BuyTiLi; }
            set { _BuyTiLi = value; }
        }
        private bool? _Echo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Echo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Echo
        {
            get { return _Echo ?? default(bool); }
            set { _Echo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EchoSpecified
        {
          get { return _Echo != null; }
          set
          {
            // Changes state only when asked to flip it. With _Echo null, setting true stores false
            // (the getter's fallback) and makes field 2 present. Setting true again keeps the
            // stored value.
            if (value == (_Echo == null))
              _Echo = value ? Echo : (bool?)null;
          }
        }
        private bool ShouldSerializeEcho() { return EchoSpecified; }
        private void ResetEcho() { EchoSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
