/*
 * Defines the protobuf-net message C2GS_OpenChest, with a required int ChestType and an optional
 * bool FreeOrPay whose presence is kept in a nullable backing field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_OpenChest")]
    public class C2GS_OpenChest : global::ProtoBuf.IExtensible
    {
        public C2GS_OpenChest() {}
        
        private int _ChestType;
        /// <summary>
        /// TwosComplement encodes the value as a plain varint, so a negative ChestType takes ten
        /// bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChestType
        {
            get { return _ChestType; }
            set { _ChestType = value; }
        }
        private bool? _FreeOrPay = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FreeOrPay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool FreeOrPay
        {
            // When the field is absent the getter reports false. Callers must check
            // FreeOrPaySpecified to tell an unset field from an explicit false.
            get { return _FreeOrPay ?? default(bool); }
            set { _FreeOrPay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool FreeOrPaySpecified
        {
          get { return _FreeOrPay != null; }
          set
          {
            if (value == (_FreeOrPay == null))
              _FreeOrPay = value ? FreeOrPay : (bool?)null;
          }
        }
        /// <summary>
        /// protobuf-net finds these two members by name. Field 2 is written only when it is set,
        /// and a reset clears it to null.
        /// </summary>
        private bool ShouldSerializeFreeOrPay() { return FreeOrPaySpecified; }
        private void ResetFreeOrPay() { FreeOrPaySpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
