/*
 * Holds one character's combat values as bare public fields, with no checks and no defaults other
 * than zero. proto is imported only for AttackTypeEnum.
 */
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.CharAttr, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class CharAttr
    {
        public int LogicID;
        public float HP;
        public float AP;
        public float AttackMin;
        public float AttackMax;
        /// <summary>
        /// A new instance reads ATTACK_COMMON here, the enum member whose value is zero.
        /// </summary>
        public AttackTypeEnum AttackType;
        public float AttackRange;
        public float AttackRate;
        public float Dodge;
        public float Defence;
        public float SkillDefence;
        public float PunctureDefence;
        public float AttackInterval;
        public float MoveSpeed;
        public float HPRegen;
        public float APRegen;
        public float AttackRegion;
        public float CritRate;
        public float CritHit;
        public float ReduceAttack;
        public float ReduceSkill;
        public float SkillCritRate;
        public float SkillCritHit;
        public float ReduceCritHit;
        public float ReduceSkillCritHit;
        public float CommonDef;
    }
}
