/*
 * Defines a protobuf-net notification carrying a text info at tag 1 and an integer closeTime at
 * tag 2, with no behaviour of its own.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1072_MarryAnswerEnterNotifyMessage")]
    public class C1072_MarryAnswerEnterNotifyMessage : IExtensible
    {
        private string _info = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private int _closeTime = default(int);
        /// <summary>
        /// closeTime is sent as a varint, and no unit is stated here. Zero is omitted on write, and
        /// zero is also what a reader gets when the tag is absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"closeTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int closeTime
        {
            get { return _closeTime; }
            set { _closeTime = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
