/*
 * Request message carrying one skillId, as protobuf field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0631_SkillUpgradeReqMessage")]
	public class C0631_SkillUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0631_SkillUpgradeReqMessage() {}

		private int _skillId = default(int);
		/// <summary>
		/// A skillId of 0 matches the DefaultValue and is dropped on write, so a request for skill
		/// 0 is an empty body that decodes back to 0.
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
