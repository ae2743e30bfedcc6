/*
 * Declares no fields, so it encodes to nothing beyond any extension data kept by
 * GetExtensionObject.
 */
using System;
using System.Collections.Generic;
namespace ProtoSeance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0872_SeanceBuyNumReqMessage")]
	public class C0872_SeanceBuyNumReqMessage : global::ProtoBuf.IExtensible
	{
		public C0872_SeanceBuyNumReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
