/*
 * Request body holding an id string and a skillId integer, read and written by protobuf-net
 * through the ProtoMember tags below.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1923_ChildSkillUpgradeReqMessage")]
	public class C1923_ChildSkillUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1923_ChildSkillUpgradeReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _skillId;
		/// <summary>
		/// Encoded as a varint under key byte 0x10 (tag 2, wire type 0): skillId 5 is sent as 0x10
		/// 0x05, while 0 equals the DefaultValue and is left out, so the reader keeps 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
