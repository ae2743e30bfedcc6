/*
 * Requests a role's buff list using a message with no declared fields, so its body holds only
 * unknown extension fields, if any.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0313_RoleBuffListReqMessage")]
	public class C0313_RoleBuffListReqMessage : global::ProtoBuf.IExtensible
	{
		public C0313_RoleBuffListReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
