/*
 * Describes a hero as a message. It holds a nested CharAttr for combat figures plus type, level,
 * the stats Power, Agility and Wisdom with their Inc and Additive companions, relive and
 * death-loss values, and price and skill data carried as strings. All nineteen members are
 * required and none has a Specified flag, so a zero number is still written rather than skipped.
 * Tags this class does not declare are kept in the extension object, so they survive a read and
 * re-write.
 */
using System;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroAttr")]
    public class HeroAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is the same CharAttr type that EnemyAttr nests, so a change to CharAttr's tags
        /// changes both hero and enemy encodings. The field is null on a new HeroAttr until it is
        /// assigned.
        /// </summary>
        private proto.CharAttr _BaseAttr;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BaseAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public proto.CharAttr BaseAttr
        {
            get { return _BaseAttr; }
            set { _BaseAttr = value; }
        }
        /// <summary>
        /// HeroType travels as its integer value in varint form, so its numeric values need to
        /// match on both sides.
        /// </summary>
        private proto.HeroType _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public proto.HeroType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// Level is a varint. Values from 0 to 127 fit in a single byte.
        /// </summary>
        private int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// Power, Agility and Wisdom sit on tags 4 to 6, each as a four-byte fixed float.
        /// </summary>
        private float _Power;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Power", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Power
        {
            get { return _Power; }
            set { _Power = value; }
        }
        private float _Agility;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Agility", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Agility
        {
            get { return _Agility; }
            set { _Agility = value; }
        }
        private float _Wisdom;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Wisdom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float Wisdom
        {
            get { return _Wisdom; }
            set { _Wisdom = value; }
        }
        private float _ReliveTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ReliveTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ReliveTime
        {
            get { return _ReliveTime; }
            set { _ReliveTime = value; }
        }
        private float _ReliveHonor;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ReliveHonor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ReliveHonor
        {
            get { return _ReliveHonor; }
            set { _ReliveHonor = value; }
        }
        private float _DeadLoseExpBase;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"DeadLoseExpBase", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float DeadLoseExpBase
        {
            get { return _DeadLoseExpBase; }
            set { _DeadLoseExpBase = value; }
        }
        private float _DeadLoseGoldBase;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"DeadLoseGoldBase", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float DeadLoseGoldBase
        {
            get { return _DeadLoseGoldBase; }
            set { _DeadLoseGoldBase = value; }
        }
        /// <summary>
        /// HirePrice is a string rather than a number. Unlike AIParam in EnemyAttr, its getter has
        /// no empty-string fallback, so it returns null on a new object until it is set. ExtraSkill
        /// and CommSkill behave the same way.
        /// </summary>
        private string _HirePrice;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"HirePrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HirePrice
        {
            get { return _HirePrice; }
            set { _HirePrice = value; }
        }
        private string _ExtraSkill;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"ExtraSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ExtraSkill
        {
            get { return _ExtraSkill; }
            set { _ExtraSkill = value; }
        }
        /// <summary>
        /// The Inc fields sit on tags 13 to 15, apart from their base stats on 4 to 6. The tag
        /// numbers, not where the members sit in the class, identify each value on the wire.
        /// </summary>
        private float _PowerInc;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"PowerInc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float PowerInc
        {
            get { return _PowerInc; }
            set { _PowerInc = value; }
        }
        private float _AgilityInc;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"AgilityInc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AgilityInc
        {
            get { return _AgilityInc; }
            set { _AgilityInc = value; }
        }
        private float _WisdomInc;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"WisdomInc", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WisdomInc
        {
            get { return _WisdomInc; }
            set { _WisdomInc = value; }
        }
        private string _CommSkill;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"CommSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CommSkill
        {
            get { return _CommSkill; }
            set { _CommSkill = value; }
        }
        /// <summary>
        /// The Additive fields take tags 17 to 19, the last tags in use in this message.
        /// </summary>
        private float _PowerAdditive;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"PowerAdditive", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float PowerAdditive
        {
            get { return _PowerAdditive; }
            set { _PowerAdditive = value; }
        }
        private float _AgilityAdditive;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"AgilityAdditive", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AgilityAdditive
        {
            get { return _AgilityAdditive; }
            set { _AgilityAdditive = value; }
        }
        private float _WisdomAdditive;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"WisdomAdditive", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float WisdomAdditive
        {
            get { return _WisdomAdditive; }
            set { _WisdomAdditive = value; }
        }
        /// <summary>
        /// Holds tags this class does not declare. It is created only when the library requests it
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
