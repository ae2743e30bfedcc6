/*
 * Request message with no declared fields. protobuf-net sends an empty body for it, plus any
 * unknown fields its extension object has kept.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0912_SignRewardReqMessage")]
	public class C0912_SignRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C0912_SignRewardReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
