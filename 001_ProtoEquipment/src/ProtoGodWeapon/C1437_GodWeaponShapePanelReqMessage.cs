/*
 * Empty protobuf-net contract named C1437_GodWeaponShapePanelReqMessage: it has no fields, so it
 * serializes to zero bytes, and any unknown fields it reads are kept as extensions.
 */
using System;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1437_GodWeaponShapePanelReqMessage")]
    public class C1437_GodWeaponShapePanelReqMessage : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
