/*
 * Defines the protobuf-net message C2GS_ComposeItem, with a required string MainItem, a repeated
 * string list SubItemID and an optional string HeroId. HeroId counts as present only while its
 * backing field is not null. The Specified, ShouldSerialize and Reset members all read or change
 * that null, so protobuf-net writes field 3 only when HeroId was set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2GS_ComposeItem")]
    public class C2GS_ComposeItem : global::ProtoBuf.IExtensible
    {
        public C2GS_ComposeItem() {}
        
        private string _MainItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MainItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MainItem
        {
            get { return _MainItem; }
            set { _MainItem = value; }
        }
        /// <summary>
        /// The list is read-only and getter-only, so deserialization appends to this same instance.
        /// An empty list writes nothing for field 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _SubItemID = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"SubItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> SubItemID
        {
            get { return _SubItemID; }
        }
      
        private string _HeroId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string HeroId
        {
            // Returns "" both when HeroId is unset and when an empty string was set.
            // HeroIdSpecified tells these two cases apart.
            get { return _HeroId ?? ""; }
            set { _HeroId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool HeroIdSpecified
        {
          get { return _HeroId != null; }
          set
          {
            // Acts only when the requested state differs from the current one. On a fresh
            // instance, true stores "" (the getter's fallback), so field 3 is then written as an
            // empty string. False sets the field back to null.
            if (value == (_HeroId == null))
              _HeroId = value ? HeroId : null;
          }
        }
        private bool ShouldSerializeHeroId() { return HeroIdSpecified; }
        private void ResetHeroId() { HeroIdSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
