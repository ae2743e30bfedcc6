/*
 * Carries npcId, spriteType, a target (targetX, targetZ), moveTime, a current position (curX,
 * curY), a 64-bit reachClock and a type code. Every field is an optional scalar dropped from the
 * wire at 0, so a decoded message reports 0 for anything not sent. npcId uses ZigZag, the other
 * integers use plain varints, and the floats use fixed four-byte values.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// NPC同步移动响应
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0211_NpcWalkSynchRespMessage")]
    public class C0211_NpcWalkSynchRespMessage : IExtensible
    {
    
        /// <summary>
        /// ZigZag keeps negative ids short: -1 maps to 1 and takes one byte, where a plain varint
        /// would need ten.
        /// </summary>
        private int _npcId;
        [ProtoMember(1, IsRequired = false, Name=@"npcId", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }

        private int _spriteType;
        [ProtoMember(2, IsRequired = false, Name=@"spriteType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int spriteType
        {
            get { return _spriteType; }
            set { _spriteType = value; }
        }

        private float _targetX;
        [ProtoMember(3, IsRequired = false, Name=@"targetX", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float targetX
        {
            get { return _targetX; }
            set { _targetX = value; }
        }

        private float _targetZ;
        [ProtoMember(4, IsRequired = false, Name=@"targetZ", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float targetZ
        {
            get { return _targetZ; }
            set { _targetZ = value; }
        }

        private int _moveTime;
        [ProtoMember(5, IsRequired = false, Name=@"moveTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int moveTime
        {
            get { return _moveTime; }
            set { _moveTime = value; }
        }

        /// <summary>
        /// The current position is named curX and curY while the target is targetX and targetZ, so
        /// code mapping these fields to coordinates must use the names as they stand.
        /// </summary>
        private float _curX;
        [ProtoMember(6, IsRequired = false, Name=@"curX", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float curX
        {
            get { return _curX; }
            set { _curX = value; }
        }

        private float _curY;
        [ProtoMember(7, IsRequired = false, Name=@"curY", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float)0)]
        public float curY
        {
            get { return _curY; }
            set { _curY = value; }
        }

        /// <summary>
        /// A plain-varint long: any value up to 2^63-1 fits, but any value from 2^28 upward takes
        /// five or more bytes, and a negative one takes ten.
        /// </summary>
        private long _reachClock;
        [ProtoMember(8, IsRequired = false, Name=@"reachClock", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((long)0)]
        public long reachClock
        {
            get { return _reachClock; }
            set { _reachClock = value; }
        }

        /// <summary>
        /// A separate field from spriteType in field 2; both default to 0 and are omitted at 0.
        /// </summary>
        private int _type;
        [ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
