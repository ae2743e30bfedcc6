/*
 * Carries a current shape id, a repeated list of ProtoMount.MountShapeItem and three integers for
 * training goods id, goods count and required role level. Tags are 1, 2, 6, 7 and 8; any other tag
 * is held in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0443_WingShapePanelRespMessage")]
    [Serializable]
    public partial class C0443_WingShapePanelRespMessage : IExtensible
    {
        private int _curShapeId = default(int);
        /// <summary>
        /// Getter-only list created at construction, and protobuf-net appends each item received
        /// under tag 2 to it. Merging into an existing instance therefore adds to whatever entries
        /// are already there.
        /// </summary>
        private readonly List<ProtoMount.MountShapeItem> _items = new List<ProtoMount.MountShapeItem>();
        private int _trainGoodsId = default(int);
        private int _trainGoodsNum = default(int);
        private int _trainNeedRoleLevel = default(int);
        /// <summary>
        /// A curShapeId of 0 equals the default and is not written, so a reader gets 0 both for an
        /// explicit 0 and for an absent tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"curShapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curShapeId
        {
            get { return _curShapeId; }
            set { _curShapeId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoMount.MountShapeItem> items
        {
            get { return _items; }
        }

        /// <summary>
        /// Tags jump from 2 to 6. The tag numbers, not declaration order, define the wire format,
        /// so they must stay fixed to remain compatible with peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"trainGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int trainGoodsId
        {
            get { return _trainGoodsId; }
            set { _trainGoodsId = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"trainGoodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int trainGoodsNum
        {
            get { return _trainGoodsNum; }
            set { _trainGoodsNum = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"trainNeedRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int trainNeedRoleLevel
        {
            get { return _trainNeedRoleLevel; }
            set { _trainNeedRoleLevel = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
