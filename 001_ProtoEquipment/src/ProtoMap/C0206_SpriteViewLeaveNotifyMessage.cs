/*
 * Names one sprite by spriteId and roleType. spriteId is ZigZag-encoded and roleType is a plain
 * varint, and each is omitted when it is 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 离开可视范围
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0206_SpriteViewLeaveNotifyMessage")]
    public class C0206_SpriteViewLeaveNotifyMessage : IExtensible
    {
    
        /// <summary>
        /// Because 0 is never written, a spriteId of 0 cannot be told apart from a missing id on
        /// the receiving side.
        /// </summary>
        private int _spriteId;
        [ProtoMember(1, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }

        private int _roleType;
        [ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
