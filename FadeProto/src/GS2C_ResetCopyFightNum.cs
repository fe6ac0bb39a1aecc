/*
 * Defines the protobuf-net reply GS2C_ResetCopyFightNum, with a required int ErrorCode and an
 * optional bool RaidReset. RaidReset's presence is held in a nullable backing field, which
 * RaidResetSpecified, ShouldSerializeRaidReset and ResetRaidReset read or clear.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_ResetCopyFightNum")]
    public class GS2C_ResetCopyFightNum : global::ProtoBuf.IExtensible
    {
        public GS2C_ResetCopyFightNum() {}
        
        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Null means field 2 was neither received nor set.
        /// </summary>
        private bool? _RaidReset = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RaidReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool RaidReset
        {
            // Returns false both when the field is unset and when it is explicitly false.
            get { return _RaidReset ?? default(bool); }
            set { _RaidReset = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool RaidResetSpecified
        {
          get { return _RaidReset != null; }
          set
          {
            // Only a change of state acts. False on a set field clears it, and true on an unset
            // one stores false and marks it present.
            if (value == (_RaidReset == null))
              _RaidReset = value ? RaidReset : (bool?)null;
          }
        }
        /// <summary>
        /// protobuf-net calls these two members by name. Field 2 is written only while the value is
        /// non-null.
        /// </summary>
        private bool ShouldSerializeRaidReset() { return RaidResetSpecified; }
        private void ResetRaidReset() { RaidResetSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
