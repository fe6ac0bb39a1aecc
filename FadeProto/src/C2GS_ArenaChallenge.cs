/*
 * Defines a protobuf-net message contract with a required string Pid, a required bool
 * ChallengeOrLearn, a repeated string list Heroes and an optional int AttackedNum. Fields 1 and 2
 * are written on every serialization. Heroes writes one entry per item and nothing when empty.
 * AttackedNum is written only while its nullable backing field holds a value, which the Specified,
 * ShouldSerialize and Reset members track.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2GS_ArenaChallenge")]
    public class C2GS_ArenaChallenge : global::ProtoBuf.IExtensible {
        private string _Pid;
        private bool _ChallengeOrLearn;
        private readonly List<string> _Heroes = new List<string>();
        /// <summary>
        /// Null means AttackedNum was never set, so it is left off the wire and the getter reports
        /// 0.
        /// </summary>
        private int?_AttackedNum;
        // 0
        [ProtoMember(1, IsRequired = true, Name = @"Pid", DataFormat = DataFormat.Default)]
        public string Pid {
            get { return _Pid; }
            set { _Pid = value; }
        }
        // 1
        [ProtoMember(2, IsRequired = true, Name = @"ChallengeOrLearn", DataFormat = DataFormat.Default)]
        public bool ChallengeOrLearn {
            get { return _ChallengeOrLearn; }
            set { _ChallengeOrLearn = value; }
        }
        // 2
        [ProtoMember(3, Name = @"Heroes", DataFormat = DataFormat.Default)]
        public List<string> Heroes {
            get { return _Heroes; }
        }
        // 3
        [ProtoMember(4, IsRequired = false, Name = @"AttackedNum", DataFormat = DataFormat.TwosComplement)]
        public int AttackedNum {
            get { return _AttackedNum ?? default(int); }
            set { _AttackedNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AttackedNumSpecified {
            get { return _AttackedNum != null; }
            // Acts only when the flag changes: setting true on an unset field stores 0 (the
            // getter's default), and setting false clears it to null.
            set { if(value == (_AttackedNum == null)) _AttackedNum = value ? AttackedNum : (int?)null; }
        }
        private bool ShouldSerializeAttackedNum() { return AttackedNumSpecified; }
        private void ResetAttackedNum() { AttackedNumSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
