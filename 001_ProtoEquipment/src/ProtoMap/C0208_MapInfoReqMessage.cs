/*
 * Declares no fields of its own, so an instance encodes to zero bytes unless it holds retained
 * extension data.
 */
using System;
using ProtoBuf;

namespace ProtoMap
{
    /// <summary>
    /// 地图全图信息
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0208_MapInfoReqMessage")]
    public class C0208_MapInfoReqMessage : IExtensible
    {
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
