/*
 * Holds one buff or attribute record as a protobuf-net message so it can be written to and read
 * from the protobuf wire format. Three members, LoginID, Type and Added, are plain values marked
 * required and are written on every serialize. Every other member is optional and keeps a nullable
 * backing field, where null means "not present". For each optional member, the getter returns a
 * default ("", false or 0) when it is absent, and an XSpecified property reports and toggles
 * presence. The private ShouldSerializeX and ResetX methods let protobuf-net and
 * System.ComponentModel skip or clear the member by that same flag. Of the optional values,
 * fifty-three are strings, ten are bools and one is an int; the class does not parse or check any
 * of them, and fields it does not recognise are kept in an extension object so they are not lost
 * between a read and a later write.
 */
using System.ComponentModel;
using System;
using ProtoBuf;

namespace proto
{
    /// <summary>
    /// Serializable opens the type to the .NET runtime serializers. ProtoContract sets the message
    /// name that protobuf-net reports for this type. IExtensible is implemented at the bottom of
    /// the class through extensionObject, which lets unknown tags from a newer sender be kept on
    /// this instance.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuffConfigAttr")]
    public class BuffConfigAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A fresh instance has every optional backing field null, so every XSpecified reads false
        /// and nothing optional would be written. The required members hold their type defaults: 0,
        /// the zero value of AttackTypeEnum, and false.
        /// </summary>
        public BuffConfigAttr() {}

        /// <summary>
        /// Plain int with no null state, so it has no Specified companion. A value of 0 cannot be
        /// told apart from "never set".
        /// </summary>
        private int _LoginID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it holds the default 0.
        /// The wire key is (1 &lt;&lt; 3) | 0 = 8, a single byte. Under TwosComplement a negative
        /// value is sign-extended to 64 bits, so -1 takes ten varint bytes while 1 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LoginID
        {
            get { return _LoginID; }
            set { _LoginID = value; }
        }
        /// <summary>
        /// Enum member stored directly. Like LoginID it is always present, and its zero value
        /// doubles as the unset state.
        /// </summary>
        private AttackTypeEnum _Type;
        /// <summary>
        /// Written as a varint of the enum's underlying number under field 2, so the key byte is (2
        /// &lt;&lt; 3) | 0 = 16. Renumbering the enum's values changes what older readers decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AttackTypeEnum Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// Plain bool, so false is both a real value and the value of an untouched instance.
        /// </summary>
        private bool _Added;
        /// <summary>
        /// Field 3 is encoded as a varint 0 or 1 with key (3 &lt;&lt; 3) | 0 = 24. Being required,
        /// a false value is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Added", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Added
        {
            get { return _Added; }
            set { _Added = value; }
        }
        /// <summary>
        /// First optional member. Null means absent; any non-null string, including "", means
        /// present.
        /// </summary>
        private string _Distance;
        /// <summary>
        /// Field 4 is length-delimited, so its key is (4 &lt;&lt; 3) | 2 = 34 followed by the UTF-8
        /// byte length. With IsRequired = false, writing depends on ShouldSerializeDistance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Distance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Distance
        {
            // The null-coalescing getter means callers never see null, but it also hides whether
            // the value was absent or sent as empty. DistanceSpecified is the only way to tell the
            // two apart.
            get { return _Distance ?? (""); }
            // The value is stored exactly as given. Assigning null turns the member back into
            // "absent", and assigning "" makes it present with an empty payload.
            set { _Distance = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DistanceSpecified
        {
          // Reads the backing field rather than the getter, because the getter never returns null
          // and would always report true.
          get { return _Distance != null; }
          // Acts only when the request differs from the current state. With _Distance null and
          // value true, the test is true == true, and the field becomes this.Distance, which is
          // "". With _Distance "5" and value false, the test is false == false, and the field is
          // nulled. Setting true on an existing value or false on an absent one leaves it
          // untouched, so an existing string is never overwritten.
          set { if (value == (_Distance == null)) _Distance = value ? this.Distance : (string)null; }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel both find ShouldSerializeX by name, even when
        /// private, and skip the member when it returns false. The member's presence flag therefore
        /// decides whether Distance reaches the output.
        /// </summary>
        private bool ShouldSerializeDistance() { return DistanceSpecified; }
        /// <summary>
        /// Goes through the Specified setter, so it only nulls the field. Calling it on an already
        /// absent member changes nothing.
        /// </summary>
        private void ResetDistance() { DistanceSpecified = false; }
        /// <summary>
        /// Optional text for field 5. It follows the same null-means-absent rule and the same
        /// Specified, ShouldSerialize and Reset quartet as Distance.
        /// </summary>
        private string _CD;
        /// <summary>
        /// Key byte (5 &lt;&lt; 3) | 2 = 42. Because this is a string field, an empty CD still
        /// costs two bytes on the wire: the key and a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"CD", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CD
        {
            // Returns "" when absent. Code comparing CD to "" cannot tell an explicit empty value
            // from a missing one.
            get { return _CD ?? (""); }
            set { _CD = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CDSpecified
        {
          get { return _CD != null; }
          // Turning CDSpecified on for an absent member stores "", so the empty string is what
          // gets written next time.
          set { if (value == (_CD == null)) _CD = value ? this.CD : (string)null; }
        }
        /// <summary>
        /// When CDSpecified is false, field 5 is left out of the output entirely instead of being
        /// written as empty.
        /// </summary>
        private bool ShouldSerializeCD() { return CDSpecified; }
        private void ResetCD() { CDSpecified = false; }
        /// <summary>
        /// Optional text for field 6. Null keeps it off the wire.
        /// </summary>
        private string _Time;
        /// <summary>
        /// Key (6 &lt;&lt; 3) | 2 = 50. The contents are opaque text to this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Time
        {
            // A missing Time reads as "", so any numeric parse done on it by a caller would see an
            // empty string, not null.
            get { return _Time ?? (""); }
            set { _Time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool TimeSpecified
        {
          get { return _Time != null; }
          // Same four-way toggle as the other members: it only creates "" from absence or clears
          // to null, and never alters a present value.
          set { if (value == (_Time == null)) _Time = value ? this.Time : (string)null; }
        }
        private bool ShouldSerializeTime() { return TimeSpecified; }
        private void ResetTime() { TimeSpecified = false; }
        /// <summary>
        /// Optional text for field 7.
        /// </summary>
        private string _ConsumeAP;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ConsumeAP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ConsumeAP
        {
            // An absent value is reported as "", the same as an explicitly empty one.
            get { return _ConsumeAP ?? (""); }
            set { _ConsumeAP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ConsumeAPSpecified
        {
          get { return _ConsumeAP != null; }
          set { if (value == (_ConsumeAP == null)) _ConsumeAP = value ? this.ConsumeAP : (string)null; }
        }
        /// <summary>
        /// Presence alone decides writing. A ConsumeAP of "" that was explicitly set is still sent.
        /// </summary>
        private bool ShouldSerializeConsumeAP() { return ConsumeAPSpecified; }
        private void ResetConsumeAP() { ConsumeAPSpecified = false; }
        /// <summary>
        /// Optional text for field 8.
        /// </summary>
        private string _Range;
        /// <summary>
        /// ProtoMemberAttribute and ProtoMember name the same attribute class, and "Range" without
        /// the @ prefix is the same string as @"Range". The change in spelling from here on has no
        /// effect on the contract.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "Range", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Range
        {
            // Returns "" when absent; RangeSpecified tells absent from empty.
            get { return _Range ?? (""); }
            set { _Range = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool RangeSpecified
        {
          get { return _Range != null; }
          set { if (value == (_Range == null)) _Range = value ? this.Range : (string)null; }
        }
        /// <summary>
        /// Private, but still picked up by name during serialization. Renaming it to anything other
        /// than ShouldSerializeRange would make Range be written whenever protobuf-net's own rule
        /// for strings applies.
        /// </summary>
        private bool ShouldSerializeRange() { return RangeSpecified; }
        /// <summary>
        /// Clears Range to null through RangeSpecified, so a later read of Range gives "".
        /// </summary>
        private void ResetRange() { RangeSpecified = false; }
        /// <summary>
        /// Optional text for field 9, with null meaning absent.
        /// </summary>
        private string _HitHP;
        /// <summary>
        /// Key (9 &lt;&lt; 3) | 2 = 74, still a single byte because the field number is below 16.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "HitHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HitHP
        {
            get { return _HitHP ?? (""); }
            set { _HitHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool HitHPSpecified
        {
          get { return _HitHP != null; }
          // With _HitHP null and value true, HitHP returns "" and that becomes the stored value.
          set { if (value == (_HitHP == null)) _HitHP = value ? this.HitHP : (string)null; }
        }
        private bool ShouldSerializeHitHP() { return HitHPSpecified; }
        private void ResetHitHP() { HitHPSpecified = false; }
        /// <summary>
        /// Optional text for field 10.
        /// </summary>
        private string _HitAP;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "HitAP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HitAP
        {
            // Returns "" for an absent value.
            get { return _HitAP ?? (""); }
            set { _HitAP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool HitAPSpecified
        {
          get { return _HitAP != null; }
          // Setting HitAPSpecified to false on a present value nulls it. Setting it to true
          // afterwards restores only "", not the earlier text.
          set { if (value == (_HitAP == null)) _HitAP = value ? this.HitAP : (string)null; }
        }
        private bool ShouldSerializeHitAP() { return HitAPSpecified; }
        private void ResetHitAP() { HitAPSpecified = false; }
        /// <summary>
        /// Optional text for field 11.
        /// </summary>
        private string _HP;
        /// <summary>
        /// Key (11 &lt;&lt; 3) | 2 = 90.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "HP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HP
        {
            // The getter substitutes "" for null and never writes back, so reading HP does not
            // make it present.
            get { return _HP ?? (""); }
            set { _HP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool HPSpecified
        {
          // True as soon as any string, even "", has been assigned.
          get { return _HP != null; }
          set { if (value == (_HP == null)) _HP = value ? this.HP : (string)null; }
        }
        private bool ShouldSerializeHP() { return HPSpecified; }
        private void ResetHP() { HPSpecified = false; }
        /// <summary>
        /// Optional text for field 12.
        /// </summary>
        private string _AP;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = "AP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AP
        {
            // Returns "" when absent.
            get { return _AP ?? (""); }
            set { _AP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool APSpecified
        {
          get { return _AP != null; }
          set { if (value == (_AP == null)) _AP = value ? this.AP : (string)null; }
        }
        /// <summary>
        /// Returns AP's presence flag, so only assigned values reach the wire.
        /// </summary>
        private bool ShouldSerializeAP() { return APSpecified; }
        private void ResetAP() { APSpecified = false; }
        /// <summary>
        /// Optional text for field 13.
        /// </summary>
        private string _MaxHP;
        /// <summary>
        /// Key (13 &lt;&lt; 3) | 2 = 106.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = "MaxHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MaxHP
        {
            get { return _MaxHP ?? (""); }
            set { _MaxHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MaxHPSpecified
        {
          get { return _MaxHP != null; }
          // Same guarded toggle: there is no write when the requested presence already matches the
          // field.
          set { if (value == (_MaxHP == null)) _MaxHP = value ? this.MaxHP : (string)null; }
        }
        private bool ShouldSerializeMaxHP() { return MaxHPSpecified; }
        private void ResetMaxHP() { MaxHPSpecified = false; }
        /// <summary>
        /// Optional text for field 14.
        /// </summary>
        private string _MaxAP;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = "MaxAP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MaxAP
        {
            // Returns "" when absent. MaxAP has no link in code to AP or any other member.
            get { return _MaxAP ?? (""); }
            set { _MaxAP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MaxAPSpecified
        {
          get { return _MaxAP != null; }
          set { if (value == (_MaxAP == null)) _MaxAP = value ? this.MaxAP : (string)null; }
        }
        private bool ShouldSerializeMaxAP() { return MaxAPSpecified; }
        /// <summary>
        /// Resets MaxAP to absent by nulling the backing field.
        /// </summary>
        private void ResetMaxAP() { MaxAPSpecified = false; }
        /// <summary>
        /// Optional text for field 15, the last field number whose key still fits in one byte.
        /// </summary>
        private string _Exp;
        /// <summary>
        /// Key (15 &lt;&lt; 3) | 2 = 122. Any field numbered 16 or higher needs a two-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = "Exp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Exp
        {
            // Returns "" when absent.
            get { return _Exp ?? (""); }
            set { _Exp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ExpSpecified
        {
          get { return _Exp != null; }
          set { if (value == (_Exp == null)) _Exp = value ? this.Exp : (string)null; }
        }
        private bool ShouldSerializeExp() { return ExpSpecified; }
        private void ResetExp() { ExpSpecified = false; }
        /// <summary>
        /// Optional text for field 16.
        /// </summary>
        private string _Gold;
        /// <summary>
        /// Key (16 &lt;&lt; 3) | 2 = 130 is above 127, so as a varint it takes two bytes, 0x82
        /// 0x01. This applies to this member and every one after it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = "Gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Gold
        {
            // Returns "" when absent, like every string member here.
            get { return _Gold ?? (""); }
            set { _Gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool GoldSpecified
        {
          get { return _Gold != null; }
          // Turning GoldSpecified on when Gold is absent stores "", which is then written as key
          // plus zero length, three bytes in all.
          set { if (value == (_Gold == null)) _Gold = value ? this.Gold : (string)null; }
        }
        private bool ShouldSerializeGold() { return GoldSpecified; }
        private void ResetGold() { GoldSpecified = false; }
        /// <summary>
        /// Optional text for field 17.
        /// </summary>
        private string _Attack;
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = "Attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Attack
        {
            // Returns "" when absent.
            get { return _Attack ?? (""); }
            set { _Attack = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackSpecified
        {
          get { return _Attack != null; }
          set { if (value == (_Attack == null)) _Attack = value ? this.Attack : (string)null; }
        }
        /// <summary>
        /// Skips field 17 unless Attack holds a non-null string.
        /// </summary>
        private bool ShouldSerializeAttack() { return AttackSpecified; }
        private void ResetAttack() { AttackSpecified = false; }
        /// <summary>
        /// Optional text for field 18.
        /// </summary>
        private string _AttackRange;
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = "AttackRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AttackRange
        {
            // Returns "" when absent. AttackRange is stored independently of Range (field 8).
            get { return _AttackRange ?? (""); }
            set { _AttackRange = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackRangeSpecified
        {
          get { return _AttackRange != null; }
          set { if (value == (_AttackRange == null)) _AttackRange = value ? this.AttackRange : (string)null; }
        }
        private bool ShouldSerializeAttackRange() { return AttackRangeSpecified; }
        private void ResetAttackRange() { AttackRangeSpecified = false; }
        /// <summary>
        /// Optional text for field 19.
        /// </summary>
        private string _AttackRate;
        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = "AttackRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AttackRate
        {
            // Returns "" when absent.
            get { return _AttackRate ?? (""); }
            set { _AttackRate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackRateSpecified
        {
          get { return _AttackRate != null; }
          // Clearing to false nulls the field; setting true on absence stores "".
          set { if (value == (_AttackRate == null)) _AttackRate = value ? this.AttackRate : (string)null; }
        }
        private bool ShouldSerializeAttackRate() { return AttackRateSpecified; }
        private void ResetAttackRate() { AttackRateSpecified = false; }
        /// <summary>
        /// Optional text for field 20.
        /// </summary>
        private string _Dodge;
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = "Dodge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Dodge
        {
            // Returns "" when absent.
            get { return _Dodge ?? (""); }
            set { _Dodge = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DodgeSpecified
        {
          get { return _Dodge != null; }
          set { if (value == (_Dodge == null)) _Dodge = value ? this.Dodge : (string)null; }
        }
        private bool ShouldSerializeDodge() { return DodgeSpecified; }
        private void ResetDodge() { DodgeSpecified = false; }
        /// <summary>
        /// Optional text for field 21.
        /// </summary>
        private string _Defence;
        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = "Defence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Defence
        {
            // Returns "" when absent.
            get { return _Defence ?? (""); }
            set { _Defence = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DefenceSpecified
        {
          get { return _Defence != null; }
          set { if (value == (_Defence == null)) _Defence = value ? this.Defence : (string)null; }
        }
        private bool ShouldSerializeDefence() { return DefenceSpecified; }
        private void ResetDefence() { DefenceSpecified = false; }
        /// <summary>
        /// Optional text for field 22, separate from Defence at field 21.
        /// </summary>
        private string _SkillDefence;
        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = "SkillDefence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillDefence
        {
            // Returns "" when absent.
            get { return _SkillDefence ?? (""); }
            set { _SkillDefence = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillDefenceSpecified
        {
          get { return _SkillDefence != null; }
          set { if (value == (_SkillDefence == null)) _SkillDefence = value ? this.SkillDefence : (string)null; }
        }
        private bool ShouldSerializeSkillDefence() { return SkillDefenceSpecified; }
        private void ResetSkillDefence() { SkillDefenceSpecified = false; }
        /// <summary>
        /// Optional text for field 23.
        /// </summary>
        private string _MoveSpeed;
        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = "MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MoveSpeed
        {
            // Returns "" when absent. The text is not converted to a number here.
            get { return _MoveSpeed ?? (""); }
            set { _MoveSpeed = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MoveSpeedSpecified
        {
          get { return _MoveSpeed != null; }
          set { if (value == (_MoveSpeed == null)) _MoveSpeed = value ? this.MoveSpeed : (string)null; }
        }
        private bool ShouldSerializeMoveSpeed() { return MoveSpeedSpecified; }
        private void ResetMoveSpeed() { MoveSpeedSpecified = false; }
        /// <summary>
        /// Optional text for field 24.
        /// </summary>
        private string _AttackInterval;
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = "AttackInterval", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AttackInterval
        {
            // Returns "" when absent.
            get { return _AttackInterval ?? (""); }
            set { _AttackInterval = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackIntervalSpecified
        {
          get { return _AttackInterval != null; }
          set { if (value == (_AttackInterval == null)) _AttackInterval = value ? this.AttackInterval : (string)null; }
        }
        private bool ShouldSerializeAttackInterval() { return AttackIntervalSpecified; }
        private void ResetAttackInterval() { AttackIntervalSpecified = false; }
        /// <summary>
        /// Optional text for field 25.
        /// </summary>
        private string _AttackBounce;
        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = "AttackBounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AttackBounce
        {
            // Returns "" when absent.
            get { return _AttackBounce ?? (""); }
            set { _AttackBounce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackBounceSpecified
        {
          get { return _AttackBounce != null; }
          set { if (value == (_AttackBounce == null)) _AttackBounce = value ? this.AttackBounce : (string)null; }
        }
        private bool ShouldSerializeAttackBounce() { return AttackBounceSpecified; }
        private void ResetAttackBounce() { AttackBounceSpecified = false; }
        /// <summary>
        /// Optional text for field 26.
        /// </summary>
        private string _NegativeTime;
        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = "NegativeTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NegativeTime
        {
            // Returns "" when absent.
            get { return _NegativeTime ?? (""); }
            set { _NegativeTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool NegativeTimeSpecified
        {
          get { return _NegativeTime != null; }
          set { if (value == (_NegativeTime == null)) _NegativeTime = value ? this.NegativeTime : (string)null; }
        }
        private bool ShouldSerializeNegativeTime() { return NegativeTimeSpecified; }
        private void ResetNegativeTime() { NegativeTimeSpecified = false; }
        /// <summary>
        /// Optional text for field 27.
        /// </summary>
        private string _SuckHP;
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = "SuckHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SuckHP
        {
            // Returns "" when absent.
            get { return _SuckHP ?? (""); }
            set { _SuckHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SuckHPSpecified
        {
          get { return _SuckHP != null; }
          set { if (value == (_SuckHP == null)) _SuckHP = value ? this.SuckHP : (string)null; }
        }
        private bool ShouldSerializeSuckHP() { return SuckHPSpecified; }
        private void ResetSuckHP() { SuckHPSpecified = false; }
        /// <summary>
        /// Optional text for field 28.
        /// </summary>
        private string _SuckAP;
        [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name = "SuckAP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SuckAP
        {
            // Returns "" when absent.
            get { return _SuckAP ?? (""); }
            set { _SuckAP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SuckAPSpecified
        {
          get { return _SuckAP != null; }
          set { if (value == (_SuckAP == null)) _SuckAP = value ? this.SuckAP : (string)null; }
        }
        private bool ShouldSerializeSuckAP() { return SuckAPSpecified; }
        private void ResetSuckAP() { SuckAPSpecified = false; }
        /// <summary>
        /// The first nullable bool: null is absent, while true and false are both present values,
        /// so a present false is still written.
        /// </summary>
        private bool? _Escape;
        /// <summary>
        /// Field 29 is a varint 0 or 1 with key (29 &lt;&lt; 3) | 0 = 232, two bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name = "Escape", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Escape
        {
            // An absent Escape reads as false, the same as an explicit false. EscapeSpecified
            // separates the two.
            get { return _Escape ?? default(bool); }
            // Any assignment, including false, makes the member present, because the nullable
            // field is never set back to null by this setter.
            set { _Escape = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EscapeSpecified
        {
          get { return _Escape != null; }
          // With _Escape null and value true, this.Escape yields default(bool), so the stored
          // value becomes false, not true. Callers wanting true must assign Escape directly.
          set { if (value == (_Escape == null)) _Escape = value ? this.Escape : (bool?)null; }
        }
        /// <summary>
        /// Writes field 29 whenever a value was assigned, even false.
        /// </summary>
        private bool ShouldSerializeEscape() { return EscapeSpecified; }
        private void ResetEscape() { EscapeSpecified = false; }

        /// <summary>
        /// Nullable bool for field 30, null meaning absent.
        /// </summary>
        private bool? _Aggressive;
        [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name = "Aggressive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Aggressive
        {
            // Returns false when absent.
            get { return _Aggressive ?? default(bool); }
            set { _Aggressive = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AggressiveSpecified
        {
          get { return _Aggressive != null; }
          // Switching AggressiveSpecified on stores false. Switching it off drops any stored
          // value.
          set { if (value == (_Aggressive == null)) _Aggressive = value ? this.Aggressive : (bool?)null; }
        }
        private bool ShouldSerializeAggressive() { return AggressiveSpecified; }
        private void ResetAggressive() { AggressiveSpecified = false; }

        /// <summary>
        /// Nullable bool for field 31.
        /// </summary>
        private bool? _IgnoreCollision;
        [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name = "IgnoreCollision", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IgnoreCollision
        {
            // Returns false when absent.
            get { return _IgnoreCollision ?? default(bool); }
            set { _IgnoreCollision = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool IgnoreCollisionSpecified
        {
          get { return _IgnoreCollision != null; }
          // Same toggle as the other bools: turning it on from absence stores false.
          set { if (value == (_IgnoreCollision == null)) _IgnoreCollision = value ? this.IgnoreCollision : (bool?)null; }
        }
        private bool ShouldSerializeIgnoreCollision() { return IgnoreCollisionSpecified; }
        private void ResetIgnoreCollision() { IgnoreCollisionSpecified = false; }

        /// <summary>
        /// Optional text for field 32.
        /// </summary>
        private string _CritRate;
        [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name = "CritRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CritRate
        {
            // Returns "" when absent.
            get { return _CritRate ?? (""); }
            set { _CritRate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CritRateSpecified
        {
          get { return _CritRate != null; }
          set { if (value == (_CritRate == null)) _CritRate = value ? this.CritRate : (string)null; }
        }
        private bool ShouldSerializeCritRate() { return CritRateSpecified; }
        private void ResetCritRate() { CritRateSpecified = false; }
        /// <summary>
        /// Optional text for field 33.
        /// </summary>
        private string _CritHit;
        [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name = "CritHit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CritHit
        {
            // Returns "" when absent.
            get { return _CritHit ?? (""); }
            set { _CritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CritHitSpecified
        {
          get { return _CritHit != null; }
          set { if (value == (_CritHit == null)) _CritHit = value ? this.CritHit : (string)null; }
        }
        private bool ShouldSerializeCritHit() { return CritHitSpecified; }
        private void ResetCritHit() { CritHitSpecified = false; }
        /// <summary>
        /// Optional text for field 34.
        /// </summary>
        private string _DecCD;
        [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name = "DecCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string DecCD
        {
            // Returns "" when absent. DecCD has no link in code to CD at field 5.
            get { return _DecCD ?? (""); }
            set { _DecCD = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DecCDSpecified
        {
          get { return _DecCD != null; }
          set { if (value == (_DecCD == null)) _DecCD = value ? this.DecCD : (string)null; }
        }
        private bool ShouldSerializeDecCD() { return DecCDSpecified; }
        private void ResetDecCD() { DecCDSpecified = false; }
        /// <summary>
        /// Optional text for field 35.
        /// </summary>
        private string _PunctureDefence;
        [global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name = "PunctureDefence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PunctureDefence
        {
            // Returns "" when absent.
            get { return _PunctureDefence ?? (""); }
            set { _PunctureDefence = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PunctureDefenceSpecified
        {
          get { return _PunctureDefence != null; }
          set { if (value == (_PunctureDefence == null)) _PunctureDefence = value ? this.PunctureDefence : (string)null; }
        }
        private bool ShouldSerializePunctureDefence() { return PunctureDefenceSpecified; }
        private void ResetPunctureDefence() { PunctureDefenceSpecified = false; }

        /// <summary>
        /// Optional text for field 36.
        /// </summary>
        private string _AttackRegion;
        [global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name = "AttackRegion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AttackRegion
        {
            // Returns "" when absent.
            get { return _AttackRegion ?? (""); }
            set { _AttackRegion = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackRegionSpecified
        {
          get { return _AttackRegion != null; }
          set { if (value == (_AttackRegion == null)) _AttackRegion = value ? this.AttackRegion : (string)null; }
        }
        private bool ShouldSerializeAttackRegion() { return AttackRegionSpecified; }
        private void ResetAttackRegion() { AttackRegionSpecified = false; }
        /// <summary>
        /// Optional text for field 37.
        /// </summary>
        private string _SkillReinforce;
        [global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name = "SkillReinforce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillReinforce
        {
            // Returns "" when absent.
            get { return _SkillReinforce ?? (""); }
            set { _SkillReinforce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillReinforceSpecified
        {
          get { return _SkillReinforce != null; }
          set { if (value == (_SkillReinforce == null)) _SkillReinforce = value ? this.SkillReinforce : (string)null; }
        }
        private bool ShouldSerializeSkillReinforce() { return SkillReinforceSpecified; }
        private void ResetSkillReinforce() { SkillReinforceSpecified = false; }
        /// <summary>
        /// Optional text for field 38.
        /// </summary>
        private string _PunctureReinforce;
        [global::ProtoBuf.ProtoMemberAttribute(38, IsRequired = false, Name = "PunctureReinforce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PunctureReinforce
        {
            // Returns "" when absent.
            get { return _PunctureReinforce ?? (""); }
            set { _PunctureReinforce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PunctureReinforceSpecified
        {
          get { return _PunctureReinforce != null; }
          set { if (value == (_PunctureReinforce == null)) _PunctureReinforce = value ? this.PunctureReinforce : (string)null; }
        }
        private bool ShouldSerializePunctureReinforce() { return PunctureReinforceSpecified; }
        private void ResetPunctureReinforce() { PunctureReinforceSpecified = false; }
        /// <summary>
        /// Optional text for field 39.
        /// </summary>
        private string _SkillBounce;
        [global::ProtoBuf.ProtoMemberAttribute(39, IsRequired = false, Name = "SkillBounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillBounce
        {
            // Returns "" when absent.
            get { return _SkillBounce ?? (""); }
            set { _SkillBounce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillBounceSpecified
        {
          get { return _SkillBounce != null; }
          set { if (value == (_SkillBounce == null)) _SkillBounce = value ? this.SkillBounce : (string)null; }
        }
        private bool ShouldSerializeSkillBounce() { return SkillBounceSpecified; }
        private void ResetSkillBounce() { SkillBounceSpecified = false; }

        /// <summary>
        /// Nullable bool for field 40.
        /// </summary>
        private bool? _Free;
        [global::ProtoBuf.ProtoMemberAttribute(40, IsRequired = false, Name = "Free", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Free
        {
            // Returns false when absent.
            get { return _Free ?? default(bool); }
            set { _Free = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool FreeSpecified
        {
          get { return _Free != null; }
          // Enabling presence on an absent Free stores false. Disabling it nulls the field.
          set { if (value == (_Free == null)) _Free = value ? this.Free : (bool?)null; }
        }
        private bool ShouldSerializeFree() { return FreeSpecified; }
        private void ResetFree() { FreeSpecified = false; }
        /// <summary>
        /// Optional text for field 41.
        /// </summary>
        private string _Power;
        [global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name = "Power", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Power
        {
            // Returns "" when absent.
            get { return _Power ?? (""); }
            set { _Power = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PowerSpecified
        {
          get { return _Power != null; }
          set { if (value == (_Power == null)) _Power = value ? this.Power : (string)null; }
        }
        private bool ShouldSerializePower() { return PowerSpecified; }
        private void ResetPower() { PowerSpecified = false; }
        /// <summary>
        /// Optional text for field 42.
        /// </summary>
        private string _Agility;
        [global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name = "Agility", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Agility
        {
            // Returns "" when absent.
            get { return _Agility ?? (""); }
            set { _Agility = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AgilitySpecified
        {
          get { return _Agility != null; }
          set { if (value == (_Agility == null)) _Agility = value ? this.Agility : (string)null; }
        }
        private bool ShouldSerializeAgility() { return AgilitySpecified; }
        private void ResetAgility() { AgilitySpecified = false; }
        /// <summary>
        /// Optional text for field 43.
        /// </summary>
        private string _Wisdom;
        [global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name = "Wisdom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Wisdom
        {
            // Returns "" when absent.
            get { return _Wisdom ?? (""); }
            set { _Wisdom = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool WisdomSpecified
        {
          get { return _Wisdom != null; }
          set { if (value == (_Wisdom == null)) _Wisdom = value ? this.Wisdom : (string)null; }
        }
        private bool ShouldSerializeWisdom() { return WisdomSpecified; }
        private void ResetWisdom() { WisdomSpecified = false; }

        /// <summary>
        /// Optional text for field 44.
        /// </summary>
        private string _ReduceAttack;
        [global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false, Name = "ReduceAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ReduceAttack
        {
            // Returns "" when absent.
            get { return _ReduceAttack ?? (""); }
            set { _ReduceAttack = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ReduceAttackSpecified
        {
          get { return _ReduceAttack != null; }
          set { if (value == (_ReduceAttack == null)) _ReduceAttack = value ? this.ReduceAttack : (string)null; }
        }
        private bool ShouldSerializeReduceAttack() { return ReduceAttackSpecified; }
        private void ResetReduceAttack() { ReduceAttackSpecified = false; }
        /// <summary>
        /// Optional text for field 45.
        /// </summary>
        private string _ReduceSkill;
        [global::ProtoBuf.ProtoMemberAttribute(45, IsRequired = false, Name = "ReduceSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ReduceSkill
        {
            // Returns "" when absent.
            get { return _ReduceSkill ?? (""); }
            set { _ReduceSkill = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ReduceSkillSpecified
        {
          get { return _ReduceSkill != null; }
          set { if (value == (_ReduceSkill == null)) _ReduceSkill = value ? this.ReduceSkill : (string)null; }
        }
        private bool ShouldSerializeReduceSkill() { return ReduceSkillSpecified; }
        private void ResetReduceSkill() { ReduceSkillSpecified = false; }
        /// <summary>
        /// Optional text for field 46.
        /// </summary>
        private string _Rate;
        [global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false, Name = "Rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Rate
        {
            // Returns "" when absent.
            get { return _Rate ?? (""); }
            set { _Rate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool RateSpecified
        {
          get { return _Rate != null; }
          set { if (value == (_Rate == null)) _Rate = value ? this.Rate : (string)null; }
        }
        private bool ShouldSerializeRate() { return RateSpecified; }
        private void ResetRate() { RateSpecified = false; }
        /// <summary>
        /// Optional text for field 47, separate from CritRate at field 32.
        /// </summary>
        private string _SkillCritRate;
        [global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false, Name = "SkillCritRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillCritRate
        {
            // Returns "" when absent.
            get { return _SkillCritRate ?? (""); }
            set { _SkillCritRate = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillCritRateSpecified
        {
          get { return _SkillCritRate != null; }
          set { if (value == (_SkillCritRate == null)) _SkillCritRate = value ? this.SkillCritRate : (string)null; }
        }
        private bool ShouldSerializeSkillCritRate() { return SkillCritRateSpecified; }
        private void ResetSkillCritRate() { SkillCritRateSpecified = false; }
        /// <summary>
        /// Optional text for field 48.
        /// </summary>
        private string _SkillCritHit;
        [global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false, Name = "SkillCritHit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillCritHit
        {
            // Returns "" when absent.
            get { return _SkillCritHit ?? (""); }
            set { _SkillCritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillCritHitSpecified
        {
          get { return _SkillCritHit != null; }
          set { if (value == (_SkillCritHit == null)) _SkillCritHit = value ? this.SkillCritHit : (string)null; }
        }
        private bool ShouldSerializeSkillCritHit() { return SkillCritHitSpecified; }
        private void ResetSkillCritHit() { SkillCritHitSpecified = false; }
        /// <summary>
        /// Optional text for field 49.
        /// </summary>
        private string _ReduceCritHit;
        [global::ProtoBuf.ProtoMemberAttribute(49, IsRequired = false, Name = "ReduceCritHit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ReduceCritHit
        {
            // Returns "" when absent.
            get { return _ReduceCritHit ?? (""); }
            set { _ReduceCritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ReduceCritHitSpecified
        {
          get { return _ReduceCritHit != null; }
          set { if (value == (_ReduceCritHit == null)) _ReduceCritHit = value ? this.ReduceCritHit : (string)null; }
        }
        private bool ShouldSerializeReduceCritHit() { return ReduceCritHitSpecified; }
        private void ResetReduceCritHit() { ReduceCritHitSpecified = false; }
        /// <summary>
        /// Optional text for field 50.
        /// </summary>
        private string _ReduceSkillCritHit;
        [global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name = "ReduceSkillCritHit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ReduceSkillCritHit
        {
            // Returns "" when absent.
            get { return _ReduceSkillCritHit ?? (""); }
            set { _ReduceSkillCritHit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ReduceSkillCritHitSpecified
        {
          get { return _ReduceSkillCritHit != null; }
          set { if (value == (_ReduceSkillCritHit == null)) _ReduceSkillCritHit = value ? this.ReduceSkillCritHit : (string)null; }
        }
        private bool ShouldSerializeReduceSkillCritHit() { return ReduceSkillCritHitSpecified; }
        private void ResetReduceSkillCritHit() { ReduceSkillCritHitSpecified = false; }
        /// <summary>
        /// Optional text for field 51.
        /// </summary>
        private string _CommonDef;
        [global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name = "CommonDef", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CommonDef
        {
            // Returns "" when absent.
            get { return _CommonDef ?? (""); }
            set { _CommonDef = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CommonDefSpecified
        {
          get { return _CommonDef != null; }
          set { if (value == (_CommonDef == null)) _CommonDef = value ? this.CommonDef : (string)null; }
        }
        private bool ShouldSerializeCommonDef() { return CommonDefSpecified; }
        private void ResetCommonDef() { CommonDefSpecified = false; }
        /// <summary>
        /// Optional text for field 52.
        /// </summary>
        private string _ExtraAP;
        [global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false, Name = "ExtraAP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ExtraAP
        {
            // Returns "" when absent.
            get { return _ExtraAP ?? (""); }
            set { _ExtraAP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ExtraAPSpecified
        {
          get { return _ExtraAP != null; }
          set { if (value == (_ExtraAP == null)) _ExtraAP = value ? this.ExtraAP : (string)null; }
        }
        private bool ShouldSerializeExtraAP() { return ExtraAPSpecified; }
        private void ResetExtraAP() { ExtraAPSpecified = false; }
        /// <summary>
        /// Optional text for field 53.
        /// </summary>
        private string _Resist;
        [global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false, Name = "Resist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Resist
        {
            // Returns "" when absent. Resist is unrelated in code to ResistOnce at field 67.
            get { return _Resist ?? (""); }
            set { _Resist = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ResistSpecified
        {
          get { return _Resist != null; }
          set { if (value == (_Resist == null)) _Resist = value ? this.Resist : (string)null; }
        }
        private bool ShouldSerializeResist() { return ResistSpecified; }
        private void ResetResist() { ResistSpecified = false; }

        /// <summary>
        /// Nullable bool for field 54.
        /// </summary>
        private bool? _NonAttackBounce;
        [global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name = "NonAttackBounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool NonAttackBounce
        {
            // Returns false when absent.
            get { return _NonAttackBounce ?? default(bool); }
            set { _NonAttackBounce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool NonAttackBounceSpecified
        {
          get { return _NonAttackBounce != null; }
          // Turning it on from absence stores false; turning it off clears it.
          set { if (value == (_NonAttackBounce == null)) _NonAttackBounce = value ? this.NonAttackBounce : (bool?)null; }
        }
        private bool ShouldSerializeNonAttackBounce() { return NonAttackBounceSpecified; }
        private void ResetNonAttackBounce() { NonAttackBounceSpecified = false; }

        /// <summary>
        /// Nullable bool for field 55.
        /// </summary>
        private bool? _NonSkillBounce;
        [global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false, Name = "NonSkillBounce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool NonSkillBounce
        {
            // Returns false when absent.
            get { return _NonSkillBounce ?? default(bool); }
            set { _NonSkillBounce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool NonSkillBounceSpecified
        {
          get { return _NonSkillBounce != null; }
          set { if (value == (_NonSkillBounce == null)) _NonSkillBounce = value ? this.NonSkillBounce : (bool?)null; }
        }
        private bool ShouldSerializeNonSkillBounce() { return NonSkillBounceSpecified; }
        private void ResetNonSkillBounce() { NonSkillBounceSpecified = false; }
        /// <summary>
        /// Optional text for field 56.
        /// </summary>
        private string _HitBack;
        [global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false, Name = "HitBack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HitBack
        {
            // Returns "" when absent.
            get { return _HitBack ?? (""); }
            set { _HitBack = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool HitBackSpecified
        {
          get { return _HitBack != null; }
          set { if (value == (_HitBack == null)) _HitBack = value ? this.HitBack : (string)null; }
        }
        private bool ShouldSerializeHitBack() { return HitBackSpecified; }
        private void ResetHitBack() { HitBackSpecified = false; }
        /// <summary>
        /// Optional text for field 57.
        /// </summary>
        private string _MaxHurtHP;
        [global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false, Name = "MaxHurtHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MaxHurtHP
        {
            // Returns "" when absent.
            get { return _MaxHurtHP ?? (""); }
            set { _MaxHurtHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MaxHurtHPSpecified
        {
          get { return _MaxHurtHP != null; }
          set { if (value == (_MaxHurtHP == null)) _MaxHurtHP = value ? this.MaxHurtHP : (string)null; }
        }
        private bool ShouldSerializeMaxHurtHP() { return MaxHurtHPSpecified; }
        private void ResetMaxHurtHP() { MaxHurtHPSpecified = false; }

        /// <summary>
        /// Nullable bool for field 58.
        /// </summary>
        private bool? _NonCrit;
        [global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false, Name = "NonCrit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool NonCrit
        {
            // Returns false when absent.
            get { return _NonCrit ?? default(bool); }
            set { _NonCrit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool NonCritSpecified
        {
          get { return _NonCrit != null; }
          // Switching presence on stores false; switching it off drops the value.
          set { if (value == (_NonCrit == null)) _NonCrit = value ? this.NonCrit : (bool?)null; }
        }
        private bool ShouldSerializeNonCrit() { return NonCritSpecified; }
        private void ResetNonCrit() { NonCritSpecified = false; }
        /// <summary>
        /// Optional text for field 59.
        /// </summary>
        private string _ExtraHP;
        [global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false, Name = "ExtraHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ExtraHP
        {
            // Returns "" when absent.
            get { return _ExtraHP ?? (""); }
            set { _ExtraHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ExtraHPSpecified
        {
          get { return _ExtraHP != null; }
          set { if (value == (_ExtraHP == null)) _ExtraHP = value ? this.ExtraHP : (string)null; }
        }
        private bool ShouldSerializeExtraHP() { return ExtraHPSpecified; }
        private void ResetExtraHP() { ExtraHPSpecified = false; }
        /// <summary>
        /// Optional text for field 60.
        /// </summary>
        private string _LostAPHitHP;
        [global::ProtoBuf.ProtoMemberAttribute(60, IsRequired = false, Name = "LostAPHitHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LostAPHitHP
        {
            // Returns "" when absent.
            get { return _LostAPHitHP ?? (""); }
            set { _LostAPHitHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool LostAPHitHPSpecified
        {
          get { return _LostAPHitHP != null; }
          set { if (value == (_LostAPHitHP == null)) _LostAPHitHP = value ? this.LostAPHitHP : (string)null; }
        }
        private bool ShouldSerializeLostAPHitHP() { return LostAPHitHPSpecified; }
        private void ResetLostAPHitHP() { LostAPHitHPSpecified = false; }

        /// <summary>
        /// Nullable bool for field 61.
        /// </summary>
        private bool? _Silence;
        [global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false, Name = "Silence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Silence
        {
            // Returns false when absent.
            get { return _Silence ?? default(bool); }
            set { _Silence = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SilenceSpecified
        {
          get { return _Silence != null; }
          set { if (value == (_Silence == null)) _Silence = value ? this.Silence : (bool?)null; }
        }
        private bool ShouldSerializeSilence() { return SilenceSpecified; }
        private void ResetSilence() { SilenceSpecified = false; }
        /// <summary>
        /// Optional text for field 62.
        /// </summary>
        private string _RandomEffect;
        [global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false, Name = "RandomEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RandomEffect
        {
            // Returns "" when absent. The class does not read or interpret the contents.
            get { return _RandomEffect ?? (""); }
            set { _RandomEffect = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool RandomEffectSpecified
        {
          get { return _RandomEffect != null; }
          set { if (value == (_RandomEffect == null)) _RandomEffect = value ? this.RandomEffect : (string)null; }
        }
        private bool ShouldSerializeRandomEffect() { return RandomEffectSpecified; }
        private void ResetRandomEffect() { RandomEffectSpecified = false; }

        /// <summary>
        /// Nullable bool for field 63.
        /// </summary>
        private bool? _Increasing;
        [global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false, Name = "Increasing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Increasing
        {
            // Returns false when absent.
            get { return _Increasing ?? default(bool); }
            set { _Increasing = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool IncreasingSpecified
        {
          get { return _Increasing != null; }
          set { if (value == (_Increasing == null)) _Increasing = value ? this.Increasing : (bool?)null; }
        }
        private bool ShouldSerializeIncreasing() { return IncreasingSpecified; }
        private void ResetIncreasing() { IncreasingSpecified = false; }
        /// <summary>
        /// Optional text for field 64.
        /// </summary>
        private string _PowerHP;
        [global::ProtoBuf.ProtoMemberAttribute(64, IsRequired = false, Name = "PowerHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PowerHP
        {
            // Returns "" when absent.
            get { return _PowerHP ?? (""); }
            set { _PowerHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PowerHPSpecified
        {
          get { return _PowerHP != null; }
          set { if (value == (_PowerHP == null)) _PowerHP = value ? this.PowerHP : (string)null; }
        }
        private bool ShouldSerializePowerHP() { return PowerHPSpecified; }
        private void ResetPowerHP() { PowerHPSpecified = false; }
        /// <summary>
        /// Optional text for field 65.
        /// </summary>
        private string _SkillHP;
        [global::ProtoBuf.ProtoMemberAttribute(65, IsRequired = false, Name = "SkillHP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SkillHP
        {
            // Returns "" when absent.
            get { return _SkillHP ?? (""); }
            set { _SkillHP = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool SkillHPSpecified
        {
          get { return _SkillHP != null; }
          set { if (value == (_SkillHP == null)) _SkillHP = value ? this.SkillHP : (string)null; }
        }
        private bool ShouldSerializeSkillHP() { return SkillHPSpecified; }
        private void ResetSkillHP() { SkillHPSpecified = false; }
        /// <summary>
        /// The only optional integer. Null is absent, and a present 0 is still written.
        /// </summary>
        private int? _EffectHeroType;
        /// <summary>
        /// TwosComplement makes this a plain varint under key (66 &lt;&lt; 3) | 0 = 528, which
        /// takes two bytes. A negative value would again take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(66, IsRequired = false, Name = "EffectHeroType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EffectHeroType
        {
            // Returns 0 when absent, which cannot be told apart from an explicit 0 without
            // EffectHeroTypeSpecified.
            get { return _EffectHeroType ?? default(int); }
            set { _EffectHeroType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool EffectHeroTypeSpecified
        {
          get { return _EffectHeroType != null; }
          // Enabling presence on an absent value stores 0 through default(int). Disabling it nulls
          // the field.
          set { if (value == (_EffectHeroType == null)) _EffectHeroType = value ? this.EffectHeroType : (int?)null; }
        }
        /// <summary>
        /// Writes field 66 only when a value was assigned.
        /// </summary>
        private bool ShouldSerializeEffectHeroType() { return EffectHeroTypeSpecified; }
        private void ResetEffectHeroType() { EffectHeroTypeSpecified = false; }
        /// <summary>
        /// Nullable bool for field 67, the highest field number in the contract.
        /// </summary>
        private bool? _ResistOnce;
        [global::ProtoBuf.ProtoMemberAttribute(67, IsRequired = false, Name = "ResistOnce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool ResistOnce
        {
            // Returns false when absent.
            get { return _ResistOnce ?? default(bool); }
            set { _ResistOnce = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ResistOnceSpecified
        {
          get { return _ResistOnce != null; }
          // Same guarded toggle: from absence it stores false, and from presence with false it
          // clears.
          set { if (value == (_ResistOnce == null)) _ResistOnce = value ? this.ResistOnce : (bool?)null; }
        }
        /// <summary>
        /// Skips field 67 unless a value was assigned.
        /// </summary>
        private bool ShouldSerializeResistOnce() { return ResistOnceSpecified; }
        private void ResetResistOnce() { ResistOnceSpecified = false; }
        /// <summary>
        /// Starts null and is created only on request. When present, it holds tags read from the
        /// wire that match none of the members above, so they can be emitted again on the next
        /// write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member called by protobuf-net. createIfMissing true allocates the
        /// store on first use and saves it in extensionObject by reference; false returns whatever
        /// is already there, possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
