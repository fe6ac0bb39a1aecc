/*
 * Defines a protobuf-net message contract in which every field is written on each serialization
 * except OwnHeroes, a repeated string list that contributes one entry per item and nothing when
 * empty. No field is nullable, so nothing tracks presence: an unassigned Result goes out as the
 * enum's zero value and ChallengeOrLearn goes out as false.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2GS_ArenaChallengeDone")]
    public class C2GS_ArenaChallengeDone : global::ProtoBuf.IExtensible {
        private string _ChallengePid;
        private EndCopyResult _Result;
        private bool _ChallengeOrLearn;
        /// <summary>
        /// Get-only and created with the object, so deserialization appends to this same list
        /// instead of replacing it.
        /// </summary>
        private readonly List<string> _OwnHeroes = new List<string>();
        // 0
        [ProtoMember(1, IsRequired = true, Name = @"ChallengePid", DataFormat = DataFormat.Default)]
        public string ChallengePid {
            get { return _ChallengePid; }
            set { _ChallengePid = value; }
        }
        // 1
        [ProtoMember(2, IsRequired = true, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        public EndCopyResult Result {
            get { return _Result; }
            set { _Result = value; }
        }
        // 2
        [ProtoMember(3, IsRequired = true, Name = @"ChallengeOrLearn", DataFormat = DataFormat.Default)]
        public bool ChallengeOrLearn {
            get { return _ChallengeOrLearn; }
            set { _ChallengeOrLearn = value; }
        }
        // 3
        [ProtoMember(4, Name = @"OwnHeroes", DataFormat = DataFormat.Default)]
        public List<string> OwnHeroes {
            get { return _OwnHeroes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
