/*
 * Request contract for C1434 with two integers, godWeaponId at tag 1 and goodsId at tag 2, both
 * encoded as varints by protobuf-net.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1434_GodWeaponShapeActiveReqMessage")]
    public class C1434_GodWeaponShapeActiveReqMessage : global::ProtoBuf.IExtensible {
        private int _godWeaponId;

        private int _goodsId;

        private global::ProtoBuf.IExtension extensionObject;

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

        /// <summary>
        /// A zero value equals the DefaultValue, so it is dropped on write and reads back as 0. A
        /// request with both ids left unset therefore serializes to an empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId {
            get {
                return _goodsId;
            }

            set {
                _goodsId = value;
            }
        }

        /// <summary>
        /// Unknown tags from the sender are kept here instead of being thrown away.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
