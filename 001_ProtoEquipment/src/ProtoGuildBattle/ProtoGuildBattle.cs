/*
 * Defines the protobuf-net message contracts for the guild battle feature: field-less requests,
 * small requests and responses, server notifications, and item types nested inside them for
 * cities, pillars and small-map markers. Each class keeps its data in private fields behind
 * properties whose ProtoMember tag numbers fix the wire layout, so peers must agree on those
 * numbers rather than on names or declaration order. Every class also implements IExtensible,
 * which keeps fields it does not declare so they survive a read-then-write round trip. The classes
 * hold no logic, and nothing here checks values, ranges or call order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoGoodsCommon;


namespace ProtoGuildBattle
{


    /// <summary>
    /// Holds one city entry made of scalar fields, an optional nested goods item from
    /// ProtoGoodsCommon, and a repeated list of names.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildBattleCityInfoItem")]
    public class GuildBattleCityInfoItem : IExtensible
    {
        /// <summary>
        /// The scalar and string fields start at the same values their DefaultValue attributes
        /// declare, so a new instance or one read from a payload missing those tags holds 0,
        /// string.Empty or false, and the serializer skips writing any member still at that value.
        /// </summary>
        private int _id;
        private string _name = string.Empty;
        private string _guildName = string.Empty;
        /// <summary>
        /// Null by default and still null after reading when tag 4 is absent from the payload, so
        /// code using dayRewardItem must check for null before touching its members.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _dayRewardItem = null;
        private string _durable = string.Empty;
        /// <summary>
        /// Readonly and created once, so the list is never null; callers fill it with Add, and the
        /// serializer appends decoded entries into this same instance.
        /// </summary>
        private readonly List<string> _guildNames = new List<string>();
        private bool _canRepair;
        private int _rewardState;
        /// <summary>
        /// Holds unknown fields captured while reading; it stays null until the extension object is
        /// first requested with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the int as a plain varint: id = 5 costs a one-byte key plus one
        /// value byte, while any negative id costs ten value bytes because it is sign-extended to
        /// 64 bits. With DefaultValue 0, an id of 0 is left out of the payload entirely.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        /// <summary>
        /// Written as a length-delimited submessage under tag 4; its inner layout comes from
        /// TokenAndGoodsLiteItem, so changes to that contract also change the bytes of this one.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"dayRewardItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem dayRewardItem
        {
            get { return _dayRewardItem; }
            set { _dayRewardItem = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"durable", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string durable
        {
            get { return _durable; }
            set { _durable = value; }
        }

        /// <summary>
        /// A repeated field has no default to skip: an empty list writes nothing, and each element
        /// is written as its own tag 6 entry, so three names produce three entries. With no setter,
        /// reading into an instance that already holds names appends to them instead of replacing
        /// them.
        /// </summary>
        [ProtoMember(6, Name = @"guildNames", DataFormat = DataFormat.Default)]
        public List<string> guildNames
        {
            get { return _guildNames; }
        }

        /// <summary>
        /// A bool is a varint 0 or 1; false matches the default and is skipped, so only true ever
        /// reaches the wire.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"canRepair", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool canRepair
        {
            get { return _canRepair; }
            set { _canRepair = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"rewardState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rewardState
        {
            get { return _rewardState; }
            set { _rewardState = value; }
        }


        /// <summary>
        /// Explicit IExtensible implementation used by protobuf-net: with createIfMissing false it
        /// returns the stored extension or null, with true it allocates one into extensionObject on
        /// first use, and later calls return that same object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 客户端请求6621_帮会据点战信息界面
    [global::System.Serializable, ProtoContract(Name = @"C1821_GuildBattleButtonReqMessage")]
    public class C1821_GuildBattleButtonReqMessage : IExtensible
    {
        /// <summary>
        /// Declares no fields, so an instance serializes to zero bytes and the request carries
        /// nothing beyond its type; fields from a peer that sends more still land in
        /// extensionObject.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 响应6621_帮会据点战信息界面
    [global::System.Serializable, ProtoContract(Name = @"C1821_GuildBattleButtonRespMessage")]
    public class C1821_GuildBattleButtonRespMessage : IExtensible
    {
        /// <summary>
        /// All three members start at false or 0 and are skipped at those values, so an all-default
        /// response serializes to zero bytes and looks the same on the wire as an empty message.
        /// </summary>
        private bool _hasAttack;
        private bool _hasDefend;
        private int _remainTime;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"hasAttack", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool hasAttack
        {
            get { return _hasAttack; }
            set { _hasAttack = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"hasDefend", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool hasDefend
        {
            get { return _hasDefend; }
            set { _hasDefend = value; }
        }

        /// <summary>
        /// remainTime is a signed varint: 90 fits in one value byte, 300 needs two (0xAC 0x02), and
        /// a negative value would need ten.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"remainTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 客户端请求6622_申请进入地图
    [global::System.Serializable, ProtoContract(Name = @"C1822_GuildBattleDeclareReqMessage")]
    public class C1822_GuildBattleDeclareReqMessage : IExtensible
    {
        private int _id;
        private IExtension extensionObject;

        /// <summary>
        /// Tag 1 here is independent of tag 1 in any other class; tag numbers only have to be
        /// unique within one contract.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 响应6622_申请进入地图
    [global::System.Serializable, ProtoContract(Name = @"C1822_GuildBattleDeclareRespMessage")]
    public class C1822_GuildBattleDeclareRespMessage : IExtensible
    {
        private int _type;
        private string _info = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// type and info use the same tags (1 and 2) with the same types in the three response
        /// classes that carry them, so bytes written by one of them decode into another without
        /// error; the reader has to pick the right class from context.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// An empty info string equals the default and is not written; a reader then sees
        /// string.Empty rather than null, because the field initializer has already set it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 客户端请求6623_进入地图
    [global::System.Serializable, ProtoContract(Name = @"C1823_GuildBattleEnterReqMessage")]
    public class C1823_GuildBattleEnterReqMessage : IExtensible
    {
        /// <summary>
        /// The int is sent under tag 1 with no range check, so any value, including a negative one,
        /// is accepted and encoded.
        /// </summary>
        private int _type;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 响应6623_进入地图
    [global::System.Serializable, ProtoContract(Name = @"C1823_GuildBattleEnterRespMessage")]
    public class C1823_GuildBattleEnterRespMessage : IExtensible
    {
        /// <summary>
        /// Same type/info layout as C1822_GuildBattleDeclareRespMessage, with the same handling of
        /// zero and empty values.
        /// </summary>
        private int _type;
        private string _info = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 客户端请求6624_修理耐久
    [global::System.Serializable, ProtoContract(Name = @"C1824_GuildBattleRepairReqMessage")]
    public class C1824_GuildBattleRepairReqMessage : IExtensible
    {
        /// <summary>
        /// Like the other field-less requests, this message serializes to an empty payload.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 响应6624_修理耐久
    [global::System.Serializable, ProtoContract(Name = @"C1824_GuildBattleRepairRespMessage")]
    public class C1824_GuildBattleRepairRespMessage : IExtensible
    {
        /// <summary>
        /// Adds durable under tag 3 on top of the type/info pair; it travels as a string rather
        /// than a number, so any formatting or parsing of it happens outside these classes.
        /// </summary>
        private int _type;
        private string _info = string.Empty;
        private string _durable = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Empty by default and omitted when empty, so a missing tag 3 and an explicitly empty
        /// durable look the same to the reader.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"durable", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string durable
        {
            get { return _durable; }
            set { _durable = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 6625_帮会据点战信息更新
    [global::System.Serializable, ProtoContract(Name = @"C1825_GuildBattleInfoNotifyMessage")]
    public class C1825_GuildBattleInfoNotifyMessage : IExtensible
    {
        /// <summary>
        /// Members are declared out of tag order (3, 1, 4, 2); protobuf-net writes fields ordered
        /// by tag number, so the payload carries time, remainTime, items, then guildName, and
        /// reordering the declarations here changes nothing on the wire.
        /// </summary>
        private readonly List<GuildBattlePillarItem> _items = new List<GuildBattlePillarItem>();
        private int _time;
        private string _guildName = string.Empty;
        private int _remainTime;
        private IExtension extensionObject;

        /// <summary>
        /// Each pillar is written as a length-delimited submessage under tag 3; an empty list
        /// writes nothing, and reading into an existing instance appends to the pillars it already
        /// holds.
        /// </summary>
        [ProtoMember(3, Name = @"items", DataFormat = DataFormat.Default)]
        public List<GuildBattlePillarItem> items
        {
            get { return _items; }
        }

        [ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"remainTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 柱子
    [global::System.Serializable, ProtoContract(Name = @"GuildBattlePillarItem")]
    public class GuildBattlePillarItem : IExtensible
    {
        /// <summary>
        /// npcId and npcInstanceId travel as strings, not ints; like every string field here, an
        /// empty value matches the default and is dropped from the payload.
        /// </summary>
        private string _npcId = string.Empty;
        private string _npcInstanceId = string.Empty;
        private string _npcName = string.Empty;
        private string _guildName = string.Empty;
        private string _guildId = string.Empty;
        private int _mapX;
        private int _mapY;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"npcInstanceId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string npcInstanceId
        {
            get { return _npcInstanceId; }
            set { _npcInstanceId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"npcName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string npcName
        {
            get { return _npcName; }
            set { _npcName = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"guildId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildId
        {
            get { return _guildId; }
            set { _guildId = value; }
        }

        /// <summary>
        /// Coordinates are signed varints: mapX = 300 encodes as key byte 0x30 followed by 0xAC
        /// 0x02, three bytes in total, while mapX = 0 writes nothing.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"mapX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        /// <summary>
        /// Field 7 gives key byte 0x38; field numbers up to 15 keep every key in these classes to a
        /// single byte.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"mapY", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 6626_帮会据点战柱子信息更新
    [global::System.Serializable, ProtoContract(Name = @"C1826_GuildBattlePillarNotifyMessage")]
    public class C1826_GuildBattlePillarNotifyMessage : IExtensible
    {
        /// <summary>
        /// item reuses the GuildBattlePillarItem contract in full, so a tag change in that class
        /// also changes the bytes of this notification.
        /// </summary>
        private GuildBattlePillarItem _item = null;
        private string _iconId = string.Empty;
        private string _ownGuildName = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Stays null when tag 1 is absent, so consumers must check item for null before reading
        /// its names or coordinates.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"item", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GuildBattlePillarItem item
        {
            get { return _item; }
            set { _item = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"ownGuildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string ownGuildName
        {
            get { return _ownGuildName; }
            set { _ownGuildName = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 6627_帮会据点战npc死亡公告
    [global::System.Serializable, ProtoContract(Name = @"C1827_GuildBattleNpcDeathNotifyMessage")]
    public class C1827_GuildBattleNpcDeathNotifyMessage : IExtensible
    {
        /// <summary>
        /// Three string fields, each omitted when empty; a message with all three empty serializes
        /// to zero bytes.
        /// </summary>
        private string _guildName = string.Empty;
        private string _iconId = string.Empty;
        private string _npcName = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"npcName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string npcName
        {
            get { return _npcName; }
            set { _npcName = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 6628_帮会据点战提示信息
    [global::System.Serializable, ProtoContract(Name = @"C1828_GuildBattleTipsNotifyMessage")]
    public class C1828_GuildBattleTipsNotifyMessage : IExtensible
    {
        /// <summary>
        /// A single text field that these classes pass through unchanged.
        /// </summary>
        private string _tips = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"tips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 客户端请求6629_帮会据点战小地图信息
    [global::System.Serializable, ProtoContract(Name = @"C1829_GuildBattleSmallMapReqMessage")]
    public class C1829_GuildBattleSmallMapReqMessage : IExtensible
    {
        /// <summary>
        /// Field-less like the other requests, so it serializes to zero bytes.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 响应6629_帮会据点战小地图信息
    [global::System.Serializable, ProtoContract(Name = @"C1829_GuildBattleSmallMapRespMessage")]
    public class C1829_GuildBattleSmallMapRespMessage : IExtensible
    {
        /// <summary>
        /// The response combines one string, three repeated lists under tags 2 to 4, and one
        /// optional nested jump point under tag 5.
        /// </summary>
        private string _mapName = string.Empty;
        /// <summary>
        /// The three lists are readonly and never null; having no setters, they are filled with Add
        /// when building a response, and reading into an existing instance appends to what is
        /// already there.
        /// </summary>
        private readonly List<GuildBattleSmallMapGuildItem> _guildItems = new List<GuildBattleSmallMapGuildItem>();
        private readonly List<GuildBattleSmallMapPillarItem> _pillarItems = new List<GuildBattleSmallMapPillarItem>();
        private readonly List<GuildBattleSmallMapBlockItem> _blockItems = new List<GuildBattleSmallMapBlockItem>();
        /// <summary>
        /// Stays null when tag 5 is absent, so callers must check jumpItem before reading its
        /// coordinates.
        /// </summary>
        private GuildBattleSmallMapJumpItem _jumpItem = null;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"mapName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string mapName
        {
            get { return _mapName; }
            set { _mapName = value; }
        }

        [ProtoMember(2, Name = @"guildItems", DataFormat = DataFormat.Default)]
        public List<GuildBattleSmallMapGuildItem> guildItems
        {
            get { return _guildItems; }
        }

        [ProtoMember(3, Name = @"pillarItems", DataFormat = DataFormat.Default)]
        public List<GuildBattleSmallMapPillarItem> pillarItems
        {
            get { return _pillarItems; }
        }

        [ProtoMember(4, Name = @"blockItems", DataFormat = DataFormat.Default)]
        public List<GuildBattleSmallMapBlockItem> blockItems
        {
            get { return _blockItems; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"jumpItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GuildBattleSmallMapJumpItem jumpItem
        {
            get { return _jumpItem; }
            set { _jumpItem = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 地图上的帮会
    [global::System.Serializable, ProtoContract(Name = @"GuildBattleSmallMapGuildItem")]
    public class GuildBattleSmallMapGuildItem : IExtensible
    {
        /// <summary>
        /// A guild marker made of an int type, a name and a position; its tags restart at 1 because
        /// tag numbers are scoped to this contract.
        /// </summary>
        private int _type;
        private string _guildName = string.Empty;
        private int _mapX;
        private int _mapY;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"mapX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"mapY", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 地图上的柱子
    [global::System.Serializable, ProtoContract(Name = @"GuildBattleSmallMapPillarItem")]
    public class GuildBattleSmallMapPillarItem : IExtensible
    {
        /// <summary>
        /// Uses the same coordinate encoding as the other markers, but carries only names and a
        /// position, unlike GuildBattlePillarItem, which also has npcId, npcInstanceId and guildId.
        /// </summary>
        private string _npcName = string.Empty;
        private string _guildName = string.Empty;
        private int _mapX;
        private int _mapY;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"npcName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string npcName
        {
            get { return _npcName; }
            set { _npcName = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"mapX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"mapY", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 地图上的障碍物
    [global::System.Serializable, ProtoContract(Name = @"GuildBattleSmallMapBlockItem")]
    public class GuildBattleSmallMapBlockItem : IExtensible
    {
        /// <summary>
        /// Here npcName is tag 1 and type is tag 2, the reverse of GuildBattleSmallMapGuildItem
        /// where type is tag 1, so the two marker classes are not interchangeable even though both
        /// have a type field.
        /// </summary>
        private string _npcName = string.Empty;
        private int _type;
        private int _mapX;
        private int _mapY;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"npcName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string npcName
        {
            get { return _npcName; }
            set { _npcName = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"mapX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"mapY", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }


        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 地图跳转点
    [global::System.Serializable, ProtoContract(Name = @"GuildBattleSmallMapJumpItem")]
    public class GuildBattleSmallMapJumpItem : IExtensible
    {
        /// <summary>
        /// Holds only a position; both coordinates are omitted at 0, so a jump point at (0, 0)
        /// becomes an empty submessage that still makes jumpItem non-null after reading.
        /// </summary>
        private int _mapX;
        private int _mapY;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"mapX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"mapY", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mapY
        {
            get { return _mapY; }
            set { _mapY = value; }
        }


        /// <summary>
        /// As in every class here, the extension object keeps fields this contract does not
        /// declare, so re-serializing a received message writes them back out.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
