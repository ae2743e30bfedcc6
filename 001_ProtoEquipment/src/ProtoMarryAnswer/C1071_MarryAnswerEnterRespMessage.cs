/*
 * Defines a two-field protobuf-net response: an integer type at tag 1 and a text info at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1071_MarryAnswerEnterRespMessage")]
    public class C1071_MarryAnswerEnterRespMessage : IExtensible
    {
        private int _type = default(int);
        /// <summary>
        /// type is a varint whose value 0 is the default and is not written, so a receiver cannot
        /// tell 0 from an absent field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _info = string.Empty;
        /// <summary>
        /// Strings use wire type 2, so info goes out as the tag byte 0x12, then a length varint,
        /// then the UTF-8 bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
