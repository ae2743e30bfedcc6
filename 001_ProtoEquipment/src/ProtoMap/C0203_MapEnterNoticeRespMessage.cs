/*
 * Carries a status code and info text, then the map's id, name, scene resource and type. It also
 * carries a position (mapX, mapZ), a direction and a line id, plus lists of sprites, NPCs, revive
 * items, OrganChainItem entries and map buffs. It ends with PK type, name colour, current HP and
 * MP, and two permission flags. Every scalar is optional and left off the wire when it equals its
 * DefaultValue. Every list is read-only, and protobuf-net fills it by appending decoded items.
 * Field numbers 1 to 22 fix the wire layout, so renumbering or reusing a number breaks
 * compatibility with the peer.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Collections.Generic;

namespace ProtoMap
{
    /// <summary>
    /// 进入地图通知
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0203_MapEnterNoticeRespMessage")]
    public class C0203_MapEnterNoticeRespMessage : IExtensible
    {
    
        /// <summary>
        /// status is a plain varint, so a negative value takes ten bytes on the wire, unlike the
        /// ZigZag-encoded lineId further down.
        /// </summary>
        private int _status;
        [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an info that was never sent reads
        /// back as empty rather than null, and an empty string is not written.
        /// </summary>
        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private string _mapId = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }

        private string _mapName = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"mapName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string mapName
        {
            get { return _mapName; }
            set { _mapName = value; }
        }

        private int _sceneResId;
        [ProtoMember(5, IsRequired = false, Name=@"sceneResId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sceneResId
        {
            get { return _sceneResId; }
            set { _sceneResId = value; }
        }

        private int _mapType;
        [ProtoMember(6, IsRequired = false, Name=@"mapType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mapType
        {
            get { return _mapType; }
            set { _mapType = value; }
        }

        /// <summary>
        /// FixedSize writes the float as four bytes whatever its value; 0 is still omitted like the
        /// other defaults.
        /// </summary>
        private float _mapX;
        [ProtoMember(7, IsRequired = false, Name=@"mapX", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float mapX
        {
            get { return _mapX; }
            set { _mapX = value; }
        }

        private float _mapZ;
        [ProtoMember(8, IsRequired = false, Name=@"mapZ", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float mapZ
        {
            get { return _mapZ; }
            set { _mapZ = value; }
        }

        /// <summary>
        /// mapDir is a plain varint while lineId below uses ZigZag; changing either DataFormat
        /// changes the bytes and must be matched on the other side.
        /// </summary>
        private int _mapDir;
        [ProtoMember(9, IsRequired = false, Name=@"mapDir", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mapDir
        {
            get { return _mapDir; }
            set { _mapDir = value; }
        }

        private int _lineId;
        [ProtoMember(10, IsRequired = false, Name=@"lineId", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int lineId
        {
            get { return _lineId; }
            set { _lineId = value; }
        }
    
        /// <summary>
        /// Has no setter, so items are added with Add. Merging into an existing instance appends to
        /// the items already there, and an empty list writes nothing.
        /// </summary>
        private readonly List<SpriteViewDataItem> _spriteList = new List<SpriteViewDataItem>();
        [ProtoMember(11, Name=@"spriteList", DataFormat = DataFormat.Default)]
        public List<SpriteViewDataItem> spriteList
        {
            get { return _spriteList; }
        }
    
        private readonly List<NpcSpriteViewDataItem> _npcList = new List<NpcSpriteViewDataItem>();
        [ProtoMember(12, Name=@"npcList", DataFormat = DataFormat.Default)]
        public List<NpcSpriteViewDataItem> npcList
        {
            get { return _npcList; }
        }
    
        private int _rolePKType;
        [ProtoMember(13, IsRequired = false, Name=@"rolePKType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int rolePKType
        {
            get { return _rolePKType; }
            set { _rolePKType = value; }
        }

        private int _roleNameColor;
        [ProtoMember(14, IsRequired = false, Name=@"roleNameColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int roleNameColor
        {
            get { return _roleNameColor; }
            set { _roleNameColor = value; }
        }

        /// <summary>
        /// curHp and curMp are plain varints with default 0, so a role at 0 HP sends no field 15
        /// and the receiver still reads 0.
        /// </summary>
        private int _curHp;
        [ProtoMember(15, IsRequired = false, Name=@"curHp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int curHp
        {
            get { return _curHp; }
            set { _curHp = value; }
        }

        private int _curMp;
        [ProtoMember(16, IsRequired = false, Name=@"curMp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int curMp
        {
            get { return _curMp; }
            set { _curMp = value; }
        }
    
        /// <summary>
        /// Read-only like spriteList; each ProtoRole.ReviveItem is written as its own
        /// length-delimited field 17 entry.
        /// </summary>
        private readonly List<ProtoRole.ReviveItem> _reviveItem = new List<ProtoRole.ReviveItem>();
        [ProtoMember(17, Name=@"reviveItem", DataFormat = DataFormat.Default)]
        public List<ProtoRole.ReviveItem> reviveItem
        {
            get { return _reviveItem; }
        }
    
        /// <summary>
        /// False is the default and is not written, so only true values appear on the wire; the
        /// same holds for canMedicine.
        /// </summary>
        private bool _canRevive;
        [ProtoMember(18, IsRequired = false, Name=@"canRevive", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool canRevive
        {
            get { return _canRevive; }
            set { _canRevive = value; }
        }

        private bool _canMedicine;
        [ProtoMember(19, IsRequired = false, Name=@"canMedicine", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool canMedicine
        {
            get { return _canMedicine; }
            set { _canMedicine = value; }
        }

        /// <summary>
        /// A null searchPoint is skipped when writing and stays null after reading when field 20 is
        /// absent, so code using it must check for null first.
        /// </summary>
        private ProtoCommon.PathSearchPointItem _searchPoint = null;
        [ProtoMember(20, IsRequired = false, Name=@"searchPoint", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoCommon.PathSearchPointItem searchPoint
        {
            get { return _searchPoint; }
            set { _searchPoint = value; }
        }
    
        private readonly List<ProtoOrgan.OrganChainItem> _organList = new List<ProtoOrgan.OrganChainItem>();
        [ProtoMember(21, Name=@"organList", DataFormat = DataFormat.Default)]
        public List<ProtoOrgan.OrganChainItem> organList
        {
            get { return _organList; }
        }
    
        private readonly List<ProtoRole.MapBuffItem> _mapBuffItemList = new List<ProtoRole.MapBuffItem>();
        [ProtoMember(22, Name=@"mapBuffItemList", DataFormat = DataFormat.Default)]
        public List<ProtoRole.MapBuffItem> mapBuffItemList
        {
            get { return _mapBuffItemList; }
        }
    
        /// <summary>
        /// Keeps fields whose numbers this class does not declare, so they survive a decode and
        /// re-encode; the store is created only when protobuf-net asks with createIfMissing set to
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
