/*
 * Describes one battle group as a protobuf-net message: a groupId, a list of PartnerBattleInfoItem
 * sub-messages, a battleScore and a select flag, each omitted when at its default.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerBattleGroupItem")]
    public class PartnerBattleGroupItem : global::ProtoBuf.IExtensible
    {
        public PartnerBattleGroupItem() {}
        
        private int _groupId;
        [ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        /// <summary>
        /// protobuf-net fills this getter-only list by appending each decoded entry in order. An
        /// empty list writes nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly List<PartnerBattleInfoItem> _battleInfoItem = new List<PartnerBattleInfoItem>();
        [ProtoMember(2, Name=@"battleInfoItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnerBattleInfoItem> battleInfoItem
        {
            get { return _battleInfoItem; }
        }

        private int _battleScore;
        [ProtoMember(3, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }

        private bool _select;
        /// <summary>
        /// select is written only when true. A reader cannot tell an explicit false from an absent
        /// field.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool select
        {
            get { return _select; }
            set { _select = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
