/*
 * Defines a protobuf-net request carrying one integer, index, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1077_MarryAnswerResultReqMessage")]
    public class C1077_MarryAnswerResultReqMessage : IExtensible
    {
        private int _index = default(int);
        /// <summary>
        /// Sending index = 0 writes nothing, so the receiver sees the same bytes as an empty
        /// request; index = 3 gives 0x08 0x03.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
