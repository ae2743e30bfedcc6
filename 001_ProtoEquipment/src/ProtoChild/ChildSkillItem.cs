/*
 * Gathers skill data into one protobuf-net message under tags 1 to 10. It holds two single
 * SkillItem slots, a list of inactive SkillItem messages with a separate int list, a goods
 * message, a list of DropRewardItem messages and several scalars. The lists are get-only and
 * filled in place on decode. Scalars at their default and null messages are skipped.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildSkillItem")]
	public class ChildSkillItem : global::ProtoBuf.IExtensible
	{
		public ChildSkillItem() {}

		/// <summary>
		/// Each element is written as one length-prefixed field under tag byte 0x0A, and element
		/// order is kept. That order matters for any caller that pairs entries with
		/// inactiveSkillOpenLevels by index.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoSkill.SkillItem> _inactiveSkillItems = new global::System.Collections.Generic.List<global::ProtoSkill.SkillItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"inactiveSkillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSkill.SkillItem> inactiveSkillItems
		{
			get { return _inactiveSkillItems; }
		}

		private readonly global::System.Collections.Generic.List<int> _inactiveSkillOpenLevels = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Nothing here keeps this list the same length as inactiveSkillItems; they are separate
		/// repeated fields, 1 and 2, and their counts can differ. The list is unpacked, so levels
		/// [10, 20] encode as 10 0A 10 14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"inactiveSkillOpenLevels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> inactiveSkillOpenLevels
		{
			get { return _inactiveSkillOpenLevels; }
		}

		private global::ProtoGoodsCommon.GoodsLiteItem _resetSkillGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resetSkillGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem resetSkillGoodsItem
		{
			get { return _resetSkillGoodsItem; }
			set { _resetSkillGoodsItem = value; }
		}

		private int _skillIcon;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skillIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillIcon
		{
			get { return _skillIcon; }
			set { _skillIcon = value; }
		}

		/// <summary>
		/// skillItem1 and skillItem2 are independent nested messages under tags 5 and 6. Either may
		/// be null, and a null one is absent from the output.
		/// </summary>
		private global::ProtoSkill.SkillItem _skillItem1 = default(global::ProtoSkill.SkillItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skillItem1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoSkill.SkillItem skillItem1
		{
			get { return _skillItem1; }
			set { _skillItem1 = value; }
		}

		private global::ProtoSkill.SkillItem _skillItem2 = default(global::ProtoSkill.SkillItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillItem2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoSkill.SkillItem skillItem2
		{
			get { return _skillItem2; }
			set { _skillItem2 = value; }
		}

		private string _skillName = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string skillName
		{
			get { return _skillName; }
			set { _skillName = value; }
		}

		private int _currLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currLevel
		{
			get { return _currLevel; }
			set { _currLevel = value; }
		}

		/// <summary>
		/// Although named item, this is a list of DropRewardItem messages under tag 9, with tag
		/// byte 0x4A before each element.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _item = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(9, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> item
		{
			get { return _item; }
		}

		private int _skillId;
		/// <summary>
		/// Tag 10 is the highest in this message. Its tag byte is 0x50, still a single byte,
		/// because field numbers up to 15 fit in one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
