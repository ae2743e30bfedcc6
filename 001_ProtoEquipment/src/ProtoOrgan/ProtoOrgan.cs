/*
 * Describes a chain of staged phases as protobuf-net messages, plus the notify, request and
 * response messages that refer to a chain by chainId. An OrganChainItem holds an ordered
 * phaseList. Each OrganPhaseItem wraps a base record and up to five other sub-messages: move
 * target, animation effect, movie, server report and game detail. Nothing here limits a phase to
 * one of them, and any that were not sent come back as null. Every class stores unrecognised wire
 * fields in a lazily created extension object, so fields from a wider schema are not lost on a
 * round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoOrgan
{
    /// <summary>
    /// One chain: an id, an autoStart flag and the phases it runs. It is identified on the wire by
    /// field numbers, not property names, so renumbering breaks compatibility with existing
    /// senders.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganChainItem")]
    public class OrganChainItem : IExtensible
    {
        private int _chainId;

        private bool _autoStart;

        /// <summary>
        /// This is readonly and exposed without a setter, so protobuf-net fills it by adding to the
        /// existing instance. The wire order of phases is kept. An empty list writes nothing and
        /// still deserializes as an empty list, never null.
        /// </summary>
        private readonly List<OrganPhaseItem> _phaseList = new List<OrganPhaseItem>();

        /// <summary>
        /// Holds fields this class has no member for. GetExtensionObject creates it only when asked
        /// with createIfMissing true; otherwise it stays null.
        /// </summary>
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"chainId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int chainId
        {
            get { return _chainId; }
            set { _chainId = value; }
        }

        /// <summary>
        /// A false value equals the declared default and is skipped on write, so the receiver
        /// cannot tell a false flag from a missing one.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"autoStart", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool autoStart
        {
            get { return _autoStart; }
            set { _autoStart = value; }
        }

        /// <summary>
        /// There is no IsRequired or DefaultValue, because this is a repeated field. Each
        /// OrganPhaseItem is written as its own length-delimited field-3 entry, unpacked.
        /// </summary>
        [ProtoMember(3, Name = @"phaseList", DataFormat = DataFormat.Default)]
        public List<OrganPhaseItem> phaseList
        {
            get { return _phaseList; }
        }

        /// <summary>
        /// This is an explicit interface implementation, reachable only through an IExtensible
        /// reference. protobuf-net calls it to park and replay unknown fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One phase of a chain. Every member is an optional nested message defaulting to null. A
    /// reader has to null-check each one before use, since a sender may fill any subset: for
    /// example, only baseItem and movieItem.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseItem")]
    public class OrganPhaseItem : IExtensible
    {
        private OrganPhaseBaseInfoItem _baseItem;

        private OrganPhaseMoveToItem _moveToItem;

        private OrganPhaseAnimationEffectItem _animationEffectItem;

        private OrganPhaseMovieItem _movieItem;

        private OrganPhaseReportServerItem _reportItem;

        private OrganPhaseGameItem _gameItem;

        private IExtension extensionObject;

        /// <summary>
        /// DefaultValue(null) means a null sub-message is not written at all. A receiver sees field
        /// 1 missing and leaves baseItem null, rather than building an empty
        /// OrganPhaseBaseInfoItem.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"baseItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OrganPhaseBaseInfoItem baseItem
        {
            get { return _baseItem; }
            set { _baseItem = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"moveToItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OrganPhaseMoveToItem moveToItem
        {
            get { return _moveToItem; }
            set { _moveToItem = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"animationEffectItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OrganPhaseAnimationEffectItem animationEffectItem
        {
            get { return _animationEffectItem; }
            set { _animationEffectItem = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"movieItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OrganPhaseMovieItem movieItem
        {
            get { return _movieItem; }
            set { _movieItem = value; }
        }

        /// <summary>
        /// Carries a single eventId string. The same id type appears on
        /// C1252_OrganReportServerReqMessage, alongside a chainId.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"reportItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OrganPhaseReportServerItem reportItem
        {
            get { return _reportItem; }
            set { _reportItem = value; }
        }

        /// <summary>
        /// Holds a detail message from the ProtoCasualGames namespace, so changes to that contract
        /// change what this field can carry.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"gameItem", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OrganPhaseGameItem gameItem
        {
            get { return _gameItem; }
            set { _gameItem = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A pair of integers per phase. Both default to 0 and are omitted when 0, so an item with
    /// itemId 0 and organType 0 is sent as an empty message body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseBaseInfoItem")]
    public class OrganPhaseBaseInfoItem : IExtensible
    {
        private int _itemId;

        private int _organType;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"organType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int organType
        {
            get { return _organType; }
            set { _organType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Parameters for a move phase. All positions here are whole-number ints, with no
    /// floating-point fields. Fields 1 to 14 are each optional, so only non-default values take
    /// space on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseMoveToItem")]
    public class OrganPhaseMoveToItem : IExtensible
    {
        private int _x;

        private int _z;

        private int _radius;

        private int _effectId;

        /// <summary>
        /// These string fields start as string.Empty to match DefaultValue(""). Getters on a new
        /// instance then return "", not null, and an empty string is skipped on write.
        /// </summary>
        private string _btName = string.Empty;

        private string _btEffectId = string.Empty;

        private int _btActId;

        /// <summary>
        /// A false value is skipped on write, so a receiver reads false both when it was sent as
        /// false and when it was not sent.
        /// </summary>
        private bool _notFindWay;

        /// <summary>
        /// A second x/z pair (fields 9 and 10), separate from x and z in fields 1 and 2. Setting
        /// one pair does not affect the other.
        /// </summary>
        private int _fingerX;

        private int _fingerZ;

        private int _fingerEffectId;

        private string _triggerEventId = string.Empty;

        /// <summary>
        /// A repeated ProtoCommon.PointItem list under field 13. It is get-only, so deserializing
        /// into an instance that already has points appends to them rather than replacing them.
        /// </summary>
        private readonly List<ProtoCommon.PointItem> _jumpPointList = new List<ProtoCommon.PointItem>();

        private int _btSoundId;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"z", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int z
        {
            get { return _z; }
            set { _z = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"radius", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"effectId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int effectId
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"btName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string btName
        {
            get { return _btName; }
            set { _btName = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"btEffectId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string btEffectId
        {
            get { return _btEffectId; }
            set { _btEffectId = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"btActId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int btActId
        {
            get { return _btActId; }
            set { _btActId = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"notFindWay", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool notFindWay
        {
            get { return _notFindWay; }
            set { _notFindWay = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"fingerX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fingerX
        {
            get { return _fingerX; }
            set { _fingerX = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"fingerZ", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fingerZ
        {
            get { return _fingerZ; }
            set { _fingerZ = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"fingerEffectId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fingerEffectId
        {
            get { return _fingerEffectId; }
            set { _fingerEffectId = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"triggerEventId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string triggerEventId
        {
            get { return _triggerEventId; }
            set { _triggerEventId = value; }
        }

        [ProtoMember(13, Name = @"jumpPointList", DataFormat = DataFormat.Default)]
        public List<ProtoCommon.PointItem> jumpPointList
        {
            get { return _jumpPointList; }
        }

        /// <summary>
        /// Field 14 comes after the list in field 13. Field numbers, not declaration order, fix
        /// each member's identity, so new members must take unused numbers.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"btSoundId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int btSoundId
        {
            get { return _btSoundId; }
            set { _btSoundId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single-field wrapper. An absent detail deserializes as null, so an OrganPhaseGameItem can
    /// arrive with nothing inside it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseGameItem")]
    public class OrganPhaseGameItem : IExtensible
    {
        private ProtoCasualGames.CasualGamesDetailItem _detail;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"detail", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoCasualGames.CasualGamesDetailItem detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Parameters for an animation or effect phase: an animation id string, a position and
    /// direction, block-area values, an effect string and a music id. There are fourteen optional
    /// fields, each skipped when it holds its default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseAnimationEffectItem")]
    public class OrganPhaseAnimationEffectItem : IExtensible
    {
        private string _animationId = string.Empty;

        /// <summary>
        /// bip is an int here, while effectBip in field 13 is a string. The two are not
        /// interchangeable on the wire.
        /// </summary>
        private int _bip;

        private string _bodyParts = string.Empty;

        private int _x;

        private int _z;

        /// <summary>
        /// TwosComplement encodes as an ordinary varint. A negative dir, such as -1, therefore
        /// takes ten bytes rather than one, while small positive values take one or two.
        /// </summary>
        private int _dir;

        private int _shock;

        private bool _firstShow;

        private int _blockX;

        private int _blockZ;

        private int _blockDir;

        private int _blockRadius;

        private string _effectBip = string.Empty;

        private int _musicId;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"animationId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string animationId
        {
            get { return _animationId; }
            set { _animationId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"bip", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bip
        {
            get { return _bip; }
            set { _bip = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"bodyParts", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string bodyParts
        {
            get { return _bodyParts; }
            set { _bodyParts = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"z", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int z
        {
            get { return _z; }
            set { _z = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"dir", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dir
        {
            get { return _dir; }
            set { _dir = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"shock", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int shock
        {
            get { return _shock; }
            set { _shock = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"firstShow", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool firstShow
        {
            get { return _firstShow; }
            set { _firstShow = value; }
        }

        /// <summary>
        /// Four block values in fields 9 to 12, held apart from x, z and dir in fields 4 to 6. Each
        /// is an independent int defaulting to 0.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"blockX", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int blockX
        {
            get { return _blockX; }
            set { _blockX = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"blockZ", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int blockZ
        {
            get { return _blockZ; }
            set { _blockZ = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"blockDir", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int blockDir
        {
            get { return _blockDir; }
            set { _blockDir = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"blockRadius", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int blockRadius
        {
            get { return _blockRadius; }
            set { _blockRadius = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"effectBip", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string effectBip
        {
            get { return _effectBip; }
            set { _effectBip = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"musicId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int musicId
        {
            get { return _musicId; }
            set { _musicId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A movie phase: an integer movieId plus two event-id strings, all optional. Empty strings and
    /// a 0 id are not written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseMovieItem")]
    public class OrganPhaseMovieItem : IExtensible
    {
        private int _movieId;

        private string _startEventId = string.Empty;

        private string _endEventId = string.Empty;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"movieId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int movieId
        {
            get { return _movieId; }
            set { _movieId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"startEventId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string startEventId
        {
            get { return _startEventId; }
            set { _startEventId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"endEventId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string endEventId
        {
            get { return _endEventId; }
            set { _endEventId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The phase payload for a server report. It carries only an event-id string, and an empty
    /// string sends a zero-length message body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrganPhaseReportServerItem")]
    public class OrganPhaseReportServerItem : IExtensible
    {
        private string _eventId = string.Empty;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"eventId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A notify that names a chain by its id alone. A chainId of 0 is not written, so a receiver
    /// sees 0 when the field is absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1250_OrganStartNextChainNotifyMessage")]
    public class C1250_OrganStartNextChainNotifyMessage : IExtensible
    {
        private int _chainId;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"chainId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int chainId
        {
            get { return _chainId; }
            set { _chainId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request carrying the chainId as field 1, encoded the same way as in
    /// C1250_OrganStartNextChainNotifyMessage.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C1251_OrganStartRecivedReqMessage")]
    public class C1251_OrganStartRecivedReqMessage : IExtensible
    {
        private int _chainId;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"chainId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int chainId
        {
            get { return _chainId; }
            set { _chainId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses fully qualified attribute names, which have the same meaning as the short forms above.
    /// It sends eventId as field 1 and chainId as field 2.
    /// </summary>
    [System.Serializable, ProtoContract(Name = "C1252_OrganReportServerReqMessage")]
    public class C1252_OrganReportServerReqMessage : IExtensible
    {
        private string _eventId = string.Empty;

        private int _chainId;

        private IExtension extensionObject;

        /// <summary>
        /// An empty eventId equals the default and is omitted. An unset request therefore writes
        /// only the chainId, and only if the chainId is non-zero.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "eventId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "chainId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chainId
        {
            get { return _chainId; }
            set { _chainId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same field numbers, wire types and defaults as C1252_OrganReportServerReqMessage.
    /// The bytes of one parse cleanly as the other, so code has to pick the type by context, not by
    /// content.
    /// </summary>
    [System.Serializable, ProtoContract(Name = "C1252_OrganReportServerRespMessage")]
    public class C1252_OrganReportServerRespMessage : IExtensible
    {
        private string _eventId = string.Empty;

        private int _chainId;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = "eventId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "chainId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chainId
        {
            get { return _chainId; }
            set { _chainId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
