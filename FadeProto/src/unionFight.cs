/*
 * Defines protobuf-net message contracts for a set of union fight operations. Most come in pairs
 * whose contract names differ only by a C2GS_ or GS2C_ prefix, and the last pair covers occupation
 * info. Each class only holds data: protobuf-net reads the ProtoMember tags to map properties to
 * wire fields, and each class keeps an extension object so that fields this code does not declare
 * survive a read and rewrite. Every GS2C_ class starts with a required ErrorCode at tag 1, and
 * most of its other scalars are optional and backed by nullable fields so a Specified flag can
 * tell unset from zero. Repeated fields are getter-only lists that callers fill in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace proto
{}
namespace proto
{
    /// <summary>
    /// Message with a single repeated string field; an empty Heroes list puts no bytes on the wire,
    /// so a reader cannot tell an empty list from an absent one.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_UnionFLineup")]
    public class C2GS_UnionFLineup : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Readonly and created at construction, so Heroes is never null; with no setter,
        /// protobuf-net fills this same instance by adding elements when reading.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _Heroes = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Tag 1 is what the other side matches on; renaming the property leaves the wire format
        /// unchanged, but changing the number breaks it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> Heroes
        {
            get { return _Heroes; }
        }
        /// <summary>
        /// Holds wire fields whose tags this class does not declare; it stays null until
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net's Extensible helper, which creates the store on demand in the
        /// field passed by ref, so each message instance owns its own store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply carrying a required ErrorCode plus a repeated list of Hero messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_UnionFLineup")]
    public class GS2C_UnionFLineup : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A plain int rather than int?, because the field is required and is therefore written
        /// even when it is 0.
        /// </summary>
        private int _ErrorCode;
        /// <summary>
        /// ZigZag maps signed values to small varints: 0 becomes 0, -1 becomes 1, 1 becomes 2 and
        /// -2 becomes 3, so a small negative code costs one byte instead of the ten bytes of a
        /// plain negative varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Each Hero element is written as its own length-delimited entry under tag 2, in list
        /// order, and reading appends to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Hero> _LineupList = new global::System.Collections.Generic.List<Hero>();
        [global::ProtoBuf.ProtoMember(2, Name = @"LineupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Hero> LineupList
        {
            get { return _LineupList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Request with one required string and one optional string; the optional one uses the
    /// Specified pattern so that unsent and sent-as-empty stay distinct.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_UnionFExchange")]
    public class C2GS_UnionFExchange : global::ProtoBuf.IExtensible
    {

        private string _FighterPid;
        /// <summary>
        /// Marked required, but the getter returns the raw field, so a fresh instance exposes null
        /// here until a value is assigned or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"FighterPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FighterPid
        {
            get { return _FighterPid; }
            set { _FighterPid = value; }
        }
        private string _CandidatePid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"CandidatePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CandidatePid
        {
            // The getter turns an unset value into an empty string, so callers never see null; use
            // CandidatePidSpecified, not this getter, to learn whether tag 2 arrived.
            get { return _CandidatePid ?? ""; }
            set { _CandidatePid = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this helper flag out of XML serialization and
        /// property grids; its value is derived entirely from whether the backing field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CandidatePidSpecified
        {
            get { return _CandidatePid != null; }
            // Acts only when the flag changes state. Setting true while unset stores
            // this.CandidatePid, which is "" at that moment, so an empty string becomes present.
            // Setting false while set clears the field to null. Setting the current state again
            // does nothing, so a stored value is never overwritten.
            set { if (value == (_CandidatePid == null))_CandidatePid = value ? this.CandidatePid : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by the property name; when this
        /// returns false, tag 2 is skipped on write, and Reset marks the field unset.
        /// </summary>
        private bool ShouldSerializeCandidatePid() { return CandidatePidSpecified; }
        private void ResetCandidatePid() { CandidatePidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply holding two independent repeated lists of different element types under tags 2 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_UnionFExchange")]
    public class GS2C_UnionFExchange : global::ProtoBuf.IExtensible
    {

        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Getter-only like every list here: to replace the contents, call Clear and then Add,
        /// because the list itself cannot be reassigned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionFighter> _Fighters = new global::System.Collections.Generic.List<UnionFighter>();
        [global::ProtoBuf.ProtoMember(2, Name = @"Fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionFighter> Fighters
        {
            get { return _Fighters; }
        }

        /// <summary>
        /// As with Fighters, an empty list writes nothing under tag 3, and a read adds to existing
        /// entries rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionCandidate> _UnionCandidate = new global::System.Collections.Generic.List<UnionCandidate>();
        [global::ProtoBuf.ProtoMember(3, Name = @"UnionCandidate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionCandidate> UnionCandidate
        {
            get { return _UnionCandidate; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Members are declared out of tag order: HeroesId carries tag 4 though it sits second. The
    /// wire uses the tags, so reordering declarations changes nothing, while renumbering a tag
    /// breaks compatibility with the other side.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_UnionFChallenge")]
    public class C2GS_UnionFChallenge : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Required string at tag 1; null until it is set, because the getter does no substitution.
        /// </summary>
        private string _ChallengePid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ChallengePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ChallengePid
        {
            get { return _ChallengePid; }
            set { _ChallengePid = value; }
        }
        /// <summary>
        /// Repeated strings cannot be packed, so each id becomes its own tagged entry under tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _HeroesId = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"HeroesId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> HeroesId
        {
            get { return _HeroesId; }
        }

        /// <summary>
        /// Towers and Attacks are required plain ints, so both are always written with zero
        /// included; unlike the reply class, there is no way to mark them absent.
        /// </summary>
        private int _Towers;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Towers", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int Towers
        {
            get { return _Towers; }
            set { _Towers = value; }
        }
        private int _Attacks;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Attacks", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int Attacks
        {
            get { return _Attacks; }
            set { _Attacks = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply with a required ErrorCode, optional strings and ints that each use the Specified
    /// pattern, and four repeated lists; a reader should check each Specified flag before trusting
    /// a zero or an empty value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_UnionFChallenge")]
    public class GS2C_UnionFChallenge : global::ProtoBuf.IExtensible
    {

        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Optional here though required in the request, so a reply may omit tag 2;
        /// ChallengePidSpecified tells whether it arrived.
        /// </summary>
        private string _ChallengePid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ChallengePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ChallengePid
        {
            get { return _ChallengePid ?? ""; }
            set { _ChallengePid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ChallengePidSpecified
        {
            get { return _ChallengePid != null; }
            // Same state-change rule as the other string flags: turning it on while unset stores
            // "".
            set { if (value == (_ChallengePid == null))_ChallengePid = value ? this.ChallengePid : (string)null; }
        }
        private bool ShouldSerializeChallengePid() { return ChallengePidSpecified; }
        private void ResetChallengePid() { ChallengePidSpecified = false; }

        /// <summary>
        /// ChallengeName follows the ChallengePid pattern under tag 3: its getter yields "" when
        /// unset, and its flag reflects null.
        /// </summary>
        private string _ChallengeName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ChallengeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ChallengeName
        {
            get { return _ChallengeName ?? ""; }
            set { _ChallengeName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ChallengeNameSpecified
        {
            get { return _ChallengeName != null; }
            set { if (value == (_ChallengeName == null))_ChallengeName = value ? this.ChallengeName : (string)null; }
        }
        private bool ShouldSerializeChallengeName() { return ChallengeNameSpecified; }
        private void ResetChallengeName() { ChallengeNameSpecified = false; }

        /// <summary>
        /// Two Hero lists, ChallengeHero at tag 4 and AttackerHero at tag 9, are kept apart only by
        /// their tags; swapping the numbers would swap their contents on the other side.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Hero> _ChallengeHero = new global::System.Collections.Generic.List<Hero>();
        [global::ProtoBuf.ProtoMember(4, Name = @"ChallengeHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Hero> ChallengeHero
        {
            get { return _ChallengeHero; }
        }

        /// <summary>
        /// The nullable backing field lets an int be absent, while the public int property hides
        /// this by returning 0 when unset.
        /// </summary>
        private int? _Towers;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Towers", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int Towers
        {
            // Example: on a fresh instance Towers reads 0 and TowersSpecified reads false; after
            // Towers = 0 the getter still reads 0, but TowersSpecified is true and tag 5 is
            // written.
            get { return _Towers ?? default(int); }
            set { _Towers = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool TowersSpecified
        {
            get { return _Towers != null; }
            // Same rule for a value type: setting true while unset stores this.Towers, which is 0,
            // so the field becomes present with value 0.
            set { if (value == (_Towers == null))_Towers = value ? this.Towers : (int?)null; }
        }
        /// <summary>
        /// Returns false while _Towers is null, so protobuf-net leaves tag 5 off the wire.
        /// </summary>
        private bool ShouldSerializeTowers() { return TowersSpecified; }
        private void ResetTowers() { TowersSpecified = false; }

        /// <summary>
        /// TowerLev follows the Towers pattern under tag 6.
        /// </summary>
        private int? _TowerLev;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"TowerLev", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int TowerLev
        {
            get { return _TowerLev ?? default(int); }
            set { _TowerLev = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool TowerLevSpecified
        {
            get { return _TowerLev != null; }
            set { if (value == (_TowerLev == null))_TowerLev = value ? this.TowerLev : (int?)null; }
        }
        private bool ShouldSerializeTowerLev() { return TowerLevSpecified; }
        private void ResetTowerLev() { TowerLevSpecified = false; }

        /// <summary>
        /// Attacks is optional here at tag 7 but required at tag 3 in C2GS_UnionFChallenge, because
        /// each contract numbers its own fields.
        /// </summary>
        private int? _Attacks;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Attacks", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int Attacks
        {
            get { return _Attacks ?? default(int); }
            set { _Attacks = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttacksSpecified
        {
            get { return _Attacks != null; }
            set { if (value == (_Attacks == null))_Attacks = value ? this.Attacks : (int?)null; }
        }
        private bool ShouldSerializeAttacks() { return AttacksSpecified; }
        private void ResetAttacks() { AttacksSpecified = false; }

        /// <summary>
        /// Repeated strings under tag 8, each written as a separate entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _UnionFAttacked = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(8, Name = @"UnionFAttacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> UnionFAttacked
        {
            get { return _UnionFAttacked; }
        }

        /// <summary>
        /// AttackerHero uses the highest tag in this class, 9; the numbers here run from 1 to 9
        /// with no gaps.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Hero> _AttackerHero = new global::System.Collections.Generic.List<Hero>();
        [global::ProtoBuf.ProtoMember(9, Name = @"AttackerHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Hero> AttackerHero
        {
            get { return _AttackerHero; }
        }

        /// <summary>
        /// Same per-instance extension store as in the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Request pairing a required id and a required result with a repeated list of hero strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_UnionFChallengeDone")]
    public class C2GS_UnionFChallengeDone : global::ProtoBuf.IExtensible
    {

        private string _ChallengePid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ChallengePid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ChallengePid
        {
            get { return _ChallengePid; }
            set { _ChallengePid = value; }
        }
        /// <summary>
        /// Non-nullable and required, so the enum's zero value is sent when nothing was assigned.
        /// </summary>
        private EndCopyResult _Result;
        /// <summary>
        /// The DataFormat setting applies to the enum's underlying integer when it is encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public EndCopyResult Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        /// <summary>
        /// FightHeroes may be empty; nothing in this class enforces a count.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _FightHeroes = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> FightHeroes
        {
            get { return _FightHeroes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply whose members after ErrorCode are all optional or repeated, so a valid reply can carry
    /// only an error code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_UnionFChallengeDone")]
    public class GS2C_UnionFChallengeDone : global::ProtoBuf.IExtensible
    {

        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Unlike the request, Result is nullable here: when unset it reads as the enum's zero
        /// value, and ResultSpecified distinguishes that from an explicitly sent zero.
        /// </summary>
        private EndCopyResult? _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public EndCopyResult Result
        {
            get { return _Result ?? default(EndCopyResult); }
            set { _Result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ResultSpecified
        {
            get { return _Result != null; }
            // The cast to EndCopyResult? gives the conditional expression one type for both the
            // value branch and the null branch.
            set { if (value == (_Result == null))_Result = value ? this.Result : (EndCopyResult?)null; }
        }
        private bool ShouldSerializeResult() { return ResultSpecified; }
        private void ResetResult() { ResultSpecified = false; }

        /// <summary>
        /// UFWinHonor, UFWinContri and UFWinFeat (tags 3 to 5) share the optional-int pattern; each
        /// is written only when its own Specified flag is true.
        /// </summary>
        private int? _UFWinHonor;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"UFWinHonor", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int UFWinHonor
        {
            get { return _UFWinHonor ?? default(int); }
            set { _UFWinHonor = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool UFWinHonorSpecified
        {
            get { return _UFWinHonor != null; }
            set { if (value == (_UFWinHonor == null))_UFWinHonor = value ? this.UFWinHonor : (int?)null; }
        }
        private bool ShouldSerializeUFWinHonor() { return UFWinHonorSpecified; }
        private void ResetUFWinHonor() { UFWinHonorSpecified = false; }

        /// <summary>
        /// Setting UFWinContri to any value, 0 included, makes it present; clear it only through
        /// UFWinContriSpecified = false.
        /// </summary>
        private int? _UFWinContri;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"UFWinContri", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int UFWinContri
        {
            get { return _UFWinContri ?? default(int); }
            set { _UFWinContri = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool UFWinContriSpecified
        {
            get { return _UFWinContri != null; }
            set { if (value == (_UFWinContri == null))_UFWinContri = value ? this.UFWinContri : (int?)null; }
        }
        private bool ShouldSerializeUFWinContri() { return UFWinContriSpecified; }
        private void ResetUFWinContri() { UFWinContriSpecified = false; }

        /// <summary>
        /// Independent of the two preceding fields; a reply may set any subset of them.
        /// </summary>
        private int? _UFWinFeat;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"UFWinFeat", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int UFWinFeat
        {
            get { return _UFWinFeat ?? default(int); }
            set { _UFWinFeat = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool UFWinFeatSpecified
        {
            get { return _UFWinFeat != null; }
            set { if (value == (_UFWinFeat == null))_UFWinFeat = value ? this.UFWinFeat : (int?)null; }
        }
        private bool ShouldSerializeUFWinFeat() { return UFWinFeatSpecified; }
        private void ResetUFWinFeat() { UFWinFeatSpecified = false; }

        /// <summary>
        /// Fighters and OtherFighters both hold UnionFighter at tags 6 and 7; only the tag tells
        /// them apart on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionFighter> _Fighters = new global::System.Collections.Generic.List<UnionFighter>();
        [global::ProtoBuf.ProtoMember(6, Name = @"Fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionFighter> Fighters
        {
            get { return _Fighters; }
        }

        private readonly global::System.Collections.Generic.List<UnionFighter> _OtherFighters = new global::System.Collections.Generic.List<UnionFighter>();
        [global::ProtoBuf.ProtoMember(7, Name = @"OtherFighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionFighter> OtherFighters
        {
            get { return _OtherFighters; }
        }

        /// <summary>
        /// Logs at tag 8 is appended to on read, so reuse an instance only after clearing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionFightLog> _Logs = new global::System.Collections.Generic.List<UnionFightLog>();
        [global::ProtoBuf.ProtoMember(8, Name = @"Logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionFightLog> Logs
        {
            get { return _Logs; }
        }

        /// <summary>
        /// FScore (tag 9) and PairedFScroe (tag 10) follow the optional-int pattern. The spelling
        /// PairedFScroe must stay identical across the property and its Specified, ShouldSerialize
        /// and Reset members, because protobuf-net pairs them by name.
        /// </summary>
        private int? _FScore;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"FScore", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int FScore
        {
            get { return _FScore ?? default(int); }
            set { _FScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool FScoreSpecified
        {
            get { return _FScore != null; }
            set { if (value == (_FScore == null))_FScore = value ? this.FScore : (int?)null; }
        }
        private bool ShouldSerializeFScore() { return FScoreSpecified; }
        private void ResetFScore() { FScoreSpecified = false; }

        /// <summary>
        /// Tag 10 still fits a one-byte key: a varint key is (10 &lt;&lt; 3) | 0 = 80, and every
        /// tag up to 15 stays below 128.
        /// </summary>
        private int? _PairedFScroe;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"PairedFScroe", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int PairedFScroe
        {
            get { return _PairedFScroe ?? default(int); }
            set { _PairedFScroe = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PairedFScroeSpecified
        {
            get { return _PairedFScroe != null; }
            set { if (value == (_PairedFScroe == null))_PairedFScroe = value ? this.PairedFScroe : (int?)null; }
        }
        private bool ShouldSerializePairedFScroe() { return PairedFScroeSpecified; }
        private void ResetPairedFScroe() { PairedFScroeSpecified = false; }

        /// <summary>
        /// Extension store, as in each contract above.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Request holding a single required int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_UnionOccupationInfo")]
    public class C2GS_UnionOccupationInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Required, so CopyCityId is written even when it is 0.
        /// </summary>
        private int _CopyCityId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CopyCityId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CopyCityId
        {
            get { return _CopyCityId; }
            set { _CopyCityId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply mixing optional ints with two optional nested messages; the nested ones need no
    /// Specified flag because null already means absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_UnionOccupationInfo")]
    public class GS2C_UnionOccupationInfo : global::ProtoBuf.IExtensible
    {

        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        /// <summary>
        /// Optional here though required in the request; the reply may omit it, and
        /// CopyCityIdSpecified tells which case applies.
        /// </summary>
        private int? _CopyCityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"CopyCityId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int CopyCityId
        {
            get { return _CopyCityId ?? default(int); }
            set { _CopyCityId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool CopyCityIdSpecified
        {
            get { return _CopyCityId != null; }
            set { if (value == (_CopyCityId == null))_CopyCityId = value ? this.CopyCityId : (int?)null; }
        }
        private bool ShouldSerializeCopyCityId() { return CopyCityIdSpecified; }
        private void ResetCopyCityId() { CopyCityIdSpecified = false; }

        /// <summary>
        /// MaintainAct follows the optional-int pattern under tag 3 and reads 0 when absent.
        /// </summary>
        private int? _MaintainAct;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"MaintainAct", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int MaintainAct
        {
            get { return _MaintainAct ?? default(int); }
            set { _MaintainAct = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool MaintainActSpecified
        {
            get { return _MaintainAct != null; }
            set { if (value == (_MaintainAct == null))_MaintainAct = value ? this.MaintainAct : (int?)null; }
        }
        private bool ShouldSerializeMaintainAct() { return MaintainActSpecified; }
        private void ResetMaintainAct() { MaintainActSpecified = false; }

        /// <summary>
        /// A message-typed field that defaults to null; DefaultValue(null) declares that default,
        /// and a null value is not written under tag 4.
        /// </summary>
        private UnionListData _OwnUnionData = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"OwnUnionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UnionListData OwnUnionData
        {
            get { return _OwnUnionData; }
            set { _OwnUnionData = value; }
        }
        /// <summary>
        /// Same contract type as OwnUnionData but at tag 5; a reader must null-check each one
        /// separately before use.
        /// </summary>
        private UnionListData _OccupiedUnionData = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"OccupiedUnionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UnionListData OccupiedUnionData
        {
            get { return _OccupiedUnionData; }
            set { _OccupiedUnionData = value; }
        }
        /// <summary>
        /// OccupiedTime is an optional int at tag 6; it reads 0 when absent, so check
        /// OccupiedTimeSpecified before treating 0 as a real value.
        /// </summary>
        private int? _OccupiedTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"OccupiedTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int OccupiedTime
        {
            get { return _OccupiedTime ?? default(int); }
            set { _OccupiedTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool OccupiedTimeSpecified
        {
            get { return _OccupiedTime != null; }
            set { if (value == (_OccupiedTime == null))_OccupiedTime = value ? this.OccupiedTime : (int?)null; }
        }
        private bool ShouldSerializeOccupiedTime() { return OccupiedTimeSpecified; }
        private void ResetOccupiedTime() { OccupiedTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
