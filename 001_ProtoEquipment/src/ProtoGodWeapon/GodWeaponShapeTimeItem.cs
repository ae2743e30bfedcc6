/*
 * Protobuf contract for one entry in the C1437 response list, holding godWeaponId, persistTime and
 * an active flag at tags 1, 2 and 3.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodWeaponShapeTimeItem")]
    public class GodWeaponShapeTimeItem : global::ProtoBuf.IExtensible {
        private int _godWeaponId;

        private int _persistTime;

        private bool _active;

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
        /// Written as a varint at tag 2. The same two ints appear in the C1434 response at tags 3
        /// and 4, so their values cannot be mapped across the two classes by tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"persistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int persistTime {
            get {
                return _persistTime;
            }

            set {
                _persistTime = value;
            }
        }

        /// <summary>
        /// A bool is encoded as a varint of 0 or 1. False equals DefaultValue(default(bool)) and is
        /// not written, so a missing tag 3 reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool active {
            get {
                return _active;
            }

            set {
                _active = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
