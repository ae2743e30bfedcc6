/*
 * Response body pairing a success flag and failInfo text with the id and a ProtoSkill.SkillItem.
 * protobuf-net maps each property to the fixed tag in its ProtoMember attribute, so the tags, not
 * the property order, must match the sender's.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1923_ChildSkillUpgradeRespMessage")]
	public class C1923_ChildSkillUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1923_ChildSkillUpgradeRespMessage() {}

		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoSkill.SkillItem _newSkillItem = default(global::ProtoSkill.SkillItem);
		/// <summary>
		/// No DefaultValue applies to this reference field; it starts null and protobuf-net writes
		/// it only when it is set, so readers must handle a null newSkillItem.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newSkillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoSkill.SkillItem newSkillItem
		{
			get { return _newSkillItem; }
			set { _newSkillItem = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net keeps fields with unknown tags in this lazily created extension object, so
		/// a message that is read and sent on again keeps members this class does not declare.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
