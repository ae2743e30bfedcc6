/*
 * Protobuf-net contract for one skill entry, used by C1511_LookShapeShiftingRespMessage and by
 * each LookPartnerBattleItem. It holds indexId, iconId, skillLevel and quality as varints, and
 * skillName and detail as length-delimited UTF-8 strings. Every field is optional with a zero or
 * empty default that is omitted on write, and unknown tags are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LookSkillItem")]
	public class LookSkillItem : IExtensible
	{
        private int _indexId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId= value; }
        }

        /// <summary>
        /// DataFormat.Default writes a string as length-delimited UTF-8. For example, skillName
        /// "Fire" goes out as key 0x12, length 0x04, then its four bytes.
        /// </summary>
        private string _skillName = string.Empty;

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="skillName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string skillName
        {
            get { return _skillName; }
            set { _skillName= value; }
        }

        private int _iconId;

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="iconId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId= value; }
        }

        /// <summary>
        /// Varint tag 4. A skillLevel of 0 is indistinguishable from an absent field, because both
        /// decode to the default of 0.
        /// </summary>
        private int _skillLevel;

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="skillLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int skillLevel
        {
            get { return _skillLevel; }
            set { _skillLevel= value; }
        }

        /// <summary>
        /// Starts empty like skillName, so an absent tag 5 never yields null, and an empty detail
        /// is not written.
        /// </summary>
        private string _detail = string.Empty;

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="detail", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail= value; }
        }

        private int _quality;

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="quality", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality= value; }
        }


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
