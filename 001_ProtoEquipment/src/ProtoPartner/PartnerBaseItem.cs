/*
 * Holds one partner's data as a protobuf-net message. Each public property maps to a numbered wire
 * field, and PartnerUpgradeItem, PartnerStarItem and PartnerSkillItem are written inside it as
 * nested sub-messages. On read, protobuf-net constructs the object, so the field initializers
 * supply the starting values. Only the fields present in the stream then overwrite those values.
 * Fields whose tag matches no property here go to the extension object, so they survive a round
 * trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartner
{
    /// <summary>
    /// The encoding carries tag numbers, not names. Renaming the class or a property leaves
    /// existing data readable; changing a ProtoMember number does not.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PartnerBaseItem")]
    public class PartnerBaseItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor when reading,
        /// which is why an absent field keeps its initializer value.
        /// </summary>
        public PartnerBaseItem() {}
        
        private int _partnerId;
        /// <summary>
        /// With DefaultValue(0), a zero partnerId is not written, so a reader cannot tell zero from
        /// absent; both give 0. TwosComplement writes a plain varint, so a negative value costs ten
        /// bytes. The same holds for every int field declared this way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int partnerId
        {
            get { return _partnerId; }
            set { _partnerId = value; }
        }

        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""). An empty name is not written, and a
        /// message without field 2 still reads back as an empty string, not null.
        /// </summary>
        private string _partnerName = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"partnerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string partnerName
        {
            get { return _partnerName; }
            set { _partnerName = value; }
        }

        private int _iconId;
        [ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        private int _state;
        [ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private bool _active;
        /// <summary>
        /// False equals the default and is left off the wire, so only true is ever sent for active.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool active
        {
            get { return _active; }
            set { _active = value; }
        }

        private int _battleScore;
        [ProtoMember(6, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }

        private int _type;
        [ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private ProtoCommon.ShapeItem _shapeItem;
        /// <summary>
        /// shapeItem is a sub-message with a null default. It is written only when set and stays
        /// null after reading unless field 8 was present, so callers must null-check it.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.ShapeItem shapeItem
        {
            get { return _shapeItem; }
            set { _shapeItem = value; }
        }

        private PartnerUpgradeItem _upgradeItem;
        /// <summary>
        /// upgradeItem here and tjUpgradeItem under tag 16 share a type but are separate instances
        /// under separate tags. starItem and tjStarItem work the same way.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PartnerUpgradeItem upgradeItem
        {
            get { return _upgradeItem; }
            set { _upgradeItem = value; }
        }
        
        private PartnerStarItem _starItem;
        [ProtoMember(10, IsRequired = false, Name=@"starItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PartnerStarItem starItem
        {
            get { return _starItem; }
            set { _starItem = value; }
        }

        /// <summary>
        /// This readonly list has no setter. protobuf-net adds each decoded skill to it in stream
        /// order, so merging a second message into the same object appends entries instead of
        /// replacing them.
        /// </summary>
        private readonly List<PartnerSkillItem> _skillItems = new List<PartnerSkillItem>();
        [ProtoMember(11, Name=@"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnerSkillItem> skillItems
        {
            get { return _skillItems; }
        }

        private int _quality;
        [ProtoMember(12, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        private ProtoGoodsCommon.GoodsBaseNumItem _activeGoods;
        [ProtoMember(13, IsRequired = false, Name=@"activeGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsBaseNumItem activeGoods
        {
            get { return _activeGoods; }
            set { _activeGoods = value; }
        }

        private int _y;
        /// <summary>
        /// Unlike the other ints, field 14 uses ZigZag. Here -1 encodes as 1 and 1 as 2, one byte
        /// each, where TwosComplement would spend ten bytes on -1. Changing the format breaks
        /// decoding of existing data.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }

        private int _tjBattleScore;
        [ProtoMember(15, IsRequired = false, Name=@"tjBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int tjBattleScore
        {
            get { return _tjBattleScore; }
            set { _tjBattleScore = value; }
        }

        private PartnerUpgradeItem _tjUpgradeItem;
        [ProtoMember(16, IsRequired = false, Name=@"tjUpgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PartnerUpgradeItem tjUpgradeItem
        {
            get { return _tjUpgradeItem; }
            set { _tjUpgradeItem = value; }
        }

        private PartnerStarItem _tjStarItem;
        [ProtoMember(17, IsRequired = false, Name=@"tjStarItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PartnerStarItem tjStarItem
        {
            get { return _tjStarItem; }
            set { _tjStarItem = value; }
        }

        private bool _highStudy;
        [ProtoMember(18, IsRequired = false, Name=@"highStudy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(false)]
        public bool highStudy
        {
            get { return _highStudy; }
            set { _highStudy = value; }
        }

        private int _sceneScale;
        [ProtoMember(19, IsRequired = false, Name=@"sceneScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int sceneScale
        {
            get { return _sceneScale; }
            set { _sceneScale = value; }
        }

        private int _indexId;
        [ProtoMember(20, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }

        private int _tribeId;
        /// <summary>
        /// The tag jumps from 20 to 23. Tags, not declaration order, identify fields, so any added
        /// property needs a number not already used in this class.
        /// </summary>
        [ProtoMember(23, IsRequired = false, Name=@"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int tribeId
        {
            get { return _tribeId; }
            set { _tribeId = value; }
        }

        private bool _travel;
        [ProtoMember(24, IsRequired = false, Name=@"travel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool travel
        {
            get { return _travel; }
            set { _travel = value; }
        }

        private ProtoRelationship.RelationshipCharacterBaseItem _relationshipItem;
        [ProtoMember(25, IsRequired = false, Name=@"relationshipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ProtoRelationship.RelationshipCharacterBaseItem relationshipItem
        {
            get { return _relationshipItem; }
            set { _relationshipItem = value; }
        }

        private int _index;
        [ProtoMember(26, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        private bool _forceShow;
        [ProtoMember(27, IsRequired = false, Name=@"forceShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool forceShow
        {
            get { return _forceShow; }
            set { _forceShow = value; }
        }
        /// <summary>
        /// Stores fields read from the stream whose tag matches no member here, so reserializing
        /// the object writes them back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The Extensible helper creates the extension store on first use when createIfMissing is
        /// true and stores it back through the ref argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
