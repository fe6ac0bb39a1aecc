/*
 * Describes an item as a message holding identity, level, stack count, skills, price and
 * experience values, and an optional stage. Items can nest: OverlayItems holds further ItemAttr
 * messages, and each of those may hold its own, so one encoded item can carry a whole tree. Both
 * lists are created along with the object and filled in place instead of being replaced.
 */
using System.Collections.Generic;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemAttr")]
    public class ItemAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Id is a required string with no null fallback, so it is null on a new object until it is
        /// assigned.
        /// </summary>
        private string _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private int _LogicID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LogicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LogicID
        {
            get { return _LogicID; }
            set { _LogicID = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// OverlayNum is a plain required varint that is stored separately from OverlayItems.
        /// Nothing in this class links the count to that list's length.
        /// </summary>
        private int _OverlayNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"OverlayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OverlayNum
        {
            get { return _OverlayNum; }
            set { _OverlayNum = value; }
        }
        /// <summary>
        /// Each entry is a length-prefixed SkillLevel message under tag 5. Because the property has
        /// only a getter, decoding adds to whatever this list already holds.
        /// </summary>
        private readonly List<proto.SkillLevel> _SkillList = new List<proto.SkillLevel>();
        [global::ProtoBuf.ProtoMember(5, Name=@"SkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<proto.SkillLevel> SkillList
        {
            get { return _SkillList; }
        }

        /// <summary>
        /// Price, ProvidedExp and NeedExp are strings, while HaveExp on tag 9 is an int. Any
        /// arithmetic between them needs a conversion first.
        /// </summary>
        private string _Price;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private string _ProvidedExp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ProvidedExp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ProvidedExp
        {
            get { return _ProvidedExp; }
            set { _ProvidedExp = value; }
        }
        private string _NeedExp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"NeedExp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NeedExp
        {
            get { return _NeedExp; }
            set { _NeedExp = value; }
        }
        private int _HaveExp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"HaveExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HaveExp
        {
            get { return _HaveExp; }
            set { _HaveExp = value; }
        }
        /// <summary>
        /// This list refers back to ItemAttr itself. Each entry is a full ItemAttr with its own
        /// OverlayItems, so decoding recurses as deep as the data nests.
        /// </summary>
        private readonly List<proto.ItemAttr> _OverlayItems = new List<proto.ItemAttr>();
        [global::ProtoBuf.ProtoMember(10, Name=@"OverlayItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<proto.ItemAttr> OverlayItems
        {
            get { return _OverlayItems; }
        }

        /// <summary>
        /// Stage is the only optional member here. It reads as 0 while unset, and StageSpecified
        /// tells that apart from a stored 0. Setting StageSpecified to true on an unset field
        /// stores 0 and makes tag 11 appear in the output.
        /// </summary>
        private int? _Stage;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stage
        {
            get { return _Stage ?? default(int); }
            set { _Stage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool StageSpecified
        {
            get { return _Stage != null; }
            set { if (value == (_Stage == null)) _Stage = value ? this.Stage : (int?)null; }
        }
        private bool ShouldSerializeStage() { return StageSpecified; }
        private void ResetStage() { StageSpecified = false; }

        /// <summary>
        /// Holds tags this class does not declare, so they can be written back out after a read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
