/*
 * Declares CopyType with wire values -1 to 4. Because copy_unknown is -1, an unset CopyType field
 * in C# reads as copy_plot (0), not copy_unknown.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"CopyType")]
    public enum CopyType
    {

        /// <summary>
        /// A negative enum value is encoded on the wire as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"copy_unknown", Value=-1)]
        copy_unknown = -1,

        [global::ProtoBuf.ProtoEnum(Name=@"copy_plot", Value=0)]
        copy_plot = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"copy_daily", Value=1)]
        copy_daily = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"copy_verify", Value=2)]
        copy_verify = 2,

        [global::ProtoBuf.ProtoEnum(Name=@"copy_karma", Value=3)]
        copy_karma = 3,

        [global::ProtoBuf.ProtoEnum(Name=@"copy_union", Value=4)]
        copy_union = 4
    }
}
