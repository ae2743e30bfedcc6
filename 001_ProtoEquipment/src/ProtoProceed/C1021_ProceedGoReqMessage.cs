/*
 * Carries a required goId and an optional goodsId as protobuf-net fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoProceed
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1021_ProceedGoReqMessage")]
    public class C1021_ProceedGoReqMessage : IExtensible
    {
        /// <summary>
        /// IsRequired = true makes protobuf-net write goId even when it is 0, so a goId of 0 still
        /// costs the two bytes 0x08 0x00. goodsId, by contrast, is dropped at 0.
        /// </summary>
        private int _goId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goId
        {
            get { return _goId; }
            set { _goId = value; }
        }

        private int _goodsId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
