/*
 * Empty protobuf-net contract named C1050_GoldBodyPanelReqMessage, in the ProtoGoldBody namespace.
 * It has no fields, so its body is zero bytes, and any unknown fields it reads are kept as
 * extensions.
 */
using System;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGoldBody {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1050_GoldBodyPanelReqMessage")]
    public class C1050_GoldBodyPanelReqMessage : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
