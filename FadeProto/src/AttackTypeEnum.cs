/*
 * Protobuf enum of attack kinds whose wire values equal their C# values, 0 to 3. ATTACK_COMMON, at
 * zero, is what an unset field reads as.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"AttackTypeEnum")]
    public enum AttackTypeEnum
    {

        [global::ProtoBuf.ProtoEnum(Name=@"ATTACK_COMMON", Value=0)]
        ATTACK_COMMON = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"ATTACK_SKILL", Value=1)]
        ATTACK_SKILL = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"ATTACK_PUNCTURE", Value=2)]
        ATTACK_PUNCTURE = 2,

        [global::ProtoBuf.ProtoEnum(Name=@"ATTACK_ANTI", Value=3)]
        ATTACK_ANTI = 3
    }
}
