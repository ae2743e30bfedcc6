/*
 * Has no fields of its own, so an instance encodes to zero bytes unless unknown tags were captured
 * on decode and are written back.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0608_RolePlayerDeathNotifyRespMessage")]
	public class C0608_RolePlayerDeathNotifyRespMessage : global::ProtoBuf.IExtensible
	{
		public C0608_RolePlayerDeathNotifyRespMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
