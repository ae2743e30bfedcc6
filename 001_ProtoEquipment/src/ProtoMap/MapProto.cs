/*
 * Declares protobuf-net contracts for map data: a map's base settings (numeric ids, many boolean
 * switches, lighting strings, a menu id list and a nested weather item), jump points that carry a
 * list of target entries and quest ids, the target entries themselves, a message pairing a map id
 * with a jump point id, monster entries with a position and level, and line entries. None of the
 * classes hold behavior or shared state. protobuf-net creates each one through its public
 * parameterless constructor, then assigns fields by tag number as they arrive. Wire compatibility
 * rests only on the tag numbers and data formats, not on property names or Name text.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap {
  /// <summary>
  /// ProtoContract lets protobuf-net map this class to the message named in Name. Every ProtoMember
  /// below is optional, so a payload holding none of them still yields a valid object carrying the
  /// field initializer defaults.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MapBaseItem")]
  public class MapBaseItem : IExtensible
  {
    /// <summary>
    /// Must stay public and parameterless: the serializer calls it before applying incoming fields,
    /// so the initializers on the fields below decide what an absent field reads as.
    /// </summary>
    public MapBaseItem() {}
    
    /// <summary>
    /// Starts as string.Empty, not null, to match the DefaultValue("") below. A new instance and
    /// one whose mapId was never sent therefore look the same to callers.
    /// </summary>
    private string _mapId = string.Empty;
    /// <summary>
    /// Tag 1 with the length-delimited wire type gives the key byte (1 &lt;&lt; 3) | 2 = 10,
    /// followed by the UTF-8 byte count and then the bytes. Renumbering this tag breaks any peer
    /// that still reads it as 1.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mapId
    {
      get {return _mapId;}
      set {_mapId = value;}
    }
    private string _mapName = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"mapName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mapName
    {
      get {return _mapName;}
      set {_mapName = value;}
    }
    /// <summary>
    /// Because DefaultValue is 0, protobuf-net omits the field when it holds 0, so a receiver
    /// cannot tell an explicit 0 from an unsent value. The same holds for every int marked
    /// default(int) and every bool marked false in this file.
    /// </summary>
    private int _mapType;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, mapType = 3 goes out as key (3
    /// &lt;&lt; 3) | 0 = 24 followed by 0x03. A negative value such as -1 takes ten bytes, because
    /// it is sign-extended to 64 bits.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"mapType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mapType
    {
      get {return _mapType;}
      set {_mapType = value;}
    }
    private int _mapResId;
    [ProtoMember(4, IsRequired = false, Name=@"mapResId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mapResId
    {
      get {return _mapResId;}
      set {_mapResId = value;}
    }
    private int _mapMusicId;
    [ProtoMember(5, IsRequired = false, Name=@"mapMusicId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mapMusicId
    {
      get {return _mapMusicId;}
      set {_mapMusicId = value;}
    }
    private int _movieId;
    [ProtoMember(6, IsRequired = false, Name=@"movieId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int movieId
    {
      get {return _movieId;}
      set {_movieId = value;}
    }
    private int _skipFlag;
    [ProtoMember(7, IsRequired = false, Name=@"skipFlag", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int skipFlag
    {
      get {return _skipFlag;}
      set {_skipFlag = value;}
    }
    private int _pkType;
    [ProtoMember(8, IsRequired = false, Name=@"pkType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pkType
    {
      get {return _pkType;}
      set {_pkType = value;}
    }
    private int _canClearSkillCd;
    /// <summary>
    /// Tag numbers jump from 8 to 10 and then to 12. A field arriving with tag 9 or 11 has no
    /// property here, so it is kept in the extension object instead.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"canClearSkillCd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int canClearSkillCd
    {
      get {return _canClearSkillCd;}
      set {_canClearSkillCd = value;}
    }
    private bool _canGlide;
    /// <summary>
    /// A true value is written as key (12 &lt;&lt; 3) | 0 = 96 followed by 0x01. False equals the
    /// default and is not written at all.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name=@"canGlide", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canGlide
    {
      get {return _canGlide;}
      set {_canGlide = value;}
    }
    private bool _showExit;
    [ProtoMember(13, IsRequired = false, Name=@"showExit", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showExit
    {
      get {return _showExit;}
      set {_showExit = value;}
    }
    private bool _fastLoadRes;
    [ProtoMember(14, IsRequired = false, Name=@"fastLoadRes", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool fastLoadRes
    {
      get {return _fastLoadRes;}
      set {_fastLoadRes = value;}
    }
    private bool _showTeam;
    /// <summary>
    /// From tag 16 upward the key no longer fits in one byte. showTeam's key is (16 &lt;&lt; 3) | 0
    /// = 128, which is written as 0x80 0x01.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name=@"showTeam", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showTeam
    {
      get {return _showTeam;}
      set {_showTeam = value;}
    }
    private bool _showQuest;
    [ProtoMember(16, IsRequired = false, Name=@"showQuest", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showQuest
    {
      get {return _showQuest;}
      set {_showQuest = value;}
    }
    private bool _showChat;
    [ProtoMember(17, IsRequired = false, Name=@"showChat", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showChat
    {
      get {return _showChat;}
      set {_showChat = value;}
    }
    private bool _showMenu;
    [ProtoMember(18, IsRequired = false, Name=@"showMenu", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showMenu
    {
      get {return _showMenu;}
      set {_showMenu = value;}
    }
    private bool _showMainMenu;
    [ProtoMember(19, IsRequired = false, Name=@"showMainMenu", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showMainMenu
    {
      get {return _showMainMenu;}
      set {_showMainMenu = value;}
    }
    private bool _showSmallMap;
    [ProtoMember(20, IsRequired = false, Name=@"showSmallMap", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool showSmallMap
    {
      get {return _showSmallMap;}
      set {_showSmallMap = value;}
    }
    private bool _canSmallMapClick;
    [ProtoMember(21, IsRequired = false, Name=@"canSmallMapClick", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canSmallMapClick
    {
      get {return _canSmallMapClick;}
      set {_canSmallMapClick = value;}
    }
    private bool _forbidBag;
    [ProtoMember(22, IsRequired = false, Name=@"forbidBag", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool forbidBag
    {
      get {return _forbidBag;}
      set {_forbidBag = value;}
    }
    private bool _forbidAutoBattle;
    [ProtoMember(23, IsRequired = false, Name=@"forbidAutoBattle", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool forbidAutoBattle
    {
      get {return _forbidAutoBattle;}
      set {_forbidAutoBattle = value;}
    }
    private bool _canMount;
    [ProtoMember(24, IsRequired = false, Name=@"canMount", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canMount
    {
      get {return _canMount;}
      set {_canMount = value;}
    }
    private bool _canSoul;
    [ProtoMember(25, IsRequired = false, Name=@"canSoul", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canSoul
    {
      get {return _canSoul;}
      set {_canSoul = value;}
    }
    /// <summary>
    /// The lighting fields at tags 26 to 29 are opaque strings here. Nothing in this class parses
    /// or validates them, so any format they follow is set by whoever reads them.
    /// </summary>
    private string _lightMap = string.Empty;
    [ProtoMember(26, IsRequired = false, Name=@"lightMap", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string lightMap
    {
      get {return _lightMap;}
      set {_lightMap = value;}
    }
    private string _lightAmbient = string.Empty;
    [ProtoMember(27, IsRequired = false, Name=@"lightAmbient", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string lightAmbient
    {
      get {return _lightAmbient;}
      set {_lightAmbient = value;}
    }
    private string _lightDir = string.Empty;
    [ProtoMember(28, IsRequired = false, Name=@"lightDir", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string lightDir
    {
      get {return _lightDir;}
      set {_lightDir = value;}
    }
    private string _lightFog = string.Empty;
    [ProtoMember(29, IsRequired = false, Name=@"lightFog", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string lightFog
    {
      get {return _lightFog;}
      set {_lightFog = value;}
    }
    private bool _canPartner;
    [ProtoMember(30, IsRequired = false, Name=@"canPartner", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canPartner
    {
      get {return _canPartner;}
      set {_canPartner = value;}
    }
    private bool _canFilter;
    [ProtoMember(31, IsRequired = false, Name=@"canFilter", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canFilter
    {
      get {return _canFilter;}
      set {_canFilter = value;}
    }
    private bool _autoBattleWhenJoin;
    /// <summary>
    /// Tag 32 is skipped between canFilter and this field, so data sent with tag 32 also falls into
    /// the extension object.
    /// </summary>
    [ProtoMember(33, IsRequired = false, Name=@"autoBattleWhenJoin", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool autoBattleWhenJoin
    {
      get {return _autoBattleWhenJoin;}
      set {_autoBattleWhenJoin = value;}
    }
    private int _frames;
    [ProtoMember(34, IsRequired = false, Name=@"frames", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int frames
    {
      get {return _frames;}
      set {_frames = value;}
    }
    /// <summary>
    /// Readonly and initialized here, so menuIdList is never null and has no setter. protobuf-net
    /// adds decoded elements to this existing list, which means deserializing into an instance that
    /// already holds items appends to them rather than replacing them.
    /// </summary>
    private readonly List<int> _menuIdList = new List<int>();
    /// <summary>
    /// IsPacked is not set, so each element is written with its own key. That key is (35 &lt;&lt;
    /// 3) | 0 = 280, encoded as 0x98 0x02, and is followed by the element's varint. An empty list
    /// writes nothing.
    /// </summary>
    [ProtoMember(35, Name=@"menuIdList", DataFormat = DataFormat.TwosComplement)]
    public List<int> menuIdList
    {
      get {return _menuIdList;}
    }
    
    /// <summary>
    /// A nested message that starts null and stays null when tag 36 is absent, so readers must
    /// check it before use. DefaultValue(null) keeps a null weather off the wire.
    /// </summary>
    private ProtoMap.MapWeatherItem _weather = null;
    [ProtoMember(36, IsRequired = false, Name=@"weather", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoMap.MapWeatherItem weather
    {
      get {return _weather;}
      set {_weather = value;}
    }
    private bool _canSwim;
    [ProtoMember(37, IsRequired = false, Name=@"canSwim", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canSwim
    {
      get {return _canSwim;}
      set {_canSwim = value;}
    }
    private bool _notShowMate;
    [ProtoMember(38, IsRequired = false, Name=@"notShowMate", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool notShowMate
    {
      get {return _notShowMate;}
      set {_notShowMate = value;}
    }
    private bool _nowShowGuild;
    [ProtoMember(39, IsRequired = false, Name=@"nowShowGuild", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool nowShowGuild
    {
      get {return _nowShowGuild;}
      set {_nowShowGuild = value;}
    }
    private bool _canChild;
    [ProtoMember(40, IsRequired = false, Name=@"canChild", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canChild
    {
      get {return _canChild;}
      set {_canChild = value;}
    }
    private bool _notPlaySoul;
    [ProtoMember(41, IsRequired = false, Name=@"notPlaySoul", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool notPlaySoul
    {
      get {return _notPlaySoul;}
      set {_notPlaySoul = value;}
    }
    private bool _notShowGamePlay;
    [ProtoMember(42, IsRequired = false, Name=@"notShowGamePlay", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool notShowGamePlay
    {
      get {return _notShowGamePlay;}
      set {_notShowGamePlay = value;}
    }
    private bool _gesdkLog;
    [ProtoMember(43, IsRequired = false, Name=@"gesdkLog", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool gesdkLog
    {
      get {return _gesdkLog;}
      set {_gesdkLog = value;}
    }
    private bool _notShowShadow;
    [ProtoMember(44, IsRequired = false, Name=@"notShowShadow", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool notShowShadow
    {
      get {return _notShowShadow;}
      set {_notShowShadow = value;}
    }
    private bool _canAnQi;
    [ProtoMember(45, IsRequired = false, Name=@"canAnQi", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canAnQi
    {
      get {return _canAnQi;}
      set {_canAnQi = value;}
    }
    /// <summary>
    /// teamVoice is an int rather than a bool, so it can carry more than two states. As with the
    /// other TwosComplement ints, a negative value costs ten bytes.
    /// </summary>
    private int _teamVoice;
    [ProtoMember(46, IsRequired = false, Name=@"teamVoice", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int teamVoice
    {
      get {return _teamVoice;}
      set {_teamVoice = value;}
    }
    private bool _forbidFriendTarget;
    [ProtoMember(47, IsRequired = false, Name=@"forbidFriendTarget", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool forbidFriendTarget
    {
      get {return _forbidFriendTarget;}
      set {_forbidFriendTarget = value;}
    }
    private bool _notUseGiftActionGoods;
    [ProtoMember(48, IsRequired = false, Name=@"notUseGiftActionGoods", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool notUseGiftActionGoods
    {
      get {return _notUseGiftActionGoods;}
      set {_notUseGiftActionGoods = value;}
    }
    private bool _canImmortal;
    [ProtoMember(49, IsRequired = false, Name=@"canImmortal", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool canImmortal
    {
      get {return _canImmortal;}
      set {_canImmortal = value;}
    }
    /// <summary>
    /// Holds fields whose tags this contract does not declare, so unknown data read in is written
    /// back out when the same object is serialized again. Each instance owns its own extension
    /// store.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. With
    /// createIfMissing false it returns null when no unknown field has been stored; with true it
    /// creates the store on first use.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes one jump point: its own ids and map, a position given as X and Z, a level range, an
  /// effect with its rotation, a list of target entries and a list of quest ids.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MapJumpPointDataItem")]
  public class MapJumpPointDataItem : IExtensible
  {
    public MapJumpPointDataItem() {}
    
    /// <summary>
    /// jumpId (tag 1) and jumpPointId (tag 15) are separate fields. The class does not relate them,
    /// and each is read and written independently.
    /// </summary>
    private int _jumpId;
    [ProtoMember(1, IsRequired = false, Name=@"jumpId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int jumpId
    {
      get {return _jumpId;}
      set {_jumpId = value;}
    }
    private string _mapId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mapId
    {
      get {return _mapId;}
      set {_mapId = value;}
    }
    private float _pointMapX;
    /// <summary>
    /// FixedSize sends the float as wire type 5: key (3 &lt;&lt; 3) | 5 = 29, then four
    /// little-endian IEEE 754 bytes, so a stored coordinate costs five bytes. A value equal to 0
    /// matches the default and is omitted.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"pointMapX", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float pointMapX
    {
      get {return _pointMapX;}
      set {_pointMapX = value;}
    }
    private float _pointMapZ;
    [ProtoMember(4, IsRequired = false, Name=@"pointMapZ", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float pointMapZ
    {
      get {return _pointMapZ;}
      set {_pointMapZ = value;}
    }
    private string _targetMapId = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"targetMapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string targetMapId
    {
      get {return _targetMapId;}
      set {_targetMapId = value;}
    }
    private string _targetMapName = string.Empty;
    [ProtoMember(6, IsRequired = false, Name=@"targetMapName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string targetMapName
    {
      get {return _targetMapName;}
      set {_targetMapName = value;}
    }
    /// <summary>
    /// The class does not compare minLevel with maxLevel. Both are stored as received and both
    /// default to 0.
    /// </summary>
    private int _minLevel;
    [ProtoMember(7, IsRequired = false, Name=@"minLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int minLevel
    {
      get {return _minLevel;}
      set {_minLevel = value;}
    }
    private int _maxLevel;
    [ProtoMember(8, IsRequired = false, Name=@"maxLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int maxLevel
    {
      get {return _maxLevel;}
      set {_maxLevel = value;}
    }
    private int _effectId;
    [ProtoMember(9, IsRequired = false, Name=@"effectId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int effectId
    {
      get {return _effectId;}
      set {_effectId = value;}
    }
    /// <summary>
    /// The three rotation floats use the same fixed four-byte encoding. For tag 10 the key is (10
    /// &lt;&lt; 3) | 5 = 85.
    /// </summary>
    private float _effrotationX;
    [ProtoMember(10, IsRequired = false, Name=@"effrotationX", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float effrotationX
    {
      get {return _effrotationX;}
      set {_effrotationX = value;}
    }
    private float _effrotationY;
    [ProtoMember(11, IsRequired = false, Name=@"effrotationY", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float effrotationY
    {
      get {return _effrotationY;}
      set {_effrotationY = value;}
    }
    private float _effrotationZ;
    [ProtoMember(12, IsRequired = false, Name=@"effrotationZ", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float effrotationZ
    {
      get {return _effrotationZ;}
      set {_effrotationZ = value;}
    }
    /// <summary>
    /// Repeated nested message: each target is written in list order as its own length-delimited
    /// entry with key (13 &lt;&lt; 3) | 2 = 106. The list is never null, and decoding appends to
    /// whatever it already holds.
    /// </summary>
    private readonly List<MapJumpPointTargetItem> _targetList = new List<MapJumpPointTargetItem>();
    [ProtoMember(13, Name=@"targetList", DataFormat = DataFormat.Default)]
    public List<MapJumpPointTargetItem> targetList
    {
      get {return _targetList;}
    }
    
    /// <summary>
    /// Encoded like menuIdList, without packing, so each quest id carries its own key (14 &lt;&lt;
    /// 3) | 0 = 112.
    /// </summary>
    private readonly List<int> _questList = new List<int>();
    [ProtoMember(14, Name=@"questList", DataFormat = DataFormat.TwosComplement)]
    public List<int> questList
    {
      get {return _questList;}
    }
    
    /// <summary>
    /// Tag 15 is the highest tag whose key still fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
    /// </summary>
    private int _jumpPointId;
    [ProtoMember(15, IsRequired = false, Name=@"jumpPointId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int jumpPointId
    {
      get {return _jumpPointId;}
      set {_jumpPointId = value;}
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The entry type held in MapJumpPointDataItem.targetList. Its fields repeat the target map id,
  /// name and level range that the parent also holds directly, but under different tag numbers: 1
  /// to 4 here versus 5 to 8 in the parent.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MapJumpPointTargetItem")]
  public class MapJumpPointTargetItem : IExtensible
  {
    public MapJumpPointTargetItem() {}
    
    private string _targetMapId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"targetMapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string targetMapId
    {
      get {return _targetMapId;}
      set {_targetMapId = value;}
    }
    private string _targetMapName = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"targetMapName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string targetMapName
    {
      get {return _targetMapName;}
      set {_targetMapName = value;}
    }
    /// <summary>
    /// As in the parent, the two levels are stored independently and nothing here orders them.
    /// </summary>
    private int _minLevel;
    [ProtoMember(3, IsRequired = false, Name=@"minLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int minLevel
    {
      get {return _minLevel;}
      set {_minLevel = value;}
    }
    private int _maxLevel;
    [ProtoMember(4, IsRequired = false, Name=@"maxLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int maxLevel
    {
      get {return _maxLevel;}
      set {_maxLevel = value;}
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A message that names a map and a jump point by id only. When both fields are at their defaults
  /// (empty mapId and jumpPointId 0), it serializes to zero bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"C0237_MapJumpPointDelNotifyMessage")]
  public class C0237_MapJumpPointDelNotifyMessage : IExtensible
  {
    public C0237_MapJumpPointDelNotifyMessage() {}
    
    /// <summary>
    /// Uses tag 1 like MapBaseItem.mapId, but tag numbers are scoped to each message, so the match
    /// does not tie the two fields together.
    /// </summary>
    private string _mapId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mapId
    {
      get {return _mapId;}
      set {_mapId = value;}
    }
    private int _jumpPointId;
    [ProtoMember(2, IsRequired = false, Name=@"jumpPointId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int jumpPointId
    {
      get {return _jumpPointId;}
      set {_jumpPointId = value;}
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A monster entry with a map id, a position on the X and Z axes, a display name, a level and an
  /// icon id. It references no other class in this file.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MapMonsterDataItem")]
  public class MapMonsterDataItem : IExtensible
  {
    public MapMonsterDataItem() {}
    
    private string _mapId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mapId
    {
      get {return _mapId;}
      set {_mapId = value;}
    }
    /// <summary>
    /// Uses the same fixed four-byte float encoding as the jump point coordinates. mapX at tag 2
    /// has key (2 &lt;&lt; 3) | 5 = 21.
    /// </summary>
    private float _mapX;
    [ProtoMember(2, IsRequired = false, Name=@"mapX", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float mapX
    {
      get {return _mapX;}
      set {_mapX = value;}
    }
    private float _mapZ;
    [ProtoMember(3, IsRequired = false, Name=@"mapZ", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float mapZ
    {
      get {return _mapZ;}
      set {_mapZ = value;}
    }
    private string _monsterName = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"monsterName", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string monsterName
    {
      get {return _monsterName;}
      set {_monsterName = value;}
    }
    private int _level;
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level
    {
      get {return _level;}
      set {_level = value;}
    }
    private int _iconId;
    [ProtoMember(6, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int iconId
    {
      get {return _iconId;}
      set {_iconId = value;}
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A line entry pairing a map id with a line id and an int flag. curLineFlag is an int, not a
  /// bool, so the meaning of its values is decided by the code that reads it.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MapLineDataItem")]
  public class MapLineDataItem : IExtensible
  {
    public MapLineDataItem() {}
    
    private string _mapId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mapId
    {
      get {return _mapId;}
      set {_mapId = value;}
    }
    private int _lineId;
    [ProtoMember(2, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lineId
    {
      get {return _lineId;}
      set {_lineId = value;}
    }
    private int _curLineFlag;
    [ProtoMember(3, IsRequired = false, Name=@"curLineFlag", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int curLineFlag
    {
      get {return _curLineFlag;}
      set {_curLineFlag = value;}
    }
    /// <summary>
    /// As in the other classes, each instance keeps its own extension store, so unknown fields
    /// survive a read-then-write round trip.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
