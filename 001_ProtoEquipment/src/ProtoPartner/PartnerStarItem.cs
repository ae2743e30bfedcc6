/*
 * Describes a star tier as a protobuf-net message. It holds starLevel and starMaxLevel, an effects
 * string, a list of PartnerSkillItem, a list of GoodsBaseNumItem entries, one optional skillItem,
 * and the integers num and star. PartnerBaseItem embeds two independent instances, starItem and
 * tjStarItem.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"PartnerStarItem")]
    public class PartnerStarItem : global::ProtoBuf.IExtensible
    {
        public PartnerStarItem() {}
        
        private int _starLevel;
        [ProtoMember(1, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int starLevel
        {
            get { return _starLevel; }
            set { _starLevel = value; }
        }

        private int _starMaxLevel;
        [ProtoMember(2, IsRequired = false, Name=@"starMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int starMaxLevel
        {
            get { return _starMaxLevel; }
            set { _starMaxLevel = value; }
        }

        /// <summary>
        /// skillItems is declared before effects but carries tag 4, while effects has tag 3; only
        /// the tag decides the field on the wire. The getter-only list is filled by appending
        /// decoded skills in stream order.
        /// </summary>
        private readonly List<PartnerSkillItem> _skillItems = new List<PartnerSkillItem>();
        [ProtoMember(4, Name=@"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartnerSkillItem> skillItems
        {
            get { return _skillItems; }
        }

        private string _effects = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string effects
        {
            get { return _effects; }
            set { _effects = value; }
        }
        
        /// <summary>
        /// Each GoodsBaseNumItem in this list is written as its own length-prefixed field-5 entry.
        /// An empty list writes nothing.
        /// </summary>
        private readonly List<ProtoGoodsCommon.GoodsBaseNumItem> _goods = new List<ProtoGoodsCommon.GoodsBaseNumItem>();
        [ProtoMember(5, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoGoodsCommon.GoodsBaseNumItem> goods
        {
            get { return _goods; }
        }
		/// <summary>
		/// Alongside the skillItems list, skillItem under tag 6 holds one optional skill. It stays
		/// null when field 6 is absent.
		/// </summary>
		private PartnerSkillItem _skillItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnerSkillItem skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}
		/// <summary>
		/// default(int) gives the same 0 as the other int fields, so num and star behave alike:
		/// omitted when zero, and 0 when missing.
		/// </summary>
		private int _num = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _star = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
