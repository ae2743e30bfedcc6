/*
 * Request contract with no fields, so its encoded body is empty except for unknown fields kept in
 * the extension object; only its type carries meaning.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0633_SkillResetReqMessage")]
	public class C0633_SkillResetReqMessage : global::ProtoBuf.IExtensible
	{
		public C0633_SkillResetReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
