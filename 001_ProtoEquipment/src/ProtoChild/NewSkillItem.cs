/*
 * Carries a single skillId as a one-field protobuf-net message.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewSkillItem")]
	public class NewSkillItem : global::ProtoBuf.IExtensible
	{
		public NewSkillItem() {}

		private int _skillId;
		/// <summary>
		/// 0 equals the DefaultValue and is omitted, so skillId 0 with no kept unknown fields
		/// serializes to zero bytes and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
