/*
 * Response contract for C1435 with a success code, an info string and the godWeaponId at protobuf
 * tags 1, 2 and 3. These are the same tags and types as the first three members of the C1434
 * response.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1435_GodWeaponShapeWearRespMessage")]
    public class C1435_GodWeaponShapeWearRespMessage : global::ProtoBuf.IExtensible {
        private int _success;
        private string _info = string.Empty;
        private int _godWeaponId;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Only a nonzero code reaches the wire. This class does not define what each code value
        /// means.
        /// </summary>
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

        /// <summary>
        /// Written as a varint under tag 3 and left out when 0.
        /// </summary>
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
        /// Keeps unrecognized tags read from the stream so they are written back when the message
        /// is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
