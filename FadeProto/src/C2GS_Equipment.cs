#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name = @"C2GS_Equipment")]
    [global::System.Serializable]
    public class C2GS_Equipment : global::ProtoBuf.IExtensible
    {
        private bool _EquipOrUnload;
        /// <summary>
        /// Because the field is required, protobuf-net writes this bool on every serialization,
        /// false included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"EquipOrUnload", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool EquipOrUnload
        {
            get => _EquipOrUnload;
            set => _EquipOrUnload = value;
        }
        private string _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ItemId
        {
            get => _ItemId;
            set => _ItemId = value;
        }
        private string _HeroId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HeroId
        {
            get => _HeroId;
            set => _HeroId = value;
        }
        private int? _Num;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Num
        {
            // An absent Num reads as 0, so only NumSpecified tells an unset Num from an explicit
            // 0. Assigning any value, 0 included, marks it present.
            get => _Num ?? default(int);
            set => _Num = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool NumSpecified
        {
            get => _Num != null;
            // This changes state only on a real flip. True on an absent field stores the current
            // default of 0, and false on a present field sets it back to null. Asking for the
            // state it already has keeps the value.
            set { if (value == (_Num == null)) _Num = value ? Num : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this ShouldSerialize/Reset pair by name and uses it to decide whether
        /// tag 4 is written, so renaming either method means an unset Num is no longer left out.
        /// </summary>
        private bool ShouldSerializeNum() => NumSpecified;
        private void ResetNum() => NumSpecified = false;

        private bool? _RemoveAllEqu;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"RemoveAllEqu", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
