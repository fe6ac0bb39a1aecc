/*
 * Defines the protobuf-net message C2GS_ResetCopyFightNum, with a required int CopyId and an
 * optional bool RaidReset. RaidReset is tracked through a nullable backing field and the matching
 * Specified, ShouldSerialize and Reset members.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ResetCopyFightNum")]
    public class C2GS_ResetCopyFightNum : global::ProtoBuf.IExtensible
    {
        public C2GS_ResetCopyFightNum() {}
        
        private int _CopyId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CopyId
        {
            get { return _CopyId; }
            set { _CopyId = value; }
        }
        private bool? _RaidReset = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RaidReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool RaidReset
        {
            // Returns false both when the field is unset and when it is explicitly false. Only
            // RaidResetSpecified separates the two.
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
            // Acts only on a change of state. True on a null field stores false and marks it
            // present, while false on a set field clears it.
            if (value == (_RaidReset == null))
              _RaidReset = value ? RaidReset : (bool?)null;
          }
        }
        private bool ShouldSerializeRaidReset() { return RaidResetSpecified; }
        /// <summary>
        /// Clearing goes through RaidResetSpecified = false, which nulls the field so that field 2
        /// is left out of the next write.
        /// </summary>
        private void ResetRaidReset() { RaidResetSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
