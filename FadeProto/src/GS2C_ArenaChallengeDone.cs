/*
 * Defines a protobuf-net message contract with one required int ErrorCode and four optional
 * fields: an EndCopyResult Result, a ChallengeOrLearn flag, a ChallengePid string and a
 * GainArenaCoin int. Each optional field is null until assigned and reads back as its type's
 * default while null. It is written only while non-null, as its ShouldSerialize method reports to
 * protobuf-net.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_ArenaChallengeDone")]
    public class GS2C_ArenaChallengeDone : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Always written, including when it is 0.
        /// </summary>
        private int _ErrorCode;
        /// <summary>
        /// Nullable, so an unset Result is omitted rather than sent as the enum's zero value, which
        /// is what C2GS_ArenaChallengeDone sends because its Result is required.
        /// </summary>
        private EndCopyResult? _Result;
        private bool? _ChallengeOrLearn;
        private string _ChallengePid;
        private int? _GainArenaCoin;
        // 0
        [ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int ErrorCode {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        // 1
        [ProtoMember(2, IsRequired = false, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public EndCopyResult Result {
            // The enum goes out as its underlying integer in varint form.
            get { return _Result ?? default(EndCopyResult); }
            set { _Result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ResultSpecified {
            get { return _Result != null; }
            // Turning the flag on for an unset Result stores default(EndCopyResult), the enum's
            // zero value, and makes the field serializable.
            set { if(value == (_Result == null)) _Result = value ? Result : (EndCopyResult?)null; }
        }
        private bool ShouldSerializeResult() { return ResultSpecified; }
        private void ResetResult() { ResultSpecified = false; }
        [ProtoMember(3, IsRequired = false, Name = @"ChallengeOrLearn", DataFormat = DataFormat.Default)]
        public bool ChallengeOrLearn {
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
        [ProtoMember(4, IsRequired = false, Name = @"ChallengePid", DataFormat = DataFormat.Default)]
        public string ChallengePid {
            // Returns "" while unset; check ChallengePidSpecified before treating an empty value
            // as a real id.
            get { return _ChallengePid ?? ""; }
            set { _ChallengePid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ChallengePidSpecified {
            get { return _ChallengePid != null; }
            set { if(value == (_ChallengePid == null)) _ChallengePid = value ? ChallengePid : (string)null; }
        }
        private bool ShouldSerializeChallengePid() { return ChallengePidSpecified; }
        private void ResetChallengePid() { ChallengePidSpecified = false; }
        [ProtoMember(5, IsRequired = false, Name = @"GainArenaCoin", DataFormat = DataFormat.TwosComplement)]
        public int GainArenaCoin {
            // Example: a message that never assigns GainArenaCoin reads 0 here but writes no field
            // 5.
            get { return _GainArenaCoin ?? default(int); }
            set { _GainArenaCoin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool GainArenaCoinSpecified {
            get { return _GainArenaCoin != null; }
            // Does nothing unless the requested state differs from the current one, so setting
            // true again keeps any stored amount.
            set { if(value == (_GainArenaCoin == null)) _GainArenaCoin = value ? GainArenaCoin : (int?)null; }
        }
        private bool ShouldSerializeGainArenaCoin() { return GainArenaCoinSpecified; }
        /// <summary>
        /// Reset-pattern method; it routes through GainArenaCoinSpecified so the backing value
        /// becomes null.
        /// </summary>
        private void ResetGainArenaCoin() { GainArenaCoinSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
