/*
 * Has no fields of its own, so an instance encodes to zero bytes unless it carries extension data
 * kept from an earlier decode.
 */
using System;
using ProtoBuf;

namespace ProtoMap
{
    /// <summary>
    /// 地图卡住重置请求
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0209_MapStuckResetReqMessage")]
    public class C0209_MapStuckResetReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
