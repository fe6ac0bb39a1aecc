/*
 * Declares the two CopyComplete outcomes; result_success is 0, the default of an unset field.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"CopyComplete")]
    public enum CopyComplete
    {

        [global::ProtoBuf.ProtoEnum(Name=@"result_success", Value=0)]
        result_success = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"result_failure", Value=1)]
        result_failure = 1
    }
}
