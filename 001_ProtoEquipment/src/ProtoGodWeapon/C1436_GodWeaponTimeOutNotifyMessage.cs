/*
 * Notify contract for C1436 that carries only a list of int shapeIds under protobuf tag 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1436_GodWeaponTimeOutNotifyMessage")]
    public class C1436_GodWeaponTimeOutNotifyMessage : global::ProtoBuf.IExtensible {
        private readonly global::System.Collections.Generic.List<int> _shapeIds = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The list is not packed, so each id is written as its own varint field with tag 1, and an
        /// empty list produces an empty message. The property has no setter, so protobuf-net adds
        /// decoded ids to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"shapeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> shapeIds {
            get {
                return _shapeIds;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
