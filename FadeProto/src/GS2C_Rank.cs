/*
 * Defines a protobuf-net message that carries a required ErrorCode, an optional RankType, an
 * optional ArenaCombat int and a repeated list of nested RankValue entries. Optional scalars and
 * strings use a nullable backing field: null is left off the wire and reads back as 0, the enum
 * default, or an empty string. Each Specified, ShouldSerialize and Reset member works on that same
 * null state. RankValue follows the same rules on its own, with six required fields (tags 1 to 6)
 * and five optional ones (tags 7 to 11). Both classes keep unknown wire fields in their own
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name = @"GS2C_Rank")]
    [global::System.Serializable]
    public class GS2C_Rank : global::ProtoBuf.IExtensible
    {
        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get => _ErrorCode;
            set => _ErrorCode = value;
        }
        /// <summary>
        /// The enum is nullable so that "not sent" stays different from the enum's zero member.
        /// TwosComplement writes the enum's underlying int as a plain varint.
        /// </summary>
        private global::proto.RankType? _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::proto.RankType Type
        {
            // An absent Type reads as default(RankType), the zero value, which the getter returns
            // whether or not the enum names it.
            get => _Type ?? default(global::proto.RankType);
            set => _Type = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool TypeSpecified
        {
            get => _Type != null;
            // Setting TypeSpecified to true while Type is absent stores default(RankType). Setting
            // it to false while present clears it. Setting it to the state it already has changes
            // nothing.
            set { if (value == (_Type == null)) _Type = value ? Type : (global::proto.RankType?)null; }
        }
        private bool ShouldSerializeType() => TypeSpecified;
        private void ResetType() => TypeSpecified = false;

        /// <summary>
        /// This list is readonly and has no setter, so entries are added to the existing instance.
        /// Each entry becomes its own length-prefixed tag-3 RankValue message. An empty list writes
        /// no tag 3 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GS2C_Rank.RankValue> _Values = new global::System.Collections.Generic.List<GS2C_Rank.RankValue>();
        [global::ProtoBuf.ProtoMember(3, Name = @"Values")]
        public global::System.Collections.Generic.List<GS2C_Rank.RankValue> Values
        {
            get { return _Values; }
        }

        private int? _ArenaCombat;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ArenaCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ArenaCombat
        {
            // An absent ArenaCombat reads as 0, so only ArenaCombatSpecified tells an unset value
            // from an explicit 0.
            get => _ArenaCombat ?? default(int);
            set => _ArenaCombat = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ArenaCombatSpecified
        {
            get => _ArenaCombat != null;
            set { if (value == (_ArenaCombat == null)) _ArenaCombat = value ? ArenaCombat : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeArenaCombat and ResetArenaCombat by name, so they must
        /// keep exactly this naming for tag 4 to be left out when unset.
        /// </summary>
        private bool ShouldSerializeArenaCombat() => ArenaCombatSpecified;
        private void ResetArenaCombat() => ArenaCombatSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// RankValue is a nested message type. It only reaches the wire as an element of Values,
        /// and each element carries its own set of present optional fields.
        /// </summary>
        [global::System.Serializable]
        [global::ProtoBuf.ProtoContract(Name = @"RankValue")]
        public class RankValue : global::ProtoBuf.IExtensible
        {
            private int _Rank;
            /// <summary>
            /// Tags 1 to 6 are required and are written for every entry, even when Rank, Value,
            /// Value1 or Vip is 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Rank
            {
                get => _Rank;
                set => _Rank = value;
            }
            private string _Pid;
            /// <summary>
            /// Pid is required but its getter has no fallback, unlike the optional strings below,
            /// so a Pid that was never set reads as null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Pid
            {
                get => _Pid;
                set => _Pid = value;
            }
            private string _Name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Name
            {
                get => _Name;
                set => _Name = value;
            }
            private int _Value;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Value
            {
                get => _Value;
                set => _Value = value;
            }
            private int _Value1;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Value1
            {
                get => _Value1;
                set => _Value1 = value;
            }
            private int _Vip;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Vip
            {
                get => _Vip;
                set => _Vip = value;
            }
            private int? _Value2;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Value2
            {
                // An absent Value2 reads as 0, so only Value2Specified tells it apart from a sent
                // 0. Value3 and Value4 work the same way.
                get => _Value2 ?? default(int);
                set => _Value2 = value;
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool Value2Specified
            {
                get => _Value2 != null;
                // This changes the field only on a real flip. True on null stores 0, and false on
                // a present value clears it. For example, with Value2 = 5, setting Value2Specified
                // to true keeps 5.
                set { if (value == (_Value2 == null)) _Value2 = value ? Value2 : (int?)null; }
            }
            private bool ShouldSerializeValue2() => Value2Specified;
            private void ResetValue2() => Value2Specified = false;

            private int? _Value3;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Value3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Value3
            {
                get => _Value3 ?? default(int);
                set => _Value3 = value;
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool Value3Specified
            {
                get => _Value3 != null;
                set { if (value == (_Value3 == null)) _Value3 = value ? Value3 : (int?)null; }
            }
            private bool ShouldSerializeValue3() => Value3Specified;
            private void ResetValue3() => Value3Specified = false;

            private string _UnionId;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string UnionId
            {
                // An absent UnionId reads as an empty string, never null, so code reading it needs
                // no null check, though it cannot tell absent from empty this way.
                get => _UnionId ?? "";
                set => _UnionId = value;
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool UnionIdSpecified
            {
                get => _UnionId != null;
                // Setting UnionIdSpecified to true on a null field stores the empty string. The
                // entry then writes tag 9 with zero length.
                set { if (value == (_UnionId == null)) _UnionId = value ? UnionId : null; }
            }
            private bool ShouldSerializeUnionId() => UnionIdSpecified;
            private void ResetUnionId() => UnionIdSpecified = false;

            private string _UnionName;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"UnionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string UnionName
            {
                // UnionName follows the same empty-string fallback as UnionId, and
                // UnionNameSpecified is the only sign that tag 10 was actually sent.
                get => _UnionName ?? "";
                set => _UnionName = value;
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool UnionNameSpecified
            {
                get => _UnionName != null;
                set { if (value == (_UnionName == null)) _UnionName = value ? UnionName : null; }
            }
            private bool ShouldSerializeUnionName() => UnionNameSpecified;
            private void ResetUnionName() => UnionNameSpecified = false;

            private int? _Value4;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Value4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Value4
            {
                get => _Value4 ?? default(int);
                set => _Value4 = value;
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool Value4Specified
            {
                get => _Value4 != null;
                set { if (value == (_Value4 == null)) _Value4 = value ? Value4 : (int?)null; }
            }
            private bool ShouldSerializeValue4() => Value4Specified;
            private void ResetValue4() => Value4Specified = false;

            /// <summary>
            /// Each RankValue entry keeps its own unknown fields here, apart from the outer
            /// message's, so they travel with that entry when it is written back out.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021
