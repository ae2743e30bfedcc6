/*
 * Detail record for one explore entry. It holds a numeric exploreId and imgId, several strings
 * (name, outPutDesc, specialDesc, shopName), an optional nested GoodsBaseNumItem, a shopId, and a
 * repeated list of ExploreOptionItem. Strings default to "" and ints to 0, and either is omitted
 * on the wire when equal to that default. Instances arrive inside the list of
 * C1030_ExplorePanelRespMessage.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoExplore
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExploreDetailItem")]
    public class ExploreDetailItem : IExtensible
    {
        public ExploreDetailItem() {}

        private int _exploreId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exploreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exploreId
        {
            get { return _exploreId; }
            set { _exploreId = value; }
        }
        /// <summary>
        /// name, outPutDesc, specialDesc and shopName all start as "" to match their DefaultValue.
        /// A read that lacks their tag leaves "" rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// This reference-typed member defaults to null. A null ticketGoods writes nothing and an
        /// absent tag 3 leaves it null, so callers must check it before reading.
        /// </summary>
        private ProtoGoodsCommon.GoodsBaseNumItem _ticketGoods = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ticketGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ProtoGoodsCommon.GoodsBaseNumItem ticketGoods
        {
            get { return _ticketGoods; }
            set { _ticketGoods = value; }
        }
        private string _outPutDesc = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"outPutDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string outPutDesc
        {
            get { return _outPutDesc; }
            set { _outPutDesc = value; }
        }
        private string _specialDesc = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"specialDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string specialDesc
        {
            get { return _specialDesc; }
            set { _specialDesc = value; }
        }
        /// <summary>
        /// imgId is an int; a value of 0 is skipped on write.
        /// </summary>
        private int _imgId = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"imgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int imgId
        {
            get { return _imgId; }
            set { _imgId = value; }
        }
        /// <summary>
        /// Repeated tag 7 of ExploreOptionItem. Each item is written as a length-prefixed
        /// sub-message in list order, and decoding appends to this readonly instance.
        /// </summary>
        private readonly List<global::ProtoExplore.ExploreOptionItem> _optionList = new List<global::ProtoExplore.ExploreOptionItem>();
        [global::ProtoBuf.ProtoMember(7, Name=@"optionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::ProtoExplore.ExploreOptionItem> optionList
        {
            get { return _optionList; }
        }
        
        /// <summary>
        /// shopId (tag 8) and shopName (tag 9) are independent optional fields. Nothing here
        /// requires a name when the id is set.
        /// </summary>
        private int _shopId = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private string _shopName = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
