/*
 * Holds a wizard's figures as a message: a LogicID plus ten required floats. These cover its
 * action interval and range, attack and cure-HP minimum and maximum, and the Skyfire destroy
 * minimum, maximum, range and interval. Each float uses a fixed four-byte encoding and is written
 * even at zero, and nothing here is optional. Unlike HeroAttr and EnemyAttr, this message does not
 * nest a CharAttr, so these values stand on their own.
 */
using System;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WizardAttr")]
    public class WizardAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// CharAttr also puts a LogicID on tag 1, but the two are separate messages, and nothing in
        /// this code ties the two values together.
        /// </summary>
        private int _LogicID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LogicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LogicID
        {
            get { return _LogicID; }
            set { _LogicID = value; }
        }
        private float _WizardActInterval;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"WizardActInterval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WizardActInterval
        {
            get { return _WizardActInterval; }
            set { _WizardActInterval = value; }
        }
        private float _WizardActRange;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"WizardActRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WizardActRange
        {
            get { return _WizardActRange; }
            set { _WizardActRange = value; }
        }
        /// <summary>
        /// WizardAttackMin and WizardAttackMax, like the CureHP and SkyfireDestroy pairs, are
        /// independent fields. Nothing in this class keeps Min at or below Max, and each pair is
        /// stored exactly as set.
        /// </summary>
        private float _WizardAttackMin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"WizardAttackMin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WizardAttackMin
        {
            get { return _WizardAttackMin; }
            set { _WizardAttackMin = value; }
        }
        private float _WizardAttackMax;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"WizardAttackMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WizardAttackMax
        {
            get { return _WizardAttackMax; }
            set { _WizardAttackMax = value; }
        }
        private float _WizardCureHPMin;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"WizardCureHPMin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WizardCureHPMin
        {
            get { return _WizardCureHPMin; }
            set { _WizardCureHPMin = value; }
        }
        private float _WizardCureHPMax;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"WizardCureHPMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WizardCureHPMax
        {
            get { return _WizardCureHPMax; }
            set { _WizardCureHPMax = value; }
        }
        private float _SkyfireDestroyMin;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"SkyfireDestroyMin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkyfireDestroyMin
        {
            get { return _SkyfireDestroyMin; }
            set { _SkyfireDestroyMin = value; }
        }
        private float _SkyfireDestroyMax;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"SkyfireDestroyMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkyfireDestroyMax
        {
            get { return _SkyfireDestroyMax; }
            set { _SkyfireDestroyMax = value; }
        }
        /// <summary>
        /// SkyfireDestroyRange is a single float on tag 10 that sits between the destroy pair and
        /// SkyfireInterval.
        /// </summary>
        private float _SkyfireDestroyRange;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"SkyfireDestroyRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkyfireDestroyRange
        {
            get { return _SkyfireDestroyRange; }
            set { _SkyfireDestroyRange = value; }
        }
        private float _SkyfireInterval;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"SkyfireInterval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float SkyfireInterval
        {
            get { return _SkyfireInterval; }
            set { _SkyfireInterval = value; }
        }
        /// <summary>
        /// Holds tags this class does not declare. It stays null until the library asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
