/*
 * Notification carrying a list of ProtoSkill.RoleSkillItem entries as repeated field 1. It has the
 * same layout as C0836_AnqiSkillListUpdNotifyMessage, so the bytes of one decode as the other.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0835_AnqiSkillListAddNotifyMessage")]
	public class C0835_AnqiSkillListAddNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0835_AnqiSkillListAddNotifyMessage() {}

		/// <summary>
		/// An empty list writes nothing, so an empty notification has no body.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem> _roleSkillItem = new global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"roleSkillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSkill.RoleSkillItem> roleSkillItem
		{
			get { return _roleSkillItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
