/*
 * Protobuf contract for a stage entry, sent as stageItem in the C1433 response. It holds
 * stageLevel, a TokenAndGoodsLiteItem, a stageDetail string, a skillItem, an id and a
 * nextSkillItem at tags 1 to 6. The two GodWeaponSkillItem members have the same type and are told
 * apart only by tags 4 and 6.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodWeaponStageItem")]
    public class GodWeaponStageItem : global::ProtoBuf.IExtensible {
        private int _stageLevel;

        private string _stageDetail = string.Empty;

        /// <summary>
        /// The three reference-typed members start null and stay null unless they are assigned or
        /// read from the wire. The tag of a null member is left out entirely.
        /// </summary>
        private global::ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsItem = null;

        private global::ProtoGodWeapon.GodWeaponSkillItem _skillItem = null;

        private int _id;

        private global::ProtoGodWeapon.GodWeaponSkillItem _nextSkillItem = null;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stageLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stageLevel {
            get {
                return _stageLevel;
            }

            set {
                _stageLevel = value;
            }
        }

        /// <summary>
        /// This type is at tag 2 here, while GodWeaponFenglingItem puts it at tag 1, so the two
        /// contracts cannot be read as each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tokenAndGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoodsItem {
            get {
                return _tokenAndGoodsItem;
            }

            set {
                _tokenAndGoodsItem = value;
            }
        }

        /// <summary>
        /// Tag order differs from declaration order: stageDetail is declared before
        /// tokenAndGoodsItem but uses tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stageDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string stageDetail {
            get {
                return _stageDetail;
            }

            set {
                _stageDetail = value;
            }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoGodWeapon.GodWeaponSkillItem skillItem {
            get {
                return _skillItem;
            }

            set {
                _skillItem = value;
            }
        }

        /// <summary>
        /// The id uses tag 5, which sits between the two skill tags. A value of 0 is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id {
            get {
                return _id;
            }

            set {
                _id = value;
            }
        }

        /// <summary>
        /// When nextSkillItem is null nothing is written for tag 6, and a receiver sees null again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nextSkillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoGodWeapon.GodWeaponSkillItem nextSkillItem {
            get {
                return _nextSkillItem;
            }

            set {
                _nextSkillItem = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
