/*
 * Has no fields, so an instance encodes to zero bytes unless unknown tags were kept from a decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1567_AlterCareerReqMessage")]
	public class C1567_AlterCareerReqMessage : global::ProtoBuf.IExtensible
	{
		public C1567_AlterCareerReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
