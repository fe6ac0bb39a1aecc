/*
 * Declares EndCopyResult with two wire values; ECOPY_RESULT_VICTORY is 0, the value an unset field
 * holds.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"EndCopyResult")]
    public enum EndCopyResult
    {

        [global::ProtoBuf.ProtoEnum(Name=@"ECOPY_RESULT_VICTORY", Value=0)]
        ECOPY_RESULT_VICTORY = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"EndCopyResultLose", Value=1)]
        EndCopyResultLose = 1
    }
}
