/*
 * Empty protobuf-net request contract with no members, so it encodes to zero bytes apart from any
 * captured extension data.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;

    [Serializable, ProtoContract(Name="C2934_ShapeShiftingPanelReqMessage")]
    public class C2934_ShapeShiftingPanelReqMessage : IExtensible {
        private IExtension extensionObject;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
