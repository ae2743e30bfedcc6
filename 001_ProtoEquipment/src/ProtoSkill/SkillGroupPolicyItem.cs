/*
 * Groups a skillId at tag 1 with a repeated list of SkillGroupItem at tag 2; the replace notify
 * message carries a list of these.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillGroupPolicyItem")]
	public class SkillGroupPolicyItem : global::ProtoBuf.IExtensible
	{
		public SkillGroupPolicyItem() {}

		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		/// <summary>
		/// Each SkillGroupItem is written as its own length-prefixed tag 2 record. The skillId
		/// inside each item is a separate field from the one at tag 1, and the contract does not
		/// require the two to match or to differ.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillGroupItem> _skillGroupItems = new global::System.Collections.Generic.List<SkillGroupItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"skillGroupItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillGroupItem> skillGroupItems
		{
			get { return _skillGroupItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
