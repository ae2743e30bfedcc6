/*
 * Notify contract whose only field is a repeated list of SkillEffectChangeItem at tag 1; an empty
 * list encodes to an empty body.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1120_RoleSkillChangeNotifyMessage")]
	public class C1120_RoleSkillChangeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1120_RoleSkillChangeNotifyMessage() {}

		/// <summary>
		/// Readonly, so callers fill it with Add rather than by assigning a new list; decoding
		/// appends each tag 1 record as a new element.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillEffectChangeItem> _effectItem = new global::System.Collections.Generic.List<SkillEffectChangeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"effectItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillEffectChangeItem> effectItem
		{
			get { return _effectItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
