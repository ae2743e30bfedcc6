/*
 * Empty protobuf-net request contract with no members, so it encodes to zero bytes unless unknown
 * fields were captured into extensionObject by an earlier decode.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;

    [Serializable, ProtoContract(Name="C2925_ShapeShiftingActiveHaunterReqMessage")]
    public class C2925_ShapeShiftingActiveHaunterReqMessage : IExtensible {
        private IExtension extensionObject;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
