/*
 * Describes an enemy as a message that nests a full CharAttr for its combat figures. It adds
 * experience and gold rewards, an optional AI parameter string and a list of dropped item IDs.
 */
using System.Collections.Generic;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyAttr")]
    public class EnemyAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// BaseAttr is encoded as a length-prefixed CharAttr sub-message under tag 1. The field
        /// starts null, so a new EnemyAttr has no base attributes until one is assigned.
        /// </summary>
        private proto.CharAttr _BaseAttr;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BaseAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public proto.CharAttr BaseAttr
        {
            get { return _BaseAttr; }
            set { _BaseAttr = value; }
        }
        private int _EarnExp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EarnExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EarnExp
        {
            get { return _EarnExp; }
            set { _EarnExp = value; }
        }
        private int _EarnGold;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"EarnGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EarnGold
        {
            get { return _EarnGold; }
            set { _EarnGold = value; }
        }
        private string _AIParam;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AIParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AIParam
        {
            // The getter returns an empty string when the field is unset, so empty and absent look
            // alike here. Setting AIParamSpecified to true on an unset value stores an empty
            // string and makes the field present.
            get { return _AIParam ?? ""; }
            set { _AIParam = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool AIParamSpecified
        {
            get { return _AIParam != null; }
            set { if (value == (_AIParam == null)) _AIParam = value ? this.AIParam : (string)null; }
        }
        private bool ShouldSerializeAIParam() { return AIParamSpecified; }
        private void ResetAIParam() { AIParamSpecified = false; }

        /// <summary>
        /// The list is readonly and the property has only a getter, so callers and deserialization
        /// add to this same list rather than replacing it. Decoding into an existing object
        /// therefore appends to the IDs it already holds. Without IsPacked, each ID is written as
        /// its own tag-5 varint.
        /// </summary>
        private readonly List<int> _DropItemsId = new List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"DropItemsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> DropItemsId
        {
            get { return _DropItemsId; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
