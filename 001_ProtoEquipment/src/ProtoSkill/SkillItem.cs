/*
 * Holds the full record of one skill under tags 1 to 18: a set of int fields, the strings
 * skillName, detail, unopenedInfo, name and level, a bool flag and a repeated list of
 * ProtoDrop.DropRewardItem. The reset response returns a list of these. Every scalar field starts
 * at its default and is left off the wire while it still holds it, so an absent tag and an
 * explicit 0, false or "" decode the same.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillItem")]
	public class SkillItem : global::ProtoBuf.IExtensible
	{
		public SkillItem() {}

		private int _skillIcon = default(int);
		/// <summary>
		/// skillIcon at tag 1 and iconId at tag 16 are separate fields; each is decoded on its own,
		/// and neither one fills the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillIcon
		{
			get { return _skillIcon; }
			set { _skillIcon = value; }
		}
		private string _skillName = "";
		/// <summary>
		/// skillName at tag 2 and name at tag 17 are likewise distinct strings, each defaulting to
		/// "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string skillName
		{
			get { return _skillName; }
			set { _skillName = value; }
		}
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private int _currLevel = default(int);
		/// <summary>
		/// currLevel, limitLevel, awakenLevel, soulPhaseLevel and maxLevel are independent ints;
		/// this type stores them as given and checks no relation between them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currLevel
		{
			get { return _currLevel; }
			set { _currLevel = value; }
		}
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private int _limitLevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"limitLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limitLevel
		{
			get { return _limitLevel; }
			set { _limitLevel = value; }
		}
		private int _awakenLevel = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"awakenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int awakenLevel
		{
			get { return _awakenLevel; }
			set { _awakenLevel = value; }
		}
		private int _cd = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cd
		{
			get { return _cd; }
			set { _cd = value; }
		}
		/// <summary>
		/// The element type comes from the ProtoDrop namespace. The list is getter-only and filled
		/// in place, each reward is a length-prefixed tag 10 record, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _item = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(10, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> item
		{
			get { return _item; }
		}
		private bool _flag = default(bool);
		/// <summary>
		/// Only true reaches the wire; false is both the default and the value that an absent tag
		/// yields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private string _unopenedInfo = "";
		/// <summary>
		/// unopenedInfo at tag 12 starts as "" and stays that way when the tag is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"unopenedInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string unopenedInfo
		{
			get { return _unopenedInfo; }
			set { _unopenedInfo = value; }
		}
		private int _soulPhaseLevel = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"soulPhaseLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int soulPhaseLevel
		{
			get { return _soulPhaseLevel; }
			set { _soulPhaseLevel = value; }
		}
		private int _maxLevel = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		private int _skillType = default(int);
		/// <summary>
		/// skillType at tag 15 is a plain int; this type places no limit on the values it may take.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillType
		{
			get { return _skillType; }
			set { _skillType = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _level = "";
		/// <summary>
		/// level is a string at tag 18, unlike the int level fields above, so its text passes
		/// through here without being parsed as a number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Backing store for unknown fields; Extensible.GetExtensionObject creates it only when
		/// createIfMissing is true, so it stays null until then.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
