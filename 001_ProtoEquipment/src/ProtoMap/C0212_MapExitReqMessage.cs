/*
 * Carries no fields, so an instance is written as zero bytes apart from any retained extension
 * data.
 */
using System;
using ProtoBuf;

namespace ProtoMap
{
    /// <summary>
    /// 离开当前地图的请求
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0212_MapExitReqMessage")]
    public class C0212_MapExitReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
