/*
 * Defines a protobuf-net notification with eight tagged fields: three integer index values, a text
 * info, three integer counts and an optional nested TokenAndGoodsItem. It only stores values, and
 * any comparison between the indices is left to whoever reads it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoMarryAnswer
{
    [Serializable, ProtoContract(Name=@"C1077_MarryAnswerResultNotifyMessage")]
    public class C1077_MarryAnswerResultNotifyMessage : IExtensible
    {
        /// <summary>
        /// rightIndex, myIndex and loverIndex share the same varint encoding. A value of 0 for any
        /// of them is dropped on write and cannot be told apart from absence on read.
        /// </summary>
        private int _rightIndex = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"rightIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rightIndex
        {
            get { return _rightIndex; }
            set { _rightIndex = value; }
        }

        private int _myIndex = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"myIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int myIndex
        {
            get { return _myIndex; }
            set { _myIndex = value; }
        }

        private int _loverIndex = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"loverIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int loverIndex
        {
            get { return _loverIndex; }
            set { _loverIndex = value; }
        }

        private string _info = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// These counts are stored as sent; the class does not relate myRightNum or loverRightNum
        /// to maxNum at tag 8.
        /// </summary>
        private int _myRightNum = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"myRightNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int myRightNum
        {
            get { return _myRightNum; }
            set { _myRightNum = value; }
        }

        private int _loverRightNum = default(int);
        [ProtoMember(6, IsRequired = false, Name=@"loverRightNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int loverRightNum
        {
            get { return _loverRightNum; }
            set { _loverRightNum = value; }
        }

        /// <summary>
        /// Left null unless tag 7 arrives, and null is skipped when writing.
        /// </summary>
        private TokenAndGoodsItem _item = default(TokenAndGoodsItem);
        [ProtoMember(7, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TokenAndGoodsItem item
        {
            get { return _item; }
            set { _item = value; }
        }

        private int _maxNum = default(int);
        /// <summary>
        /// Tag 8 encodes as the byte 0x40 followed by the varint, so maxNum = 10 becomes 0x40 0x0A.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"maxNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        /// <summary>
        /// Unknown tags received are kept here, so they are written back out on re-serialization.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
