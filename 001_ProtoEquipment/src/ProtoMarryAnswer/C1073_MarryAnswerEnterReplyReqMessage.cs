/*
 * Defines a protobuf-net request with a single integer, type, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1073_MarryAnswerEnterReplyReqMessage")]
    public class C1073_MarryAnswerEnterReplyReqMessage : IExtensible
    {
        private int _type = default(int);
        /// <summary>
        /// A value of 0 matches the default and is skipped, so sending type = 0 produces an empty
        /// message, while type = 2 produces the bytes 0x08 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
