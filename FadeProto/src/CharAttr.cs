/*
 * Holds one character's combat and regeneration figures as a protocol-buffer message that
 * protobuf-net reads and writes by the tag number on each property. Tags 1 to 21 are required and
 * backed by plain fields, so a zero value is still written rather than skipped. Tags 22 to 26 are
 * optional and backed by nullable floats. For each of these, the property, its Specified flag and
 * its ShouldSerialize and Reset methods all share one nullable field, which is how an unset value
 * is told apart from a stored zero. Tags read from the wire that this class does not declare are
 * kept in the extension object, so they can be written back out.
 */
using System;

namespace proto
{
    /// <summary>
    /// The contract name and the tag numbers below fix the wire layout. Renumbering or reusing a
    /// tag makes data encoded earlier decode into the wrong property, so a new field needs a number
    /// not already taken here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharAttr")]
    public class CharAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative IDs take one or two
        /// bytes, while any negative value sign-extends and takes ten.
        /// </summary>
        private int _LogicID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LogicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LogicID
        {
            get { return _LogicID; }
            set { _LogicID = value; }
        }
        /// <summary>
        /// Every float here uses FixedSize, so each takes four bytes on the wire whatever its
        /// value. Because HP is required, it is written even when it is 0.
        /// </summary>
        private float _HP;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float HP
        {
            get { return _HP; }
            set { _HP = value; }
        }
        private float _AP;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AP
        {
            get { return _AP; }
            set { _AP = value; }
        }
        /// <summary>
        /// AttackMin and AttackMax are two independent fields. Nothing in this class keeps Min at
        /// or below Max, and each pair is stored exactly as it was set.
        /// </summary>
        private float _AttackMin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AttackMin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AttackMin
        {
            get { return _AttackMin; }
            set { _AttackMin = value; }
        }
        private float _AttackMax;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"AttackMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AttackMax
        {
            get { return _AttackMax; }
            set { _AttackMax = value; }
        }
        /// <summary>
        /// The enum travels as an integer varint, so the numeric values of AttackTypeEnum have to
        /// match on the writing and reading sides for the value to keep its meaning.
        /// </summary>
        private proto.AttackTypeEnum _AttackType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"AttackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public proto.AttackTypeEnum AttackType
        {
            get { return _AttackType; }
            set { _AttackType = value; }
        }
        private float _AttackRange;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"AttackRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AttackRange
        {
            get { return _AttackRange; }
            set { _AttackRange = value; }
        }
        private float _AttackRate;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"AttackRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AttackRate
        {
            get { return _AttackRate; }
            set { _AttackRate = value; }
        }
        private float _Dodge;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Dodge", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Dodge
        {
            get { return _Dodge; }
            set { _Dodge = value; }
        }
        private float _Defence;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Defence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Defence
        {
            get { return _Defence; }
            set { _Defence = value; }
        }
        private float _SkillDefence;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"SkillDefence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkillDefence
        {
            get { return _SkillDefence; }
            set { _SkillDefence = value; }
        }
        private float _PunctureDefence;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"PunctureDefence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float PunctureDefence
        {
            get { return _PunctureDefence; }
            set { _PunctureDefence = value; }
        }
        private float _AttackInterval;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"AttackInterval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AttackInterval
        {
            get { return _AttackInterval; }
            set { _AttackInterval = value; }
        }
        private float _MoveSpeed;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float MoveSpeed
        {
            get { return _MoveSpeed; }
            set { _MoveSpeed = value; }
        }
        private float _HPRegen;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"HPRegen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float HPRegen
        {
            get { return _HPRegen; }
            set { _HPRegen = value; }
        }
        private float _APRegen;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"APRegen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float APRegen
        {
            get { return _APRegen; }
            set { _APRegen = value; }
        }
        private float _AttackRegion;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"AttackRegion", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AttackRegion
        {
            get { return _AttackRegion; }
            set { _AttackRegion = value; }
        }
        private float _CritRate;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"CritRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CritRate
        {
            get { return _CritRate; }
            set { _CritRate = value; }
        }
        private float _CritHit;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"CritHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CritHit
        {
            get { return _CritHit; }
            set { _CritHit = value; }
        }
        private float _ReduceAttack;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"ReduceAttack", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ReduceAttack
        {
            get { return _ReduceAttack; }
            set { _ReduceAttack = value; }
        }
        private float _ReduceSkill;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"ReduceSkill", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ReduceSkill
        {
            get { return _ReduceSkill; }
            set { _ReduceSkill = value; }
        }
        /// <summary>
        /// From this tag on, the members are optional. The nullable backing field stays null until
        /// the property is assigned, and null means tag 22 is left out of the output.
        /// </summary>
        private float? _SkillCritRate;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"SkillCritRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkillCritRate
        {
            // An unset field reads as 0, so this getter cannot tell an absent value from a stored
            // 0. SkillCritRateSpecified makes that distinction.
            get { return _SkillCritRate ?? default(float); }
            // Any assignment marks the field present, including an assignment of 0. Once set, it
            // can only become unset again through the Specified setter or ResetSkillCritRate.
            set { _SkillCritRate = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XmlSerializer output and property
        /// grids. The flag only reports and toggles whether _SkillCritRate holds a value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillCritRateSpecified
        {
            get { return _SkillCritRate != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true on an unset field stores the getter's default, so the field becomes present
            // with 0. Setting false on a present field drops it back to null. Setting true when
            // the field is already present, for example holding 1.5, leaves it unchanged at 1.5.
            set { if (value == (_SkillCritRate == null)) _SkillCritRate = value ? this.SkillCritRate : (float?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize followed by the property name by naming convention.
        /// It writes tag 22 only when this returns true, so renaming the property means renaming
        /// this method as well.
        /// </summary>
        private bool ShouldSerializeSkillCritRate() { return SkillCritRateSpecified; }
        /// <summary>
        /// Reset follows the same naming pattern. It clears the field back to unset through the
        /// Specified setter rather than writing the nullable field directly.
        /// </summary>
        private void ResetSkillCritRate() { SkillCritRateSpecified = false; }

        /// <summary>
        /// SkillCritHit here, then ReduceCritHit, ReduceSkillCritHit and CommonDef, each repeat the
        /// optional pattern above on tags 23 to 26. Each has its own nullable field, so the
        /// presence of one says nothing about the others.
        /// </summary>
        private float? _SkillCritHit;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"SkillCritHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkillCritHit
        {
            get { return _SkillCritHit ?? default(float); }
            set { _SkillCritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillCritHitSpecified
        {
            get { return _SkillCritHit != null; }
            set { if (value == (_SkillCritHit == null)) _SkillCritHit = value ? this.SkillCritHit : (float?)null; }
        }
        private bool ShouldSerializeSkillCritHit() { return SkillCritHitSpecified; }
        private void ResetSkillCritHit() { SkillCritHitSpecified = false; }

        private float? _ReduceCritHit;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"ReduceCritHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ReduceCritHit
        {
            get { return _ReduceCritHit ?? default(float); }
            set { _ReduceCritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ReduceCritHitSpecified
        {
            get { return _ReduceCritHit != null; }
            set { if (value == (_ReduceCritHit == null)) _ReduceCritHit = value ? this.ReduceCritHit : (float?)null; }
        }
        private bool ShouldSerializeReduceCritHit() { return ReduceCritHitSpecified; }
        private void ResetReduceCritHit() { ReduceCritHitSpecified = false; }

        private float? _ReduceSkillCritHit;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"ReduceSkillCritHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ReduceSkillCritHit
        {
            get { return _ReduceSkillCritHit ?? default(float); }
            set { _ReduceSkillCritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ReduceSkillCritHitSpecified
        {
            get { return _ReduceSkillCritHit != null; }
            set { if (value == (_ReduceSkillCritHit == null)) _ReduceSkillCritHit = value ? this.ReduceSkillCritHit : (float?)null; }
        }
        private bool ShouldSerializeReduceSkillCritHit() { return ReduceSkillCritHitSpecified; }
        private void ResetReduceSkillCritHit() { ReduceSkillCritHitSpecified = false; }

        /// <summary>
        /// CommonDef holds tag 26, the highest tag in use in this message.
        /// </summary>
        private float? _CommonDef;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"CommonDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CommonDef
        {
            get { return _CommonDef ?? default(float); }
            set { _CommonDef = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CommonDefSpecified
        {
            get { return _CommonDef != null; }
            set { if (value == (_CommonDef == null)) _CommonDef = value ? this.CommonDef : (float?)null; }
        }
        private bool ShouldSerializeCommonDef() { return CommonDefSpecified; }
        private void ResetCommonDef() { CommonDefSpecified = false; }

        /// <summary>
        /// Holds the fields read from the wire whose tags this class does not declare. It stays
        /// null until the library asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. The helper creates the store on demand when createIfMissing is
        /// true; otherwise it returns the current one, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
