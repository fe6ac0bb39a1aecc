/*
 * Defines a protobuf-net message with a required string Id and an optional int OverlayNum. It also
 * carries an optional nested ItemAttr message and a repeated list of strings. The optional int
 * uses a nullable backing field with Specified, ShouldSerialize and Reset members. The nested
 * message needs no flag, because null alone means it is left off the wire. Unknown fields are kept
 * in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name = @"GS2C_UpdateItemAttr")]
    [global::System.Serializable]
    public class GS2C_UpdateItemAttr : global::ProtoBuf.IExtensible
    {
        private string _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Id
        {
            get => _Id;
            set => _Id = value;
        }
        private int? _OverlayNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"OverlayNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OverlayNum
        {
            // An absent OverlayNum reads as 0, so only OverlayNumSpecified separates not sent from
            // an explicit 0.
            get => _OverlayNum ?? default(int);
            set => _OverlayNum = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool OverlayNumSpecified
        {
            get => _OverlayNum != null;
            set { if (value == (_OverlayNum == null)) _OverlayNum = value ? OverlayNum : (int?)null; }
        }
        private bool ShouldSerializeOverlayNum() => OverlayNumSpecified;
        private void ResetOverlayNum() => OverlayNumSpecified = false;

        /// <summary>
        /// FullAttr has no Specified flag. A null reference means tag 3 is not written, and
        /// DefaultValue(null) declares null as the value that counts as absent.
        /// </summary>
        private global::proto.ItemAttr _FullAttr = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"FullAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::proto.ItemAttr FullAttr
        {
            get => _FullAttr;
            set => _FullAttr = value;
        }
        /// <summary>
        /// The list is readonly and has no setter. Each string is written as its own tag-4 entry,
        /// so an empty list adds nothing to the message. Strings read from the wire are appended to
        /// the existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _DelItemsIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"DelItemsIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> DelItemsIds => _DelItemsIds;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
