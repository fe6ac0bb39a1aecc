/*
 * Pairs a skill ID with its level as a two-field message, which ItemAttr.SkillList carries as its
 * entries. Both fields are required varints, so a level of 0 is still written.
 */
using System;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillLevel")]
    public class SkillLevel : global::ProtoBuf.IExtensible
    {
        private int _SkillID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SkillID
        {
            get { return _SkillID; }
            set { _SkillID = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// Holds tags this class does not declare, and is created only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
