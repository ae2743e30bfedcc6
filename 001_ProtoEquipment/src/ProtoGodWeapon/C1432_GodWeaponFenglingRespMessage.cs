/*
 * Response contract for C1432, holding a status code, an info string, a list of
 * GodWeaponFenglingRefItem entries, one GodWeaponFenglingItem and two integers, which protobuf-net
 * maps to tags 1 to 6. A scalar field whose value equals its DefaultValue is left out of the
 * output. So zero, an empty string and null all read back the same as a field that was never sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1432_GodWeaponFenglingRespMessage")]
    public class C1432_GodWeaponFenglingRespMessage : global::ProtoBuf.IExtensible {
        private int _success;
        private string _info = string.Empty;
        private readonly global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponFenglingRefItem> _fenglingRefItems = new global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponFenglingRefItem>();

        private global::ProtoGodWeapon.GodWeaponFenglingItem _fenglingItem = null;

        private int _surplusNum;

        private int _battleScore;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Encoded as a plain varint. Zero is not written, and a negative value takes ten bytes on
        /// the wire.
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
        /// This property has no setter, so protobuf-net fills the existing list in place.
        /// Deserializing into a reused instance appends to any items already there instead of
        /// replacing them. Each element is written as its own tag 3 entry, and an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"fenglingRefItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponFenglingRefItem> fenglingRefItems {
            get {
                return _fenglingRefItems;
            }
        }

        /// <summary>
        /// A null value leaves tag 4 out. When set, the nested message is written with a length
        /// prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fenglingItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoGodWeapon.GodWeaponFenglingItem fenglingItem {
            get {
                return _fenglingItem;
            }

            set {
                _fenglingItem = value;
            }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"surplusNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int surplusNum {
            get {
                return _surplusNum;
            }

            set {
                _surplusNum = value;
            }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore {
            get {
                return _battleScore;
            }

            set {
                _battleScore = value;
            }
        }

        /// <summary>
        /// Creates the store for unrecognized tags on demand when createIfMissing is true, so
        /// fields added by a newer sender survive a read followed by a rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
