/*
 * Request with no declared fields. Only its contract type identifies it, and apart from any
 * captured unknown fields it encodes to an empty payload.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0226_MapNearPlayerReqMessage")]
	public class C0226_MapNearPlayerReqMessage : global::ProtoBuf.IExtensible
	{
		public C0226_MapNearPlayerReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
