/*
 * Defines protobuf-net message contracts for team features, each a plain data holder with no
 * logic, whose fields are backed by private variables and tagged with wire numbers. TeamItem,
 * TeamMemberItem and TeamMemberOutwardItem nest inside one another and inside several message
 * types, so a team is carried as a TeamItem holding a list of TeamMemberItem, each of which can
 * hold a TeamMemberOutwardItem. FriendItem is carried by the friend-panel response. Optional
 * fields equal to their DefaultValue are left out on write and restored from the field initializer
 * on read. Every class keeps an extension object, so tags it does not declare survive a read-write
 * round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoTeam
{
    /// <summary>
    /// Carries a list of TeamItem with a haveTeam flag and two target fields. Nothing in the class
    /// ties haveTeam to how many entries teamItem holds, so readers must check both. The
    /// ProtoContract Name only labels the contract for schema output and does not appear in the
    /// encoded bytes, and the same holds for each ProtoMember Name; only the tag numbers shape the
    /// wire format.
    /// </summary>
    [Serializable, ProtoContract(Name="C2601_TeamListRespMessage")]
    public class C2601_TeamListRespMessage : IExtensible
    {
        /// <summary>
        /// Tag 1, written as a varint bool. Because the DefaultValue is false, a false value is not
        /// written at all, so a receiver cannot tell an explicit false from an absent field; true
        /// encodes as the two bytes 0x08 0x01.
        /// </summary>
        private bool _haveTeam = false;
        [ProtoMember(1, IsRequired=false, Name="haveTeam", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool haveTeam
        {
            get
            {
                return this._haveTeam;
            }
            set
            {
                this._haveTeam = value;
            }
        }

        /// <summary>
        /// Readonly and exposed without a setter, so the list is never null and cannot be swapped
        /// out; protobuf-net fills it by adding each tag-2 entry in turn. Reading into a fresh
        /// instance yields exactly the sent items, while merging into an existing instance appends
        /// to what it already holds. An empty list writes nothing.
        /// </summary>
        private readonly List<TeamItem> _teamItem = new List<TeamItem>();
        /// <summary>
        /// A repeated field without IsPacked, so each TeamItem is written as its own
        /// length-prefixed tag-2 record in list order, and that order is kept on read.
        /// </summary>
        [ProtoMember(2, Name="teamItem", DataFormat=DataFormat.Default)]
        public List<TeamItem> teamItem
        {
            get
            {
                return this._teamItem;
            }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint: a value of 300 becomes key 0x18
        /// followed by 0xAC 0x02. Any negative value costs ten bytes because it is sign-extended to
        /// 64 bits. Zero, the default, is omitted.
        /// </summary>
        private int _targetType = 0;
        [ProtoMember(3, IsRequired=false, Name="targetType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int targetType
        {
            get
            {
                return this._targetType;
            }
            set
            {
                this._targetType = value;
            }
        }

        /// <summary>
        /// Same encoding as targetType, under tag 4 with key 0x20. The two are sent independently,
        /// so one may arrive set while the other stays at 0.
        /// </summary>
        private int _targetId = 0;
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="targetId", DataFormat=DataFormat.TwosComplement)]
        public int targetId
        {
            get
            {
                return this._targetId;
            }
            set
            {
                this._targetId = value;
            }
        }

        /// <summary>
        /// Bool under tag 5. As with haveTeam, only true reaches the wire, written as 0x28 0x01.
        /// </summary>
        private bool _needConfirm = false;
        [ProtoMember(5, IsRequired=false, Name="needConfirm", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool needConfirm
        {
            get
            {
                return this._needConfirm;
            }
            set
            {
                this._needConfirm = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to hold fields whose tags
        /// this class does not declare. The helper creates the store in extensionObject on first
        /// use when createIfMissing is true; otherwise it returns what is already there, which
        /// stays null until an unknown field has been read. Stored fields are written back on
        /// serialization, so relaying a message keeps any extra data it carried.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Assigned lazily through the ref parameter above, and left null for instances that never
        /// met an unknown tag.
        /// </summary>
        private IExtension extensionObject;
    }

    /// <summary>
    /// Describes one team and its roster. It is the list element in C2601 and the single nested
    /// value in the create, apply and data-notify messages, so changing a tag here changes all of
    /// them at once. Nothing checks currNum against maxNum or against teamMember.Count; each value
    /// is sent as given.
    /// </summary>
    [Serializable, ProtoContract(Name="TeamItem")]
    public class TeamItem : IExtensible
    {
        /// <summary>
        /// Tag 1 varint. A teamId of 0 cannot be told apart from an unset one, because zero is the
        /// default and is skipped on write.
        /// </summary>
        private int _teamId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="teamId", DataFormat=DataFormat.TwosComplement)]
        public int teamId
        {
            get
            {
                return this._teamId;
            }
            set
            {
                this._teamId = value;
            }
        }

        /// <summary>
        /// Tag 2 with key 0x10. A count such as 5 fits in a single byte after the key, giving 0x10
        /// 0x05.
        /// </summary>
        private int _currNum = 0;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="currNum", DataFormat=DataFormat.TwosComplement)]
        public int currNum
        {
            get
            {
                return this._currNum;
            }
            set
            {
                this._currNum = value;
            }
        }

        /// <summary>
        /// Tag 3 with key 0x18. It uses the same varint format as currNum, so any value up to 127
        /// fits in one byte.
        /// </summary>
        private int _maxNum = 0;
        [ProtoMember(3, IsRequired=false, Name="maxNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int maxNum
        {
            get
            {
                return this._maxNum;
            }
            set
            {
                this._maxNum = value;
            }
        }

        /// <summary>
        /// Here targetType is tag 4 and targetId tag 5, while in C2601_TeamListRespMessage the same
        /// names use tags 3 and 4. Tags are scoped to each message, so numbers need not match
        /// across classes, and copying between them goes by property rather than by bytes.
        /// </summary>
        private int _targetType = 0;
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="targetType", DataFormat=DataFormat.TwosComplement)]
        public int targetType
        {
            get
            {
                return this._targetType;
            }
            set
            {
                this._targetType = value;
            }
        }

        private int _targetId = 0;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="targetId", DataFormat=DataFormat.TwosComplement)]
        public int targetId
        {
            get
            {
                return this._targetId;
            }
            set
            {
                this._targetId = value;
            }
        }

        /// <summary>
        /// Tag 6 in this class. C2602_TeamCreateReqMessage carries its own indexId under tag 2; the
        /// two are separate fields in separate contracts.
        /// </summary>
        private int _indexId = 0;
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="indexId", DataFormat=DataFormat.TwosComplement)]
        public int indexId
        {
            get
            {
                return this._indexId;
            }
            set
            {
                this._indexId = value;
            }
        }

        /// <summary>
        /// Tag 7. Like the other ints, a value of zero is omitted.
        /// </summary>
        private int _teamLevel = 0;
        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="teamLevel", DataFormat=DataFormat.TwosComplement)]
        public int teamLevel
        {
            get
            {
                return this._teamLevel;
            }
            set
            {
                this._teamLevel = value;
            }
        }

        /// <summary>
        /// Tag 8, written as repeated sub-messages with key 0x42 (8 shifted left 3, or'd with wire
        /// type 2). Each TeamMemberItem is length-prefixed, so the reader decodes members one by
        /// one in the order sent. Like teamItem in C2601, this list appends on merge.
        /// </summary>
        private readonly List<TeamMemberItem> _teamMember = new List<TeamMemberItem>();
        [ProtoMember(8, Name="teamMember", DataFormat=DataFormat.Default)]
        public List<TeamMemberItem> teamMember
        {
            get
            {
                return this._teamMember;
            }
        }

        /// <summary>
        /// The same lazy unknown-field store as C2601_TeamListRespMessage uses. A nested TeamItem
        /// keeps its own store, separate from the store of the message that encloses it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Per-member state, carried inside TeamItem.teamMember and on its own in
    /// C2608_TeamApplyNotifyMessage. Tags run from 1 to 4 and then from 6 to 21. Tag 5 is not
    /// declared, so if a peer sends it, the value lands in the extension object rather than in any
    /// property. Tags 16 and above need a two-byte key.
    /// </summary>
    [Serializable, ProtoContract(Name="TeamMemberItem")]
    public class TeamMemberItem : IExtensible
    {
        /// <summary>
        /// Bool at tag 1. The class does not compare members across a list, so more than one entry
        /// could carry true.
        /// </summary>
        private bool _leader = false;
        [ProtoMember(1, IsRequired=false, Name="leader", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool leader
        {
            get
            {
                return this._leader;
            }
            set
            {
                this._leader = value;
            }
        }

        /// <summary>
        /// Tag 2 varint. Several other messages here carry their own memberId int; matching those
        /// values to this one is left to the callers.
        /// </summary>
        private int _memberId = 0;
        [ProtoMember(2, IsRequired=false, Name="memberId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int memberId
        {
            get
            {
                return this._memberId;
            }
            set
            {
                this._memberId = value;
            }
        }

        /// <summary>
        /// Tag 3, length-delimited UTF-8: the key 0x1A, then the byte length as a varint, then the
        /// bytes, so a three-letter ASCII name takes five bytes. The empty default is skipped on
        /// write and restored by the initializer when the field is absent on read.
        /// </summary>
        private string _memberName = string.Empty;
        [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="memberName", DataFormat=DataFormat.Default)]
        public string memberName
        {
            get
            {
                return this._memberName;
            }
            set
            {
                this._memberName = value;
            }
        }

        /// <summary>
        /// Tag 4 int. C2610_TeamMemberDataNotifyMessage carries a field of the same name under its
        /// own tag 2.
        /// </summary>
        private int _memberLevel = 0;
        [ProtoMember(4, IsRequired=false, Name="memberLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int memberLevel
        {
            get
            {
                return this._memberLevel;
            }
            set
            {
                this._memberLevel = value;
            }
        }

        /// <summary>
        /// Tag 6 with key 0x30; the step from 4 to 6 leaves tag 5 unused. Large scores make the
        /// varint longer: 1,000,000 needs three bytes.
        /// </summary>
        private int _battleScore = 0;
        [ProtoMember(6, IsRequired=false, Name="battleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int battleScore
        {
            get
            {
                return this._battleScore;
            }
            set
            {
                this._battleScore = value;
            }
        }

        /// <summary>
        /// Optional nested message under tag 7. Null, the default, writes nothing, and a message
        /// without tag 7 leaves the property null, so readers must test for null before using it.
        /// </summary>
        private TeamMemberOutwardItem _outwardItem = null;
        [DefaultValue(null), ProtoMember(7, IsRequired=false, Name="outwardItem", DataFormat=DataFormat.Default)]
        public TeamMemberOutwardItem outwardItem
        {
            get
            {
                return this._outwardItem;
            }
            set
            {
                this._outwardItem = value;
            }
        }

        /// <summary>
        /// occupation, vipLevel, campId and sex are plain ints under tags 8, 12, 14 and 15. Each is
        /// a one-byte key plus a short varint when small and non-negative, and each is skipped when
        /// it is 0.
        /// </summary>
        private int _occupation = 0;
        [ProtoMember(8, IsRequired=false, Name="occupation", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int occupation
        {
            get
            {
                return this._occupation;
            }
            set
            {
                this._occupation = value;
            }
        }

        /// <summary>
        /// Tags 9 and 10 hold curHp and maxHp as separate ints. Nothing clamps curHp to maxHp.
        /// C2610_TeamMemberDataNotifyMessage carries a field pair with the same names under tags 3
        /// and 4.
        /// </summary>
        private int _curHp = 0;
        [DefaultValue(0), ProtoMember(9, IsRequired=false, Name="curHp", DataFormat=DataFormat.TwosComplement)]
        public int curHp
        {
            get
            {
                return this._curHp;
            }
            set
            {
                this._curHp = value;
            }
        }

        private int _maxHp = 0;
        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="maxHp", DataFormat=DataFormat.TwosComplement)]
        public int maxHp
        {
            get
            {
                return this._maxHp;
            }
            set
            {
                this._maxHp = value;
            }
        }

        /// <summary>
        /// A bool here. C2614_TeamMemberStateNotifyMessage sends a field of the same name as an
        /// int, so code copying between the two must convert.
        /// </summary>
        private bool _offline = false;
        [DefaultValue(false), ProtoMember(11, IsRequired=false, Name="offline", DataFormat=DataFormat.Default)]
        public bool offline
        {
            get
            {
                return this._offline;
            }
            set
            {
                this._offline = value;
            }
        }

        private int _vipLevel = 0;
        [DefaultValue(0), ProtoMember(12, IsRequired=false, Name="vipLevel", DataFormat=DataFormat.TwosComplement)]
        public int vipLevel
        {
            get
            {
                return this._vipLevel;
            }
            set
            {
                this._vipLevel = value;
            }
        }

        /// <summary>
        /// An int rather than a bool, so it can hold values other than 0 and 1.
        /// C2615_TeamFollowReqMessage sends an int of the same name.
        /// </summary>
        private int _follow = 0;
        [ProtoMember(13, IsRequired=false, Name="follow", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int follow
        {
            get
            {
                return this._follow;
            }
            set
            {
                this._follow = value;
            }
        }

        private int _campId = 0;
        [ProtoMember(14, IsRequired=false, Name="campId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int campId
        {
            get
            {
                return this._campId;
            }
            set
            {
                this._campId = value;
            }
        }

        private int _sex = 0;
        [ProtoMember(15, IsRequired=false, Name="sex", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }

        /// <summary>
        /// Bools under tags 16 and 17. Their keys take two bytes each, 0x80 0x01 and 0x88 0x01,
        /// because the tag is above 15.
        /// </summary>
        private bool _couple = false;
        [ProtoMember(16, IsRequired=false, Name="couple", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool couple
        {
            get
            {
                return this._couple;
            }
            set
            {
                this._couple = value;
            }
        }

        private bool _friend = false;
        [ProtoMember(17, IsRequired=false, Name="friend", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool friend
        {
            get
            {
                return this._friend;
            }
            set
            {
                this._friend = value;
            }
        }

        private int _relationType = 0;
        [ProtoMember(18, IsRequired=false, Name="relationType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int relationType
        {
            get
            {
                return this._relationType;
            }
            set
            {
                this._relationType = value;
            }
        }

        /// <summary>
        /// Tag 19 bool. C2614_TeamMemberStateNotifyMessage sends seat under tag 3 with the same
        /// type and default, so only the tag differs.
        /// </summary>
        private bool _seat = false;
        [ProtoMember(19, IsRequired=false, Name="seat", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool seat
        {
            get
            {
                return this._seat;
            }
            set
            {
                this._seat = value;
            }
        }

        /// <summary>
        /// Tags 20 and 21. Tag 21 as a varint has key value 168, written as 0xA8 0x01. FriendItem
        /// uses the same two names under tags 7 and 8.
        /// </summary>
        private int _headIcon = 0;
        [ProtoMember(20, IsRequired=false, Name="headIcon", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int headIcon
        {
            get
            {
                return this._headIcon;
            }
            set
            {
                this._headIcon = value;
            }
        }

        private int _headIconBg = 0;
        [DefaultValue(0), ProtoMember(21, IsRequired=false, Name="headIconBg", DataFormat=DataFormat.TwosComplement)]
        public int headIconBg
        {
            get
            {
                return this._headIconBg;
            }
            set
            {
                this._headIconBg = value;
            }
        }

        /// <summary>
        /// Same unknown-field store pattern as above. An unknown tag 5 sent by a peer would be kept
        /// here.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Nested under TeamMemberItem.outwardItem. It holds three int ids and a repeated list of
    /// ProtoCommon.RoleOutwardItem, a type from another namespace, so changes to that type also
    /// change how this message encodes.
    /// </summary>
    [Serializable, ProtoContract(Name="TeamMemberOutwardItem")]
    public class TeamMemberOutwardItem : IExtensible
    {
        /// <summary>
        /// Tag 1. For hearId, spirtProtoId and bipResId only the tags 1 to 3 matter on the wire;
        /// the Name strings do not affect the bytes.
        /// </summary>
        private int _hearId = 0;
        [ProtoMember(1, IsRequired=false, Name="hearId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int hearId
        {
            get
            {
                return this._hearId;
            }
            set
            {
                this._hearId = value;
            }
        }

        private int _spirtProtoId = 0;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="spirtProtoId", DataFormat=DataFormat.TwosComplement)]
        public int spirtProtoId
        {
            get
            {
                return this._spirtProtoId;
            }
            set
            {
                this._spirtProtoId = value;
            }
        }

        private int _bipResId = 0;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="bipResId", DataFormat=DataFormat.TwosComplement)]
        public int bipResId
        {
            get
            {
                return this._bipResId;
            }
            set
            {
                this._bipResId = value;
            }
        }

        /// <summary>
        /// A getter-only list that is never null. Each element is written as its own tag-4 entry in
        /// list order and added back on read in that order.
        /// </summary>
        private readonly List<ProtoCommon.RoleOutwardItem> _outwardList = new List<ProtoCommon.RoleOutwardItem>();
        [ProtoMember(4, Name="outwardList", DataFormat=DataFormat.Default)]
        public List<ProtoCommon.RoleOutwardItem> outwardList
        {
            get
            {
                return this._outwardList;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Declares a single field under tag 2 and none under tag 1, so an incoming tag 1 would be kept
    /// in the extension object. With indexId left at 0, the message encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="C2602_TeamCreateReqMessage")]
    public class C2602_TeamCreateReqMessage : IExtensible
    {
        private int _indexId = 0;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="indexId", DataFormat=DataFormat.TwosComplement)]
        public int indexId
        {
            get
            {
                return this._indexId;
            }
            set
            {
                this._indexId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Carries flag, failInfo and an optional TeamItem. Each is independent on the wire, so a
    /// receiver must handle teamItem being null whatever value flag holds.
    /// </summary>
    [Serializable, ProtoContract(Name="C2602_TeamCreateRespMessage")]
    public class C2602_TeamCreateRespMessage : IExtensible
    {
        /// <summary>
        /// Tag 1 int. Because 0 is the default and is not sent, reading an empty payload gives flag
        /// 0 and an empty failInfo.
        /// </summary>
        private int _flag = 0;
        [ProtoMember(1, IsRequired=false, Name="flag", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int flag
        {
            get
            {
                return this._flag;
            }
            set
            {
                this._flag = value;
            }
        }

        /// <summary>
        /// Tag 2 string. When the field is absent, reading into a new instance gives string.Empty
        /// rather than null.
        /// </summary>
        private string _failInfo = string.Empty;
        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="failInfo", DataFormat=DataFormat.Default)]
        public string failInfo
        {
            get
            {
                return this._failInfo;
            }
            set
            {
                this._failInfo = value;
            }
        }

        /// <summary>
        /// Tag 3 nested TeamItem, written length-prefixed. On read into a new instance, the library
        /// creates the TeamItem only when the field appears.
        /// </summary>
        private TeamItem _teamItem = null;
        [DefaultValue(null), ProtoMember(3, IsRequired=false, Name="teamItem", DataFormat=DataFormat.Default)]
        public TeamItem teamItem
        {
            get
            {
                return this._teamItem;
            }
            set
            {
                this._teamItem = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Has no fields, so an instance encodes to zero bytes unless unknown fields were captured in
    /// its extension object.
    /// </summary>
    [Serializable, ProtoContract(Name="C2603_TeamLeaveReqMessage")]
    public class C2603_TeamLeaveReqMessage : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Carries one roleId under tag 1. A roleId of 0 is not written, which leaves an empty payload.
    /// </summary>
    [Serializable, ProtoContract(Name="C2603_TeamLeaveNotifyMessage")]
    public class C2603_TeamLeaveNotifyMessage : IExtensible
    {
        private int _roleId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public int roleId
        {
            get
            {
                return this._roleId;
            }
            set
            {
                this._roleId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// teamId under tag 1, the same tag and type as TeamItem.teamId, though the two classes are
    /// separate contracts.
    /// </summary>
    [Serializable, ProtoContract(Name="C2604_TeamApplyReqMessage")]
    public class C2604_TeamApplyReqMessage : IExtensible
    {
        private int _teamId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="teamId", DataFormat=DataFormat.TwosComplement)]
        public int teamId
        {
            get
            {
                return this._teamId;
            }
            set
            {
                this._teamId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Shaped like C2602_TeamCreateRespMessage but with an extra type field at tag 1, which moves
    /// flag, failInfo and teamItem to tags 2, 3 and 4. The two response classes therefore cannot
    /// decode each other's bytes correctly.
    /// </summary>
    [Serializable, ProtoContract(Name="C2604_TeamApplyRespMessage")]
    public class C2604_TeamApplyRespMessage : IExtensible
    {
        /// <summary>
        /// Tag 1 int, omitted when 0 like the other optional ints.
        /// </summary>
        private int _type = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        private int _flag = 0;
        [ProtoMember(2, IsRequired=false, Name="flag", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int flag
        {
            get
            {
                return this._flag;
            }
            set
            {
                this._flag = value;
            }
        }

        private string _failInfo = string.Empty;
        [ProtoMember(3, IsRequired=false, Name="failInfo", DataFormat=DataFormat.Default), DefaultValue("")]
        public string failInfo
        {
            get
            {
                return this._failInfo;
            }
            set
            {
                this._failInfo = value;
            }
        }

        private TeamItem _teamItem = null;
        [DefaultValue(null), ProtoMember(4, IsRequired=false, Name="teamItem", DataFormat=DataFormat.Default)]
        public TeamItem teamItem
        {
            get
            {
                return this._teamItem;
            }
            set
            {
                this._teamItem = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// A single memberId under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name="C2606_TeamKickMemberReqMessage")]
    public class C2606_TeamKickMemberReqMessage : IExtensible
    {
        private int _memberId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="memberId", DataFormat=DataFormat.TwosComplement)]
        public int memberId
        {
            get
            {
                return this._memberId;
            }
            set
            {
                this._memberId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Same layout as the kick request: one int memberId at tag 1. For the same id the two encode
    /// to identical bytes, so the bytes alone do not tell them apart.
    /// </summary>
    [Serializable, ProtoContract(Name="C2607_TeamChangeLeaderReqMessage")]
    public class C2607_TeamChangeLeaderReqMessage : IExtensible
    {
        private int _memberId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="memberId", DataFormat=DataFormat.TwosComplement)]
        public int memberId
        {
            get
            {
                return this._memberId;
            }
            set
            {
                this._memberId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Byte-for-byte the same layout as C2607_TeamChangeLeaderReqMessage: one memberId at tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name="C2607_TeamChangeLeaderNotifyMessage")]
    public class C2607_TeamChangeLeaderNotifyMessage : IExtensible
    {
        private int _memberId = 0;
        [ProtoMember(1, IsRequired=false, Name="memberId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int memberId
        {
            get
            {
                return this._memberId;
            }
            set
            {
                this._memberId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Wraps one TeamMemberItem under tag 1. Null writes nothing, so a receiver must check
    /// teamMember for null.
    /// </summary>
    [Serializable, ProtoContract(Name="C2608_TeamApplyNotifyMessage")]
    public class C2608_TeamApplyNotifyMessage : IExtensible
    {
        private TeamMemberItem _teamMember = null;
        [DefaultValue(null), ProtoMember(1, IsRequired=false, Name="teamMember", DataFormat=DataFormat.Default)]
        public TeamMemberItem teamMember
        {
            get
            {
                return this._teamMember;
            }
            set
            {
                this._teamMember = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Wraps a single TeamItem under tag 1, including its full member list. A missing field leaves
    /// teamItem null.
    /// </summary>
    [Serializable, ProtoContract(Name="C2609_TeamDataNotifyMessage")]
    public class C2609_TeamDataNotifyMessage : IExtensible
    {
        private TeamItem _teamItem = null;
        [DefaultValue(null), ProtoMember(1, IsRequired=false, Name="teamItem", DataFormat=DataFormat.Default)]
        public TeamItem teamItem
        {
            get
            {
                return this._teamItem;
            }
            set
            {
                this._teamItem = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Four ints under tags 1 to 4 that share names with TeamMemberItem fields at tags 2, 4, 9 and
    /// 10. Because the tags differ, copying must go property by property. Any field equal to 0 is
    /// omitted, so a received 0 cannot be told apart from a field that was never sent.
    /// </summary>
    [Serializable, ProtoContract(Name="C2610_TeamMemberDataNotifyMessage")]
    public class C2610_TeamMemberDataNotifyMessage : IExtensible
    {
        private int _memberId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="memberId", DataFormat=DataFormat.TwosComplement)]
        public int memberId
        {
            get
            {
                return this._memberId;
            }
            set
            {
                this._memberId = value;
            }
        }

        private int _memberLevel = 0;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="memberLevel", DataFormat=DataFormat.TwosComplement)]
        public int memberLevel
        {
            get
            {
                return this._memberLevel;
            }
            set
            {
                this._memberLevel = value;
            }
        }

        private int _curHp = 0;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="curHp", DataFormat=DataFormat.TwosComplement)]
        public int curHp
        {
            get
            {
                return this._curHp;
            }
            set
            {
                this._curHp = value;
            }
        }

        private int _maxHp = 0;
        [ProtoMember(4, IsRequired=false, Name="maxHp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int maxHp
        {
            get
            {
                return this._maxHp;
            }
            set
            {
                this._maxHp = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// A single tarRoleId int under tag 1; 0 encodes to an empty payload.
    /// </summary>
    [Serializable, ProtoContract(Name="C2611_TeamInviteReqMessage")]
    public class C2611_TeamInviteReqMessage : IExtensible
    {
        private int _tarRoleId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="tarRoleId", DataFormat=DataFormat.TwosComplement)]
        public int tarRoleId
        {
            get
            {
                return this._tarRoleId;
            }
            set
            {
                this._tarRoleId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// No fields; it encodes to zero bytes unless its extension object holds captured data.
    /// </summary>
    [Serializable, ProtoContract(Name="C2612_TeamRecruitReqMessage")]
    public class C2612_TeamRecruitReqMessage : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// flag and failInfo under tags 1 and 2, the same tags and types as the first two fields of
    /// C2602_TeamCreateRespMessage, so these bytes would also decode into that class with teamItem
    /// left null.
    /// </summary>
    [Serializable, ProtoContract(Name="C2612_TeamRecruitRespMessage")]
    public class C2612_TeamRecruitRespMessage : IExtensible
    {
        private int _flag = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="flag", DataFormat=DataFormat.TwosComplement)]
        public int flag
        {
            get
            {
                return this._flag;
            }
            set
            {
                this._flag = value;
            }
        }

        private string _failInfo = string.Empty;
        [ProtoMember(2, IsRequired=false, Name="failInfo", DataFormat=DataFormat.Default), DefaultValue("")]
        public string failInfo
        {
            get
            {
                return this._failInfo;
            }
            set
            {
                this._failInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// No fields; the payload is empty unless unknown fields were kept from an earlier read.
    /// </summary>
    [Serializable, ProtoContract(Name="C2613_TeamInviteFriendPanelReqMessage")]
    public class C2613_TeamInviteFriendPanelReqMessage : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Holds a getter-only list of FriendItem under tag 1. Each friend is a separate
    /// length-prefixed entry, and an empty list writes nothing.
    /// </summary>
    [ProtoContract(Name="C2613_TeamInviteFriendPanelRespMessage"), Serializable]
    public class C2613_TeamInviteFriendPanelRespMessage : IExtensible
    {
        private readonly List<FriendItem> _friendItem = new List<FriendItem>();
        [ProtoMember(1, Name="friendItem", DataFormat=DataFormat.Default)]
        public List<FriendItem> friendItem
        {
            get
            {
                return this._friendItem;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// memberId, offline and seat under tags 1 to 3. Here offline is an int, so it can carry values
    /// other than 0 and 1. seat is a bool whose false default is never written.
    /// </summary>
    [Serializable, ProtoContract(Name="C2614_TeamMemberStateNotifyMessage")]
    public class C2614_TeamMemberStateNotifyMessage : IExtensible
    {
        private int _memberId = 0;
        [ProtoMember(1, IsRequired=false, Name="memberId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int memberId
        {
            get
            {
                return this._memberId;
            }
            set
            {
                this._memberId = value;
            }
        }

        private int _offline = 0;
        [ProtoMember(2, IsRequired=false, Name="offline", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int offline
        {
            get
            {
                return this._offline;
            }
            set
            {
                this._offline = value;
            }
        }

        private bool _seat = false;
        [DefaultValue(false), ProtoMember(3, IsRequired=false, Name="seat", DataFormat=DataFormat.Default)]
        public bool seat
        {
            get
            {
                return this._seat;
            }
            set
            {
                this._seat = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// Describes one role with id, name, level, career, score, faction name and head icons under
    /// tags 1 to 8. It shares no wire layout with TeamMemberItem even where names such as
    /// battleScore, headIcon and headIconBg match, because their tags differ.
    /// </summary>
    [ProtoContract(Name="FriendItem"), Serializable]
    public class FriendItem : IExtensible
    {
        private int _roleId = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=DataFormat.TwosComplement)]
        public int roleId
        {
            get
            {
                return this._roleId;
            }
            set
            {
                this._roleId = value;
            }
        }

        /// <summary>
        /// Both roleName and factionName default to string.Empty, so an empty name or faction is
        /// omitted on write and restored as empty on read.
        /// </summary>
        private string _roleName = string.Empty;
        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="roleName", DataFormat=DataFormat.Default)]
        public string roleName
        {
            get
            {
                return this._roleName;
            }
            set
            {
                this._roleName = value;
            }
        }

        private int _level = 0;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
        public int level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        private int _career = 0;
        [ProtoMember(4, IsRequired=false, Name="career", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int career
        {
            get
            {
                return this._career;
            }
            set
            {
                this._career = value;
            }
        }

        private int _battleScore = 0;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="battleScore", DataFormat=DataFormat.TwosComplement)]
        public int battleScore
        {
            get
            {
                return this._battleScore;
            }
            set
            {
                this._battleScore = value;
            }
        }

        private string _factionName = string.Empty;
        [DefaultValue(""), ProtoMember(6, IsRequired=false, Name="factionName", DataFormat=DataFormat.Default)]
        public string factionName
        {
            get
            {
                return this._factionName;
            }
            set
            {
                this._factionName = value;
            }
        }

        private int _headIcon = 0;
        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="headIcon", DataFormat=DataFormat.TwosComplement)]
        public int headIcon
        {
            get
            {
                return this._headIcon;
            }
            set
            {
                this._headIcon = value;
            }
        }

        private int _headIconBg = 0;
        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="headIconBg", DataFormat=DataFormat.TwosComplement)]
        public int headIconBg
        {
            get
            {
                return this._headIconBg;
            }
            set
            {
                this._headIconBg = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }

    /// <summary>
    /// One int follow under tag 1. TwosComplement keeps it a plain varint, so small positive values
    /// take one byte and a negative value takes ten.
    /// </summary>
    [Serializable, ProtoContract(Name="C2615_TeamFollowReqMessage")]
    public class C2615_TeamFollowReqMessage : IExtensible
    {
        private int _follow = 0;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="follow", DataFormat=DataFormat.TwosComplement)]
        public int follow
        {
            get
            {
                return this._follow;
            }
            set
            {
                this._follow = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private IExtension extensionObject;
    }
}
