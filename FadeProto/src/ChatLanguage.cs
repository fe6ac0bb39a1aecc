/*
 * Declares the ChatLanguage enum with wire values 0 to 3. Chinese is 0, which is also what an
 * unset ChatLanguage field holds in C#.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"ChatLanguage")]
    public enum ChatLanguage
    {

        [global::ProtoBuf.ProtoEnum(Name=@"Chinese", Value=0)]
        Chinese = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"English", Value=1)]
        English = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"Japanese", Value=2)]
        Japanese = 2,

        [global::ProtoBuf.ProtoEnum(Name=@"Korean", Value=3)]
        Korean = 3
    }
}
