/*
 * Contract for one option of an explore entry: times, tokenType, tokenValue, nextFreeSecond and
 * exploreId. Every member is an optional int, but nextFreeSecond alone uses ZigZag encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExplore
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExploreOptionItem")]
    public class ExploreOptionItem : IExtensible
    {
        public ExploreOptionItem() {}

        /// <summary>
        /// times, tokenType and tokenValue use TwosComplement varints, which are compact for
        /// non-negative values. A value of 0 is omitted.
        /// </summary>
        private int _times = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        private int _tokenType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tokenType
        {
            get { return _tokenType; }
            set { _tokenType = value; }
        }
        private int _tokenValue = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tokenValue
        {
            get { return _tokenValue; }
            set { _tokenValue = value; }
        }
        /// <summary>
        /// ZigZag maps signed values to unsigned before varint encoding: 0→0, -1→1, 1→2, -2→3. A
        /// small negative nextFreeSecond therefore costs one byte instead of ten. Changing the
        /// DataFormat would change the bytes on the wire and break decoding on the other endpoint.
        /// </summary>
        private int _nextFreeSecond = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextFreeSecond", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nextFreeSecond
        {
            get { return _nextFreeSecond; }
            set { _nextFreeSecond = value; }
        }
        /// <summary>
        /// exploreId shares its name and type with ExploreDetailItem.exploreId, but here it sits at
        /// tag 5 rather than tag 1.
        /// </summary>
        private int _exploreId = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exploreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exploreId
        {
            get { return _exploreId; }
            set { _exploreId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
