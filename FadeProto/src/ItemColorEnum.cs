/*
 * Declares a protobuf enum of five colours numbered 0 to 4. Each ProtoEnum Value equals its C#
 * value, so the number sent on the wire is the enum's own.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"ItemColorEnum")]
    public enum ItemColorEnum
    {

        /// <summary>
        /// White is 0, the value an enum field holds when nothing sets it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"White", Value=0)]
        White = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"Green", Value=1)]
        Green = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"Blue", Value=2)]
        Blue = 2,

        [global::ProtoBuf.ProtoEnum(Name=@"PURPLE", Value=3)]
        PURPLE = 3,

        [global::ProtoBuf.ProtoEnum(Name=@"Orange", Value=4)]
        Orange = 4
    }
}
