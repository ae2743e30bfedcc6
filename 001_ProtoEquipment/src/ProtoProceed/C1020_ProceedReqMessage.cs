/*
 * Carries a goods id, a token id and a forceOpenUI flag as optional protobuf-net fields 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoProceed
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1020_ProceedReqMessage")]
    public class C1020_ProceedReqMessage : IExtensible
    {
        /// <summary>
        /// goodsId and tokenId are independent, and leaving either at 0 omits it, so a request that
        /// sets only tokenId = 7 encodes as the two bytes 0x10 0x07.
        /// </summary>
        private int _goodsId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private int _tokenId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tokenId
        {
            get { return _tokenId; }
            set { _tokenId = value; }
        }

        /// <summary>
        /// Only true is written, as tag 0x18 followed by 0x01; false leaves the field out.
        /// </summary>
        private bool _forceOpenUI;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"forceOpenUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool forceOpenUI
        {
            get { return _forceOpenUI; }
            set { _forceOpenUI = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
