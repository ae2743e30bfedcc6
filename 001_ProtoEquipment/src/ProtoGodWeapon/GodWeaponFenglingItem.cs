/*
 * Nested protobuf contract holding a TokenAndGoodsLiteItem from ProtoGoodsCommon, a fenglingDetail
 * string and a list of GodWeaponAttrItem entries. Both the C1432 and C1433 responses use it as
 * their fenglingItem member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodWeaponFenglingItem")]
    public class GodWeaponFenglingItem : global::ProtoBuf.IExtensible {
        private string _fenglingDetail = string.Empty;
        private readonly global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponAttrItem> _attrItems = new global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponAttrItem>();

        /// <summary>
        /// Declared after the other fields but mapped to tag 1. The wire order follows tag numbers,
        /// not the order in which fields are declared.
        /// </summary>
        private global::ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsItem = null;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tokenAndGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// An empty string matches the DefaultValue and is left out of tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fenglingDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fenglingDetail {
            get {
                return _fenglingDetail;
            }

            set {
                _fenglingDetail = value;
            }
        }

        /// <summary>
        /// This list at tag 3 has no setter. Deserializing into a reused instance appends
        /// attributes after any already present, so clear the list first when reusing an instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponAttrItem> attrItems {
            get {
                return _attrItems;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
