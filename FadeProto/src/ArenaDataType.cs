/*
 * Defines a protobuf-net message contract for arena state: two string lists, five required
 * integers and one optional flag. Each property is bound to a fixed field number, which must stay
 * stable for stored data to read back. The serializer fills the read-only lists in place and calls
 * the setters. The optional flag uses a nullable backing field with Specified, ShouldSerialize and
 * Reset members, so an unset flag is left out of the output.
 */
namespace proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="ArenaDataType")]
    public class ArenaDataType : IExtensible
    {
        /// <summary>
        /// Readonly, so the list instance is never replaced; deserialization appends each field-1
        /// entry to it, and callers edit its contents instead of assigning.
        /// </summary>
        private readonly List<string> _Attacked = new List<string>();
        private int _AttackedNum;
        private readonly List<string> _Hero = new List<string>();
        private int _ChangeNum;
        private int _Groups;
        private int _SubGroups;
        private int _FormerIdx;
        /// <summary>
        /// Null means never set or reset, which keeps field 8 off the wire; any non-null value,
        /// even false, is written.
        /// </summary>
        private bool? _LockedHeroes;
        private IExtension extensionObject;

        [ProtoMember(1, Name="Attacked", DataFormat=DataFormat.Default)]
        public List<string> Attacked
        {
            get
            {
                return this._Attacked;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="AttackedNum", DataFormat=DataFormat.TwosComplement)]
        public int AttackedNum
        {
            get
            {
                return this._AttackedNum;
            }
            set
            {
                this._AttackedNum = value;
            }
        }

        [ProtoMember(3, Name="Hero", DataFormat=DataFormat.Default)]
        public List<string> Hero
        {
            get
            {
                return this._Hero;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="ChangeNum", DataFormat=DataFormat.TwosComplement)]
        public int ChangeNum
        {
            get
            {
                return this._ChangeNum;
            }
            set
            {
                this._ChangeNum = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="Groups", DataFormat=DataFormat.TwosComplement)]
        public int Groups
        {
            get
            {
                return this._Groups;
            }
            set
            {
                this._Groups = value;
            }
        }

        [ProtoMember(6, IsRequired=true, Name="SubGroups", DataFormat=DataFormat.TwosComplement)]
        public int SubGroups
        {
            get
            {
                return this._SubGroups;
            }
            set
            {
                this._SubGroups = value;
            }
        }

        [ProtoMember(7, IsRequired=true, Name="FormerIdx", DataFormat=DataFormat.TwosComplement)]
        public int FormerIdx
        {
            get
            {
                return this._FormerIdx;
            }
            set
            {
                this._FormerIdx = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="LockedHeroes", DataFormat=DataFormat.Default)]
        public bool LockedHeroes
        {
            get
            {
                // Reads as false when unset, so unset and false look alike unless
                // LockedHeroesSpecified is checked.
                return (this._LockedHeroes ?? false);
            }
            set
            {
                this._LockedHeroes = new bool?(value);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Hands protobuf-net a lazily created store for fields with unrecognized numbers, so
            // they survive a read and rewrite.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [Browsable(false), XmlIgnore]
        public bool LockedHeroesSpecified
        {
            get
            {
                return this._LockedHeroes.HasValue;
            }
            set
            {
                // Acts only when the requested state differs from the current one: true on an
                // unset field stores false (the getter's value), false clears it to null, and
                // repeating the current state changes nothing.
                if (value == !this._LockedHeroes.HasValue)
                {
                    this._LockedHeroes = value ? ((bool?) this.LockedHeroes) : ((bool?) null);
                }
            }
        }

        private bool ShouldSerializeLockedHeroes()
        {
            // protobuf-net finds this method by name and skips field 8 when it returns false.
            return this.LockedHeroesSpecified;
        }

        private void ResetLockedHeroes()
        {
            this.LockedHeroesSpecified = false;
        }
    }
}
