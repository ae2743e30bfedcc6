/*
 * Describes one point of a partner group as a protobuf-net message with indexId, x, y, level and
 * playLock. Each is optional and left off the wire at its default of zero or false. Instances are
 * carried in PartnerGroupItem.pointItems.
 */
using System;
using ProtoBuf;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerGroupPointItem")]
    public class PartnerGroupPointItem : global::ProtoBuf.IExtensible
    {
        public PartnerGroupPointItem() {}
        
        private int _indexId;
        [ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }

        private int _x;
        /// <summary>
        /// x and y here are plain varints, unlike the ZigZag y in PartnerBaseItem. A value of -1
        /// takes ten bytes, and switching these fields to ZigZag would make existing encoded points
        /// decode to different numbers.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y;
        [ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }

        private int _level;
        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private bool _playLock;
        /// <summary>
        /// A false playLock is not written, so a reader cannot tell an explicit false from a
        /// missing field.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"playLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool playLock
        {
            get { return _playLock; }
            set { _playLock = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
