/*
 * Declares protobuf-net data contracts for the god weapon messages: a panel request keyed by
 * functionID, its response, and a data notify. It also declares the shape and attribute item types
 * that the notify's lists hold. The notify composes repeated lists and optional nested messages,
 * some typed from the ProtoGoodsCommon and ProtoCommon namespaces, next to scalar fields. None of
 * the types holds logic. Values go in through setters or list additions and are read back after
 * deserialization. Each type keeps unknown tags in an extension store through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoGoodsCommon;
using ProtoCommon;

namespace ProtoGodWeapon
{
    /// <summary>
    /// Panel request with one int at tag 1; a functionID of 0 is not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1430_GodWeaponPanelReqMessage")]
    public class C1430_GodWeaponPanelReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this public parameterless constructor to create the instance before it
        /// assigns decoded fields.
        /// </summary>
        public C1430_GodWeaponPanelReqMessage() {}

        private int _functionID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"functionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int functionID
        {
            get { return _functionID; }
            set { _functionID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Panel response with tags 1–7: status int, info text, four ints and one optional nested goods
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1430_GodWeaponPanelRespMessage")]
    public class C1430_GodWeaponPanelRespMessage : global::ProtoBuf.IExtensible
    {
        public C1430_GodWeaponPanelRespMessage() {}

        private int _success;
        /// <summary>
        /// success is an int, not a bool, so any varint value can arrive. 0 is omitted and reads
        /// back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int success
        {
            get { return _success; }
            set { _success = value; }
        }
        private string _info = string.Empty;
        /// <summary>
        /// info starts as string.Empty to match DefaultValue(""), so empty text is not sent. Other
        /// text goes length-delimited under key 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private int _godWeaponId;
        /// <summary>
        /// godWeaponId is tag 3 in this message, tag 6 in the notify and tag 1 in the shape item.
        /// Each message numbers its own fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int godWeaponId
        {
            get { return _godWeaponId; }
            set { _godWeaponId = value; }
        }
        private int _battleScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        private int _functionID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"functionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int functionID
        {
            get { return _functionID; }
            set { _functionID = value; }
        }
        private int _surplusNum;
        /// <summary>
        /// surplusNum is tag 6, key 0x30. For example, 2 is written as 30 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"surplusNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int surplusNum
        {
            get { return _surplusNum; }
            set { _surplusNum = value; }
        }
        /// <summary>
        /// A nested message field that defaults to null. When it is null nothing is written, so a
        /// reader gets null back and must check for it before use.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsItem = null;
        /// <summary>
        /// A non-null value is written as a length-delimited sub-message under key 0x3A, which is
        /// (7&lt;&lt;3)|2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenAndGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoodsItem
        {
            get { return _tokenAndGoodsItem; }
            set { _tokenAndGoodsItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Data notify combining three lists, three optional nested messages, one optional goods
    /// equipment message and several scalars under tags 1–13.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1431_GodWeaponDataNotifyMessage")]
    public class C1431_GodWeaponDataNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C1431_GodWeaponDataNotifyMessage() {}
        
        /// <summary>
        /// A getter-only readonly list, so decoding appends into it. An empty list writes nothing,
        /// and each element is its own tag-1 entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GodWeaponShapeItem> _godWeaponShapeItems = new global::System.Collections.Generic.List<GodWeaponShapeItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"godWeaponShapeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GodWeaponShapeItem> godWeaponShapeItems
        {
            get { return _godWeaponShapeItems; }
        }
        
        /// <summary>
        /// Same append-on-read behaviour as the shape list, under tag 2 with key 0x12.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GodWeaponSlotItem> _slotItems = new global::System.Collections.Generic.List<GodWeaponSlotItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"slotItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GodWeaponSlotItem> slotItems
        {
            get { return _slotItems; }
        }
        
        /// <summary>
        /// An optional nested message. Null is skipped on write and stays null on read when tag 3
        /// is absent.
        /// </summary>
        private GodWeaponSkillItem _skillItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GodWeaponSkillItem skillItem
        {
            get { return _skillItem; }
            set { _skillItem = value; }
        }
        
        /// <summary>
        /// Repeated attribute entries under tag 4. Order in the list is kept as written, since each
        /// element is appended in stream order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GodWeaponAttrItem> _attrItems = new global::System.Collections.Generic.List<GodWeaponAttrItem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GodWeaponAttrItem> attrItems
        {
            get { return _attrItems; }
        }
        
        /// <summary>
        /// An optional message from ProtoGoodsCommon under tag 5. A reader sees null if the sender
        /// left it unset.
        /// </summary>
        private ProtoGoodsCommon.GoodsEquipmentItem _equipmentItem = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"equipmentItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsEquipmentItem equipmentItem
        {
            get { return _equipmentItem; }
            set { _equipmentItem = value; }
        }
        private int _godWeaponId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int godWeaponId
        {
            get { return _godWeaponId; }
            set { _godWeaponId = value; }
        }
        /// <summary>
        /// false is the default and is not written. true goes out under tag 7 as the bytes 38 01,
        /// since (7&lt;&lt;3)|0 is 0x38.
        /// </summary>
        private bool _newGodWeapon = default(bool);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"newGodWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool newGodWeapon
        {
            get { return _newGodWeapon; }
            set { _newGodWeapon = value; }
        }
        private int _id;
        /// <summary>
        /// id is tag 8 and is a separate field from godWeaponId at tag 6. Both are plain ints with
        /// no link enforced between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Text under tag 9, key 0x4A. Empty text is omitted, and it reads back as empty because
        /// the field starts as string.Empty.
        /// </summary>
        private string _luckInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"luckInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string luckInfo
        {
            get { return _luckInfo; }
            set { _luckInfo = value; }
        }
        
        /// <summary>
        /// An optional nested message at tag 10. Its key is (10&lt;&lt;3)|2 = 82, which still fits
        /// one byte (0x52).
        /// </summary>
        private GodWeaponStageItem _stageItem = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stageItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GodWeaponStageItem stageItem
        {
            get { return _stageItem; }
            set { _stageItem = value; }
        }
        
        /// <summary>
        /// An optional nested message at tag 11, key 0x5A. It is null when absent.
        /// </summary>
        private GodWeaponFenglingItem _fenglingItem = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"fenglingItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GodWeaponFenglingItem fenglingItem
        {
            get { return _fenglingItem; }
            set { _fenglingItem = value; }
        }
        private int _surplusNum;
        /// <summary>
        /// Tag 12 as a varint gives the key 96 (0x60). This surplusNum belongs to the notify and is
        /// independent of the panel response's tag-6 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"surplusNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int surplusNum
        {
            get { return _surplusNum; }
            set { _surplusNum = value; }
        }
        private int _prec;
        /// <summary>
        /// prec is tag 13, key 0x68. It is an int like the others, so 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"prec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prec
        {
            get { return _prec; }
            set { _prec = value; }
        }
        /// <summary>
        /// Holds unknown tags so a newer sender's extra fields survive being read and written again
        /// by this type.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        /// <summary>
        /// Element contract for the notify's godWeaponShapeItems list. Its declared tags are 1–12,
        /// and 10 and 11 are declared after 12.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodWeaponShapeItem")]
        public class GodWeaponShapeItem : global::ProtoBuf.IExtensible
        {
            public GodWeaponShapeItem() {}
            
            private int _godWeaponId;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int godWeaponId
            {
                get { return _godWeaponId; }
                set { _godWeaponId = value; }
            }
            private string _godweaponName = string.Empty;
            /// <summary>
            /// The name text defaults to string.Empty, so an empty name costs no bytes on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"godweaponName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string godweaponName
            {
                get { return _godweaponName; }
                set { _godweaponName = value; }
            }
            
            private ProtoCommon.ShapeItem _shapeItem = null;
            /// <summary>
            /// A nested ProtoCommon message under tag 3. It is null unless the sender filled it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoCommon.ShapeItem shapeItem
            {
                get { return _shapeItem; }
                set { _shapeItem = value; }
            }
            private int _iconId;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iconId
            {
                get { return _iconId; }
                set { _iconId = value; }
            }
            private int _quality;
            /// <summary>
            /// quality is a plain int varint at tag 5. Nothing here limits its range.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get { return _quality; }
                set { _quality = value; }
            }
            
            private ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsItem = null;
            /// <summary>
            /// This goods message uses tag 6 here, while the panel response places the same type at
            /// tag 7.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tokenAndGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoodsItem
            {
                get { return _tokenAndGoodsItem; }
                set { _tokenAndGoodsItem = value; }
            }
            private int _persistTime;
            /// <summary>
            /// persistTime is an int at tag 7. A value of 0 is indistinguishable from not sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"persistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int persistTime
            {
                get { return _persistTime; }
                set { _persistTime = value; }
            }
            private string _unLockDetail = string.Empty;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unLockDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string unLockDetail
            {
                get { return _unLockDetail; }
                set { _unLockDetail = value; }
            }
            private bool _active = default(bool);
            /// <summary>
            /// A bool at tag 9. Only true is written, as key 0x48 followed by 01.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool active
            {
                get { return _active; }
                set { _active = value; }
            }
            
            /// <summary>
            /// Tag 12 is declared before tags 10 and 11. protobuf-net identifies fields by tag
            /// number, not declaration order, so moving this declaration changes nothing on the
            /// wire. Renumbering it would break agreement with peers.
            /// </summary>
            private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _tryGoodsItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
            /// <summary>
            /// Repeated goods entries under key 0x62, which is (12&lt;&lt;3)|2. Decoding appends
            /// into the readonly list.
            /// </summary>
            [global::ProtoBuf.ProtoMember(12, Name=@"tryGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> tryGoodsItem
            {
                get { return _tryGoodsItem; }
            }
            private int _expiredTime;
            /// <summary>
            /// expiredTime is an int at tag 10, key 0x50. It is carried as sent and not derived
            /// here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int expiredTime
            {
                get { return _expiredTime; }
                set { _expiredTime = value; }
            }
            private int _expiredTimeClientTick;
            /// <summary>
            /// Tag 11, key 0x58. This int is stored independently of expiredTime, and nothing here
            /// keeps the two in step.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"expiredTimeClientTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int expiredTimeClientTick
            {
                get { return _expiredTimeClientTick; }
                set { _expiredTimeClientTick = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        /// <summary>
        /// Element contract for attrItems: seven int fields at tags 1–7, each omitted when 0.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodWeaponAttrItem")]
        public class GodWeaponAttrItem : global::ProtoBuf.IExtensible
        {
            public GodWeaponAttrItem() {}
        
            private int _attrType;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attrType
            {
                get { return _attrType; }
                set { _attrType = value; }
            }
            private int _attrValue;
            /// <summary>
            /// attrValue at tag 2. Nothing here checks it against maxAttrValue at tag 7, so any
            /// consistency between the two rests on the sender.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attrValue
            {
                get { return _attrValue; }
                set { _attrValue = value; }
            }
            private int _curExp;
            /// <summary>
            /// curExp at tag 3. No check keeps it at or below maxExp, and either may be negative
            /// since both are signed ints.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int curExp
            {
                get { return _curExp; }
                set { _curExp = value; }
            }
            private int _maxExp;
            /// <summary>
            /// maxExp at tag 4. A 0 value is omitted and reads back as 0, so a reader dividing
            /// curExp by it must handle zero.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int maxExp
            {
                get { return _maxExp; }
                set { _maxExp = value; }
            }
            private int _curLevel;
            /// <summary>
            /// curLevel at tag 5, key 0x28. For example, level 3 is written as 28 03.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int curLevel
            {
                get { return _curLevel; }
                set { _curLevel = value; }
            }
            private int _maxLevel;
            /// <summary>
            /// maxLevel at tag 6. It is not compared with curLevel anywhere in these types.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int maxLevel
            {
                get { return _maxLevel; }
                set { _maxLevel = value; }
            }
            private int _maxAttrValue;
            /// <summary>
            /// maxAttrValue at tag 7, key 0x38. It is the last declared tag in this item.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxAttrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int maxAttrValue
            {
                get { return _maxAttrValue; }
                set { _maxAttrValue = value; }
            }
            /// <summary>
            /// Extension store for unknown tags, created lazily by the explicit GetExtensionObject
            /// below.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
