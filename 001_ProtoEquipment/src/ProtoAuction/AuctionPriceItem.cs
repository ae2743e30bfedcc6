/*
 * Holds an integer token type and a pair of float ratios as a protobuf-net message.
 * C0850_AuctionInfoNotifyMessage lists these under its field 4.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAuction
{
    [Serializable, ProtoContract(Name="AuctionPriceItem")]
    public class AuctionPriceItem : IExtensible
    {
        private int _tokenType;
        /// <summary>
        /// Nothing here keeps minRatio at or below maxRatio; the pair is stored as received.
        /// </summary>
        private float _minRatio;
        private float _maxRatio;
        [ProtoMember(1, IsRequired = false, Name="tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tokenType
        {
            get { return _tokenType; }
            set { _tokenType = value; }
        }
        /// <summary>
        /// Floats are written as fixed 32-bit values, so each non-zero ratio costs four bytes
        /// whatever its size. 0.0f equals the default and is skipped.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="minRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float minRatio
        {
            get { return _minRatio; }
            set { _minRatio = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="maxRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float maxRatio
        {
            get { return _maxRatio; }
            set { _maxRatio = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
