/*
 * Request message with no fields of its own, so its encoded body is empty apart from any unknown
 * fields kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0910_SignPanelReqMessage")]
	public class C0910_SignPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0910_SignPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
