/*
 * Defines the protobuf-net reply GS2C_RegenTiLi with two required fields, an int ErrorCode and a
 * bool BuyTiLi. Both are written on every serialization, even at 0 or false.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_RegenTiLi")]
    public class GS2C_RegenTiLi : global::ProtoBuf.IExtensible
    {
        public GS2C_RegenTiLi() {}
        
        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }
        private bool _BuyTiLi;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BuyTiLi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BuyTiLi
        {
            get { return _BuyTiLi; }
            set { _BuyTiLi = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that have no member here. It is created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
