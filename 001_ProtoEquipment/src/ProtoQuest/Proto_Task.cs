/*
 * Defines the protobuf-net contracts behind C0430_RoleQuestListNotifyMessage. That message bundles
 * the role's quests (RoleQuestItem), quests that can be accepted (QuestBaseItem), QuestBasicItem
 * entries, and reward display data for rings and teams. A RoleQuestItem wraps an optional
 * QuestBaseItem with per-role state and a list of condition items. Each QuestBaseItem can point to
 * two QuestStateItem records, acceptItem and submitItem, which hold dialog lists and an optional
 * QuestStateNoticeItem. Types from ProtoCommon and ProtoGoodsCommon supply token costs and goods
 * entries. The classes hold only data, so wire compatibility rests on the ProtoMember tag numbers,
 * and each class keeps fields it does not declare through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoCommon;
using ProtoGoodsCommon;

namespace ProtoQuest
{
    
    /// <summary>
    /// Every collection in this message is readonly and exposed only through a getter, so
    /// protobuf-net appends decoded entries to whatever the lists already hold. Deserializing into
    /// a fresh instance keeps entries from an earlier message from mixing in.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0430_RoleQuestListNotifyMessage")]
    public  class C0430_RoleQuestListNotifyMessage : IExtensible
    {
        
        /// <summary>
        /// Each RoleQuestItem can carry its own nested QuestBaseItem, so a listed quest's
        /// definition travels inside the item rather than as a reference into canAcceptQuestList.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoQuest.RoleQuestItem> _roleQuestItemList = new global::System.Collections.Generic.List<ProtoQuest.RoleQuestItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roleQuestItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoQuest.RoleQuestItem> roleQuestItemList
        {
            get { return _roleQuestItemList; }
        }
        
        /// <summary>
        /// Holds bare QuestBaseItem definitions with no per-role state or condition list attached.
        /// An empty list writes nothing under tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoQuest.QuestBaseItem> _canAcceptQuestList = new global::System.Collections.Generic.List<ProtoQuest.QuestBaseItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"canAcceptQuestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoQuest.QuestBaseItem> canAcceptQuestList
        {
            get { return _canAcceptQuestList; }
        }

        /// <summary>
        /// Each element is a full QuestBasicItem with its own type, names, counters and optional
        /// costs, written as a nested message under tag 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoQuest.QuestBasicItem> _basicItemList = new global::System.Collections.Generic.List<ProtoQuest.QuestBasicItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"basicItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoQuest.QuestBasicItem> basicItemList
        {
            get { return _basicItemList; }
        }

        /// <summary>
        /// ringValue and teamPlayerNum are plain varint ints, and each is left off the wire when it
        /// is 0.
        /// </summary>
        private int _ringValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ringValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ringValue
        {
            get { return _ringValue; }
            set { _ringValue = value; }
        }
        private int _teamPlayerNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"teamPlayerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamPlayerNum
        {
            get { return _teamPlayerNum; }
            set { _teamPlayerNum = value; }
        }
        /// <summary>
        /// A single optional goods entry. It is null, and absent from the wire, unless the sender
        /// sets it, so readers receive null in that case.
        /// </summary>
        private ProtoGoodsCommon.GoodsLiteItem _ringChest = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ringChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsLiteItem ringChest
        {
            get { return _ringChest; }
            set { _ringChest = value; }
        }
        
        /// <summary>
        /// A list of GoodsLiteItem under tag 7, unlike ringChest, which is a single entry. Elements
        /// keep their written order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _teamShowItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
        [global::ProtoBuf.ProtoMember(7, Name=@"teamShowItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> teamShowItem
        {
            get { return _teamShowItem; }
        }
        /// <summary>
        /// A single nested TokenAndGoodsLiteItem under tag 8, not a list. It is null when unset,
        /// and any non-null value is written even if all its inner fields are defaults.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _teamFakeItem = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"teamFakeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem teamFakeItem
        {
            get { return _teamFakeItem; }
            set { _teamFakeItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Entries of C0430_RoleQuestListNotifyMessage.basicItemList, using tags 1 to 15. The type
    /// field here is an int with no enum attached, so any value, including 0 (which is then not
    /// sent), passes through unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestBasicItem")]
    public class QuestBasicItem : IExtensible
    {
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// name and simpleName are separate strings. Both read back as string.Empty rather than
        /// null when the sender leaves them out.
        /// </summary>
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _simpleName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"simpleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string simpleName
        {
            get { return _simpleName; }
            set { _simpleName = value; }
        }
       
        /// <summary>
        /// curTime and maxTime are independent ints, and nothing here keeps curTime within 0 to
        /// maxTime. A display such as "3 of 10" takes both values exactly as sent, including cases
        /// where curTime exceeds maxTime.
        /// </summary>
        private int _curTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curTime
        {
            get { return _curTime; }
            set { _curTime = value; }
        }
        private int _maxTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxTime
        {
            get { return _maxTime; }
            set { _maxTime = value; }
        }
        /// <summary>
        /// openLevel and resetType are plain ints; this contract does not restrict their range or
        /// meaning.
        /// </summary>
        private int _openLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openLevel
        {
            get { return _openLevel; }
            set { _openLevel = value; }
        }
        private int _resetType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"resetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int resetType
        {
            get { return _resetType; }
            set { _resetType = value; }
        }
        /// <summary>
        /// refreshSpend, directCompleteSpend and doubleRewardSpend share the
        /// ProtoCommon.TokenTypeValueItem type under tags 8, 9 and 10. Each is null and absent from
        /// the wire unless set, so code reading them has to treat null as "no cost sent".
        /// </summary>
        private ProtoCommon.TokenTypeValueItem _refreshSpend = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"refreshSpend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.TokenTypeValueItem refreshSpend
        {
            get { return _refreshSpend; }
            set { _refreshSpend = value; }
        }
        private ProtoCommon.TokenTypeValueItem _directCompleteSpend = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"directCompleteSpend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.TokenTypeValueItem directCompleteSpend
        {
            get { return _directCompleteSpend; }
            set { _directCompleteSpend = value; }
        }
        private ProtoCommon.TokenTypeValueItem _doubleRewardSpend = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"doubleRewardSpend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.TokenTypeValueItem doubleRewardSpend
        {
            get { return _doubleRewardSpend; }
            set { _doubleRewardSpend = value; }
        }
        /// <summary>
        /// false is not written; only true reaches the wire, as a one-byte varint under tag 11.
        /// </summary>
        private bool _auto;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"auto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool auto
        {
            get { return _auto; }
            set { _auto = value; }
        }
        /// <summary>
        /// An int count. Both 0 and an unsent value read back as 0.
        /// </summary>
        private int _freeRefreshTimes;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"freeRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freeRefreshTimes
        {
            get { return _freeRefreshTimes; }
            set { _freeRefreshTimes = value; }
        }
        /// <summary>
        /// timesAwardDesc is a string, and timesAwardShowItem below is a list of goods entries. The
        /// two are separate fields under tags 13 and 14, and nothing in this class ties their
        /// contents together.
        /// </summary>
        private string _timesAwardDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"timesAwardDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string timesAwardDesc
        {
            get { return _timesAwardDesc; }
            set { _timesAwardDesc = value; }
        }

        /// <summary>
        /// Getter-only list, like the others: decoded GoodsLiteItem entries are appended in wire
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _timesAwardShowItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
        [global::ProtoBuf.ProtoMember(14, Name=@"timesAwardShowItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> timesAwardShowItem
        {
            get { return _timesAwardShowItem; }
        }
        
        /// <summary>
        /// Highest tag of this class. An added member needs a tag not already used here, such as 16
        /// or above, or existing data would decode into it.
        /// </summary>
        private string _addedContent = string.Empty;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"addedContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string addedContent
        {
            get { return _addedContent; }
            set { _addedContent = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Tags jump from 1 to 3, and no member uses tag 2. A field 2 in incoming data is therefore
    /// kept in the extension object rather than read into a property. Declaring a member with tag 2
    /// would change how such data is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleQuestItem")]
    public class RoleQuestItem : IExtensible
    {
        private int _questId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }

        /// <summary>
        /// A per-role int state, separate from questBaseItem.type, with no enum attached; 0 is not
        /// sent.
        /// </summary>
        private int _state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// The nested quest definition, under tag 4. It is null when the sender omits it, so
        /// questId on this item can be present while questBaseItem is null.
        /// </summary>
        private ProtoQuest.QuestBaseItem _questBaseItem = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"questBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoQuest.QuestBaseItem questBaseItem
        {
            get { return _questBaseItem; }
            set { _questBaseItem = value; }
        }
        
        /// <summary>
        /// Conditions of the role's progress on this quest, appended in wire order under tag 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoQuest.RoleQuestConditionItem> _roleQuestConditionItemList = new global::System.Collections.Generic.List<ProtoQuest.RoleQuestConditionItem>();
        [global::ProtoBuf.ProtoMember(5, Name=@"roleQuestConditionItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoQuest.RoleQuestConditionItem> roleQuestConditionItemList
        {
            get { return _roleQuestConditionItemList; }
        }

        /// <summary>
        /// A 32-bit int sent as a varint under tag 6. This contract does not fix its unit or epoch.
        /// </summary>
        private int _timestamp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Definition of one quest, using tags 1 to 18. It appears both inside
    /// RoleQuestItem.questBaseItem and directly in canAcceptQuestList, so a tag change here affects
    /// both paths.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestBaseItem")]
    public class QuestBaseItem : IExtensible
    {
        private int _questId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// questName, questDesc and targetDesc are independent strings, each read back as
        /// string.Empty when absent.
        /// </summary>
        private string _questName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"questName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string questName
        {
            get { return _questName; }
            set { _questName = value; }
        }
        private string _questDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"questDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string questDesc
        {
            get { return _questDesc; }
            set { _questDesc = value; }
        }
        private string _targetDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"targetDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string targetDesc
        {
            get { return _targetDesc; }
            set { _targetDesc = value; }
        }
        /// <summary>
        /// questCondType and quality are plain ints with no enum, passed through unchanged.
        /// </summary>
        private int _questCondType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"questCondType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questCondType
        {
            get { return _questCondType; }
            set { _questCondType = value; }
        }
        private int _quality;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        /// <summary>
        /// Despite its name, this is one nested TokenAndGoodsLiteItem, not a collection. It is null
        /// when the sender leaves it unset.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _rewardItemList = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rewardItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem rewardItemList
        {
            get { return _rewardItemList; }
            set { _rewardItemList = value; }
        }
        /// <summary>
        /// acceptItem and submitItem below share the QuestStateItem type under tags 9 and 10.
        /// Either can be null independently of the other.
        /// </summary>
        private ProtoQuest.QuestStateItem _acceptItem = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"acceptItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoQuest.QuestStateItem acceptItem
        {
            get { return _acceptItem; }
            set { _acceptItem = value; }
        }
        private ProtoQuest.QuestStateItem _submitItem = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"submitItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoQuest.QuestStateItem submitItem
        {
            get { return _submitItem; }
            set { _submitItem = value; }
        }
        /// <summary>
        /// completeDesc and canAcceptDesc are separate strings under tags 11 and 12.
        /// </summary>
        private string _completeDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"completeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string completeDesc
        {
            get { return _completeDesc; }
            set { _completeDesc = value; }
        }

        private string _canAcceptDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"canAcceptDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string canAcceptDesc
        {
            get { return _canAcceptDesc; }
            set { _canAcceptDesc = value; }
        }
        private int _questIconId;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"questIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questIconId
        {
            get { return _questIconId; }
            set { _questIconId = value; }
        }
        /// <summary>
        /// giveUp and canAcceptShow are bools that are written only when true.
        /// </summary>
        private bool _giveUp;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"giveUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool giveUp
        {
            get { return _giveUp; }
            set { _giveUp = value; }
        }
        /// <summary>
        /// shortcut and effectId are plain ints; 0 for either is left off the wire.
        /// </summary>
        private int _shortcut;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"shortcut", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shortcut
        {
            get { return _shortcut; }
            set { _shortcut = value; }
        }
        private int _effectId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int effectId
        {
            get { return _effectId; }
            set { _effectId = value; }
        }
        private bool _canAcceptShow;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"canAcceptShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canAcceptShow
        {
            get { return _canAcceptShow; }
            set { _canAcceptShow = value; }
        }
        /// <summary>
        /// Highest tag in QuestBaseItem, a plain int. This contract does not fix its unit.
        /// </summary>
        private int _timeLimit;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"timeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeLimit
        {
            get { return _timeLimit; }
            set { _timeLimit = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Nested state used by QuestBaseItem.acceptItem and submitItem. It holds location ids, dialog
    /// entries, a movie id, picture text, an optional notice and a call flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestStateItem")]
    public class QuestStateItem : IExtensible
    {
        /// <summary>
        /// npcId and mapId are strings here, unlike the int ids elsewhere in these contracts. Unset
        /// values read back as string.Empty.
        /// </summary>
        private string _npcId = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        private string _mapId = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        
        /// <summary>
        /// Dialog entries are written in list order under tag 3 and appended in that order on read,
        /// so their sequence is preserved.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoQuest.QuestDialogItem> _dialogItem = new global::System.Collections.Generic.List<ProtoQuest.QuestDialogItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"dialogItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoQuest.QuestDialogItem> dialogItem
        {
            get { return _dialogItem; }
        }

        /// <summary>
        /// A plain int under tag 4; 0 is not sent.
        /// </summary>
        private int _movieId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"movieId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int movieId
        {
            get { return _movieId; }
            set { _movieId = value; }
        }

        /// <summary>
        /// picTitle and picText are strings under tags 5 and 6, each empty when absent.
        /// </summary>
        private string _picTitle = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"picTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string picTitle
        {
            get { return _picTitle; }
            set { _picTitle = value; }
        }
        private string _picText = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"picText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string picText
        {
            get { return _picText; }
            set { _picText = value; }
        }
        /// <summary>
        /// Optional nested notice under tag 7. It is null unless the sender includes it.
        /// </summary>
        private ProtoQuest.QuestStateNoticeItem _noticeItem = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"noticeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoQuest.QuestStateNoticeItem noticeItem
        {
            get { return _noticeItem; }
            set { _noticeItem = value; }
        }
        /// <summary>
        /// Written only when true, as a one-byte varint under tag 8.
        /// </summary>
        private bool _call;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"call", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool call
        {
            get { return _call; }
            set { _call = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Nested in QuestStateItem.noticeItem. The two image ids are strings while goID is an int, and
    /// openLevel here is a separate field from QuestBasicItem.openLevel despite the shared name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestStateNoticeItem")]
    public  class QuestStateNoticeItem : IExtensible
    {
        private int _openLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openLevel
        {
            get { return _openLevel; }
            set { _openLevel = value; }
        }
        private string _leftImgId = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leftImgId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string leftImgId
        {
            get { return _leftImgId; }
            set { _leftImgId = value; }
        }
        private string _rightImgId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rightImgId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rightImgId
        {
            get { return _rightImgId; }
            set { _rightImgId = value; }
        }
        /// <summary>
        /// goID is a plain int under tag 4; 0 is not sent.
        /// </summary>
        private int _goID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goID
        {
            get { return _goID; }
            set { _goID = value; }
        }
        /// <summary>
        /// Keeps any field this notice does not declare, for example a tag 5, so it is written back
        /// out when the object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
