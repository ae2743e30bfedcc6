/*
 * Response contract for C1434, returning a success code, an info string, the godWeaponId and a
 * persistTime at protobuf tags 1 to 4. The success and info tags match the other response classes
 * here. godWeaponId and persistTime also appear together in GodWeaponShapeTimeItem, but at tags 1
 * and 2 there, not 3 and 4.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1434_GodWeaponShapeActiveRespMessage")]
    public class C1434_GodWeaponShapeActiveRespMessage : global::ProtoBuf.IExtensible {
        private int _success;
        /// <summary>
        /// Starts as an empty string rather than null, matching DefaultValue(""), so an info that
        /// is never set is not written and does not read as null on a new instance.
        /// </summary>
        private string _info = string.Empty;
        private int _godWeaponId;

        private int _persistTime;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int success {
            get {
                return _success;
            }

            set {
                _success = value;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info {
            get {
                return _info;
            }

            set {
                _info = value;
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Written as a varint under tag 4. A value of 0 is treated as absent and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"persistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Returns the store for undeclared tags, creating it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
