/*
 * Declares two protobuf-net message contracts: one carries a union copy run (copy id, fighting
 * heroes, finish time, publisher details, note, waves passed), and the other records which union
 * holds a copy and in what state. Both bind each property to a fixed field number and keep unknown
 * fields in an extension object. UnionCopyData has only required scalar fields plus a read-only
 * hero list filled in place. UnionOccupationData makes its occupy time optional, using a nullable
 * backing field with the Specified, ShouldSerialize and Reset members protobuf-net looks for by
 * name.
 */
namespace proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="UnionCopyData")]
    public class UnionCopyData : IExtensible
    {
        private int _CopyId;
        /// <summary>
        /// Created with the object and never reassigned; deserialization appends each field-2 Hero
        /// entry to this list.
        /// </summary>
        private readonly List<Hero> _FightHeroes = new List<Hero>();
        private int _FinishTime;
        private string _PublisherPid;
        private int _PublisherVip;
        private string _PublisherName;
        private string _Note;
        private int _PassedWaves;
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired makes the value be written even when it is zero; TwosComplement encodes it as
        /// a plain varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="CopyId", DataFormat=DataFormat.TwosComplement)]
        public int CopyId
        {
            get
            {
                return this._CopyId;
            }
            set
            {
                this._CopyId = value;
            }
        }

        [ProtoMember(2, Name="FightHeroes", DataFormat=DataFormat.Default)]
        public List<Hero> FightHeroes
        {
            get
            {
                return this._FightHeroes;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="FinishTime", DataFormat=DataFormat.TwosComplement)]
        public int FinishTime
        {
            get
            {
                return this._FinishTime;
            }
            set
            {
                this._FinishTime = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="PublisherPid", DataFormat=DataFormat.Default)]
        public string PublisherPid
        {
            get
            {
                return this._PublisherPid;
            }
            set
            {
                this._PublisherPid = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="PublisherVip", DataFormat=DataFormat.TwosComplement)]
        public int PublisherVip
        {
            get
            {
                return this._PublisherVip;
            }
            set
            {
                this._PublisherVip = value;
            }
        }

        [ProtoMember(6, IsRequired=true, Name="PublisherName", DataFormat=DataFormat.Default)]
        public string PublisherName
        {
            get
            {
                return this._PublisherName;
            }
            set
            {
                this._PublisherName = value;
            }
        }

        [ProtoMember(7, IsRequired=true, Name="Note", DataFormat=DataFormat.Default)]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                this._Note = value;
            }
        }

        [ProtoMember(8, IsRequired=true, Name="PassedWaves", DataFormat=DataFormat.TwosComplement)]
        public int PassedWaves
        {
            get
            {
                return this._PassedWaves;
            }
            set
            {
                this._PassedWaves = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="UnionOccupationData")]
    public class UnionOccupationData : IExtensible
    {
        private int _CopydId;
        private string _UnionId;
        private string _UnionName;
        /// <summary>
        /// Serialized as the enum's underlying integer, so renumbering UnionFState members changes
        /// what stored data decodes to.
        /// </summary>
        private UnionFState _State;
        /// <summary>
        /// Null marks an unset occupy time; it is the only optional field in either class and is
        /// omitted from output while null.
        /// </summary>
        private int? _OccupyTime;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="CopydId", DataFormat=DataFormat.TwosComplement)]
        public int CopydId
        {
            get
            {
                return this._CopydId;
            }
            set
            {
                this._CopydId = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="UnionId", DataFormat=DataFormat.Default)]
        public string UnionId
        {
            get
            {
                return this._UnionId;
            }
            set
            {
                this._UnionId = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="UnionName", DataFormat=DataFormat.Default)]
        public string UnionName
        {
            get
            {
                return this._UnionName;
            }
            set
            {
                this._UnionName = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="State", DataFormat=DataFormat.TwosComplement)]
        public UnionFState State
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="OccupyTime", DataFormat=DataFormat.TwosComplement)]
        public int OccupyTime
        {
            get
            {
                // Unset reads as 0, which looks the same as an explicit 0 unless
                // OccupyTimeSpecified is checked.
                return (this._OccupyTime ?? 0);
            }
            set
            {
                this._OccupyTime = new int?(value);
            }
        }

        /// <summary>
        /// Gives protobuf-net a lazily created store for unrecognized fields, so they are kept
        /// across a read and rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [Browsable(false), XmlIgnore]
        public bool OccupyTimeSpecified
        {
            get
            {
                return this._OccupyTime.HasValue;
            }
            set
            {
                // Changes state only when it differs: true on an unset field stores 0, and false
                // clears it to null. For example, with _OccupyTime holding 120, setting true does
                // nothing and setting false drops the value.
                if (value == !this._OccupyTime.HasValue)
                {
                    this._OccupyTime = value ? ((int?) this.OccupyTime) : ((int?) null);
                }
            }
        }

        private bool ShouldSerializeOccupyTime()
        {
            // protobuf-net calls this by name to decide whether to write field 5.
            return this.OccupyTimeSpecified;
        }

        private void ResetOccupyTime()
        {
            // Called by name to return field 5 to unset, which takes it out of serialized output.
            this.OccupyTimeSpecified = false;
        }
    }
}
