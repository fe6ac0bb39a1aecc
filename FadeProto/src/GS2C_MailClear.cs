/*
 * Defines a protobuf-net message contract with a required int ErrorCode and an optional string
 * DeleteMailId. The DeleteMailId field has the same name as the one in C2GS_MailClear but sits on
 * tag 2 instead of tag 1.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_MailClear")]
    public class GS2C_MailClear : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Written every time, so this message always carries ErrorCode, even when it is 0.
        /// </summary>
        private int _ErrorCode;
        private string _DeleteMailId;
        // 0
        [ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int ErrorCode {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        // 1
        [ProtoMember(2, IsRequired = false, Name = @"DeleteMailId", DataFormat = DataFormat.Default)]
        public string DeleteMailId {
            get { return _DeleteMailId ?? ""; }
            set { _DeleteMailId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DeleteMailIdSpecified {
            get { return _DeleteMailId != null; }
            // Presence follows the backing string: setting true on an unset id stores "", and
            // setting false nulls it so tag 2 is skipped.
            set { if(value == (_DeleteMailId == null)) _DeleteMailId = value ? DeleteMailId : (string)null; }
        }
        private bool ShouldSerializeDeleteMailId() { return DeleteMailIdSpecified; }
        /// <summary>
        /// Reset-pattern method that clears DeleteMailId through the Specified setter.
        /// </summary>
        private void ResetDeleteMailId() { DeleteMailIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
