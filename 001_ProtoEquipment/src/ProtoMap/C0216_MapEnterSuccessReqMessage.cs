/*
 * Request with no declared fields, so sending it conveys only its type. The extension store below
 * keeps any undeclared fields it receives.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0216_MapEnterSuccessReqMessage")]
	public class C0216_MapEnterSuccessReqMessage : global::ProtoBuf.IExtensible
	{
		public C0216_MapEnterSuccessReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
