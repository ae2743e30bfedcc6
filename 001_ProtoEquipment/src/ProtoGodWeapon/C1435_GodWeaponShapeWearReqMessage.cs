/*
 * Request contract for C1435 carrying one godWeaponId under protobuf tag 1.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1435_GodWeaponShapeWearReqMessage")]
    public class C1435_GodWeaponShapeWearReqMessage : global::ProtoBuf.IExtensible {
        private int _godWeaponId;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// If this is left at 0 the field is skipped, so the request serializes to an empty body
        /// and the receiver reads godWeaponId as 0. A negative id is encoded in ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int godWeaponId {
            get {
                return _godWeaponId;
            }

            set {
                _godWeaponId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
