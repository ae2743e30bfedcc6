/*
 * Defines the protobuf-net record for one master entry with ten tagged members. These cover
 * identity and numeric attributes, an online flag, an apprenticeMaxNum integer, a repeated
 * MasterApprenticeTargetItem list and head icon values. Tags 1 to 6 and 8 match ApprenticeItem, so
 * roleId, name, career, level, campId, online and targetItem encode identically in both, while the
 * remaining tags differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMaster
{
    [Serializable, ProtoContract(Name=@"MasterItem")]
    public class MasterItem : IExtensible
    {
        /// <summary>
        /// Starts at 0, which is also the omitted value, so a MasterItem with no tag 1 reads back
        /// with roleId 0.
        /// </summary>
        private int _roleId = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _career = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }

        private int _level = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _campId = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"campId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }

        private bool _online = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"online", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool online
        {
            get { return _online; }
            set { _online = value; }
        }

        /// <summary>
        /// Tag 7 is an int here but a string in ApprenticeItem, so the wire types differ (0 versus
        /// 2) and decoding one type's bytes as the other mismatches on this tag.
        /// </summary>
        private int _apprenticeMaxNum = default(int);
        [ProtoMember(7, IsRequired = false, Name=@"apprenticeMaxNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int apprenticeMaxNum
        {
            get { return _apprenticeMaxNum; }
            set { _apprenticeMaxNum = value; }
        }

        /// <summary>
        /// Getter-only list populated in place during deserialization. It is never null, and
        /// merging into an existing object appends to it rather than replacing it.
        /// </summary>
        private readonly List<MasterApprenticeTargetItem> _targetItem = new List<MasterApprenticeTargetItem>();
        [ProtoMember(8, Name=@"targetItem", DataFormat = DataFormat.Default)]
        public List<MasterApprenticeTargetItem> targetItem
        {
            get { return _targetItem; }
        }

        /// <summary>
        /// headIcon sits at tag 9 here but at tag 10 in ApprenticeItem, so the same value encodes
        /// with a different tag byte: 0x48 here, 0x50 there.
        /// </summary>
        private int _headIcon = default(int);
        [ProtoMember(9, IsRequired = false, Name=@"headIcon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int headIcon
        {
            get { return _headIcon; }
            set { _headIcon = value; }
        }

        private int _headIconBg = default(int);
        [ProtoMember(10, IsRequired = false, Name=@"headIconBg", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int headIconBg
        {
            get { return _headIconBg; }
            set { _headIconBg = value; }
        }
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
