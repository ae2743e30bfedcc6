/*
 * Declares an empty protobuf-net request: it encodes to zero bytes unless extension data was
 * captured, so its type alone carries the meaning.
 */
using System;
using ProtoBuf;

namespace ProtoPlot
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0962_PlotRoleReceiveReqMessage")]
    public class C0962_PlotRoleReceiveReqMessage : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
