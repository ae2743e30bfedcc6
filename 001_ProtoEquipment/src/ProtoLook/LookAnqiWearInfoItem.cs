/*
 * Protobuf-net contract for one element of C1513_LookAnqiRespMessage.wearItem. It holds identity
 * values (indexId, name, iconId, anqiType, effectId), progress values (quality, castLevel, cast,
 * level, star), two slot counts, an unlock flag, a battleScore, two repeated lists and an optional
 * AnqiSkillItem. It uses AnqiGoodsAccItem and AnqiSkillItem from ProtoAnqi and AttriTypeValueItem
 * from ProtoCommon, so its wire layout also depends on those contracts. Fields are numbered 1
 * through 17 with no gaps, and each scalar at its default is left off the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoAnqi;
using ProtoCommon;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LookAnqiWearInfoItem")]
	public class LookAnqiWearInfoItem : IExtensible
	{
        /// <summary>
        /// Varint tag 1. An index of 0 equals the default and is not written, so an entry whose
        /// index really is 0 looks the same on the wire as one where the index was never set.
        /// </summary>
        private int _indexId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId= value; }
        }

        private string _name = string.Empty;

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name= value; }
        }

		/// <summary>
		/// Tag 3 list of AnqiGoodsAccItem, filled by appending during decode; an empty list writes
		/// no bytes.
		/// </summary>
		private readonly List<AnqiGoodsAccItem> _accInfoItem = new List<AnqiGoodsAccItem>();

		[global::ProtoBuf.ProtoMember(3, Name="accInfoItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<AnqiGoodsAccItem> accInfoItem
		{
			get
			{
				return this._accInfoItem;
			}
		}

        private int _iconId;

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="iconId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId= value; }
        }

        private int _quality;

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="quality", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality= value; }
        }

        private int _castLevel;

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="castLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int castLevel
        {
            get { return _castLevel; }
            set { _castLevel= value; }
        }

        /// <summary>
        /// Tag 7 is kept separate from castLevel at tag 6. Both are independent varints, and
        /// nothing in this class links their values.
        /// </summary>
        private int _cast;

        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="cast", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cast
        {
            get { return _cast; }
            set { _cast= value; }
        }

        private int _level;

        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int level
        {
            get { return _level; }
            set { _level= value; }
        }

		/// <summary>
		/// Tag 9 list. It is named attrItems here but attrItem in the response classes; only the
		/// tag number has to match the peer.
		/// </summary>
		private readonly List<AttriTypeValueItem> _attrItems = new List<AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(9, Name="attrItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueItem> attrItems
		{
			get
			{
				return this._attrItems;
			}
		}

        /// <summary>
        /// Optional nested message at tag 10. A null value is skipped on write and stays null when
        /// the tag is absent on read.
        /// </summary>
        private AnqiSkillItem _anqiSkillItem;

        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="anqiSkillItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AnqiSkillItem anqiSkillItem
        {
            get { return _anqiSkillItem; }
            set { _anqiSkillItem= value; }
        }

        /// <summary>
        /// A bool at tag 11 is encoded as varint 0 or 1. False equals the default and is omitted,
        /// so true is written as key 0x58 ((11 &lt;&lt; 3) | 0) followed by 0x01.
        /// </summary>
        private bool _unlock;

        [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="unlock", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool unlock
        {
            get { return _unlock; }
            set { _unlock= value; }
        }

        /// <summary>
        /// coreSlot (tag 12) and normalSlot (tag 13) are plain varints. This class applies no range
        /// check to them and does not tie them to the size of accInfoItem.
        /// </summary>
        private int _coreSlot;

        [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="coreSlot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int coreSlot
        {
            get { return _coreSlot; }
            set { _coreSlot= value; }
        }

        private int _normalSlot;

        [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="normalSlot", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int normalSlot
        {
            get { return _normalSlot; }
            set { _normalSlot= value; }
        }

        private int _star;

        [global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="star", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int star
        {
            get { return _star; }
            set { _star= value; }
        }

        private int _effectId;

        [global::ProtoBuf.ProtoMember(15, IsRequired=false, Name="effectId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int effectId
        {
            get { return _effectId; }
            set { _effectId= value; }
        }

        private int _anqiType;

        [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="anqiType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int anqiType
        {
            get { return _anqiType; }
            set { _anqiType= value; }
        }

        /// <summary>
        /// Tag 17 needs a two-byte key because field numbers above 15 no longer fit in one byte:
        /// (17 &lt;&lt; 3) | 0 = 136, written as varint 0x88 0x01.
        /// </summary>
        private int _battleScore;

        [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name="battleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore= value; }
        }


        /// <summary>
        /// Stores fields with tags not declared above so they are kept when the entry is written
        /// again; it is allocated lazily through the method below.
        /// </summary>
        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
