/*
 * Request message with no declared fields. Its serialized body is empty apart from any unknown
 * tags kept by the extension object, so only its type carries meaning.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuickBuy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0162_QuickBuyAutoConfirmReqMessage")]
	public class C0162_QuickBuyAutoConfirmReqMessage : global::ProtoBuf.IExtensible
	{
		public C0162_QuickBuyAutoConfirmReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
