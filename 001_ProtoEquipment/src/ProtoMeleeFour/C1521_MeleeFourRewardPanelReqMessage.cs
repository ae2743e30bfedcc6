/*
 * Carries a request with no fields, so it encodes to zero bytes unless the extension object holds
 * unknown fields kept from an earlier decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1521_MeleeFourRewardPanelReqMessage")]
	public class C1521_MeleeFourRewardPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1521_MeleeFourRewardPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
