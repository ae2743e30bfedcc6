/*
 * Defines protobuf-net message contracts for market, practice-reward, login-total, drop-more and
 * XunBao exchanges; the types carry data only and hold no logic. Types that share a numeric prefix
 * carry overlapping fields, and the responses embed smaller item types such as
 * MarketLoginTotalItem, XunBaoGoodsItem and XunBaoFlagItem, which in turn nest XunBaoSelectItem
 * lists. A member's wire identity is its ProtoMember tag, not its C# name, so tags must match the
 * peer's schema exactly. Every type implements IExtensible, so fields a peer sends under tags
 * unknown here are kept in a per-instance extension store rather than dropped.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMarket
{
	/// <summary>
	/// Nested record carrying a guild name, two integers and an optional goods entry. Members
	/// absent from a payload keep their initial values on deserialization: an empty name, zeros and
	/// a null goods entry.
	/// </summary>
	[ProtoContract(Name=@"PracticeGuildItem")]
	[global::System.Serializable]
	public class PracticeGuildItem : IExtensible
	{
		private int _level;

		private int _battleScore;

		/// <summary>
		/// Stays null when tag 4 is absent from the payload, so readers must check it before
		/// dereferencing.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _tokenGoodsItem = null;

		/// <summary>
		/// Backing store for unrecognized fields, owned by this single instance; it stays null
		/// until GetExtensionObject is asked to create it.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// guildName is written under tag 1 as a length-delimited UTF-8 string; its backing field
		/// is declared just below, and declaration order has no effect on tags or wire order.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get
			{
				return _guildName;
			}
			set
			{
				_guildName = value;
			}
		}

		private string _guildName = "";
		/// <summary>
		/// TwosComplement writes the int as a plain varint: level 5 becomes key byte 0x10 (field 2
		/// shifted left 3, wire type 0) followed by 0x05, while a negative level costs ten bytes
		/// because the sign is extended to 64 bits. A level of 0 equals the DefaultValue and is not
		/// written at all.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get
			{
				return _level;
			}
			set
			{
				_level = value;
			}
		}

		[ProtoMember(3, IsRequired = false, Name=@"battleScore", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get
			{
				return _battleScore;
			}
			set
			{
				_battleScore = value;
			}
		}

		/// <summary>
		/// Nested message: an assigned object is written as a length-delimited submessage under tag
		/// 4, and null omits the field.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"tokenGoodsItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem tokenGoodsItem
		{
			get
			{
				return _tokenGoodsItem;
			}
			set
			{
				_tokenGoodsItem = value;
			}
		}

		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference; with
		/// createIfMissing false it returns the existing store, or null if none was created,
		/// without allocating.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request naming a market, a condition and an item by id. Every field defaults to 0 and
	/// zero-valued fields are omitted, so an untouched instance serializes to an empty payload.
	/// </summary>
	[ProtoContract(Name=@"C2859_PracticeRewardReqMessage")]
	[global::System.Serializable]
	public class C2859_PracticeRewardReqMessage : IExtensible
	{
		private int _marketId;

		private int _condId;

		private int _itemId;

		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get
			{
				return _marketId;
			}
			set
			{
				_marketId = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name=@"condId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get
			{
				return _condId;
			}
			set
			{
				_condId = value;
			}
		}

		[ProtoMember(3, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get
			{
				return _itemId;
			}
			set
			{
				_itemId = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response echoing the three ids of the matching request alongside status, info and num. Its
	/// tags differ from the request's: marketId is tag 3 here but tag 1 there, so neither type can
	/// stand in for the other when decoding.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2859_PracticeRewardRespMessage")]
	public class C2859_PracticeRewardRespMessage : IExtensible
	{
		private string _info = "";

		private int _status;

		private int _marketId;

		private int _condId;

		private int _itemId;

		private int _num;

		private IExtension extensionObject;

		/// <summary>
		/// status holds tag 1 and info tag 2, ahead of the echoed ids; renumbering any member would
		/// break compatibility with existing senders and receivers.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		[ProtoMember(3, IsRequired = false, Name = @"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		[ProtoMember(4, IsRequired = false, Name = @"condId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		[ProtoMember(5, IsRequired = false, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		/// <summary>
		/// num is stored on its own; nothing in this type ties it to itemId or checks its sign.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One login-total entry, identified by day, with a description, a receive status, an optional
	/// reward and shape, and a pair of schedule counters. It appears both in the itemList of
	/// C2860's response and as the single loginTotalItem of C2861's response.
	/// </summary>
	[ProtoContract(Name=@"MarketLoginTotalItem")]
	[global::System.Serializable]
	public class MarketLoginTotalItem : IExtensible
	{
		private int _day;

		private int _recvStatus;

		private ProtoGoodsCommon.TokenAndGoodsItem _rewardItem = null;

		private int _currentSchedule;

		private int _requireSchedule;

		/// <summary>
		/// Null unless tag 7 arrives; like rewardItem it is a nested message read and written
		/// through its own contract.
		/// </summary>
		private MarketTargetShapeItem _shapeItem = null;

		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int day
		{
			get
			{
				return _day;
			}
			set
			{
				_day = value;
			}
		}

		/// <summary>
		/// Declared among the properties rather than with the other fields; this placement has no
		/// effect on the tag or on wire order, which follows tag numbers.
		/// </summary>
		private string _desc = "";
		[ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get
			{
				return _desc;
			}
			set
			{
				_desc = value;
			}
		}

		/// <summary>
		/// recvStatus is a raw int; this type defines no meaning for its values and checks no
		/// range.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"recvStatus", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recvStatus
		{
			get
			{
				return _recvStatus;
			}
			set
			{
				_recvStatus = value;
			}
		}

		[ProtoMember(4, IsRequired = false, Name=@"rewardItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem rewardItem
		{
			get
			{
				return _rewardItem;
			}
			set
			{
				_rewardItem = value;
			}
		}

		/// <summary>
		/// currentSchedule and requireSchedule are stored independently; no code here compares them
		/// or keeps one within the other, so any such check belongs to the code that reads them.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"currentSchedule", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentSchedule
		{
			get
			{
				return _currentSchedule;
			}
			set
			{
				_currentSchedule = value;
			}
		}

		[ProtoMember(6, IsRequired = false, Name=@"requireSchedule", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int requireSchedule
		{
			get
			{
				return _requireSchedule;
			}
			set
			{
				_requireSchedule = value;
			}
		}

		[ProtoMember(7, IsRequired = false, Name=@"shapeItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTargetShapeItem shapeItem
		{
			get
			{
				return _shapeItem;
			}
			set
			{
				_shapeItem = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response pairing a shared MarketBaseItem header with the ordered login-total entries.
	/// </summary>
	[ProtoContract(Name=@"C2860_MarketLoginTotalDetailRespMessage")]
	[global::System.Serializable]
	public class C2860_MarketLoginTotalDetailRespMessage : IExtensible
	{
		private MarketBaseItem _baseItem = null;
		[ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get
			{
				return _baseItem;
			}
			set
			{
				_baseItem = value;
			}
		}

		/// <summary>
		/// Readonly and created eagerly, so itemList is never null and protobuf-net adds decoded
		/// entries to this existing list instead of replacing it. Merging into an instance that
		/// already holds entries therefore appends: two existing plus three received gives five.
		/// </summary>
		private readonly List<MarketLoginTotalItem> _itemList = new List<MarketLoginTotalItem>();
		/// <summary>
		/// No DefaultValue applies to a list: an empty list writes nothing and decodes back as
		/// empty, and entries go out as repeated tag-2 submessages in list order.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.Default, Name=@"itemList")]
		public List<MarketLoginTotalItem> itemList
		{
			get
			{
				return _itemList;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request naming a market and a day; day 0 equals the default and is omitted on the wire, so
	/// the receiver cannot tell it from an absent day.
	/// </summary>
	[ProtoContract(Name=@"C2861_MarketLoginTotalReceiveReqMessage")]
	[global::System.Serializable]
	public class C2861_MarketLoginTotalReceiveReqMessage : IExtensible
	{
		private int _marketId;

		private int _day;

		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get
			{
				return _marketId;
			}
			set
			{
				_marketId = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int day
		{
			get
			{
				return _day;
			}
			set
			{
				_day = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Response carrying status, info, the market id and a single login-total entry.
	/// </summary>
	[ProtoContract(Name=@"C2861_MarketLoginTotalReceiveRespMessage")]
	[global::System.Serializable]
	public class C2861_MarketLoginTotalReceiveRespMessage : IExtensible
	{
		private string _info = "";

		private int _status;

		private int _marketId;

		private MarketLoginTotalItem _loginTotalItem = null;

		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get
			{
				return _info;
			}
			set
			{
				_info = value;
			}
		}

		[ProtoMember(3, IsRequired = false, Name=@"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get
			{
				return _marketId;
			}
			set
			{
				_marketId = value;
			}
		}

		/// <summary>
		/// Stays null when the sender omits tag 4, so callers must check it before reading the
		/// entry's fields.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"loginTotalItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketLoginTotalItem loginTotalItem
		{
			get
			{
				return _loginTotalItem;
			}
			set
			{
				_loginTotalItem = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Detail response holding the market header and one drop-more entry, both nested messages that
	/// stay null when absent.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2865_MarketDropMoreDetailRespMessage")]
	public class C2865_MarketDropMoreDetailRespMessage : IExtensible
	{

		private MarketBaseItem _baseItem = null;

		[ProtoMember(1, IsRequired = false, Name = @"baseItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		private MarketDropMoreItem _item = null;

		[ProtoMember(2, IsRequired = false, Name = @"item", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketDropMoreItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Drop-more entry whose tags start at 2: no member owns tag 1, so a peer sending that tag has
	/// the field kept in the extension store instead of mapped to a property. Apart from the goods
	/// entry, its members are three strings and the int layoutType.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"MarketDropMoreItem")]
	public class MarketDropMoreItem : IExtensible
	{

		private ProtoGoodsCommon.TokenAndGoodsLiteItem _item = null;

		[ProtoMember(2, IsRequired = false, Name = @"item", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		private string _image = "";

		[ProtoMember(3, IsRequired = false, Name = @"image", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string image
		{
			get { return _image; }
			set { _image = value; }
		}

		private string _forwardName = "";

		[ProtoMember(4, IsRequired = false, Name = @"forwardName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string forwardName
		{
			get { return _forwardName; }
			set { _forwardName = value; }
		}

		private string _bgImage = "";

		[ProtoMember(5, IsRequired = false, Name = @"bgImage", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bgImage
		{
			get { return _bgImage; }
			set { _bgImage = value; }
		}

		/// <summary>
		/// The initializer equals the DefaultValue attribute; keeping the two equal makes a freshly
		/// built instance and one decoded without tag 6 agree on the value.
		/// </summary>
		private int _layoutType = default(int);

		[ProtoMember(6, IsRequired = false, Name = @"layoutType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int layoutType
		{
			get { return _layoutType; }
			set { _layoutType = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Single-field request: with marketId 0 the serialized body is empty, and with marketId 7 it
	/// is the two bytes 0x08 0x07.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2866_MarketDropMoreForwardReqMessage")]
	public class C2866_MarketDropMoreForwardReqMessage : IExtensible
	{

		private int _marketId = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Carries only a market id with the same tag and format as C2866 and C2868, so for the same id
	/// their serialized bytes are identical and the type must be known from outside the payload.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2867_MarketChargeDailyFreeRewardReqMessage")]
	public class C2867_MarketChargeDailyFreeRewardReqMessage : IExtensible
	{

		private int _marketId = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same single-field layout as the two requests above; marketId 300 encodes as key 0x08
	/// followed by the two varint bytes 0xAC 0x02.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2868_MarketFundFreeRewardReqMessage")]
	public class C2868_MarketFundFreeRewardReqMessage : IExtensible
	{

		private int _marketId = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One goods slot in a XunBao detail response, holding separate index and id integers, a nested
	/// goods entry and the two ints status and flag; nothing here ties index to the slot's position
	/// in a list.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"XunBaoGoodsItem")]
	public class XunBaoGoodsItem : IExtensible
	{

		private int _index = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}

		private int _id = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private ProtoGoodsCommon.GoodsLiteItem _liteItem = null;

		[ProtoMember(3, IsRequired = false, Name = @"liteItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem liteItem
		{
			get { return _liteItem; }
			set { _liteItem = value; }
		}

		private int _status = default(int);

		[ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private int _flag = default(int);

		[ProtoMember(5, IsRequired = false, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Detail response combining the market header, the list of goods slots, an optional cost goods
	/// entry and the int counter curTimes.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2871_XunBaoDetailRespMessage")]
	public class C2871_XunBaoDetailRespMessage : IExtensible
	{

		private MarketBaseItem _baseItem = null;

		[ProtoMember(1, IsRequired = false, Name = @"baseItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}

		/// <summary>
		/// Readonly list, never null; received slots are appended in wire order, so each slot's
		/// index is whatever the sender put in, not its list position.
		/// </summary>
		private readonly List<XunBaoGoodsItem> _goodsItems = new List<XunBaoGoodsItem>();

		[ProtoMember(2, Name = @"goodsItems", DataFormat = DataFormat.Default)]
		public List<XunBaoGoodsItem> goodsItems
		{
			get { return _goodsItems; }
		}

		private ProtoGoodsCommon.GoodsLiteItem _costGoods = null;

		[ProtoMember(3, IsRequired = false, Name = @"costGoods", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem costGoods
		{
			get { return _costGoods; }
			set { _costGoods = value; }
		}

		/// <summary>
		/// curTimes defaults to 0 and is then omitted, so zero and absent read back the same.
		/// </summary>
		private int _curTimes = default(int);

		[ProtoMember(4, IsRequired = false, Name = @"curTimes", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curTimes
		{
			get { return _curTimes; }
			set { _curTimes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request for the selection panel, keyed only by market id; like the other single-field
	/// requests it encodes to an empty body when marketId is 0.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2872_XunBaoSelectPanelReqMessage")]
	public class C2872_XunBaoSelectPanelReqMessage : IExtensible
	{

		private int _marketId = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One selectable goods entry with its own id; selected is an int rather than a bool, so values
	/// other than 0 and 1 pass through unchanged.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"XunBaoSelectItem")]
	public class XunBaoSelectItem : IExtensible
	{

		private ProtoGoodsCommon.GoodsLiteItem _goodsItem = null;

		[ProtoMember(1, IsRequired = false, Name = @"goodsItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private int _selected = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"selected", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selected
		{
			get { return _selected; }
			set { _selected = value; }
		}

		private int _id = default(int);

		[ProtoMember(3, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Group of selectable entries under a flagId with a selectMax value; nothing in this type
	/// checks selectItems.Count against selectMax, so any such check must happen in the code that
	/// builds or reads the group.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"XunBaoFlagItem")]
	public class XunBaoFlagItem : IExtensible
	{

		private int _flagId = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"flagId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flagId
		{
			get { return _flagId; }
			set { _flagId = value; }
		}

		private int _selectMax = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"selectMax", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectMax
		{
			get { return _selectMax; }
			set { _selectMax = value; }
		}

		/// <summary>
		/// Readonly and never null; each decoded XunBaoSelectItem is appended in wire order under
		/// tag 3.
		/// </summary>
		private readonly List<XunBaoSelectItem> _selectItems = new List<XunBaoSelectItem>();

		[ProtoMember(3, Name = @"selectItems", DataFormat = DataFormat.Default)]
		public List<XunBaoSelectItem> selectItems
		{
			get { return _selectItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Selection panel response made of a single list of flag groups, each holding its own list of
	/// select items, giving a two-level structure; an empty response encodes to zero bytes.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2872_XunBaoSelectPanelRespMessage")]
	public class C2872_XunBaoSelectPanelRespMessage : IExtensible
	{

		private readonly List<XunBaoFlagItem> _flagItems = new List<XunBaoFlagItem>();

		[ProtoMember(1, Name = @"flagItems", DataFormat = DataFormat.Default)]
		public List<XunBaoFlagItem> flagItems
		{
			get { return _flagItems; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Operation request with a market id, an int opType and the chosen ids carried together in one
	/// string; this type neither parses nor checks that string.
	/// </summary>
	[global::System.Serializable]
	[ProtoContract(Name = @"C2873_XunBaoSelectOpReqMessage")]
	public class C2873_XunBaoSelectOpReqMessage : IExtensible
	{

		private int _marketId = default(int);

		[ProtoMember(1, IsRequired = false, Name = @"marketId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private int _opType = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"opType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int opType
		{
			get { return _opType; }
			set { _opType = value; }
		}

		/// <summary>
		/// Written under tag 3 as a length-delimited UTF-8 string; its content is passed through
		/// exactly as assigned.
		/// </summary>
		private string _selectIdStr = "";

		[ProtoMember(3, IsRequired = false, Name = @"selectIdStr", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string selectIdStr
		{
			get { return _selectIdStr; }
			set { _selectIdStr = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
