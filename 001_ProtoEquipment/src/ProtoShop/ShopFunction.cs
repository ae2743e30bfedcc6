/*
 * Declares protobuf-net contracts for shop exchanges: a C0470 request and response that return a
 * shop's details and item list, and a C0471 request and response for buying an item. The C0470
 * response nests ShopItemInfoItem entries. Each entry nests ShopTokenItem prices, a
 * ShopBuyTimesItem limit and ShopItemCondItem conditions alongside goods types from
 * ProtoGoodsCommon. The C0471 response reuses ShopBuyTimesItem. On the wire only ProtoMember
 * numbers count, scalar fields equal to their DefaultValue are left out, and every class keeps
 * unknown fields in an IExtensible extension object.
 */
#pragma warning disable 1591

namespace ProtoShop 
{
    /// <summary>
    /// 商店信息请求（C0470）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C0470_ShopInfoReqMessage")]
    public class C0470_ShopInfoReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// shopId 0 is the default and is not written, so a request for shop 0 cannot be told apart
        /// from one that left shopId unset.
        /// </summary>
        private int _shopId;
        /// <summary>
        /// The response has a field of the same name at number 11 rather than 2, so the two
        /// messages do not share numbering even for matching values.
        /// </summary>
        private int _locationGoodsId;

        /// <summary>
        /// 商店id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 定位店内货物id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"locationGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int locationGoodsId
        {
            get { return _locationGoodsId; }
            set { _locationGoodsId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 商店信息返回（C0470）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C0470_ShopInfoRespMessage")]
    public class C0470_ShopInfoRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created with the instance and exposed without a setter. Decoding adds entries to this
        /// list, so reusing a response object for a second decode appends the new items after the
        /// old ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopItemInfoItem> _shopItemInfoItemList = new global::System.Collections.Generic.List<ShopItemInfoItem>();
        /// <summary>
        /// state 0 is both success and the default, so a successful reply omits field 1 and a bare
        /// reply decodes as success. Only a nonzero state goes on the wire.
        /// </summary>
        private int _state;
        private string _info = string.Empty;
        private int _shopId;
        private string _shopName = string.Empty;
        private int _shopType;
        /// <summary>
        /// entryType is a raw int on the wire even though its summary names ShopEntryType. The
        /// receiver gets the number, and 0 when field 6 is absent.
        /// </summary>
        private int _entryType;
        private bool _canRefresh;
        /// <summary>
        /// A nested ProtoCommon message, null unless field 9 arrives. It is independent of
        /// canRefresh on the wire, so a reply can carry either one without the other.
        /// </summary>
        private ProtoCommon.TokenTypeValueItem _refreshToken;
        /// <summary>
        /// Held in a 32-bit signed int with TwosComplement encoding, so a positive value takes at
        /// most five bytes while a negative one would take ten.
        /// </summary>
        private int _nextRefresh;
        private int _locationGoodsId;
        /// <summary>
        /// A repeated int without IsPacked, so each value is written as its own field 12 varint.
        /// For example, the list [1, 3] becomes two tag-and-value pairs rather than one packed
        /// block.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _showTokenTypes = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// 处理结果0：成功; 1：失败
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 描述信息
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// 商店id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 商店名称
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"shopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        /// <summary>
        /// 商店类型
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"shopType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shopType
        {
            get { return _shopType; }
            set { _shopType = value; }
        }

        /// <summary>
        /// 货品入口类型 ShopEntryType
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"entryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int entryType
        {
            get { return _entryType; }
            set { _entryType = value; }
        }

        /// <summary>
        /// 待售货物
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"shopItemInfoItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopItemInfoItem> shopItemInfoItemList
        {
            // Items are written and read back in list order, one length-delimited field 7 record
            // per ShopItemInfoItem, each with its own nested lists.
            get { return _shopItemInfoItemList; }
        }

        /// <summary>
        /// 是否可以刷新（0不可以 1可以）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"canRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool canRefresh
        {
            // A bool goes over the wire as varint 0 or 1, which matches the 0 and 1 in the
            // summary. false is the default and is not written.
            get { return _canRefresh; }
            set { _canRefresh = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"refreshToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.TokenTypeValueItem refreshToken
        {
            get { return _refreshToken; }
            set { _refreshToken = value; }
        }

        /// <summary>
        /// 下一次刷新时间戳
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"nextRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int nextRefresh
        {
            get { return _nextRefresh; }
            set { _nextRefresh = value; }
        }

        /// <summary>
        /// 定位店内货物
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"locationGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int locationGoodsId
        {
            get { return _locationGoodsId; }
            set { _locationGoodsId = value; }
        }

        /// <summary>
        /// 显示的货币类型
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"showTokenTypes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> showTokenTypes
        {
            // The getter returns the same list each time. Code that needs to reset the types must
            // Clear it, since the getter-only property does not allow assigning a new list.
            get { return _showTokenTypes; }
        }
        /// <summary>
        /// Holds unknown fields of the whole C0470 reply, separate from the stores inside each
        /// nested item.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 消耗的货币
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShopTokenItem")]
    public class ShopTokenItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// tokenId, price and primePrice are all optional varints. A token with price 0 omits field
        /// 2, so a zero price and an absent one read the same.
        /// </summary>
        private int _tokenId;
        private int _price;
        private int _primePrice;

        /// <summary>
        /// 货币类型
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tokenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tokenId
        {
            get { return _tokenId; }
            set { _tokenId = value; }
        }

        /// <summary>
        /// Nothing in this class relates price to primePrice. Any discount shows only as whatever
        /// two values the sender puts in fields 2 and 3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// 货币初始出售价格
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"primePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int primePrice
        {
            get { return _primePrice; }
            set { _primePrice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 购买次数信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShopBuyTimesItem")]
    public class ShopBuyTimesItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three ints default to 0 and are skipped when 0. A non-null ShopBuyTimesItem with all
        /// zeros is still written by its parent as an empty nested record, and it arrives as an
        /// object, not null.
        /// </summary>
        private int _maxTimes;
        private int _buyedTimes;
        private int _timesType;

        /// <summary>
        /// 最大限购次数
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"maxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxTimes
        {
            get { return _maxTimes; }
            set { _maxTimes = value; }
        }

        /// <summary>
        /// 已购买次数
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"buyedTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buyedTimes
        {
            get { return _buyedTimes; }
            set { _buyedTimes = value; }
        }

        /// <summary>
        /// 次数类型（1每日，2每周，3每月，4一次限购，不足的补充）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timesType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int timesType
        {
            // 0 is the default and what a reader sees when field 3 is omitted, and it is not among
            // the codes 1 to 4 listed in the summary.
            get { return _timesType; }
            set { _timesType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 货物信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShopItemInfoItem")]
    public class ShopItemInfoItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The three lists are created in their initializers and filled by protobuf-net through
        /// their getters, so they are not null after construction or decoding, only empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopTokenItem> _consumeTokens = new global::System.Collections.Generic.List<ShopTokenItem>();
        private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsBaseNumItem> _consumeGoods = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsBaseNumItem>();
        private readonly global::System.Collections.Generic.List<ShopItemCondItem> _conds = new global::System.Collections.Generic.List<ShopItemCondItem>();
        private int _itemId;
        /// <summary>
        /// Same type as the consumeGoods entries. It is null when field 2 is absent, whereas
        /// consumeGoods is an empty list in the same situation.
        /// </summary>
        private ProtoGoodsCommon.GoodsBaseNumItem _goodsBaseItem;
        /// <summary>
        /// Null when field 5 is absent, which readers must check before reading its counts. An
        /// all-zero limit record, by contrast, arrives as an object.
        /// </summary>
        private ShopBuyTimesItem _buyTimes;
        /// <summary>
        /// The default 0 lies below the stated 1 to 100 range, so a reader sees 0 whenever the
        /// sender left field 7 out.
        /// </summary>
        private int _rebate;
        private string _tagResId = string.Empty;
        /// <summary>
        /// State 0 is both the first listed state and the default, so an item in state 0 sends no
        /// field 9.
        /// </summary>
        private int _itemState;
        /// <summary>
        /// A plain int. 0 is omitted, and a reader cannot tell it from an absent field 10.
        /// </summary>
        private int _timeLengthSecond;
        /// <summary>
        /// gift is written only when true, and an item decoded without field 11 has gift false.
        /// </summary>
        private bool _gift;

        /// <summary>
        /// 货物id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"goodsBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsBaseNumItem goodsBaseItem
        {
            get { return _goodsBaseItem; }
            set { _goodsBaseItem = value; }
        }

        /// <summary>
        /// 消耗的货币
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"consumeTokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopTokenItem> consumeTokens
        {
            // Each ShopTokenItem is its own length-delimited field 3 record, so an item priced in
            // two tokens carries two records, each with its own price and primePrice.
            get { return _consumeTokens; }
        }

        /// <summary>
        /// 消耗的货品
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"consumeGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsBaseNumItem> consumeGoods
        {
            // Goods entries use the same nested type as goodsBaseItem but are written as repeated
            // field 4 records in list order.
            get { return _consumeGoods; }
        }

        /// <summary>
        /// 购买次数信息
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"buyTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopBuyTimesItem buyTimes
        {
            get { return _buyTimes; }
            set { _buyTimes = value; }
        }

        /// <summary>
        /// 附加条件信息
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"conds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopItemCondItem> conds
        {
            // An empty conds list writes nothing and decodes as an empty list, not null, so code
            // can loop over it without a check.
            get { return _conds; }
        }

        /// <summary>
        /// 折扣（1~100）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"rebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rebate
        {
            get { return _rebate; }
            set { _rebate = value; }
        }

        /// <summary>
        /// 标签资源ID
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"tagResId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string tagResId
        {
            get { return _tagResId; }
            // A string id, sent only when non-empty. An item with no tag decodes with tagResId as
            // "".
            set { _tagResId = value; }
        }

        /// <summary>
        /// 货物的当前状态  0为未上架  1为上架  2为下架  3表示失效（上下架信息可通过上架时间和下架时间来计算获得）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"itemState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int itemState
        {
            get { return _itemState; }
            set { _itemState = value; }
        }

        /// <summary>
        /// 下架剩余时间
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"timeLengthSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int timeLengthSecond
        {
            get { return _timeLengthSecond; }
            set { _timeLengthSecond = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool gift
        {
            get { return _gift; }
            set { _gift = value; }
        }
        /// <summary>
        /// Unknown fields of each shop item are stored per item, so a listing round-trips them
        /// entry by entry.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 购买条件信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShopItemCondItem")]
    public class ShopItemCondItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// condName and meet travel together per condition. meet false is omitted, so an unmet
        /// condition carries only its name.
        /// </summary>
        private string _condName = string.Empty;
        private bool _meet;

        /// <summary>
        /// 条件名称
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"condName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string condName
        {
            get { return _condName; }
            set { _condName = value; }
        }

        /// <summary>
        /// 是否满足条件
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"meet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool meet
        {
            get { return _meet; }
            set { _meet = value; }
        }
		private ProtoGoodsCommon.GoodsLiteItem _awardItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem awardItem
		{
			get { return _awardItem; }
			set { _awardItem = value; }
		}
		private readonly global::System.Collections.Generic.List<string> _infoList = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(2, Name=@"infoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> infoList
		{
			get { return _infoList; }
		}
        /// <summary>
        /// Created on first need, and holds unknown fields of this condition only.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #region 购买商品
    /// <summary>
    /// 购买商品（C0471）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"C0471_ShopGoodsBuyReqMessage")]
    public class C0471_ShopGoodsBuyReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four request fields are optional on the wire. buyNumber 0 is omitted and arrives as
        /// 0, so the message itself sets no minimum quantity.
        /// </summary>
        private int _shopId;
        private int _itemId;
        private int _buyNumber;
        /// <summary>
        /// Empty by default, and then not sent. Unlike the three ints, it uses DataFormat.Default,
        /// the length-delimited string encoding.
        /// </summary>
        private string _forRoleId = string.Empty;

        /// <summary>
        /// 商店id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 货物id（商路填商路所在的关卡id）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// 购买数量
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"buyNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buyNumber
        {
            // With TwosComplement, a buyNumber of 10 takes one byte after the tag and 200 takes
            // two, since each varint byte carries seven bits.
            get { return _buyNumber; }
            set { _buyNumber = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"forRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string forRoleId
        {
            get { return _forRoleId; }
            set { _forRoleId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 购买商品返回（C0471）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"C0471_ShopGoodsBuyRespMessage")]
    public class C0471_ShopGoodsBuyRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// state uses the same 0-for-success rule as the C0470 reply and is omitted on success,
        /// leaving shopId, itemId and buyTimes to describe the purchase.
        /// </summary>
        private int _state;
        private string _info = string.Empty;
        private int _shopId;
        /// <summary>
        /// shopId and itemId sit at 3 and 4 here but at 1 and 2 in the request, so copying them
        /// between the two must go by property, not by number.
        /// </summary>
        private int _itemId;
        /// <summary>
        /// The same ShopBuyTimesItem type the listing item uses, also at field 5 here. It is null
        /// if the reply omits it, so check it before reading its counts.
        /// </summary>
        private ShopBuyTimesItem _buyTimes;

        /// <summary>
        /// 处理结果0：成功; 1：失败
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 描述信息
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// 商店id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"buyTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopBuyTimesItem buyTimes
        {
            get { return _buyTimes; }
            set { _buyTimes = value; }
        }
        /// <summary>
        /// Unknown fields of the purchase reply are kept here and written out again if this
        /// instance is re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #pragma warning restore 1591
}
