/*
 * Carries a request with no fields, so it encodes to zero bytes unless the extension object holds
 * unknown fields kept from an earlier decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0281_MeleeRewardPanelReqMessage")]
	public class C0281_MeleeRewardPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0281_MeleeRewardPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
