/*
 * Protobuf contract pairing two integers, slotId at tag 1 and indexId at tag 2. The C1432 response
 * carries a list of these.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodWeaponFenglingRefItem")]
    public class GodWeaponFenglingRefItem : global::ProtoBuf.IExtensible {
        private int _slotId;

        private int _indexId;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Each id is a varint left out when 0. An entry with slotId 0 and indexId 0 still counts
        /// as one list element, written as an empty length-prefixed record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slotId {
            get {
                return _slotId;
            }

            set {
                _slotId = value;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int indexId {
            get {
                return _indexId;
            }

            set {
                _indexId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
