/*
 * Per-partner record used by both lists of the C1875 response. It holds id, pos, hp, maxHp, level,
 * battleScore, upgradeLevel and a repeated list of ProtoCommon.AttriTypeValueItem. All ints are
 * optional TwosComplement varints omitted at 0, and the attribute list is filled through its
 * getter during protobuf-net reads.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoExpedition
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpeditionPartnerBattleItem")]
    public class ExpeditionPartnerBattleItem : IExtensible
    {
        public ExpeditionPartnerBattleItem() {}

        /// <summary>
        /// id is an int here, while the reward contracts use string ids. An id of 0 is never
        /// transmitted.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// pos is a bare int, and this contract gives it no range. A pos of 0 is sent as an absent
        /// field.
        /// </summary>
        private int _pos = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// hp and maxHp are separate fields, and no relation between them is enforced here. For
        /// example, hp 0 is omitted on the wire and reads back as 0, the same as a missing value.
        /// </summary>
        private int _hp = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _maxHp = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxHp
        {
            get { return _maxHp; }
            set { _maxHp = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// battleScore is a 32-bit int. Its TwosComplement varint takes at most five bytes for
        /// values up to 2147483647.
        /// </summary>
        private int _battleScore = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        /// <summary>
        /// Repeated tag 7: on read, items are appended to this readonly list in wire order. An
        /// empty list emits nothing, and the list reference itself never changes.
        /// </summary>
        private readonly List<ProtoCommon.AttriTypeValueItem> _expeditionAttribute = new List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(7, Name=@"expeditionAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> expeditionAttribute
        {
            get { return _expeditionAttribute; }
        }
        
        /// <summary>
        /// Tag 8 follows the list both in the class and on the wire, because protobuf-net writes
        /// members sorted by tag number.
        /// </summary>
        private int _upgradeLevel = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int upgradeLevel
        {
            get { return _upgradeLevel; }
            set { _upgradeLevel = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
