/*
 * Response contract for C1433, holding a status code, info text, a GodWeaponStageItem, a
 * GodWeaponFenglingItem, a godWeaponId and a battleScore, which protobuf-net maps to tags 1 to 6.
 * Tags 1, 2, 4 and 6 match the C1432 response. Tag 3 is a single stageItem here rather than a
 * list, and tag 5 is godWeaponId rather than surplusNum.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C1433_GodWeaponStageRespMessage")]
    public class C1433_GodWeaponStageRespMessage : global::ProtoBuf.IExtensible {
        private int _success;
        private string _info = string.Empty;
        private global::ProtoGodWeapon.GodWeaponStageItem _stageItem = null;

        private global::ProtoGodWeapon.GodWeaponFenglingItem _fenglingItem = null;

        private int _godWeaponId;

        private int _battleScore;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Sent as a varint under tag 1. A value of 0 matches the DefaultValue and is skipped, so a
        /// receiver cannot tell 0 from a missing field.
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
        /// Both nested messages default to null and are left out when null, so a receiver must
        /// check each one for null before reading its members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stageItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoGodWeapon.GodWeaponStageItem stageItem {
            get {
                return _stageItem;
            }

            set {
                _stageItem = value;
            }
        }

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

        /// <summary>
        /// Tag 5 carries this id here but surplusNum in the C1432 response. An id of 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int godWeaponId {
            get {
                return _godWeaponId;
            }

            set {
                _godWeaponId = value;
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
        /// Holds any tags this class does not declare, so they are written back out unchanged when
        /// the message is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
