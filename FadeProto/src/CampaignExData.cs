/*
 * Defines a protobuf-net message holding two repeated SkillLevel lists, NeedItems under field 1
 * and ToItems under field 2, with unknown fields kept in an extension object.
 */
namespace proto
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="CampaignExData")]
    public class CampaignExData : IExtensible
    {
        /// <summary>
        /// Both lists are readonly and created up front, so deserialization appends into them, and
        /// a message without entries leaves them empty rather than null.
        /// </summary>
        private readonly List<SkillLevel> _NeedItems = new List<SkillLevel>();
        private readonly List<SkillLevel> _ToItems = new List<SkillLevel>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="NeedItems", DataFormat=DataFormat.Default)]
        public List<SkillLevel> NeedItems
        {
            get
            {
                return this._NeedItems;
            }
        }

        [ProtoMember(2, Name="ToItems", DataFormat=DataFormat.Default)]
        public List<SkillLevel> ToItems
        {
            get
            {
                return this._ToItems;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
