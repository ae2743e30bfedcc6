/*
 * Carries a request with no fields of its own, so it serialises to an empty body. Any fields a
 * newer sender adds are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1522_MeleeFourDescReqMessage")]
	public class C1522_MeleeFourDescReqMessage : global::ProtoBuf.IExtensible
	{
		public C1522_MeleeFourDescReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
