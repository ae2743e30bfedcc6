/*
 * Describes one partner skill as a protobuf-net message: type, name, level, quality, detail,
 * iconId, starLevel, skillId, indexId and maxLevel, all optional and omitted at their defaults.
 * The same type is embedded in PartnerBaseItem.skillItems and in PartnerStarItem, both as its
 * skillItems list and as its single skillItem. A change to any tag or data format here therefore
 * alters every message that carries a skill.
 */
using System;
using ProtoBuf;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerSkillItem")]
    public class PartnerSkillItem : global::ProtoBuf.IExtensible
    {
        public PartnerSkillItem() {}
        
        private int _type;
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// name and detail start as string.Empty and default to "". Empty text is therefore not
        /// written, and an absent field reads back as empty, not null.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _level;
        /// <summary>
        /// level and maxLevel are independent fields. Nothing in this class keeps level at or below
        /// maxLevel, so a message with level 5 and maxLevel 3 is stored exactly as received.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _quality;
        [ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        private string _detail = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        private int _iconId;
        [ProtoMember(6, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        private int _starLevel;
        [ProtoMember(7, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int starLevel
        {
            get { return _starLevel; }
            set { _starLevel = value; }
        }

        private int _skillId;
        /// <summary>
        /// skillId under tag 8 and indexId under tag 9 are separate values. A zero in either is not
        /// written and reads back as 0 when absent.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private int _indexId;
        [ProtoMember(9, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }

        private int _maxLevel;
        [ProtoMember(10, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this to reach the store of unknown fields, which is created lazily
        /// only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
