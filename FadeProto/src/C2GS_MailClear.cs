/*
 * Defines a protobuf-net contract holding one optional string, DeleteMailId, which is written only
 * after it has been assigned a non-null value.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2GS_MailClear")]
    public class C2GS_MailClear : global::ProtoBuf.IExtensible {
        private string _DeleteMailId;
        // 0
        [ProtoMember(1, IsRequired = false, Name = @"DeleteMailId", DataFormat = DataFormat.Default)]
        public string DeleteMailId {
            // Reads as an empty string when unset, so callers cannot tell an unset id from an
            // explicit empty one without checking DeleteMailIdSpecified.
            get { return _DeleteMailId ?? ""; }
            set { _DeleteMailId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DeleteMailIdSpecified {
            get { return _DeleteMailId != null; }
            set { if(value == (_DeleteMailId == null)) _DeleteMailId = value ? DeleteMailId : (string)null; }
        }
        private bool ShouldSerializeDeleteMailId() { return DeleteMailIdSpecified; }
        /// <summary>
        /// Reset-pattern method; it goes through the Specified setter, which sets the backing
        /// string to null so the field is no longer written.
        /// </summary>
        private void ResetDeleteMailId() { DeleteMailIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
