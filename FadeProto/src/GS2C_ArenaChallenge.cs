/*
 * Defines a protobuf-net message contract with a required int ErrorCode, two repeated Hero lists
 * and five optional scalars: AttackedNum, ChallengeOrLearn, DefenderPid, DefenderVip and
 * DefenderName. Each optional scalar keeps a nullable backing field. Its getter substitutes 0,
 * false or an empty string when the field is unset. Its Specified property reports and toggles
 * presence, and its ShouldSerialize method lets protobuf-net skip it while it is null.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_ArenaChallenge")]
    public class GS2C_ArenaChallenge : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Non-nullable and required, so it is written even when left at 0.
        /// </summary>
        private int _ErrorCode;
        private int? _AttackedNum;
        /// <summary>
        /// Both Hero lists are get-only; decoding adds to the lists created here, and an empty list
        /// writes no entries.
        /// </summary>
        private readonly List<Hero> _Attackers = new List<Hero>();
        private readonly List<Hero> _Defenders = new List<Hero>();
        /// <summary>
        /// Unlike the required bool in C2GS_ArenaChallenge, this flag is optional: null means
        /// absent, and the getter then returns false.
        /// </summary>
        private bool? _ChallengeOrLearn;
        private string _DefenderPid;
        private int? _DefenderVip;
        private string _DefenderName;
        // 0
        [ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int ErrorCode {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        // 1
        [ProtoMember(2, IsRequired = false, Name = @"AttackedNum", DataFormat = DataFormat.TwosComplement)]
        public int AttackedNum {
            // TwosComplement encodes the value as a plain varint, so a negative count would take
            // the full ten bytes on the wire.
            get { return _AttackedNum ?? default(int); }
            set { _AttackedNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackedNumSpecified {
            get { return _AttackedNum != null; }
            // Example: with _AttackedNum null, setting true stores 0; with it holding 5, setting
            // true leaves 5 and setting false makes it null.
            set { if(value == (_AttackedNum == null)) _AttackedNum = value ? AttackedNum : (int?)null; }
        }
        private bool ShouldSerializeAttackedNum() { return AttackedNumSpecified; }
        private void ResetAttackedNum() { AttackedNumSpecified = false; }
        // 2
        [ProtoMember(3, Name = @"Attackers", DataFormat = DataFormat.Default)]
        public List<Hero> Attackers {
            get { return _Attackers; }
        }
        // 3
        [ProtoMember(4, Name = @"Defenders", DataFormat = DataFormat.Default)]
        public List<Hero> Defenders {
            get { return _Defenders; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"ChallengeOrLearn", DataFormat = DataFormat.Default)]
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
        [ProtoMember(6, IsRequired = false, Name = @"DefenderPid", DataFormat = DataFormat.Default)]
        public string DefenderPid {
            // The empty string is only the read-side default; assigning "" still marks the field
            // present, and it is then written as an empty string.
            get { return _DefenderPid ?? ""; }
            set { _DefenderPid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DefenderPidSpecified {
            get { return _DefenderPid != null; }
            // Setting false nulls the backing string even if it held text, which drops DefenderPid
            // from the next serialization.
            set { if(value == (_DefenderPid == null)) _DefenderPid = value ? DefenderPid : (string)null; }
        }
        private bool ShouldSerializeDefenderPid() { return DefenderPidSpecified; }
        private void ResetDefenderPid() { DefenderPidSpecified = false; }
        [ProtoMember(7, IsRequired = false, Name = @"DefenderVip", DataFormat = DataFormat.TwosComplement)]
        public int DefenderVip {
            // Reads 0 when unset; use DefenderVipSpecified to tell that case apart from a real 0.
            get { return _DefenderVip ?? default(int); }
            set { _DefenderVip = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DefenderVipSpecified {
            get { return _DefenderVip != null; }
            set { if(value == (_DefenderVip == null)) _DefenderVip = value ? DefenderVip : (int?)null; }
        }
        private bool ShouldSerializeDefenderVip() { return DefenderVipSpecified; }
        private void ResetDefenderVip() { DefenderVipSpecified = false; }
        [ProtoMember(8, IsRequired = false, Name = @"DefenderName", DataFormat = DataFormat.Default)]
        public string DefenderName {
            // Assigning null through this setter is the same as unsetting the field, because
            // presence is just a null check on the backing field.
            get { return _DefenderName ?? ""; }
            set { _DefenderName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool DefenderNameSpecified {
            get { return _DefenderName != null; }
            set { if(value == (_DefenderName == null)) _DefenderName = value ? DefenderName : (string)null; }
        }
        private bool ShouldSerializeDefenderName() { return DefenderNameSpecified; }
        private void ResetDefenderName() { DefenderNameSpecified = false; }

        /// <summary>
        /// Holds fields read from input that match no ProtoMember tag here; protobuf-net creates it
        /// lazily through GetExtensionObject when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
