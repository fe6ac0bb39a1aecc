/*
 * Defines two protobuf-net contracts whose fields are all required and non-nullable.
 * C2GS_UnionList has two int fields, StartCreateTime and RequestNum. UnionJoinData has a string
 * Pid and Name plus int Vip, Combat and Date. Neither type has optional members, so there are no
 * Specified, ShouldSerialize or Reset helpers, and every field is written on each serialization,
 * with ints as varints.
 */
namespace proto {
    using System;
    using ProtoBuf;
    using System.Xml.Serialization;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2GS_UnionList")]
    public class C2GS_UnionList : global::ProtoBuf.IExtensible {
        private int _StartCreateTime;// 0
        private int _RequestNum;// 1
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Tag 1 pairs with the private field marked 0: the trailing comment numbers are
        /// zero-based, while the tags are one-based.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"StartCreateTime", DataFormat = DataFormat.TwosComplement)]
        public int StartCreateTime {
            get { return _StartCreateTime; }
            set { _StartCreateTime = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"RequestNum", DataFormat = DataFormat.TwosComplement)]
        public int RequestNum {
            get { return _RequestNum; }
            set { _RequestNum = value; }
        }

        /// <summary>
        /// Explicit interface implementation, so the extension store is reachable only through an
        /// IExtensible reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UnionJoinData")]
    public class UnionJoinData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Required strings with no null fallback: unlike the optional strings in the GS2C
        /// contracts, an unassigned Pid or Name reads back as null.
        /// </summary>
        private string _Pid;// 0
        private string _Name;// 1
        private int _Vip;// 2
        private int _Combat;// 3
        /// <summary>
        /// Stored as a 32-bit int, with no conversion in either direction.
        /// </summary>
        private int _Date;// 4
        private global::ProtoBuf.IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"Pid", DataFormat = DataFormat.Default)]
        public string Pid {
            get { return _Pid; }
            set { _Pid = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = DataFormat.Default)]
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"Vip", DataFormat = DataFormat.TwosComplement)]
        public int Vip {
            get { return _Vip; }
            set { _Vip = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"Combat", DataFormat = DataFormat.TwosComplement)]
        public int Combat {
            get { return _Combat; }
            set { _Combat = value; }
        }
        [ProtoMember(5, IsRequired = true, Name = @"Date", DataFormat = DataFormat.TwosComplement)]
        public int Date {
            get { return _Date; }
            set { _Date = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
