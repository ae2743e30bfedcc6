/*
 * Response carrying only a roleId, as protobuf field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0328_SkillNoticeRespMessage")]
	public class C0328_SkillNoticeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0328_SkillNoticeRespMessage() {}

		private int _roleId = default(int);
		/// <summary>
		/// A roleId of 0 is not written, which gives an empty message body that decodes back to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
