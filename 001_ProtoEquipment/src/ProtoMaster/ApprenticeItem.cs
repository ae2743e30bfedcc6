/*
 * Defines the protobuf-net record for one apprentice entry with eleven tagged members. These cover
 * identity and numeric attributes, an online flag, a time string, a score, head icon values and a
 * repeated list of MasterApprenticeTargetItem. It is plain data, and each scalar follows the
 * skip-if-default rule of its DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMaster
{
    [Serializable, ProtoContract(Name=@"ApprenticeItem")]
    public class ApprenticeItem : IExtensible
    {
        /// <summary>
        /// roleId is a 32-bit int in TwosComplement format, so values above int.MaxValue cannot be
        /// held, and negative values cost ten bytes on the wire.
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

        /// <summary>
        /// false is the default and is not written, while true goes out as 0x30 0x01 (field 6,
        /// varint).
        /// </summary>
        private bool _online = default(bool);
        [ProtoMember(6, IsRequired = false, Name=@"online", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool online
        {
            get { return _online; }
            set { _online = value; }
        }

        /// <summary>
        /// Held as text rather than a date type, so any parsing or formatting is up to the reader.
        /// Empty is both the initial value and the omitted value.
        /// </summary>
        private string _apprenticeTime = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"apprenticeTime", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string apprenticeTime
        {
            get { return _apprenticeTime; }
            set { _apprenticeTime = value; }
        }

        /// <summary>
        /// Getter-only list filled in place by the deserializer. Each tag-8 entry on the wire
        /// becomes one element in order, and an empty list writes nothing.
        /// </summary>
        private readonly List<MasterApprenticeTargetItem> _targetItem = new List<MasterApprenticeTargetItem>();
        [ProtoMember(8, Name=@"targetItem", DataFormat = DataFormat.Default)]
        public List<MasterApprenticeTargetItem> targetItem
        {
            get { return _targetItem; }
        }

        private int _score = default(int);
        [ProtoMember(9, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// headIcon and headIconBg are separate varints at tags 10 and 11. Tag 10 encodes as the
        /// byte 0x50, so headIcon = 1 becomes 0x50 0x01.
        /// </summary>
        private int _headIcon = default(int);
        [ProtoMember(10, IsRequired = false, Name=@"headIcon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int headIcon
        {
            get { return _headIcon; }
            set { _headIcon = value; }
        }

        private int _headIconBg = default(int);
        [ProtoMember(11, IsRequired = false, Name=@"headIconBg", DataFormat = DataFormat.TwosComplement)]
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
