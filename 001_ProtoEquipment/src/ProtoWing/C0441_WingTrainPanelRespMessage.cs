/*
 * Protobuf-net message with a success flag, several varint integers, a repeated list of
 * ProtoCommon.AttriTypeValueWithChangedItem and a nested ProtoGoodsCommon.GoodsBaseItem. Tags run
 * 1, 2, 4, 5 and 6 to 13, and a field arriving under tag 3 is bound to no property, so it is kept
 * in the extension object. Scalar fields equal to their defaults are left off the wire. A reader
 * of a sparse message therefore sees 0, false or null for them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0441_WingTrainPanelRespMessage")]
    [Serializable]
    public partial class C0441_WingTrainPanelRespMessage : IExtensible
    {
        /// <summary>
        /// Declaration order here differs from tag order; protobuf-net encodes by the ProtoMember
        /// tag, not by field position.
        /// </summary>
        private bool _success = default(bool);
        private int _battleScore = default(int);
        /// <summary>
        /// Read-only list that is filled in place during deserialization; with no entries, nothing
        /// is written for tag 5.
        /// </summary>
        private readonly List<ProtoCommon.AttriTypeValueWithChangedItem> _attrItems = new List<ProtoCommon.AttriTypeValueWithChangedItem>();
        private int _level = default(int);
        private int _star = default(int);
        private int _curNum = default(int);
        private int _maxNum = default(int);
        private int _singleExp = default(int);
        /// <summary>
        /// Starts null. When it is null, tag 10 is omitted, and a received message without tag 10
        /// leaves it null, so callers must check it before dereferencing.
        /// </summary>
        private ProtoGoodsCommon.GoodsBaseItem _goodsItem = null;
        private int _curShapeId = default(int);
        private int _needRoleLevel = default(int);
        private int _trainGoodsNum = default(int);
        /// <summary>
        /// Written as a varint 0 or 1; false matches the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        /// <summary>
        /// TwosComplement means a plain varint: a non-negative value takes 1 to 5 bytes, while a
        /// negative int is sign-extended and takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Declared after level but tagged 5, which places it between level (4) and star (6) in tag
        /// order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueWithChangedItem> attrItems
        {
            get { return _attrItems; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// curNum and maxNum are independent fields; nothing in this class enforces curNum &lt;=
        /// maxNum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curNum
        {
            get { return _curNum; }
            set { _curNum = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"singleExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int singleExp
        {
            get { return _singleExp; }
            set { _singleExp = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoGoodsCommon.GoodsBaseItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"curShapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curShapeId
        {
            get { return _curShapeId; }
            set { _curShapeId = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"needRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int needRoleLevel
        {
            get { return _needRoleLevel; }
            set { _needRoleLevel = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"trainGoodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int trainGoodsNum
        {
            get { return _trainGoodsNum; }
            set { _trainGoodsNum = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
