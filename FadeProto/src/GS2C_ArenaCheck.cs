/*
 * Defines a protobuf-net message contract with a required ErrorCode, a repeated Hero list named
 * ChallengeHeroes and five optional scalars: Pid, Vip, ChallengeName, ChallengeOrLearn and
 * GainScore. All five optional scalars follow one pattern. A backing field's null state decides
 * presence, and a getter falls back to a default when it is null. A Specified property reads and
 * flips presence, and ShouldSerialize and Reset methods follow the naming convention protobuf-net
 * uses for conditional serialization.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_ArenaCheck")]
    public class GS2C_ArenaCheck : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Required and non-nullable, so it is encoded on every serialization.
        /// </summary>
        private int _ErrorCode;
        private string _Pid;
        private int? _Vip;
        private string _ChallengeName;
        /// <summary>
        /// Readonly, so the list reference never changes; protobuf-net adds decoded Hero entries to
        /// it, and callers fill it with Add rather than by assignment.
        /// </summary>
        private readonly List<Hero> _ChallengeHeroes = new List<Hero>();
        private bool? _ChallengeOrLearn;
        private int?_GainScore;
        // 0
        [ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int ErrorCode {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        // 1
        [ProtoMember(2, IsRequired = false, Name = @"Pid", DataFormat = DataFormat.Default)]
        public string Pid {
            // Falls back to "" when unset, so a missing Pid and an empty Pid read the same here.
            get { return _Pid ?? ""; }
            set { _Pid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool PidSpecified {
            get { return _Pid != null; }
            // Example: with Pid unset, PidSpecified = true stores "" and Pid is then written as an
            // empty string; PidSpecified = false on "abc" drops the field.
            set { if(value == (_Pid == null)) _Pid = (value ? Pid : (string)null); }
        }
        private bool ShouldSerializePid() { return PidSpecified; }
        private void ResetPid() { PidSpecified = false; }
        // 2
        [ProtoMember(3, IsRequired = false, Name = @"Vip", DataFormat = DataFormat.TwosComplement)]
        public int Vip {
            // Varint-encoded int; reads 0 when absent.
            get { return _Vip ?? default(int); }
            set { _Vip = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool VipSpecified {
            get { return _Vip != null; }
            set { if(value == (_Vip == null)) _Vip = value ? Vip : (int?)null; }
        }
        private bool ShouldSerializeVip() { return VipSpecified; }
        private void ResetVip() { VipSpecified = false; }
        // 3
        [ProtoMember(4, IsRequired = false, Name = @"ChallengeName", DataFormat = DataFormat.Default)]
        public string ChallengeName {
            // Follows the same null-means-absent rule as Pid, so setting it to null removes it
            // from the output.
            get { return _ChallengeName ?? ""; }
            set { _ChallengeName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ChallengeNameSpecified {
            get { return _ChallengeName != null; }
            set { if(value == (_ChallengeName == null)) _ChallengeName = value ? ChallengeName : (string)null; }
        }
        private bool ShouldSerializeChallengeName() { return ChallengeNameSpecified; }
        private void ResetChallengeName() { ChallengeNameSpecified = false; }
        // 4
        [ProtoMember(5, Name = @"ChallengeHeroes", DataFormat = DataFormat.Default)]
        public List<Hero> ChallengeHeroes {
            get { return _ChallengeHeroes; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"ChallengeOrLearn", DataFormat = DataFormat.Default)]
        public bool ChallengeOrLearn {
            // Optional here, so an unset flag is not sent and reads as false.
            get { return _ChallengeOrLearn ?? default(bool); }
            set { _ChallengeOrLearn = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ChallengeOrLearnSpecified {
            get { return _ChallengeOrLearn != null; }
            set { if(value == (_ChallengeOrLearn == null)) _ChallengeOrLearn = value ? ChallengeOrLearn : (bool?)null; }
        }
        private bool ShouldSerializeChallengeOrLearn() { return ChallengeOrLearnSpecified; }
        private void ResetChallengeOrLearn() { ChallengeOrLearnSpecified = false; }
        [ProtoMember(7, IsRequired = false, Name = @"GainScore", DataFormat = DataFormat.TwosComplement)]
        public int GainScore {
            // Reads 0 both when the score was sent as 0 and when field 7 was absent;
            // GainScoreSpecified separates the two cases.
            get { return _GainScore ?? default(int); }
            set { _GainScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool GainScoreSpecified {
            get { return _GainScore != null; }
            set { if(value == (_GainScore == null)) _GainScore = value ? GainScore : (int?)null; }
        }
        private bool ShouldSerializeGainScore() { return GainScoreSpecified; }
        private void ResetGainScore() { GainScoreSpecified = false; }

        /// <summary>
        /// Backing store for unrecognized fields from the wire, created on demand by
        /// Extensible.GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
