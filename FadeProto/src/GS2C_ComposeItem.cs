/*
 * Defines the protobuf-net reply GS2C_ComposeItem, with a required int ErrorCode and three
 * optional fields: the int ComposeItemLogicId and the strings UpgradeStageItemId and
 * UpgradeStageHeroId. Each optional field keeps its presence in a nullable backing field, and its
 * getter hides null behind 0 or "". Its Specified, ShouldSerialize and Reset members read or clear
 * that null, so protobuf-net writes only the fields that were set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_ComposeItem")]
    public class GS2C_ComposeItem : global::ProtoBuf.IExtensible
    {
        public GS2C_ComposeItem() {}
        
        private int _ErrorCode;
        /// <summary>
        /// Required, so ErrorCode is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private int? _ComposeItemLogicId = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ComposeItemLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ComposeItemLogicId
        {
            // Reads 0 when unset. Check ComposeItemLogicIdSpecified before treating 0 as a real
            // value.
            get { return _ComposeItemLogicId ?? default(int); }
            set { _ComposeItemLogicId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ComposeItemLogicIdSpecified
        {
          get { return _ComposeItemLogicId != null; }
          set
          {
            // Example: with the field null, setting true stores 0 and makes field 2 present.
            // Setting false drops any stored number back to null.
            if (value == (_ComposeItemLogicId == null))
              _ComposeItemLogicId = value ? ComposeItemLogicId : (int?)null;
          }
        }
        private bool ShouldSerializeComposeItemLogicId() { return ComposeItemLogicIdSpecified; }
        private void ResetComposeItemLogicId() { ComposeItemLogicIdSpecified = false; }
        
        private string _UpgradeStageItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"UpgradeStageItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UpgradeStageItemId
        {
            // An empty string here may mean the field is unset or that an empty string was sent.
            // UpgradeStageItemIdSpecified tells these apart.
            get { return _UpgradeStageItemId ?? ""; }
            set { _UpgradeStageItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool UpgradeStageItemIdSpecified
        {
          get { return _UpgradeStageItemId != null; }
          set
          {
            // Flips presence only when the request differs from the current state. True on a null
            // field stores "", and false drops any stored string back to null.
            if (value == (_UpgradeStageItemId == null))
              _UpgradeStageItemId = value ? UpgradeStageItemId : null;
          }
        }
        private bool ShouldSerializeUpgradeStageItemId() { return UpgradeStageItemIdSpecified; }
        private void ResetUpgradeStageItemId() { UpgradeStageItemIdSpecified = false; }
        
        private string _UpgradeStageHeroId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"UpgradeStageHeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string UpgradeStageHeroId
        {
            // Same fallback as UpgradeStageItemId: an unset field reads as "".
            // UpgradeStageHeroIdSpecified is the only way to tell it from a sent empty string.
            get { return _UpgradeStageHeroId ?? ""; }
            set { _UpgradeStageHeroId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool UpgradeStageHeroIdSpecified
        {
          get { return _UpgradeStageHeroId != null; }
          set
          {
            if (value == (_UpgradeStageHeroId == null))
              _UpgradeStageHeroId = value ? UpgradeStageHeroId : null;
          }
        }
        /// <summary>
        /// protobuf-net finds both members by name, matching the property UpgradeStageHeroId. They
        /// decide whether field 4 is written.
        /// </summary>
        private bool ShouldSerializeUpgradeStageHeroId() { return UpgradeStageHeroIdSpecified; }
        private void ResetUpgradeStageHeroId() { UpgradeStageHeroIdSpecified = false; }
        
        /// <summary>
        /// Holds fields from the wire with no member here. It is created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
