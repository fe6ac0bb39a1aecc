/*
 * Declares a protobuf enum of three hero kinds. Each ProtoEnum Value matches its C# number, so 0
 * to 2 travel unchanged on the wire.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"HeroType")]
    public enum HeroType
    {

        [global::ProtoBuf.ProtoEnum(Name=@"CityLord", Value=0)]
        CityLord = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"Optional", Value=1)]
        Optional = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"Bandit", Value=2)]
        Bandit = 2
    }
}
