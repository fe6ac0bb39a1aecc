/*
 * Defines a protobuf-net request with a required integer id, two required signed integer deltas
 * and a repeated list of EndCopyHero messages. Its reply has a required error code, an optional
 * nested GS2C_EndCopy message and a repeated list of hero strings. Both classes use getter-only
 * lists, and both keep extension stores for fields they do not declare.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace proto
{
    [Serializable, ProtoContract(Name = @"C2GS_RaidCopy")]
    public class C2GS_RaidCopy : IExtensible
    {
        public C2GS_RaidCopy()
        {
        }

        private int _CopyId;
        /// <summary>
        /// ProtoMemberAttribute is the same attribute as ProtoMember written with its full name;
        /// tag 1 fixes this field's position on the wire.
        /// </summary>
        [ProtoMemberAttribute(1, IsRequired = true, Name = "CopyId", DataFormat = DataFormat.TwosComplement)]
        public int CopyId
        {
            get { return _CopyId; }
            set { _CopyId = value; }
        }

        private int _FightNumDelta;
        /// <summary>
        /// Because it is required and TwosComplement, a delta of 0 is still written, and a negative
        /// delta such as -1 encodes as a ten-byte varint.
        /// </summary>
        [ProtoMemberAttribute(2, IsRequired = true, Name = "FightNumDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FightNumDelta
        {
            get { return _FightNumDelta; }
            set { _FightNumDelta = value; }
        }

        private int _RaidsNumDelta;
        [ProtoMemberAttribute(3, IsRequired = true, Name = "RaidsNumDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RaidsNumDelta
        {
            get { return _RaidsNumDelta; }
            set { _RaidsNumDelta = value; }
        }

        /// <summary>
        /// The list is created once and never replaced; callers fill it with Add, and decoded
        /// entries are appended to it.
        /// </summary>
        private readonly List<EndCopyHero> _FightHeroes = new List<EndCopyHero>();
        [ProtoMemberAttribute(4, Name = "FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EndCopyHero> FightHeroes
        {
            get { return _FightHeroes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GS2C_RaidCopy")]
    public class GS2C_RaidCopy : IExtensible {
        public GS2C_RaidCopy() {}
        
        private int _ErrorCode;
        [ProtoMemberAttribute(1, IsRequired = true, Name = "ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// Null leaves field 2 off the wire; a decoded reply has it null unless the sender included
        /// it.
        /// </summary>
        private GS2C_EndCopy _EndCopy = null;
        [ProtoMemberAttribute(2, IsRequired = false, Name = "EndCopy", DataFormat = DataFormat.Default), DefaultValue(null)]
        public GS2C_EndCopy EndCopy
        {
            get { return _EndCopy; }
            set { _EndCopy = value; }
        }

        private readonly List<string> _FightHeroes = new List<string>();
        [ProtoMemberAttribute(3, Name = "FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> FightHeroes
        {
            get { return _FightHeroes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
