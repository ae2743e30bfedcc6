/*
 * Returns the state of one Longyu item as a nest of protobuf-net contracts.
 * C0650_LongyuRespMessage wraps an optional LongyuItem plus a score, flags and an error string.
 * LongyuItem holds identity fields, attribute data in InitItem, a list of PosItem entries and a
 * ShapeItem, and each PosItem places one point with its text and direction. Decoding builds the
 * tree top-down and creates a child object only when its field is present, so every nested
 * reference can be null. Each type keeps unknown fields in its own extension slot, and scalars
 * equal to their declared default are not written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoPractice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0650_LongyuRespMessage")]
    public class C0650_LongyuRespMessage : IExtensible
    {
        /// <summary>
        /// Left null when field 1 is absent. Because of DefaultValue(null), a null item is simply
        /// not written, so callers must check it before reading longyuItem members.
        /// </summary>
        private ProtoPractice.LongyuItem _longyuItem;
        private int _battleScore;
        private bool _notOpenUi;
        private int _codeState;
        /// <summary>
        /// finish is declared here but is field 6, after errorInfo as field 5; the property
        /// attributes, not this field order, set the wire numbers.
        /// </summary>
        private bool _finish;
        private string _errorInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"longyuItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoPractice.LongyuItem longyuItem
        {
            get { return _longyuItem; }
            set { _longyuItem = value; }
        }

        /// <summary>
        /// Varint field 2 with tag byte 0x10, so a battleScore of 300 encodes as 0x10 0xAC 0x02,
        /// three bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"notOpenUi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool notOpenUi
        {
            get { return _notOpenUi; }
            set { _notOpenUi = value; }
        }

        /// <summary>
        /// codeState and errorInfo travel independently; a nonzero codeState with no errorInfo
        /// decodes with errorInfo as the empty string, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"codeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int codeState
        {
            get { return _codeState; }
            set { _codeState = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"errorInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string errorInfo
        {
            get { return _errorInfo; }
            set { _errorInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"finish", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool finish
        {
            get { return _finish; }
            set { _finish = value; }
        }
        /// <summary>
        /// Keeps fields this contract does not declare, so a decode followed by an encode passes
        /// them through.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LongyuItem")]
    public class LongyuItem : IExtensible
    {
        private int _longyuId;
        private int _longyuLevel;
        private string _longyuName = string.Empty;
        private ProtoPractice.InitItem _initItem;
        private readonly System.Collections.Generic.List<ProtoPractice.PosItem> _pos = new System.Collections.Generic.List<ProtoPractice.PosItem>();
        private string _activeName = string.Empty;
        /// <summary>
        /// Single-precision value sent as a 4-byte fixed32 through the FixedSize format on its
        /// property.
        /// </summary>
        private float _activeRatio;
        private ProtoCommon.ShapeItem _shapeItem;
        /// <summary>
        /// overFlag and angle have no ProtoMember attribute, so protobuf-net neither writes nor
        /// reads them. After a decode they hold false and 0, and any value set locally is lost in a
        /// round trip over the wire.
        /// </summary>
        private bool _overFlag;
        private int _angle;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"longyuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int longyuId
        {
            get { return _longyuId; }
            set { _longyuId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"longyuLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int longyuLevel
        {
            get { return _longyuLevel; }
            set { _longyuLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"longyuName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string longyuName
        {
            get { return _longyuName; }
            set { _longyuName = value; }
        }

        /// <summary>
        /// Left null unless field 4 is present, so the attribute lists inside InitItem are only
        /// reachable after checking this reference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"initItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoPractice.InitItem initItem
        {
            get { return _initItem; }
            set { _initItem = value; }
        }


        /// <summary>
        /// Repeated PosItem records are written in list order, each length-prefixed under tag 0x2A.
        /// Decoding appends to the existing list, so merging a second payload into the same
        /// instance adds to the earlier entries rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoPractice.PosItem> pos
        {
            get { return _pos; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"activeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string activeName
        {
            get { return _activeName; }
            set { _activeName = value; }
        }

        /// <summary>
        /// Field 7 with wire type 5 gives tag byte 0x3D. An activeRatio of 0.5 is written as that
        /// tag plus four bytes, five in total, while 0.0 is skipped as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"activeRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float activeRatio
        {
            get { return _activeRatio; }
            set { _activeRatio = value; }
        }

        /// <summary>
        /// ShapeItem comes from the ProtoCommon namespace and is nested as a length-delimited
        /// message under field 8; it is null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCommon.ShapeItem shapeItem
        {
            get { return _shapeItem; }
            set { _shapeItem = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool overFlag
        {
            get { return _overFlag; }
            set { _overFlag = value; }
        }

        /// <summary>
        /// This angle is a local-only value, unlike PosItem.angle, which is field 5 of each
        /// position record.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int angle
        {
            get { return _angle; }
            set { _angle = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PosItem")]
    public class PosItem : IExtensible
    {
        private int _posX;
        private int _posY;
        private string _explain = string.Empty;
        private int _dir;
        private int _angle;
        /// <summary>
        /// posX and posY are plain varints, so a negative coordinate costs ten bytes on the wire
        /// while small positive ones cost one or two; both are skipped when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int posX
        {
            get { return _posX; }
            set { _posX = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int posY
        {
            get { return _posY; }
            set { _posY = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"explain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string explain
        {
            get { return _explain; }
            set { _explain = value; }
        }

        /// <summary>
        /// dir and angle are separate fields 4 and 5, and the contract places no range on either,
        /// so any int the sender chooses is carried as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dir
        {
            get { return _dir; }
            set { _dir = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int angle
        {
            get { return _angle; }
            set { _angle = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Attribute and activation data. showlist is field 1 and nextAttrItem is field 4; both are
    /// getter-only lists that decoding appends into.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitItem")]
    public class InitItem : IExtensible
    {
        /// <summary>
        /// The field is readonly with no setter, so the list instance is fixed for the object's
        /// lifetime and callers add or clear items rather than replace it.
        /// </summary>
        private readonly System.Collections.Generic.List<ProtoAttri.ShowAttrItem> _showlist = new System.Collections.Generic.List<ProtoAttri.ShowAttrItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"showlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ProtoAttri.ShowAttrItem> showlist
        {
            get { return _showlist; }
        }

        private readonly System.Collections.Generic.List<ProtoAttri.ShowAttrItem> _nextAttrItem = new System.Collections.Generic.List<ProtoAttri.ShowAttrItem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"nextAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ProtoAttri.ShowAttrItem> nextAttrItem
        {
            get { return _nextAttrItem; }
        }

        /// <summary>
        /// activeFlag is field 2 even though it is declared after nextAttrItem. protobuf-net orders
        /// output by field number, so on the wire showlist comes first, then activeFlag, token,
        /// nextAttrItem and detail.
        /// </summary>
        private bool _activeFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activeFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool activeFlag
        {
            get { return _activeFlag; }
            set { _activeFlag = value; }
        }

        /// <summary>
        /// token is an optional nested message from ProtoGoodsCommon and is null when field 3 is
        /// absent.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _token;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem token
        {
            get { return _token; }
            set { _token = value; }
        }

        private string _detail = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
