/*
 * Eleven enums are declared in the proto namespace and marked with protobuf-net contract
 * attributes, so the codes can be sent in Protocol Buffers messages. Each member's ProtoEnum
 * attribute gives its schema name and the integer written on the wire. In each enum that integer
 * matches the C# constant. Ten of the enums number their members from 0 upward without gaps;
 * LoginStatus runs from 1 to 8 instead.
 */
namespace proto
{
    /// <summary>
    /// Members run 1 through 8 with nothing at 0, so default(LoginStatus), such as a field that was
    /// never set, holds the unnamed value 0 and matches no member here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LoginStatus")]
    public enum LoginStatus
    {
            
        /// <summary>
        /// Wire value 1, which is also the lowest value this enum defines.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=1)]
        Normal = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Maintain", Value=2)]
        Maintain = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NewVersion_Force", Value=3)]
        NewVersion_Force = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"NewVersion_Recommend", Value=4)]
        NewVersion_Recommend = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"InternalError", Value=5)]
        InternalError = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UsernameError", Value=6)]
        UsernameError = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"PwdError", Value=7)]
        PwdError = 7,
            
        /// <summary>
        /// Wire value 8 is the highest, so any stored or received status code falls within 1 to 8.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Blocked", Value=8)]
        Blocked = 8
    }
    
    /// <summary>
    /// Unread is 0, so a newly created MailReadFlag field reads as Unread until a value is
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MailReadFlag")]
    public enum MailReadFlag
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Unread", Value=0)]
        Unread = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Read", Value=1)]
        Read = 1
    }
    
    /// <summary>
    /// The numbers 0 to 4 are what travels on the wire, so reordering members is harmless while
    /// each keeps its value, but renumbering one changes how existing encoded mail types are read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MailType")]
    public enum MailType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"SystemMail", Value=0)]
        SystemMail = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ArenaMail", Value=1)]
        ArenaMail = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GrabMail", Value=2)]
        GrabMail = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnionMail", Value=3)]
        UnionMail = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"DuelMail", Value=4)]
        DuelMail = 4
    }
    
    /// <summary>
    /// Common is 0 and is therefore the value of default(MonsterBaseType).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MonsterBaseType")]
    public enum MonsterBaseType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Common", Value=0)]
        Common = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ChaseHero", Value=1)]
        ChaseHero = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ChaseCastle", Value=2)]
        ChaseCastle = 2
    }
    
    /// <summary>
    /// NPCType is the largest enum here, with fifteen members numbered 0 to 14 in order; a new kind
    /// should take 15 so that no existing code changes meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"NPCType")]
    public enum NPCType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Merchant", Value=0)]
        Merchant = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HireHero", Value=1)]
        HireHero = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Smith", Value=2)]
        Smith = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ResetSkill", Value=3)]
        ResetSkill = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GuardOfficer", Value=4)]
        GuardOfficer = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ExMerchant", Value=5)]
        ExMerchant = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Treasure", Value=6)]
        Treasure = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Gather", Value=7)]
        Gather = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"EliteMerchant", Value=8)]
        EliteMerchant = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ProfiteerMerchant", Value=9)]
        ProfiteerMerchant = 9,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnionMerchant", Value=10)]
        UnionMerchant = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MedalExMerchant", Value=11)]
        MedalExMerchant = 11,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MobExchange", Value=12)]
        MobExchange = 12,
            
        [global::ProtoBuf.ProtoEnum(Name=@"DuelMerchant", Value=13)]
        DuelMerchant = 13,
            
        /// <summary>
        /// CampaignMerchant is the highest value at 14.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CampaignMerchant", Value=14)]
        CampaignMerchant = 14
    }
    
    /// <summary>
    /// NoSelected is 0, so a PlayerCamp value that was never assigned already means no camp; West
    /// is 1 and East is 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerCamp")]
    public enum PlayerCamp
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NoSelected", Value=0)]
        NoSelected = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"West", Value=1)]
        West = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"East", Value=2)]
        East = 2
    }
    
    /// <summary>
    /// Combat is 0 and is the default; the other five ranking kinds take 1 to 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankType")]
    public enum RankType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Combat", Value=0)]
        Combat = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Grab", Value=1)]
        Grab = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Guard", Value=2)]
        Guard = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Arena", Value=3)]
        Arena = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Elite", Value=4)]
        Elite = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Union", Value=5)]
        Union = 5
    }
    
    /// <summary>
    /// Terrain is 0 and Entity is 1, and the enum has no other members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillHitTypeEnum")]
    public enum SkillHitTypeEnum
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Terrain", Value=0)]
        Terrain = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Entity", Value=1)]
        Entity = 1
    }
    
    /// <summary>
    /// Nine members are numbered 0 to 8. Active is 0, so default(SkillTypeEnum) equals Active.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillTypeEnum")]
    public enum SkillTypeEnum
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Active", Value=0)]
        Active = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Passive", Value=1)]
        Passive = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Continuous", Value=2)]
        Continuous = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Attacking", Value=3)]
        Attacking = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BeAttacking", Value=4)]
        BeAttacking = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ActiveSkilling", Value=5)]
        ActiveSkilling = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LowHP", Value=6)]
        LowHP = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"AwakeSkill", Value=7)]
        AwakeSkill = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CritAttacking", Value=8)]
        CritAttacking = 8
    }
    
    /// <summary>
    /// Values 0 to 5 identify the task kinds, and CopyTask is the default at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskType")]
    public enum TaskType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"CopyTask", Value=0)]
        CopyTask = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ShortCopyTask", Value=1)]
        ShortCopyTask = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GrabTask", Value=2)]
        GrabTask = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ExItemTask", Value=3)]
        ExItemTask = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ReinforceTask", Value=4)]
        ReinforceTask = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ArenaTask", Value=5)]
        ArenaTask = 5
    }
    
    /// <summary>
    /// UnionFEmpty is 0, so a UnionFState that was never set reads as empty. The other members are
    /// numbered 1 to 3 in the order Queue, Prepare, Fighting.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UnionFState")]
    public enum UnionFState
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnionFEmpty", Value=0)]
        UnionFEmpty = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnionFQueue", Value=1)]
        UnionFQueue = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"UnionFPrepare", Value=2)]
        UnionFPrepare = 2,
            
        /// <summary>
        /// UnionFFighting is 3, the highest value in UnionFState.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UnionFFighting", Value=3)]
        UnionFFighting = 3
    }
    
}
