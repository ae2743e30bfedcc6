/*
 * Response contract for C1437, holding a success code, an info string and a repeated list of
 * GodWeaponShapeTimeItem entries at protobuf tags 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1437_GodWeaponShapePanelRespMessage")]
    public class C1437_GodWeaponShapePanelRespMessage : global::ProtoBuf.IExtensible {
        private int _success;
        private string _info = string.Empty;
        /// <summary>
        /// Created once and readonly, so the list is never null. Callers add items to it instead of
        /// assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponShapeTimeItem> _shapeTimeItems = new global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponShapeTimeItem>();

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

        /// <summary>
        /// Each GodWeaponShapeTimeItem is written as a separate length-prefixed tag 3 entry, in
        /// list order. Deserialization appends entries in the order they arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"shapeTimeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponShapeTimeItem> shapeTimeItems {
            get {
                return _shapeTimeItems;
            }
        }

        /// <summary>
        /// Returns the store for tags this class does not declare, creating it on demand. It
        /// returns null when no store exists and createIfMissing is false.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
