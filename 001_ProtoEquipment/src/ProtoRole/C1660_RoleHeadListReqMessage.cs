/*
 * Has no fields, so it encodes to zero bytes apart from any unknown tags kept from a decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1660_RoleHeadListReqMessage")]
	public class C1660_RoleHeadListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1660_RoleHeadListReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
