/*
 * Names one role by roleId and roleType. protobuf-net writes roleId as a ZigZag varint, so
 * negative ids stay short, and writes roleType as a plain varint. Either field is left off the
 * wire when it is 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMap
{
    /// <summary>
    /// 客户端向服务器请求可视范围内人物的信息
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0201_SpriteViewClientReqMessage")]
    public class C0201_SpriteViewClientReqMessage : IExtensible
    {
    
        /// <summary>
        /// Zero is the default and is never written, so a receiver cannot tell an explicit 0 from
        /// an absent field.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(0)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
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
