/*
 * Protobuf contract for one skill, with skillId, skillName, iconId, skillLevel, a detail string
 * and quality at tags 1 to 6. GodWeaponStageItem holds two of these, one as skillItem and one as
 * nextSkillItem. Integer fields are varints and strings are length-prefixed UTF-8. Every field is
 * optional, and a zero or empty value is left off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using global::ProtoBuf;

namespace ProtoGodWeapon {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodWeaponSkillItem")]
    public class GodWeaponSkillItem : global::ProtoBuf.IExtensible {
        private int _skillId;
        /// <summary>
        /// Both string fields start as empty, so a new instance never returns null for them. Null
        /// can still be set through the setter, and it is also skipped on write.
        /// </summary>
        private string _skillName = string.Empty;

        private int _iconId;

        private int _skillLevel;

        private string _detail = string.Empty;

        private int _quality;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillId {
            get {
                return _skillId;
            }

            set {
                _skillId = value;
            }
        }

        /// <summary>
        /// An empty skillName is not written, so a receiver cannot tell an empty name from a
        /// missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string skillName {
            get {
                return _skillName;
            }

            set {
                _skillName = value;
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

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"skillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillLevel {
            get {
                return _skillLevel;
            }

            set {
                _skillLevel = value;
            }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail {
            get {
                return _detail;
            }

            set {
                _detail = value;
            }
        }

        /// <summary>
        /// The setter accepts any int. A negative value is encoded as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality {
            get {
                return _quality;
            }

            set {
                _quality = value;
            }
        }

        /// <summary>
        /// Keeps any undeclared tags read from the stream so they are written out again on
        /// reserialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
