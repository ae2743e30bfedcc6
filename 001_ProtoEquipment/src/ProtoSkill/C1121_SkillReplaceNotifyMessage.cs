/*
 * Notify contract with two repeated lists: SkillGroupPolicyItem entries at tag 1 and RoleSkillItem
 * entries at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1121_SkillReplaceNotifyMessage")]
	public class C1121_SkillReplaceNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1121_SkillReplaceNotifyMessage() {}

		/// <summary>
		/// Each SkillGroupPolicyItem holds its own list of SkillGroupItem, so this field is two
		/// levels of length-prefixed sub-messages.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillGroupPolicyItem> _skillGroupPolicyItem = new global::System.Collections.Generic.List<SkillGroupPolicyItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"skillGroupPolicyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillGroupPolicyItem> skillGroupPolicyItem
		{
			get { return _skillGroupPolicyItem; }
		}
		/// <summary>
		/// The contract does not require this list to match the tag 1 list in length or order;
		/// either list may be empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleSkillItem> _skillItems = new global::System.Collections.Generic.List<RoleSkillItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleSkillItem> skillItems
		{
			get { return _skillItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
