/*
 * Defines the protobuf-net reply GS2C_GuardGrabEnd, with a required int ErrorCode and three
 * optional fields: GrabHonor, Result and GrabFeat. Each optional value sits in a nullable backing
 * field, where null means absent and the getter then returns a fallback. The Specified property,
 * ShouldSerialize and Reset methods read or clear that null, so only fields that were set are
 * written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_GuardGrabEnd")]
    public class GS2C_GuardGrabEnd : global::ProtoBuf.IExtensible
    {
        public GS2C_GuardGrabEnd() {}
        
        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private int? _GrabHonor = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GrabHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GrabHonor
        {
            // Reads 0 when absent. GrabHonorSpecified separates that from a sent 0.
            get { return _GrabHonor ?? default(int); }
            set { _GrabHonor = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool GrabHonorSpecified
        {
          get { return _GrabHonor != null; }
          set
          {
            if (value == (_GrabHonor == null))
              _GrabHonor = value ? GrabHonor : (int?)null;
          }
        }
        private bool ShouldSerializeGrabHonor() { return GrabHonorSpecified; }
        private void ResetGrabHonor() { GrabHonorSpecified = false; }
        
        /// <summary>
        /// The enum is stored with TwosComplement, so it goes on the wire as its integer value.
        /// </summary>
        private EndCopyResult? _Result = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EndCopyResult Result
        {
            // An absent Result reads as ECOPY_RESULT_VICTORY. A reader that skips ResultSpecified
            // therefore sees that member for a message without field 3.
            get { return _Result ?? EndCopyResult.ECOPY_RESULT_VICTORY; }
            set { _Result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ResultSpecified
        {
          get { return _Result != null; }
          set
          {
            // Example: with _Result null, setting ResultSpecified = true stores
            // ECOPY_RESULT_VICTORY through the getter. Field 3 is then sent with that value.
            if (value == (_Result == null))
              _Result = value ? Result : (EndCopyResult?)null;
          }
        }
        private bool ShouldSerializeResult() { return ResultSpecified; }
        private void ResetResult() { ResultSpecified = false; }
        
        private int? _GrabFeat = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GrabFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GrabFeat
        {
            // Reads 0 when absent, in the same way as GrabHonor.
            get { return _GrabFeat ?? default(int); }
            set { _GrabFeat = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool GrabFeatSpecified
        {
          get { return _GrabFeat != null; }
          set
          {
            if (value == (_GrabFeat == null))
              _GrabFeat = value ? GrabFeat : (int?)null;
          }
        }
        private bool ShouldSerializeGrabFeat() { return GrabFeatSpecified; }
        private void ResetGrabFeat() { GrabFeatSpecified = false; }
        
        /// <summary>
        /// Kept null until protobuf-net requests it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
