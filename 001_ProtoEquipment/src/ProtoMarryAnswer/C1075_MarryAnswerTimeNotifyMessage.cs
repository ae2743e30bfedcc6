/*
 * Defines a protobuf-net notification holding one integer, time, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1075_MarryAnswerTimeNotifyMessage")]
    public class C1075_MarryAnswerTimeNotifyMessage : IExtensible
    {
        private int _time = default(int);
        /// <summary>
        /// Encoded as a varint: time = 300 becomes 0x08 0xAC 0x02. A time of 0 is not written, and
        /// it reads back as 0 when absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
