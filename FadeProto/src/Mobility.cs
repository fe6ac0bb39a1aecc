/*
 * Defines an empty protobuf-net request and its reply. The reply carries a required error code, an
 * optional integer whose presence is tracked with a nullable backing field, and a repeated list of
 * SkillLevel messages. The empty request still keeps an extension store, so any fields sent to it
 * are retained rather than dropped.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace proto
{
    [Serializable, ProtoContract(Name = @"C2GS_MobilityEx")]
    public class C2GS_MobilityEx : IExtensible
    {
        public C2GS_MobilityEx()
        {
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"GS2C_MobilityEx")]
    public class GS2C_MobilityEx : IExtensible
    {
        public GS2C_MobilityEx()
        {
        }

        private int _ErrorCode;
        [ProtoMember(1, IsRequired = true, Name = @"ErrorCode", DataFormat = DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// Nullable so that absence is distinct from 0: the getter returns 0 when unset, and
        /// GrabTimeSpecified reports whether a value was assigned or decoded.
        /// </summary>
        private int? _GrabTime;
        [ProtoMember(2, IsRequired = false, Name = @"GrabTime", DataFormat = DataFormat.TwosComplement)]
        public int GrabTime
        {
            get { return _GrabTime ?? default(int); }
            set { _GrabTime = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool GrabTimeSpecified
        {
            get { return _GrabTime != null; }
            set
            {
                // For example, setting true while null stores 0, setting false clears the field to
                // null, and a matching state leaves the value alone.
                if (value == (_GrabTime == null))
                    _GrabTime = value ? this.GrabTime : (int?)null;
            }
        }

        /// <summary>
        /// protobuf-net calls ShouldSerializeGrabTime to decide whether to write field 2.
        /// </summary>
        private bool ShouldSerializeGrabTime() { return GrabTimeSpecified; }
        private void ResetGrabTime() { GrabTimeSpecified = false; }

        private readonly List<SkillLevel> _HeroesGrabTime = new List<SkillLevel>();
        [ProtoMember(3, Name = @"HeroesGrabTime", DataFormat = DataFormat.Default)]
        public List<SkillLevel> HeroesGrabTime
        {
            get { return _HeroesGrabTime; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
