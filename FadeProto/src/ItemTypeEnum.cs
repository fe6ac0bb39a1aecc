/*
 * Defines the protobuf-serializable item categories, each mapped by ProtoEnum to the same name and
 * number it has in C#.
 */
using ProtoBuf;

namespace proto {
    [ProtoContract(Name = "ItemTypeEnum")]
    public enum ItemTypeEnum {
        [ProtoEnum(Name = "Weapon", Value = 0)]
        Weapon = 0,
        [ProtoEnum(Name = "Embed", Value = 1)]
        Embed = 1,
        [ProtoEnum(Name = "Exp", Value = 2)]
        Exp = 2,
        [ProtoEnum(Name = "Medal", Value = 3)]
        Medal = 3,
        [ProtoEnum(Name = "Blueprint", Value = 4)]
        Blueprint = 4,
        [ProtoEnum(Name = "Special", Value = 5)]
        Special = 5,
        /// <summary>
        /// Sits outside the 0–5 category range; protobuf writes a negative enum value as a ten-byte
        /// varint.
        /// </summary>
        [ProtoEnum(Name = "All", Value = -1)]
        All = -1
    }

}
