/*
 * Empty protobuf-net request contract with no members, so it encodes to zero bytes unless unknown
 * fields were captured into extensionObject on a decode.
 */
namespace ProtoShapeShifting {
    using ProtoBuf;
    using System;

    [Serializable, ProtoContract(Name="C2930_ShapeShiftingVerveUpgradeReqMessage")]
    public class C2930_ShapeShiftingVerveUpgradeReqMessage : IExtensible {
        private IExtension extensionObject;


        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
