/*
 * Defines a protobuf-net message with a required ErrorCode and five optional scalar fields (tags 2
 * to 6). It also has a repeated field of GS2C_UpdateItemAttr messages. Each optional scalar uses
 * the nullable-backing pattern: a null field is left off the wire and reads back as its type's
 * default. The list is created once and never replaced, so callers fill it in place. A message
 * read from the wire sets only the tags it contains. Every other optional stays absent, and its
 * Specified flag reports false.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name = @"GS2C_Equipment")]
    [global::System.Serializable]
    public class GS2C_Equipment : global::ProtoBuf.IExtensible
    {
        private int _ErrorCode;
        /// <summary>
        /// ErrorCode is required, so it is written even when it is 0. A reader therefore always
        /// receives a value, with nothing to fall back on.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get => _ErrorCode;
            set => _ErrorCode = value;
        }
        private int? _ItemLogicId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ItemLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemLogicId
        {
            get => _ItemLogicId ?? default(int);
            set => _ItemLogicId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ItemLogicIdSpecified
        {
            get => _ItemLogicId != null;
            set { if (value == (_ItemLogicId == null)) _ItemLogicId = value ? ItemLogicId : (int?)null; }
        }
        private bool ShouldSerializeItemLogicId() => ItemLogicIdSpecified;
        private void ResetItemLogicId() => ItemLogicIdSpecified = false;

        private string _HeroId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HeroId
        {
            // An absent HeroId reads as an empty string, never null, so HeroIdSpecified is the
            // only way to tell absent from an explicit empty value.
            get => _HeroId ?? "";
            set => _HeroId = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool HeroIdSpecified
        {
            get => _HeroId != null;
            // Setting HeroIdSpecified to true on a null field stores the empty string, which is
            // the getter's fallback. After that, an empty HeroId is written as a present,
            // zero-length string.
            set { if (value == (_HeroId == null)) _HeroId = value ? HeroId : null; }
        }
        private bool ShouldSerializeHeroId() => HeroIdSpecified;
        private void ResetHeroId() => HeroIdSpecified = false;

        private bool? _EquipOrUnload;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"EquipOrUnload", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool EquipOrUnload
        {
            // An absent EquipOrUnload reads as false, just like an explicit false, so the two
            // cases differ only through EquipOrUnloadSpecified.
            get => _EquipOrUnload ?? default(bool);
            set => _EquipOrUnload = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EquipOrUnloadSpecified
        {
            get => _EquipOrUnload != null;
            set { if (value == (_EquipOrUnload == null)) _EquipOrUnload = value ? EquipOrUnload : (bool?)null; }
        }
        private bool ShouldSerializeEquipOrUnload() => EquipOrUnloadSpecified;
        private void ResetEquipOrUnload() => EquipOrUnloadSpecified = false;

        private int? _Num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Num
        {
            get => _Num ?? default(int);
            set => _Num = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool NumSpecified
        {
            get => _Num != null;
            set { if (value == (_Num == null)) _Num = value ? Num : (int?)null; }
        }
        private bool ShouldSerializeNum() => NumSpecified;
        private void ResetNum() => NumSpecified = false;

        private bool? _RemoveAllEqu;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"RemoveAllEqu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool RemoveAllEqu
        {
            get => _RemoveAllEqu ?? default(bool);
            set => _RemoveAllEqu = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool RemoveAllEquSpecified
        {
            get => _RemoveAllEqu != null;
            set { if (value == (_RemoveAllEqu == null)) _RemoveAllEqu = value ? RemoveAllEqu : (bool?)null; }
        }
        private bool ShouldSerializeRemoveAllEqu() => RemoveAllEquSpecified;
        private void ResetRemoveAllEqu() => RemoveAllEquSpecified = false;

        /// <summary>
        /// The list is readonly and has no setter. Serialization writes one tag-7 entry per item,
        /// and an empty list writes nothing. When a message is merged into an existing instance,
        /// the items read are added to those already held.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GS2C_UpdateItemAttr> _RemoveAllEquItems = new global::System.Collections.Generic.List<GS2C_UpdateItemAttr>();
        [global::ProtoBuf.ProtoMember(7, Name = @"RemoveAllEquItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GS2C_UpdateItemAttr> RemoveAllEquItems => _RemoveAllEquItems;

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false, this returns whatever extension is stored. With true, it
        /// creates one and saves it through the ref, so later calls return that same instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
