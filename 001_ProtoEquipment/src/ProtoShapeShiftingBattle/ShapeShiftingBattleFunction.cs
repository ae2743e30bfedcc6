#pragma warning disable 1591

namespace ProtoShapeShiftingBattle
{    
    /// <summary>
    /// 变形斗姿请求（C1953）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1953_ShapeShiftingBattleReqMessage")]
    public class C1953_ShapeShiftingBattleReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both ints are IsRequired = false with a DefaultValue of 0, so protobuf-net skips them
        /// when they are 0. A request with type 0 and stageId 0 encodes to zero bytes and decodes
        /// back to the same zeros.
        /// </summary>
        private int _type;
        private int _stageId;
        /// <summary>
        /// 类型（1:报名、2:开启战斗）
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            // TwosComplement is the plain varint form: type 1 or 2 takes one byte after the tag,
            // while a negative value would be sign-extended to ten bytes.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 关卡id
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stageId
        {
            // Only the number 2 in the attribute identifies this value on the wire. Renaming the
            // property or reordering the fields leaves the encoding unchanged, but changing the
            // number breaks decoding by a peer built against it.
            get { return _stageId; }
            set { _stageId = value; }
        }
        /// <summary>
        /// Holds any fields read from the wire whose numbers this class does not declare. It stays
        /// null until protobuf-net calls GetExtensionObject with createIfMissing true, so a message
        /// with no unknown fields never allocates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. The
        /// ref argument lets the library helper create the extension and store it in this
        /// instance's own field in one call.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿返回（C1953）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C1953_ShapeShiftingBattleRespMessage")]
    public class C1953_ShapeShiftingBattleRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// result 0 is the default and is not written, so a success reply leaves out field 1
        /// entirely, and a reply that arrives without field 1 reads as success.
        /// </summary>
        private int _result;
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""). An empty info is not sent, and an
        /// absent one decodes to "", so a freshly decoded reply holds "" here rather than null.
        /// </summary>
        private string _info = string.Empty;
        /// <summary>
        /// Shares the name type with the request but sits at field 3 here and field 1 there, so
        /// code moving the value between the two messages must go by property, not by number.
        /// </summary>
        private int _type;

        /// <summary>
        /// 结果（0成功，其他失败）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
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
        /// 战斗类型
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Unknown fields kept here are written out again when this instance is re-encoded, so
        /// passing a reply along does not lose data this class cannot name.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 获取变形斗姿关卡提示请求（C1954）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C1954_ShapeShiftingBattleTipsReqMessage")]
    public class C1954_ShapeShiftingBattleTipsReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With no declared fields, a fresh instance encodes to zero bytes, so the request carries
        /// no parameters. Any field that does arrive is held in this extension object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 获取变形斗姿关卡提示返回（C1954）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C1954_ShapeShiftingBattleTipsRespMessage")]
    public class C1954_ShapeShiftingBattleTipsRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 0 is both the default and the value left when field 1 is absent, so a reply with imageId
        /// 0 and a reply that omits the image cannot be told apart.
        /// </summary>
        private int _imageId;
        /// <summary>
        /// A null assigned here is skipped on encode just like "", and the receiver gets "" from
        /// this initializer, so the two cases look the same on the far side.
        /// </summary>
        private string _info = string.Empty;

        /// <summary>
        /// 图片id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int imageId
        {
            get { return _imageId; }
            set { _imageId = value; }
        }

        /// <summary>
        /// 文本
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿视频英雄列表获取请求（C1955）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C1955_ShapeShiftingBattleShapeListReqMessage")]
    public class C1955_ShapeShiftingBattleShapeListReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares nothing beyond extension storage, like the C1954 request, so the request
        /// carries no parameters and encodes to an empty message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿视频英雄列表获取返回（C1955）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C1955_ShapeShiftingBattleShapeListRespMessage")]
    public class C1955_ShapeShiftingBattleShapeListRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created once with the instance and exposed only through a getter, so protobuf-net fills
        /// it by calling Add on this list. Decoding into an object that already holds items appends
        /// rather than replaces, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::ProtoShapeShiftingBattle.ShapeShiftingBattleRoleShapeItem> _roleShapes = new global::System.Collections.Generic.List<global::ProtoShapeShiftingBattle.ShapeShiftingBattleRoleShapeItem>();

        /// <summary>
        /// 英雄形态
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"roleShapes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoShapeShiftingBattle.ShapeShiftingBattleRoleShapeItem> roleShapes
        {
            // Each element is written as its own length-delimited field 1 record in list order, so
            // three shapes produce three records and come back as three items in the same order.
            get { return _roleShapes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿英雄形态切换请求（C1956）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1956_ShapeShiftingBattleChangeShapeReqMessage")]
    public class C1956_ShapeShiftingBattleChangeShapeReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has the same type and summary as ShapeShiftingBattleRoleShapeItem.instanceId, which is
        /// field 8 there but field 1 here. An empty id is not encoded, so a request left unset
        /// arrives as an empty message.
        /// </summary>
        private string _instanceId = string.Empty;

        /// <summary>
        /// 实例化英雄外形id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string instanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿英雄形态切换返回（C1956）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"C1956_ShapeShiftingBattleChangeShapeRespMessage")]
    public class C1956_ShapeShiftingBattleChangeShapeRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// false is the default and is omitted, so only a successful reply carries field 1, as
        /// varint 1. A reply without it reads as failure, the reverse of the C1953 reply, where an
        /// absent result means success.
        /// </summary>
        private bool _success;
        private string _info = string.Empty;
        /// <summary>
        /// Stays null unless field 3 is present. DefaultValue(null) lets protobuf-net skip a null
        /// on encode, and nothing creates the object on decode when the field is absent, so check
        /// it for null before use.
        /// </summary>
        private ShapeShiftingBattleRoleShapeItem _roleShape;

        /// <summary>
        /// 判断是否成功
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        /// <summary>
        /// 错误描述信息
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Encoded as a nested length-delimited message using ShapeShiftingBattleRoleShapeItem's
        /// own field numbers, the same contract the C1955 list uses for each of its entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"roleShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShapeShiftingBattleRoleShapeItem roleShape
        {
            get { return _roleShape; }
            set { _roleShape = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿怪物形象
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShapeShiftingBattleMonsterItem")]
    public class ShapeShiftingBattleMonsterItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// MonsterID is a string while headId and the codes below are ints. Its default "" means an
        /// item without an id sends no field 1 at all.
        /// </summary>
        private string _MonsterID = string.Empty;
        private int _headId;
        private string _name = string.Empty;
        private int _quality;
        private int _attribute;
        private string _timeInfo = string.Empty;
        private int _weakAttribute;
        private int _strongAttribute;
        /// <summary>
        /// isOpen false is omitted from the wire, so only items with isOpen true carry field 10,
        /// and a decoded item without it has isOpen false.
        /// </summary>
        private bool _isOpen;

        /// <summary>
        /// 魂兽（怪物）id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"MonsterID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string MonsterID
        {
            get { return _MonsterID; }
            set { _MonsterID = value; }
        }

        /// <summary>
        /// 英雄头像id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int headId
        {
            get { return _headId; }
            set { _headId = value; }
        }

        /// <summary>
        /// Numbering jumps from 2 to 4 and no property here uses 3, so a field 3 sent by a peer
        /// lands in the extension object instead of any property.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// 五色神石，无则填0
        /// 1火 2木 4土 8金 16水 
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"attribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attribute
        {
            // The listed codes occupy separate bits (1, 2, 4, 8, 16), and 0, the no-stone value,
            // is also the default, so an item with no stone omits field 6.
            get { return _attribute; }
            set { _attribute = value; }
        }

        /// <summary>
        /// 时间提示文本
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"timeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string timeInfo
        {
            get { return _timeInfo; }
            set { _timeInfo = value; }
        }

        /// <summary>
        /// weakAttribute and strongAttribute are plain ints like attribute and are likewise dropped
        /// from the wire when 0. Nothing in this class checks them against the listed codes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"weakAttribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weakAttribute
        {
            get { return _weakAttribute; }
            set { _weakAttribute = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"strongAttribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strongAttribute
        {
            get { return _strongAttribute; }
            set { _strongAttribute = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"isOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool isOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿关卡
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShapeShiftingBattleStageItem")]
    public class ShapeShiftingBattleStageItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same name and int type as the stageId in the C1953 request, but field 1 here and field 2
        /// there.
        /// </summary>
        private int _stageId;
        private bool _open;
        private int _level;
        /// <summary>
        /// A nested ProtoGoodsCommon message. It stays null on a decoded stage when field 4 is
        /// absent, so readers must null-check it before use.
        /// </summary>
        private global::ProtoGoodsCommon.TokenAndGoodsLiteItem _reward;

        /// <summary>
        /// 关卡id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }

        /// <summary>
        /// open false and level 0 are both omitted, so a stage with only stageId and reward set
        /// encodes just fields 1 and 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool open
        {
            get { return _open; }
            set { _open = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Because the nested type lives in ProtoGoodsCommon, any change to its field numbers
        /// changes how this stage's reward is encoded as well.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoGoodsCommon.TokenAndGoodsLiteItem reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// 变形斗姿角色形态
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShapeShiftingBattleRoleShapeItem")]
    public class ShapeShiftingBattleRoleShapeItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declaration order has no effect on the encoding. instanceId is declared first but is
        /// field 8, and protobuf-net writes fields in ascending number order, so it comes last on
        /// the wire.
        /// </summary>
        private string _instanceId = string.Empty;
        private int _headId;
        private int _level;
        private string _name = string.Empty;
        private int _quality;
        private int _attribute;
        private int _weakAttribute;
        /// <summary>
        /// The six int fields all use TwosComplement varints, so a value from 1 to 127 takes one
        /// byte after its tag, and a 0 takes none because it is skipped.
        /// </summary>
        private int _strongAttribute;

        /// <summary>
        /// 英雄头像id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int headId
        {
            get { return _headId; }
            set { _headId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// 五色神石，无则填0
        /// 1火 2木 4土 8金 16水 
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"attribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attribute
        {
            // Same bit codes as the monster item's attribute but at field 5 instead of 6, so code
            // converting between the two types must map by property, not by number.
            get { return _attribute; }
            set { _attribute = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"weakAttribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weakAttribute
        {
            get { return _weakAttribute; }
            set { _weakAttribute = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"strongAttribute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strongAttribute
        {
            get { return _strongAttribute; }
            set { _strongAttribute = value; }
        }

        /// <summary>
        /// 实例化英雄外形id
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string instanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }
        /// <summary>
        /// Unknown fields of each role shape are kept per item, so a list decoded from C1955 keeps
        /// them on each entry that had them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    #pragma warning restore 1591
}
