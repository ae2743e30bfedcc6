/*
 * Defines the protobuf-net contract for a response with three text fields, two integer counters
 * and two optional nested objects, tagged 1 to 7. A serializer reads and writes it through the
 * attributes, and the class only stores values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;
using ProtoCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1070_MarryAnswerRespMessage")]
    public class C1070_MarryAnswerRespMessage : IExtensible
    {
        /// <summary>
        /// Starts as an empty string, so an absent tag 1 reads back as empty rather than null.
        /// Because empty equals the DefaultValue, an empty tips is left off the wire.
        /// </summary>
        private string _tips = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        private string _condition = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"condition", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        private string _timeDesc = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"timeDesc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string timeDesc
        {
            get { return _timeDesc; }
            set { _timeDesc = value; }
        }

        private int _maxTimes = default(int);
        /// <summary>
        /// Written as a plain varint when non-zero: maxTimes = 5 becomes the bytes 0x20 0x05, where
        /// 0x20 is field 4 with wire type 0. A negative value takes ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"maxTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxTimes
        {
            get { return _maxTimes; }
            set { _maxTimes = value; }
        }

        private int _curTimes = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"curTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curTimes
        {
            get { return _curTimes; }
            set { _curTimes = value; }
        }

        /// <summary>
        /// Stays null unless the sender included tag 6, and a null item is not serialized, so
        /// readers must check for null before use.
        /// </summary>
        private TokenAndGoodsItem _item = default(TokenAndGoodsItem);
        [ProtoMember(6, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TokenAndGoodsItem item
        {
            get { return _item; }
            set { _item = value; }
        }

        private ShapeItem _shape = default(ShapeItem);
        [ProtoMember(7, IsRequired = false, Name=@"shape", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]

        public ShapeItem shape
        {
            get { return _shape; }
            set { _shape = value; }
        }
        /// <summary>
        /// Holds fields from the wire whose tags this contract does not declare, so they survive a
        /// read followed by a write.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
