/*
 * Defines the protobuf-net reply GS2C_OpenChest, with a required int ErrorCode, an optional int
 * ChestType, an optional bool FreeOrCost and a repeated list of SkillLevel messages in RewardItem.
 * The optional fields hold null when absent, and their getters fall back to 0 or false. The paired
 * Specified, ShouldSerialize and Reset members keep serialization in step with that null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_OpenChest")]
    public class GS2C_OpenChest : global::ProtoBuf.IExtensible
    {
        public GS2C_OpenChest() {}
        
        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private int? _ChestType = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ChestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChestType
        {
            // A 0 here may mean the field is absent. ChestTypeSpecified separates that from a sent
            // 0.
            get { return _ChestType ?? default(int); }
            set { _ChestType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ChestTypeSpecified
        {
          get { return _ChestType != null; }
          set
          {
            // Setting true on an unset field stores 0 and makes field 2 present. Setting false
            // removes any stored value.
            if (value == (_ChestType == null))
              _ChestType = value ? ChestType : (int?)null;
          }
        }
        private bool ShouldSerializeChestType() { return ChestTypeSpecified; }
        private void ResetChestType() { ChestTypeSpecified = false; }
        
        private bool? _FreeOrCost = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FreeOrCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool FreeOrCost
        {
            // Returns false when the field is absent and when it is explicitly false.
            get { return _FreeOrCost ?? default(bool); }
            set { _FreeOrCost = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool FreeOrCostSpecified
        {
          get { return _FreeOrCost != null; }
          set
          {
            if (value == (_FreeOrCost == null))
              _FreeOrCost = value ? FreeOrCost : (bool?)null;
          }
        }
        private bool ShouldSerializeFreeOrCost() { return FreeOrCostSpecified; }
        private void ResetFreeOrCost() { FreeOrCostSpecified = false; }
        
        /// <summary>
        /// The list is getter-only and filled in place. Each SkillLevel becomes its own field 4
        /// entry, and none are written when the list is empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillLevel> _RewardItem = new global::System.Collections.Generic.List<SkillLevel>();
        [global::ProtoBuf.ProtoMember(4, Name=@"RewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillLevel> RewardItem
        {
            get { return _RewardItem; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
