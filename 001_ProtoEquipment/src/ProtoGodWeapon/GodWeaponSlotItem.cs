/*
 * Protobuf contract with three integers, indexId, attrType and iconId, at tags 1 to 3. Each is a
 * varint that is left out when 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodWeaponSlotItem")]
    public class GodWeaponSlotItem : global::ProtoBuf.IExtensible {
        private int _indexId;

        private int _attrType;

        private int _iconId;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Has the same name as GodWeaponFenglingRefItem.indexId, but both are plain ints and
        /// nothing in this class links them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int indexId {
            get {
                return _indexId;
            }

            set {
                _indexId = value;
            }
        }

        /// <summary>
        /// No enum restricts attrType, so any int that is set is sent as it is, and 0 reads back
        /// the same as a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"attrType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attrType {
            get {
                return _attrType;
            }

            set {
                _attrType = value;
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iconId {
            get {
                return _iconId;
            }

            set {
                _iconId = value;
            }
        }

        /// <summary>
        /// Unrecognized tags are stored here and sent out again when this item is serialized once
        /// more.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
